/*
 * Runs one long transfer job on a worker thread behind a modal wait dialog with a bouncing
 * progress block. The caller picks the job through PleaseWaitJob and must call the matching Set
 * method before the form is shown, because the Shown handler starts the job from those fields.
 * Workers report through ResultCallback, which writes "Done" or "Error" into lblInfo on the UI
 * thread. transferCheckTimer polls that text, swaps in messageIfDone or messageIfError, stops the
 * animation and reveals btnDone. BtnExit_Click then closes the form with the dialogResult set
 * there, or with Abort when the job never finished.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class PleaseWaitForm : Form
    {
        /// <summary>
        /// Decides which job PleaseWaitForm_Shown starts.
        /// </summary>
        private PleaseWaitJob pleaseWaitJob;
        /// <summary>
        /// Animation step between 0 and 100; pleaseWaitToRight says whether the next tick adds or
        /// subtracts one.
        /// </summary>
        private int pleaseWaitCounter;
        private Boolean pleaseWaitToRight = true;
        /// <summary>
        /// Window class style that disables the title bar close button, leaving btnDone as the way
        /// out of the dialog.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// Value handed to DialogResult on close; it stays Abort unless TransferCheckTimer_Tick
        /// sees "Done" or "Error".
        /// </summary>
        private DialogResult dialogResult = DialogResult.Abort;

        private delegate void SafeCallDelegate(string text);
        /// <summary>
        /// Texts that replace the "Done" or "Error" handshake word in lblInfo; each Set method
        /// fills them for its job.
        /// </summary>
        private string messageIfDone;
        private string messageIfError;

        //AutoUpdate
        private string autoUpdateFile;
        /// <summary>
        /// UploadObsatraUpdateAsync checks that a file exists at this path before it starts the
        /// transfer.
        /// </summary>
        private string autoUpdateFileMd5;
        private string autoUpdateTimeStr;
        private int autoUpdateTime;
        /// <summary>
        /// Only the first address is queried for its version and checked, while the whole list goes
        /// to the update thread.
        /// </summary>
        private System.Collections.Generic.List<string> autoUpdateIP;

        //UploadData
        private string uploadToIp;
        private string downloadFromIp;

        //UploadFtp
        private string uploadFtpLog;
        private string uploadFileName;

        public PleaseWaitForm(PleaseWaitJob myPleaseWaitJob)
        {
            InitializeComponent();
            pleaseWaitJob = myPleaseWaitJob;
            FormUtils.SetMainFrameMidScheme(this);
            this.pnlInfo.Left = 16;
            this.pnlInfo.Width = this.Width - 50;
            this.pnlPleaseWait.Left = 16;
            this.pnlPleaseWait.Width = this.Width - 60;
            btnDone.Text = Ausgabetexte.Ok;
            // Both panels and both timers stay off until a job passes its start checks.
            this.pnlInfo.Visible = false;
            this.pnlPleaseWait.Visible = false;
            this.pleaseWaitTimer.Enabled = false;
            this.transferCheckTimer.Enabled = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= CP_NOCLOSE_BUTTON;
                return createParams;
            }
        }

        //https://stackoverflow.com/questions/661561/how-do-i-update-the-gui-from-another-thread
        internal void ResultCallback(bool success)
        {
            try
            {
                // Runs on the worker thread; Invoke blocks it until the UI thread that owns
                // lblInfo has run WriteTextSafe with the text.
                SafeCallDelegate myDelegate = new SafeCallDelegate(WriteTextSafe);
                // These exact words are what TransferCheckTimer_Tick looks for, so changing them
                // breaks the handshake.
                string myResult = success ? "Done" : "Error";
                lblInfo.Invoke(myDelegate, new object[] { myResult });
            }
            catch (Exception ex)
            {
                // A failing Invoke is logged here instead of raising an exception on the worker
                // thread.
                LogWriter.Instance.Log(MessageType.ERROR, "Error in PleaseWait: " + ex.ToString());
            }
        }

        private void WriteTextSafe(string text)
        {
            // When reached through Invoke it already runs on the UI thread and takes the else
            // branch; a direct call from another thread goes back through Invoke.
            if (lblInfo.InvokeRequired)
            {
                var d = new SafeCallDelegate(WriteTextSafe);
                lblInfo.Invoke(d, new object[] { text });
            }
            else
            {
                lblInfo.Text = text;
            }
        }

        internal void SetAutoUpdateParm(string actUpdateFile, string actUpdateFileMd5, string actTimeStr, int actTime, System.Collections.Generic.List<string> actIP)
        {
            autoUpdateFile = actUpdateFile;
            autoUpdateFileMd5 = actUpdateFileMd5;
            autoUpdateTimeStr = actTimeStr;
            autoUpdateTime = actTime;
            autoUpdateIP = actIP;
            // The time string replaces {0} in the success text, and the title below shows the MD5
            // value followed by the time string.
            this.messageIfDone = Ausgabetexte.AutoUpdateTransferred.Replace("{0}", this.autoUpdateTimeStr);
            this.messageIfError = Ausgabetexte.AutoUpdateTransferredError;
            this.Text = Ausgabetexte.SendAutoUpdateFile.Replace("{0}", actUpdateFileMd5 + " " + autoUpdateTimeStr);
        }

        //https://msdn.microsoft.com/en-us/library/system.net.webrequest(v=vs.110).aspx
        private async void UploadObsatraUpdateAsync()
        {
            var myString = DataLoaderFactory.Instance.GetModulSQLiteName(DataLoaderFactory.Instance.GetActiveModuleNr());
            // The version is requested from the first address before that address has been checked
            // with Util.IsIP.
            var result = await ObsaTraClientProzessor.GetMainVersion(autoUpdateIP[0]);

            // The local major version is compared as text with the reply, so a local 3 only
            // matches the string "3".
            if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(result))
            {
                MessageBox.Show(Ausgabetexte.WrongVersion + " "+result, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Each failed check shows a message box and closes the form at once, with
                // dialogResult still Abort.
                BtnExit_Click(this, EventArgs.Empty);
                return;
            }

            if (!File.Exists(autoUpdateFileMd5))
            {
                MessageBox.Show(Ausgabetexte.MissingFile.Replace("{0}", autoUpdateFile), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                BtnExit_Click(this, EventArgs.Empty);
                return;
            }

            if (!Util.IsIP(autoUpdateIP[0]))
            {
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                BtnExit_Click(this, EventArgs.Empty);
                return;
            }

            // Animation and result polling start just before the worker, so the worker's callback
            // is always picked up by the running timer.
            this.pnlPleaseWait.Visible = true;
            this.pleaseWaitTimer.Enabled = true;
            this.transferCheckTimer.Enabled = true;
            lblInfo.Text = Ausgabetexte.PleaseWaitAutoUpdate;
            Thread_UPLOAD_OBSATRA_UPDATE myThread_AutoUpdate = new Thread_UPLOAD_OBSATRA_UPDATE(autoUpdateFile, autoUpdateFileMd5, ResultCallback, autoUpdateTime, autoUpdateIP);
            // The thread is created without IsBackground, so it is a foreground thread that keeps
            // the process alive until it ends.
            new Thread(myThread_AutoUpdate.RunObsatraUpdateAsync) { Name = "AutoUpdateThread" }.Start();
        }

        internal void SetUploadObsatraParm(string actIP)
        {
            uploadToIp = actIP;
            this.messageIfDone = Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", actIP);
            this.messageIfError = Ausgabetexte.ConfigDataSendToObsatraError.Replace("{0}", actIP);
            this.Text = Ausgabetexte.UploadData + " " + actIP;
        }

        private async void UploadObsatraAsync()
        {
            // Unlike the update job, failed checks here leave their message on screen in pnlInfo,
            // and btnDone then closes the form with Abort.
            lblInfo.Text = Ausgabetexte.PleaseWait;
            var myActiveModule = DataLoaderFactory.Instance.GetActiveModule();
            var myVersion = await ObsaTraClientProzessor.GetMainVersion(uploadToIp);

            if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(myVersion))
            {
                lblInfo.Text = Ausgabetexte.WrongVersion + " "+myVersion;
                this.pnlInfo.Visible = true;
                return;
            }

            if (!Util.IsIP(uploadToIp))
            {
                lblInfo.Text = Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse);
                this.pnlInfo.Visible = true;
                return;
            }

            this.pnlPleaseWait.Visible = true;
            this.pleaseWaitTimer.Enabled = true;
            this.transferCheckTimer.Enabled = true;

            //https://msdn.microsoft.com/de-de/library/dyhtfwb7(v=vs.110).aspx
            Thread_UPLOAD_DATA myThread_Upload = new Thread_UPLOAD_DATA(uploadToIp, this.ResultCallback);
            // The worker gets ResultCallback and reports "Done" or "Error" through it.
            Thread t1 = new Thread(myThread_Upload.RunUploadObsaTra);
            t1.Start();
        }

        internal void SetUploadFtpLog(string uploadFileName, string uploadFtpLog)
        {
            this.uploadFileName = uploadFileName;
            this.uploadFtpLog = uploadFtpLog;
            this.messageIfDone = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Ok;
            this.messageIfError = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Error;
            this.Text = Ausgabetexte.UploadLog;
        }

        private void UploadFtpLog()
        {
            // There is no version or address check here; the FTP transfer starts at once.
            lblInfo.Text = Ausgabetexte.PleaseWait;
            this.pnlPleaseWait.Visible = true;
            this.pleaseWaitTimer.Enabled = true;
            this.transferCheckTimer.Enabled = true;

            //https://msdn.microsoft.com/de-de/library/dyhtfwb7(v=vs.110).aspx
            Thread_FTP myFTPThreadFTP = new Thread_FTP(this.uploadFtpLog, this.uploadFileName, this.ResultCallback);
            Thread t1 = new Thread(myFTPThreadFTP.InstanceMethodAsync);
            t1.Start();
        }

        internal void SetDownloadDataParm(string actIP)
        {
            downloadFromIp = actIP;
            this.messageIfDone = Ausgabetexte.ConfigDataDownloadedFromObsatra.Replace("{0}", downloadFromIp);
            this.messageIfError = Ausgabetexte.ConfigDataDownloadedFromObsatraError.Replace("{0}", downloadFromIp);
            this.Text = Ausgabetexte.DownloadData.Replace("{0}", downloadFromIp);
        }

        private async void DownloadDataAsync() 
        {
            lblInfo.Text = Ausgabetexte.PleaseWait;
            var myActiveModule = DataLoaderFactory.Instance.GetActiveModule();
            var myVersion = await ObsaTraClientProzessor.GetMainVersion(downloadFromIp);

            //leere ObsatraDB wird angezogen, egal welche Versionsnummer
            if (!DataLoaderFactory.Instance.GetMajorVersion().Equals(Int32.MinValue))
            {
                // Only a non-empty local database has to match the remote version; this path has
                // no Util.IsIP check.
                if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(myVersion))
                {
                    lblInfo.Text = Ausgabetexte.WrongVersion + " " + myVersion;
                    this.pnlInfo.Visible = true;
                    return;
                }
            }

            this.pnlPleaseWait.Visible = true;
            this.pleaseWaitTimer.Enabled = true;
            this.transferCheckTimer.Enabled = true;

            //https://msdn.microsoft.com/de-de/library/dyhtfwb7(v=vs.110).aspx
            Thread_DOWNLOAD_DATA myThread_Download = new Thread_DOWNLOAD_DATA(downloadFromIp, this.ResultCallback);
            Thread t1 = new Thread(myThread_Download.InstanceMethodAsync);
            t1.Start();
        }

        private void PleaseWaitForm_Shown(object sender, EventArgs e)
        {
            // Only the branch for the job value runs. Each async method returns control at its
            // first await, so the form shows while the version request is still pending.
            if (pleaseWaitJob == PleaseWaitJob.UPDATE )
            {
                this.UploadObsatraUpdateAsync();
            }
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_DATA)
            {
                this.UploadObsatraAsync();
            }
            if (pleaseWaitJob == PleaseWaitJob.DOWNLOAD_DATA)
            {
                this.DownloadDataAsync();
            }
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_FTP_LOG)
            {
                this.UploadFtpLog();
            }
        }

        private void PleaseWaitTimer_Tick(object sender, EventArgs e)
        {
            if (pleaseWaitToRight)
            {
                pleaseWaitCounter += 1;
            }
            else
            {
                pleaseWaitCounter -= 1;
            }
            // Integer division: a panel 650 wide gives 650 / 100 = 6, so the block moves in
            // 6-pixel steps from 0 to 600.
            pnlPleaseWaitPos.Left = pnlPleaseWait.Width / 100 * pleaseWaitCounter;
            // At 100 the direction flips to left and at 0 back to right, so the counter bounces
            // between 0 and 100.
            if (pleaseWaitCounter >= 100)
            {
                pleaseWaitToRight = false;
            }
            if (pleaseWaitCounter <= 0)
            {
                pleaseWaitToRight = true;
            }
        }

        /// <summary>
        /// btnDone sits in pnlInfo, which becomes visible in TransferCheckTimer_Tick, where
        /// dialogResult becomes OK or Cancel, or after a failed start check, where it stays Abort.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult passes the job outcome back to the caller of ShowDialog.
            this.DialogResult = dialogResult;
            this.Close();
        }

        private void TransferCheckTimer_Tick(object sender, EventArgs e)
        {
            // With no interval set, the timer runs at the WinForms default of 100 ms; any text
            // other than the two handshake words leaves everything running.
            if (lblInfo.Text.Equals("Done"))
            {
                // Replacing the handshake word and turning this timer off stops the same result
                // from being handled twice.
                lblInfo.Text = this.messageIfDone;
                this.pnlPleaseWait.Visible = false;
                this.pleaseWaitTimer.Enabled = false;
                this.transferCheckTimer.Enabled = false;
                this.pnlInfo.Visible = true;
                // Only on success does the info panel fill the whole form.
                this.pnlInfo.Dock = DockStyle.Fill;
                dialogResult = DialogResult.OK;
            }

            if (lblInfo.Text.Equals("Error"))
            {
                lblInfo.Text = this.messageIfError;
                // On failure the info panel keeps its size, and the red background marks the error
                // text.
                lblInfo.BackColor = Color.Red;
                this.pnlPleaseWait.Visible = false;
                this.pleaseWaitTimer.Enabled = false;
                this.transferCheckTimer.Enabled = false;
                this.pnlInfo.Visible = true;
                dialogResult = DialogResult.Cancel;
            }
        }
    }
}
