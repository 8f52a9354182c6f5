using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using Xunit;
using SscModule = ObsaTra.Model.Components.SscModule;

namespace ObsaTra.Tests
{
    /// <summary>
    /// Discovery by UDP broadcast, only inside two network namespaces joined by a veth pair that the
    /// test makes (never on this machine's own interfaces): the device stand-in answers in one, the
    /// search runs in the other (a second run of this test assembly, see FindsTheDeviceInThisNamespace).
    /// </summary>
    public class ExchangeDiscoveryTests
    {
        private const string PeerVariable = "OBSATRA_TEST_DISCOVERY_PEER";

        private static void Run(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("ip", arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, "ip " + arguments + ": " + error);
            }
        }

        [Fact]
        public void TheDeviceIsFoundByBroadcastInANamespacePair()
        {
            string id = (Process.GetCurrentProcess().Id % 10000).ToString();
            string nsSearch = "obsS" + id, nsDevice = "obsD" + id;
            string subnet = "10.222." + (Process.GetCurrentProcess().Id % 250 + 1);
            try
            {
                Run("netns add " + nsSearch);
                Run("netns add " + nsDevice);
                Run("link add vS" + id + " netns " + nsSearch + " type veth peer name vD" + id + " netns " + nsDevice);
                Run("-n " + nsSearch + " addr add " + subnet + ".1/24 dev vS" + id);
                Run("-n " + nsDevice + " addr add " + subnet + ".2/24 dev vD" + id);
                Run("-n " + nsSearch + " link set vS" + id + " up");
                Run("-n " + nsDevice + " link set vD" + id + " up");
                Run("-n " + nsSearch + " link set lo up");
                Run("-n " + nsDevice + " link set lo up");
                string script = DeviceStandIn.FindRepoFile(Path.Combine("stubs", "device", "device.py"));
                using (new HelperProcess("ip", "netns exec " + nsDevice + " python3 \"" + script + "\" --root \"" + Configurations.NewFolder() + "\" --host " + subnet + ".2 --port 80 --udp"))
                {
                    System.Threading.Thread.Sleep(1000);
                    ProcessStartInfo inner = new ProcessStartInfo("ip", "netns exec " + nsSearch + " mono \"" + Environment.GetCommandLineArgs()[0] + "\" \""
                        + typeof(ExchangeDiscoveryTests).Assembly.Location + "\" -noshadow -method " + typeof(ExchangeDiscoveryTests).FullName + "." + nameof(FindsTheDeviceInThisNamespace))
                    { UseShellExecute = false, RedirectStandardOutput = true };
                    inner.EnvironmentVariables[PeerVariable] = subnet + ".2";
                    using (Process process = Process.Start(inner))
                    {
                        string output = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();
                        Assert.True(process.ExitCode == 0 && output.Contains("Failed: 0") && output.Contains("Total: 1"), output);
                    }
                }
            }
            finally
            {
                Process.Start("ip", "netns del " + nsSearch).WaitForExit();
                Process.Start("ip", "netns del " + nsDevice).WaitForExit();
            }
        }

        /// <summary>
        /// Does its work only in the run started by the test above, inside the search namespace.
        /// </summary>
        [Fact]
        public void FindsTheDeviceInThisNamespace()
        {
            string peer = Environment.GetEnvironmentVariable(PeerVariable);
            if (string.IsNullOrEmpty(peer)) return;

            var modules = Task.Run(() => new UDPHelper(ObsaTraConfig.Instance.UdpTimeout).SearchObsaTrasAsync()).Result;
            SscModule module = Assert.Single(modules);
            Assert.Equal(peer, module.IpAddress);

            Task.Run(() => DataLoaderFactory.Instance.SearchSSAAsync()).Wait();
            SscModule found = DataLoaderFactory.Instance.NetworkSSAs.GetModules().Single(m => m.IpAddress == peer);
            Assert.True(found.AnswerUDP);
            Assert.True(found.AnswerTCP);
        }
    }
}
