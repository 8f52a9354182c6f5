/*
 * Runs one transfer job in the background while showing an animated bar, then shows a result
 * message and a button that closes the dialog with the outcome. The caller passes the job kind to
 * the constructor and calls the matching Set…Parm method before showing; those methods store the
 * target address or files plus the done and error texts. When the form is shown,
 * PleaseWaitForm_Shown starts the job on a new thread and hands it ResultCallback, which writes
 * the sentinel "Done" or "Error" into lblInfo on the UI thread. TransferCheckTimer_Tick polls that
 * label, swaps in the stored message, stops the animation and sets the result returned by btnDone.
 */
using System;
using System.Drawing;
using System.IO;

using System.Threading;
using System.Windows.Forms;
using ObsaTra.Model.Client;
using ObsaTra.DataManager;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Templates
{
    public partial class PleaseWaitForm : Form
    {
        private PleaseWaitJob pleaseWaitJob;
        /// <summary>
        /// Position of the moving block in percent, bounced between 0 and 100 by
        /// PleaseWaitTimer_Tick.
        /// </summary>
        private int pleaseWaitCounter = 0;

        private bool pleaseWaitToRight = true;

        /// <summary>
        /// Class style bit OR'd into CreateParams to disable the title bar close button, so the
        /// dialog is left through btnDone.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// Set to true in the constructor and passed to the download thread.
        /// </summary>
        private readonly bool downloadIncJournals;
        /// <summary>
        /// Texts that replace the "Done" and "Error" sentinels in lblInfo; they are set by the
        /// Set…Parm methods.
        /// </summary>
        private string messageIfDone;
        private string messageIfError;
        private bool updateHX2;
        private string autoUpdateFile;
        private string autoUpdateFileMd5;
        private string autoUpdateTimeStr;
        private string autoUpdateIP;
        private int autoUpdateModulNr;
        private bool autoUpdateDirect;

        private string uploadToIp;
        private string downloadFromIp;
        private string uploadFtpLog;
        private string uploadFileName;



        /// <summary>
        /// Result handed back by BtnExit_Click; it stays Abort until TransferCheckTimer_Tick sees
        /// an outcome.
        /// </summary>
        DialogResult dialogResult = DialogResult.Abort;

        private delegate void SafeCallDelegate(string text);

        public PleaseWaitForm(PleaseWaitJob myPleaseWaitJob)
        {
            InitializeComponent();

            this.pleaseWaitJob = myPleaseWaitJob;
            FormUtils.SetMainFrameMidScheme(this, null);
            // Both panels are sized from the form width, so the bar's travel range depends on the
            // dialog size.
            this.pnlInfo.Left = 16;
            this.pnlInfo.Width = this.Width - 50;

            this.pnlPleaseWait.Left = 16;
            this.pnlPleaseWait.Width = this.Width - 60;

            btnDone.Text = Ausgabetexte.Ok;

            // Panels stay hidden and timers stay off until a job actually starts.
            this.pnlInfo.Visible = false;
            this.pnlPleaseWait.Visible = false;

            pleaseWaitTimer.Enabled = false;
            transferCheckTimer.Enabled = false;
            downloadIncJournals = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        /// <summary>
        /// Called from the worker thread. Invoke runs WriteTextSafe on the UI thread that owns
        /// lblInfo, and TransferCheckTimer_Tick recognises only the two exact strings written here.
        /// An exception from Invoke is logged rather than thrown back into the worker thread.
        /// </summary>
        internal void ResultCallback(bool success)
        {
            try
            {
                SafeCallDelegate d = WriteTextSafe;

                if (success)
                    lblInfo.Invoke(d, new object[] { "Done" });
                else
                    lblInfo.Invoke(d, new object[] { "Error" });

            }
            catch (Exception e)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Error in PleaseWait: " + e.ToString());
            }
        }

        private void WriteTextSafe(string text)
        {
            // InvokeRequired needed when windows or control is created on UI thread
            // and called on different. InvokeRequired compares the thread ID
            // of the calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.

            if (lblInfo.InvokeRequired)
            {
                SafeCallDelegate d = WriteTextSafe;
                lblInfo.Invoke(d, new object[] { text });
            }
            else
                this.lblInfo.Text = text;
        }

        // internal method
        internal void SetAutoUpdateParm(bool actUpdateHX2, string actUpdateFile, string actUpdateFileMd5, string actTimeStr, string actIP, int actModulNr, bool actDirectUpdate)
        {
            this.updateHX2 = actUpdateHX2;
            this.autoUpdateFile = actUpdateFile;
            this.autoUpdateFileMd5 = actUpdateFileMd5;
            this.autoUpdateTimeStr = actTimeStr;
            this.autoUpdateIP = actIP;
            this.autoUpdateModulNr = actModulNr;
            this.autoUpdateDirect = actDirectUpdate;

            // For HX2 the upload-done text serves as both title and message; otherwise the title
            // shows the MD5 file and time, and the done text shows the time.
            if (actUpdateHX2)
            {
                messageIfDone = Ausgabetexte.UploadDone;
                this.Text = Ausgabetexte.UploadDone;
            }
            else
            {
                messageIfDone = Ausgabetexte.AutoUpdateTransferred.Replace("{0}", autoUpdateTimeStr);
                this.Text = Ausgabetexte.SendAutoUpdateFile.Replace("{0}", actUpdateFileMd5 + " " + autoUpdateTimeStr);
            }
            messageIfError = Ausgabetexte.DataTransferError;
        }

        private void UploadObsatraUpdate()
        {
            if (!this.updateHX2)
            {
                // Only the non-HX2 path checks the file; when it is missing, the error box is
                // shown and the method returns before any timer or thread starts.
                if (!System.IO.File.Exists(this.autoUpdateFileMd5))
                {
                    MessageBox.Show(Ausgabetexte.MissingFile.Replace("{0}", this.autoUpdateFile), Ausgabetexte.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Enabling transferCheckTimer here is what later turns the callback's sentinel into a
            // visible result.
            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;
            this.lblInfo.Text = Ausgabetexte.PleaseWaitAutoUpdate;

            Thread_UPLOAD_OBSATRA_UPDATE myThread = new Thread_UPLOAD_OBSATRA_UPDATE(this.updateHX2, this.autoUpdateFile,
                this.autoUpdateFileMd5, ResultCallback, this.autoUpdateIP, this.autoUpdateModulNr, this.autoUpdateDirect);
            // The thread object receives ResultCallback, through which the outcome reaches the
            // form.
            Thread runConverter = new Thread(myThread.RunObsatraUpdateAsync);

            runConverter.Name = "AutoUpdateThread";

            runConverter.Start();

        }

        internal void SetUploadObsatraParm(string actIP)
        {
            this.uploadToIp = actIP;

            messageIfDone = Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", actIP);
            messageIfError = Ausgabetexte.ConfigDataSendToObsatraError.Replace("{0}", actIP);
            this.Text = Ausgabetexte.UploadData + " " + actIP;
        }

        /// <summary>
        /// Declared async void because it is started from the Shown handler; the await has no
        /// ConfigureAwait, so the code after it resumes on the UI thread and may set the label
        /// directly.
        /// </summary>
        private async void UploadObsatraAsync()
        {
            // Check Obsatra Online and version
            this.lblInfo.Text = Ausgabetexte.PleaseWait;
            DataLoaderFactory.Instance.GetActiveModule();
            String version = await ObsaTraClientProzessor.GetMainVersion(this.uploadToIp);

            // The transfer starts only if the local major version, as text, equals the version
            // string returned by the target; otherwise the mismatch is shown and nothing else
            // starts.
            if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(version))
            {
                this.lblInfo.Text = Ausgabetexte.WrongVersion + " " + version;
                return;
            }


            // An invalid address also stops before any timer or thread starts.
            if (!Util.IsValidIp(uploadToIp))
            {
                this.lblInfo.Text = Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse);
                return;
            }

            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;

            Thread_UPLOAD_DATA myThread = new Thread_UPLOAD_DATA(uploadToIp, ResultCallback);
            Thread runConverter = new Thread(myThread.RunUploadObsaTra);

            runConverter.Start();



        }


        // internal method
        internal void SetUploadFtpLog(string uploadFileName, string uploadFtpLog)
        {
            this.uploadFileName = uploadFileName;
            this.uploadFtpLog = uploadFtpLog;

            messageIfDone = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Ok;
            messageIfError = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Error;

            this.Text = Ausgabetexte.UploadLog;
        }

        private void UploadFtpLog()
        {
            this.lblInfo.Text = Ausgabetexte.PleaseWait;
            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;

            Thread_FTP myThread = new Thread_FTP(uploadFileName, uploadFtpLog, ResultCallback);
            Thread runConverter = new Thread(myThread.InstanceMethodAsync);
            
            runConverter.Start();
        }

        // internal method
        internal void SetDownloadDataParm(string actIP)
        {
            this.downloadFromIp = actIP;
            messageIfDone = Ausgabetexte.ConfigDataDownloadedFromObsatra.Replace("{0}", downloadFromIp);
            messageIfError = Ausgabetexte.ConfigDataDownloadedFromObsatraError.Replace("{0}", downloadFromIp);
            this.Text = Ausgabetexte.DownloadData.Replace("{0}", downloadFromIp);
        }


        private async void DownloadDataAsync()
        {
            // Check Obsatra Online and version
            this.lblInfo.Text = Ausgabetexte.PleaseWait;
            DataLoaderFactory.Instance.GetActiveModule();
            String version = await ObsaTraClientProzessor.GetMainVersion(this.downloadFromIp);

            // When GetMajorVersion returns int.MinValue, the version comparison is skipped and the
            // download goes ahead whatever version the target reports.
            if (!DataLoaderFactory.Instance.GetMajorVersion().Equals(int.MinValue))
            {
                if (!DataLoaderFactory.Instance.GetMajorVersion().ToString().Equals(version))
                {
                    this.lblInfo.Text = Ausgabetexte.WrongVersion + " " + version;
                    return;
                }
            }

            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;

            Thread_DOWNLOAD_DATA myThread = new Thread_DOWNLOAD_DATA(downloadIncJournals, downloadFromIp, ResultCallback);
            Thread runConverter = new Thread(myThread.InstanceMethodAsync);

            runConverter.Start();
        }

        private void PleaseWaitForm_Shown(object sender, EventArgs e)
        {
            // The job value matches one branch at most; a job kind not listed here starts nothing.
            if (this.pleaseWaitJob == PleaseWaitJob.UPDATE_OBSATRA)
                UploadObsatraUpdate();

            if (this.pleaseWaitJob == PleaseWaitJob.UPLOAD_DATA)
                UploadObsatraAsync();

            if (this.pleaseWaitJob == PleaseWaitJob.DOWNLOAD_DATA)
                DownloadDataAsync();

            if (this.pleaseWaitJob == PleaseWaitJob.UPLOAD_FTP_LOG)
                UploadFtpLog();
        }


        private void PleaseWaitTimer_Tick(object sender, EventArgs e)
        {
            if (pleaseWaitToRight)
                pleaseWaitCounter++;
            else
                pleaseWaitCounter--;

            // Maps 0..100 onto the free width. Example: with a panel 644 wide, a block 23 wide and
            // a counter of 50, 621 / 100 * 50 = 310.5, which is truncated to Left 310.
            pnlPleaseWaitPos.Left = (int)(((double)(pnlPleaseWait.Width - pnlPleaseWaitPos.Width)) / 100 * pleaseWaitCounter);

            // The direction flips at the ends, so the counter runs from 0 to 100 and back.
            if (pleaseWaitCounter >= 100)
                pleaseWaitToRight = false;
            if (pleaseWaitCounter <= 0)
                pleaseWaitToRight = true;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Overrides the Cancel that btnDone's own DialogResult setting assigns, so the caller
            // sees OK, Cancel or Abort.
            this.DialogResult = dialogResult;
            this.Close();
        }
        
        private void TransferCheckTimer_Tick(object sender, EventArgs e)
        {
            // Polls for the sentinel written by ResultCallback; on "Done" both timers stop, the
            // stored message replaces the sentinel and the result becomes OK.
            if (lblInfo.Text.Equals("Done"))
            {
                lblInfo.Text = messageIfDone;
                pnlPleaseWait.Visible = false;
                pleaseWaitTimer.Enabled = false;
                transferCheckTimer.Enabled = false;
                // Showing pnlInfo also makes btnDone visible, which is the way out of the dialog.
                pnlInfo.Visible = true;
                this.pnlInfo.Dock = DockStyle.Fill;
                dialogResult = DialogResult.OK;
            }

            // On "Error" the message gets a red background and the result becomes Cancel; pnlInfo
            // is shown here without being docked.
            if (lblInfo.Text.Equals("Error"))
            {
                lblInfo.Text = messageIfError;
                lblInfo.BackColor = Color.Red;
                pnlPleaseWait.Visible = false;
                pleaseWaitTimer.Enabled = false;
                transferCheckTimer.Enabled = false;
                pnlInfo.Visible = true;
                this.dialogResult = DialogResult.Cancel;
            }
        }
    }
}
