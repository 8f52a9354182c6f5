/*
 * Shows a borderless, centered splash window on its own background thread with its own message
 * loop, so the calling thread keeps working while the splash is visible. ShowSplash starts that
 * thread and blocks until the window handle exists, and CloseSplash can then be called from any
 * thread to end that loop.
 */
namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    using System.Threading;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    public class FormSplash : Form
    {
        private Thread _splashThread;
        private readonly ManualResetEvent _handleReady = new ManualResetEvent(false);
        private System.ComponentModel.IContainer components;
        private Label lblPlaseWait;

        public FormSplash()
        {
            this.InitializeComponent();
        }

        public void ShowSplash()
        {
            this._splashThread = new Thread(this.DoShowSplash);
            // Background, so the splash thread cannot keep the process alive if CloseSplash is
            // never called.
            this._splashThread.IsBackground = true;
            this._splashThread.Start();
            this._handleReady.WaitOne();
        }

        private void DoShowSplash()
        {
            // The window handle is made on the splash thread before ShowSplash returns, so
            // CloseSplash always finds it and marshals to this thread.
            this.CreateHandle();
            this._handleReady.Set();
            Application.Run(this);
        }

        public void CloseSplash()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.CloseSplash));
                return;
            }

            // Runs on the splash thread here and ends only its message loop, so Application.Run in
            // DoShowSplash returns and the thread finishes.
            Application.ExitThread();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSplash));
            this.lblPlaseWait = new Label();
            this.SuspendLayout();
            //
            // lblPlaseWait
            //
            this.lblPlaseWait.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlaseWait.Location = new Point(12, 409);
            this.lblPlaseWait.Name = "lblPlaseWait";
            this.lblPlaseWait.Size = new Size(816, 23);
            this.lblPlaseWait.TabIndex = 8;
            this.lblPlaseWait.Text = "Daten werden geladen...";
            this.lblPlaseWait.TextAlign = ContentAlignment.MiddleCenter;
            //
            // FormSplash
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::ObsaTra.Properties.Resources.dalretia_logo_blau;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ClientSize = new Size(840, 469);
            this.Controls.Add(this.lblPlaseWait);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormSplash";
            this.ResumeLayout(false);
        }
    }
}
