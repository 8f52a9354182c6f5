/*
 * Holds one page of a task list read from JSON by Newtonsoft.Json, with each property mapped to
 * its lower-case JSON key; HasMore, Limit, Offset and Count describe the paging around the Items
 * list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObsaTra.Model.PWA
{
    public class pwaUploadResponsePwaTasks
    {
        [JsonProperty("items")]
        public List<PwaTask> Items { get; set; }

        [JsonProperty("hasMore")]
        public bool HasMore { get; set; }

        [JsonProperty("limit")]
        public int Limit { get; set; }

        [JsonProperty("offset")]
        public int Offset { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("links")]
        public List<PwaLink> Links { get; set; }
    }
}
