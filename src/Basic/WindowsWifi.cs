using System;
using System.Linq;
using SimpleWifi;

namespace ObsaTra.Basic
{
    internal static class WindowsWifi
    {
        /// <summary>
        /// Retrieves the current WiFi signal strength on Windows using SimpleWifi library.
        /// </summary>
        /// <returns>Signal strength (0-100), null if not connected, 0 on error</returns>
        internal static uint? GetCurrentSignalQuality()
        {
            try
            {
                Wifi wifi = new Wifi();
                var accessPoints = wifi.GetAccessPoints();
                
                // Find the currently connected access point
                var connectedAp = accessPoints.FirstOrDefault(ap => ap.IsConnected);
                if (connectedAp == null)
                {
                    return null;
                }
                
                return connectedAp.SignalStrength;
            }
            catch (Exception)
            {
                // An error returns 0, not null, so callers cannot tell a failure apart from zero
                // signal.
                return 0;
            }
        }
    }
}
