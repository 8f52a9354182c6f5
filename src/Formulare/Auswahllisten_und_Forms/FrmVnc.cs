using ObsaTra.Basic;
using ObsaTra.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

using RemoteViewing.Vnc;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms {
    public partial class FrmVnc : Form {
        private bool isRunning = false;

        public string Port { get; set; }
        public string ZielIp { get; set; }

        /// <summary>
        /// This form starts an instance of the VNC viewer control.
        /// </summary>
        public FrmVnc() => InitializeComponent();

        /// <summary>
        /// Handlers are added on each call, so call this once per form. Returns false when all
        /// attempts failed.
        /// </summary>
        public bool RunVnc() {
            vncControl.Connected += Connected;
            vncControl.ConnectionFailed += ConnectionFailed;
            vncControl.Closed += ConnectionLost;

            // Six attempts in total, and each failure sleeps 200 ms on the calling thread, so an
            // unreachable host blocks for about 1.2 s before the message.
            int retries = 0;
            int waitTime = 200; // ms
            bool connected = false;

            while (!connected) {
                try {
                    // A non-numeric Port throws here and is retried like a refused connection.
                    vncControl.Client.Connect(ZielIp, Convert.ToInt32(Port));
                    connected = true;
                    isRunning = true;
                    LogConnection();
                } catch (Exception) {

                    // Warten bevor erneuter Versuch
                    System.Threading.Thread.Sleep(waitTime);
                    retries++;
                    if (retries > 5) {
                        MessageBox.Show(Ausgabetexte.NoConnectionTo.Replace("{0}", ZielIp), Ausgabetexte.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // This only ends the loop. isRunning stays false, so false is returned
                        // after Close.
                        connected = true;
                        Close();
                    }
                }
            }
            return isRunning;
        }

        // Called when the window has connected to the VNC server.
        protected void Connected(object sender, EventArgs e) {
            LogConnection();
            // Also called from OnLoad. Whichever runs once the framebuffer is known does the
            // sizing.
            AdjustToRemoteScreen();
        }

        /// <summary>
        /// Uses the desktop size reported by the VNC server, if available.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AdjustToRemoteScreen();
        }

        /// <summary>
        /// Resizes the form to fit the remote desktop, if its size is known.
        /// </summary>
        private void AdjustToRemoteScreen()
        {
            VncFramebuffer remoteScreen = GetFramebuffer();
            if (remoteScreen == null || remoteScreen.Width <= 0 || remoteScreen.Height <= 0)
            {
                return;
            }

            FormBorderStyle = FormBorderStyle.Sizable;

            // Keep the whole desktop visible at full size, or shrink it uniformly
            // if it is larger than the available screen area.
            Rectangle workingArea = Screen.FromControl(this).WorkingArea;
            // Border and title bar are subtracted so the whole window, not only the client area,
            // fits the working area.
            int chromeWidth = Width - ClientSize.Width;
            int chromeHeight = Height - ClientSize.Height;
            // Scale never exceeds 1, so small desktops are not enlarged. Example: working area
            // 1920x1040, chrome 16x39, remote 2560x1440: min(1904/2560, 1001/1440) = 0.695, client
            // 1780x1001.
            double scale = Math.Min(
                1.0,
                Math.Min(
                    (double)(workingArea.Width - chromeWidth) / remoteScreen.Width,
                    (double)(workingArea.Height - chromeHeight) / remoteScreen.Height));

            // Keeps at least 1 pixel per side even for extreme ratios.
            ClientSize = new Size(
                Math.Max(1, (int)Math.Round(remoteScreen.Width * scale)),
                Math.Max(1, (int)Math.Round(remoteScreen.Height * scale)));

            // Falls back to the IP when the server sends no desktop name.
            Text = string.IsNullOrEmpty(remoteScreen.Name) ? ZielIp : remoteScreen.Name;
        }

        /// <summary>
        /// Logs the geometry and protocol details of the established connection.
        /// </summary>
        private void LogConnection()
        {
            VncFramebuffer remoteScreen = GetFramebuffer();
            if (remoteScreen == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "VNC: verbunden mit " + ZielIp + ", aber kein Framebuffer gemeldet.");
                return;
            }

            LogWriter.Instance.Log(MessageType.INFO,
                "VNC verbunden mit " + ZielIp + ": " +
                remoteScreen.Width + "x" + remoteScreen.Height + " Pixel, Name \"" + remoteScreen.Name + "\", " +
                "RFB-Fassung " + vncControl.Client.ServerVersion);
        }

        /// <summary>
        /// Returns the remote framebuffer once the client has performed its handshake.
        /// </summary>
        private VncFramebuffer GetFramebuffer() => vncControl.Client == null ? null : vncControl.Client.Framebuffer;

        // Called when a connection could not be established.
        protected void ConnectionFailed(object sender, EventArgs e)
        {
            isRunning = false;
            LogWriter.Instance.Log(MessageType.WARNING, "VNC: Verbindung zu " + ZielIp + " fehlgeschlagen.");
        }

        // Called when an existing connection fails or is closed.
        protected void ConnectionLost(object sender, EventArgs e) { isRunning = false; }

        private void FrmVnc_FormClosing(object sender, FormClosingEventArgs e) {
            // The client is closed only for a live connection.
            if (isRunning==true && vncControl.Client != null)
                vncControl.Client.Close();
            OnClosing(e);
        }
    }
}
