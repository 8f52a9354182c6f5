using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ObsaTra.Tests
{
    /// <summary>
    /// Runs stubs/device/device.py (the device stand-in) on 127.0.0.&lt;n&gt; port 80 over a folder.
    /// </summary>
    internal sealed class DeviceStandIn : IDisposable
    {
        private static int nextHost = 10;
        private readonly Process process;

        public string Ip { get; }
        public string Root { get; }

        public DeviceStandIn(string serial = "", int tokenSeconds = 600)
        {
            Ip = "127.0.0." + Interlocked.Increment(ref nextHost);
            Root = Configurations.NewFolder();
            string script = FindRepoFile(Path.Combine("stubs", "device", "device.py"));
            process = Process.Start(new ProcessStartInfo("python3",
                "\"" + script + "\" --root \"" + Root + "\" --host " + Ip + " --port 80 --serial \"" + serial + "\" --token-seconds " + tokenSeconds)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient(Ip, 80)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public string Events => File.Exists(Path.Combine(Root, "events.log")) ? File.ReadAllText(Path.Combine(Root, "events.log")) : "";

        internal static string FindRepoFile(string relative)
        {
            for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (File.Exists(Path.Combine(dir, relative))) return Path.Combine(dir, relative);
            }
            throw new FileNotFoundException(relative);
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
