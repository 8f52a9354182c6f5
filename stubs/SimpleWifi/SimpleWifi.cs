// Stand-in for the SimpleWifi library (Windows Native Wifi API wrapper), which is Windows-only and not
// served here. Only the members the program calls; it reports no access points.
using System.Collections.Generic;

namespace SimpleWifi
{
    public class AccessPoint
    {
        public bool IsConnected { get; internal set; }
        public uint SignalStrength { get; internal set; }
    }

    public class Wifi
    {
        public List<AccessPoint> GetAccessPoints()
        {
            return new List<AccessPoint>();
        }
    }
}
