/*
 * Finds devices on the local networks and collects their replies. It broadcasts the ASCII text
 * "Version" over UDP from every IPv4 address of each active Ethernet or Wi-Fi adapter. Each
 * address gets its own socket and a background receive loop that reads until the timeout passes
 * with no reply. Replies containing "obsatra" are parsed line by line into an SscModule, skipped
 * when a module with an equal IP is already collected. The search awaits all loops, closes the
 * sockets and returns the modules found, or an empty list when no adapter qualifies.
 */
using ObsaTra.Model.Components;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace ObsaTra.Model.Client
{
    public class UDPHelper
    {
        /// <summary>
        /// Receive timeout in milliseconds for every broadcast socket. A value of 0 makes
        /// Socket.Receive wait without limit, so the search only ends by itself with a positive
        /// value.
        /// </summary>
        private readonly int udpTimeout;

        // IP Regex
        readonly Regex ipRegex = new Regex(@"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b");

        public UDPHelper(int argUdpTimeout)
        {
            this.udpTimeout = argUdpTimeout;
        }

        public async Task<IReadOnlyList<SscModule>> SearchObsaTrasAsync()
        {
            LogWriter.Instance.Log(MessageType.INFO, "UDPHelper startet die Suche nach obsaTras...");

            byte[] BCBuffer = Encoding.ASCII.GetBytes("Version");
            var foundModules = new ConcurrentBag<SscModule>();
            var receiveTasks = new List<Task>();
            var sockets = new List<Socket>();

            // Only interfaces that are up and of type Ethernet or Wireless80211 are probed;
            // loopback and other types are skipped.
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces().Where(a => a.OperationalStatus == OperationalStatus.Up 
                                                                                                             && (a.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                                                                                                                 a.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)))
            {
                LogWriter.Instance.Log(MessageType.INFO, "UDPHelper findet Adapter " + networkInterface.GetIPProperties()?.ToString());

                // Only IPv4 addresses with a known mask are used, since the mask is needed to
                // compute the subnet's broadcast address.
                foreach (var ua in networkInterface.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork && a.IPv4Mask != null))
                {
                    LogWriter.Instance.Log(MessageType.INFO, "UDPHelper verwendet Adapter " + networkInterface);

                    Socket BCSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    BCSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                    BCSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    BCSocket.ReceiveTimeout = this.udpTimeout;

                    // Port 0 = jeder freie Port auf diesem Adpater ist mögliche Antwort auf unseren Request
                    BCSocket.Bind(new IPEndPoint(ua.Address, 0));

                    // Boradcast Adresse senden
                    IPEndPoint BCAddress = new IPEndPoint(GetBroadcastAddress(ua.Address, ua.IPv4Mask),  62529);
                    BCSocket.SendTo(BCBuffer, BCAddress);
                    // Kept so the sockets can be closed after all loops finish, because
                    // ReceiveLoop does not close them. BCSocket is declared inside the loop body,
                    // so each background task captures its own socket.
                    sockets.Add(BCSocket);

                    // Empfangen im Hintergrund starten
                    receiveTasks.Add(Task.Run(() => ReceiveLoop(BCSocket, foundModules)));
                }
            }

            // Warten bis alle Empfangs-Threads durch Timeout beendet sind
            await Task.WhenAll(receiveTasks).ConfigureAwait(false);

            // Bereinigung
            foreach (Socket BCSocket in sockets)
            {
                try
                {
                    BCSocket.Close();
                }
                catch
                {
                    // nichts
                }
            }

            LogWriter.Instance.Log(MessageType.INFO, "UDPHelper beendet die Suche. Es wurden " + foundModules.Count.ToString() + " obsatras im Netz gefunden.");
            return foundModules.ToList();
        }

        private static IPAddress GetBroadcastAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] addressBytes = address.GetAddressBytes();
            byte[] maskBytes = subnetMask.GetAddressBytes();

            if (addressBytes.Length != maskBytes.Length)
            {
                throw new ArgumentException("Address and mask length mismatch.");
            }

            byte[] broadcastBytes = new byte[addressBytes.Length];

            for (int i = 0; i < addressBytes.Length; i++)
            {
                broadcastBytes[i] = (byte)(addressBytes[i] | maskBytes[i] ^ 255);
            }

            return new IPAddress(broadcastBytes);
        }

        /// <summary>
        /// Reads replies until the socket times out. Only responses containing "obsatra"
        /// (case-insensitive) are parsed, and another socket error leaves the loop as an exception.
        /// </summary>
        private void ReceiveLoop(Socket socket, ConcurrentBag<SscModule> foundModules)
        {
            try
            {
                byte[] buffer = new byte[1024];

                while (true)
                {
                    // Each Receive blocks for up to the socket's timeout. The loop therefore ends
                    // only after that much silence, and a steady stream of replies keeps it
                    // running.
                    int bytesReceived = socket.Receive(buffer);
                    string response = Encoding.ASCII.GetString(buffer, 0, bytesReceived);
                    if (response.ToLower().Contains("obsatra"))
                    {
                        SscModule module = ParseModuleFromResponse(response);

                        // A module is skipped when one with an equal GetIpAddress value is already
                        // in the bag, for example the same device answering through a second
                        // adapter.
                        if (foundModules.FirstOrDefault(x=> x.GetIpAddress().Equals(module.GetIpAddress())) == null)
                            foundModules.Add(module);
                    }
                }
            }
            catch (SocketException sex) when (sex.SocketErrorCode == SocketError.TimedOut || sex.SocketErrorCode == SocketError.WouldBlock)
            {
                
            }
        }

        private SscModule ParseModuleFromResponse(string callbackString)
        {
            // Line breaks are made visible only for the log entry; parsing below uses the
            // unmodified text.
            string resultString = callbackString.Replace("\r\n", "[CRNL]").Replace("\n", "[NL]").Replace("\r", "[CR]");
            LogWriter.Instance.Log(MessageType.INFO, "ParseModuleFromResponse: " + resultString);

            SscModule actModule = new SscModule("?.?.?.?")
            {
                AnswerUDP = true,
                AnswerTCP = false
            };

            // lines[0] always exists, because the caller only parses responses containing
            // "obsatra", which leaves at least one non-empty line.
            string[] lines = callbackString.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

            // 1. Zeile => Version
            if (lines[0].Length >= 13)
            {
                // The version is the first line minus its first 13 characters; a line of exactly
                // 13 characters gives an empty version.
                actModule.SetVersion(lines[0].Remove(0, 13));
            }

            // 2. Zeile => IP-Adresse
            if (lines.Count() > 1)
            {
                string[] inLAN = lines[1].Split('/');
                actModule.IpAddress = inLAN[0];
            }

            // 3. Zeile => IP-Adresse 2
            if (lines.Count() > 2)
            {
                string[] ipWLAN = lines[2].Split('/');
                // The pattern is not anchored, so the field passes whenever it contains a dotted
                // quad with parts 0–255 anywhere. Otherwise IpAddress2 stays unset.
                if (ipRegex.Match(ipWLAN[0]).Success)
                {
                    actModule.IpAddress2 = ipWLAN[0];
                }
            }

            // 4. Zeile => IP-Adresse 3
            if (lines.Count() > 3)
            {
                string[] ipZAP = lines[3].Split('/');

                if (ipRegex.Match(ipZAP[0]).Success)
                {
                    actModule.IpAddress3 = ipZAP[0];
                }
            }

            // Keyed lines are searched among all lines, including the first four. When a key
            // appears twice, the later line wins, and a value that fails to parse leaves the
            // earlier value in place.
            foreach (var line in lines)
            {
                if (line.StartsWith("MAC="))
                {
                    actModule.MacAddress = line.Replace("MAC=", String.Empty);
                }

                else if (line.StartsWith("ModuleID="))
                {
                    if (short.TryParse(line.Replace("ModuleID=", String.Empty), out short moduleId))
                    {
                        actModule.SetModuleId(moduleId);
                    }
                }

                else if (line.StartsWith("InterconnectionStatus="))
                {
                    if (int.TryParse(line.Replace("InterconnectionStatus=", String.Empty), out int networkState))
                    {
                        actModule.NetworkState = (SscCompositeNetworkState)networkState;
                    }
                }

                else if (line.StartsWith("ConfigMaster="))
                {
                    if (int.TryParse(line.Replace("ConfigMaster=", String.Empty), out int configMaster))
                    {
                        actModule.ConfigMaster = configMaster;
                    }
                }

                else if (line.StartsWith("Datamaster="))
                {
                    if (int.TryParse(line.Replace("Datamaster=", String.Empty), out int dataMaster))
                    {
                        actModule.DataMaster = dataMaster;
                    }
                }

                else if (line.StartsWith("ModuleName="))
                {
                    actModule.ModuleName = line.Replace("ModuleName=", String.Empty);
                }
            }

            return actModule;
        }
    }
}
