using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObsaTra.Model.PWA
{
    /// <summary>
    /// Reply of the web app's token call.
    /// </summary>
    public class PwaToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("api_key")]
        public string ApiKey { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
    }

    public class PwaLink
    {
        [JsonProperty("rel")]
        public string Rel { get; set; }

        [JsonProperty("href")]
        public string Href { get; set; }
    }

    /// <summary>
    /// One page of the device list: the operators with their locations and devices.
    /// </summary>
    public class PwaDeviceCall
    {
        [JsonProperty("items")]
        public List<PwaOperator> Items { get; set; }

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

    public class PwaOperator
    {
        [JsonProperty("operator_id")]
        public int OperatorId { get; set; }

        [JsonProperty("operator_name")]
        public string Name { get; set; }

        [JsonProperty("locations")]
        public List<PwaLocation> Locations { get; set; } = new List<PwaLocation>();
    }

    public class PwaLocation
    {
        [JsonProperty("location_id")]
        public int LocationId { get; set; }

        [JsonProperty("location_name")]
        public string Name { get; set; }

        [JsonProperty("devices")]
        internal List<PwaDevice> Devices { get; set; } = new List<PwaDevice>();
    }

    /// <summary>
    /// A device of the web app (the fields of PwaDeviceInfo).
    /// </summary>
    internal class PwaDevice : PwaDeviceInfo
    {
        [JsonIgnore]
        public string Name
        {
            get { return DeviceName; }
        }

        public string GetVersion()
        {
            return SoftwareVersionMajor + "." + SoftwareVersionVariant + "." + SoftwareVersionMinor;
        }
    }

    /// <summary>
    /// What FrmPwaCrtTask shows and asks for a task.
    /// </summary>
    public enum PwaTaskMode
    {
        DEFAULT_EXECUTE_NOW,
        ASK_EXECUTE_TIME,
        ASK_PORT,
        DELETE_TASK
    }

    /// <summary>
    /// A remote task of a device (upload_logs with the kind of logs, tunnel with the port of the
    /// device); times are Unix seconds UTC.
    /// </summary>
    public class PwaTask
    {
        [JsonProperty("task_id")]
        public int? TaskId { get; set; }

        [JsonProperty("device_id")]
        public int? DeviceId { get; set; }

        [JsonProperty("task")]
        public string Task { get; set; }

        [JsonProperty("task_detail1")]
        public string TaskDetail1 { get; set; }

        [JsonProperty("task_detail2")]
        public string TaskDetail2 { get; set; }

        [JsonProperty("scheduled_ts")]
        public long? ScheduledTs { get; set; }

        [JsonProperty("expire_ts")]
        public long? ExpireTs { get; set; }

        [JsonProperty("tunnel_port_intern")]
        public int? TunnelPortIntern { get; set; }

        [JsonProperty("tunnel_module_nr")]
        public short? TunnelModuleNr { get; set; }

        [JsonProperty("tunnel_expire_time")]
        public int? TunnelExpireTime { get; set; }

        [JsonProperty("tunnel_host")]
        public string TunnelHost { get; set; }

        [JsonProperty("tunnel_port")]
        public int? TunnelPort { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
