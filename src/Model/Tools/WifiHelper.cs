/*
 * Returns the signal strength of the first access point marked as connected, or null when no
 * listed access point is connected.
 */
using Renci.SshNet;
using Renci.SshNet.Sftp;
using SimpleWifi;
using System.Linq;
using static System.Net.Mime.MediaTypeNames;

namespace ObsaTra.Model.Tools
{
    public class WifiHelper
    {
        public static uint? GetCurrentSignalQuality()
        {
            var currentConnection = new Wifi().GetAccessPoints()
                                             .FirstOrDefault(ap => ap.IsConnected);

            if( currentConnection == null ) 
            { 
                return null;
            }

            return currentConnection.SignalStrength;
        }
    }
}
