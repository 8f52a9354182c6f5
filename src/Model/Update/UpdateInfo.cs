using System;

namespace ObsaTra.Model.Update
{
    /// <summary>
    /// One entry of the program's update feed (update.xml: version, url, changelog, mandatory).
    /// </summary>
    public class UpdateInfo
    {
        public Version Version { get; set; }
        public string Url { get; set; }
        public string Changelog { get; set; }
        public bool Mandatory { get; set; }
    }
}
