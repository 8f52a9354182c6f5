/*
 * A modal progress dialog that runs one transfer job, chosen by the PleaseWaitJob passed to the
 * constructor, on a background thread while a block bounces across a bar. The matching Set...Parm
 * method must be called before the form is shown, because the Shown handler starts the job with
 * the fields it stores. Workers report back through ResultCallback, which writes the marker text
 * "Done" or "Error" into lblInfo on the UI thread. TransferCheckTimer polls that label, swaps in
 * messageIfDone or messageIfError and reveals the button. The button closes the form with whatever
 * dialogResult the outcome left.
 */
using ObsaTra.Model;
using ObsaTra.Model.Client;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class PleaseWaitForm : Form
    {
        private readonly PleaseWaitJob pleaseWaitJob;
        /// <summary>
        /// Position of the moving block in percent of the free bar width; PleaseWaitTimer_Tick
        /// keeps it between 0 and 100.
        /// </summary>
        private int pleaseWaitCounter;
        private bool pleaseWaitToRight = true;

        /// <summary>
        /// Win32 class style CS_NOCLOSE, which disables the window's close button so the dialog is
        /// normally left through btnDone.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// Set to true in the constructor and passed unchanged to the download worker.
        /// </summary>
        private readonly bool downloadIncJournals;

        private string messageIfDone;
        private string messageIfError;

        private bool updateHX2;
        private string autoUpdateFile;
        private string autoUpdateFileMd5;
        private string autoUpdateIP;
        private int autoUpdateModulNr;
        private bool autoUpdateDirect;


        private string uploadToIp;

        private string downloadFromIp;

        private string uploadFtpLog;
        private string uploadFileName;

        /// <summary>
        /// Starts as Abort and becomes OK or Cancel once the job ends or fails to start;
        /// BtnExit_Click hands it to the form.
        /// </summary>
        private DialogResult dialogResult = DialogResult.Abort;

        public PleaseWaitForm(PleaseWaitJob myPleaseWaitJob)
        {
            InitializeComponent();
            pleaseWaitJob = myPleaseWaitJob;
            FormUtils.SetMainFrameMidScheme(this, null);

            // Sizes are derived from the form width at construction so both panels span the dialog
            // with a small margin.
            pnlInfo.Left = 16;
            pnlInfo.Width = Width - 50;

            pnlPleaseWait.Left = 16;
            pnlPleaseWait.Width = Width - 60;

            btnDone.Text = Ausgabetexte.Ok;

            // Both panels stay hidden until a job starts or finishes.
            pnlInfo.Visible = false;
            pnlPleaseWait.Visible = false;

            pleaseWaitTimer.Enabled = false;
            transferCheckTimer.Enabled = false;

            downloadIncJournals = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // Adding the style to the window class here takes effect when the window handle is
                // created.
                myCp.ClassStyle |= CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        /// <summary>
        /// Called by the worker threads. Invoke marshals the write to the UI thread and blocks
        /// until it is done; the marker strings must match the ones TransferCheckTimer_Tick
        /// compares against.
        /// </summary>
        internal void ResultCallback(bool success)
        {
            try
            {
                SafeCallDelegate safeCallDelegate = WriteTextSafe;
                if (success)
                {

                    _ = lblInfo.Invoke(safeCallDelegate, new object[] { "Done" });
                }
                else
                {
                    _ = lblInfo.Invoke(safeCallDelegate, new object[] { "Error" });
                }
            }
            catch (Exception e)
            {
                // Exceptions here, for example when the label's handle no longer exists, are only
                // logged and never reach the worker.
                LogWriter.Instance.Log(MessageType.ERROR, "Error in PleaseWait: " + e.ToString());
            }
        }

        /// <summary>
        /// Passed to the upload worker as a callback; returns true only when the user confirms with
        /// OK.
        /// </summary>
        private bool ConfirmSerialNumberMismatch(string deviceIp, string deviceSerial, string configSerial)
        {
            DialogResult result = MessageBox.Show("Die Seriennummer " + deviceSerial + " des Zielgerätes " + deviceIp + " ist nicht die aktuelle Seriennummer " + configSerial + "." + Environment.NewLine + Environment.NewLine + "Sollen die Daten zu diesen Obsatra gesendet werden?", Ausgabetexte.DataChanged, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Notice values other than the two handled cases produce no message.
        /// </summary>
        private void ShowThreadNotice(ObsatraThreadNotice notice, string details)
        {
            switch (notice)
            {
                case ObsatraThreadNotice.SELFSERVICE_PASSWORDS_RESET:
                    _ = MessageBox.Show("Die Anmeldedaten für den Selfservice wurden zurück gesetzt!" + Environment.NewLine + Environment.NewLine + "Sie müssen die Daten des Zielsystems nach dem Neustart noch mal neu laden und die Anmeldedaten des Selfservices neu eingeben.", Ausgabetexte.MessageType_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case ObsatraThreadNotice.UPLOAD_EXCEPTION:
                    _ = MessageBox.Show(details);
                    break;
            }
        }

        /// <summary>
        /// Puts the dialog straight into its error state and stops both timers, so nothing later
        /// replaces the text; Cancel becomes the result.
        /// </summary>
        private void ShowStartError(string text)
        {
            lblInfo.Text = text;
            lblInfo.BackColor = System.Drawing.Color.Red;
            pnlPleaseWait.Visible = false;
            pleaseWaitTimer.Enabled = false;
            transferCheckTimer.Enabled = false;
            pnlInfo.Visible = true;
            dialogResult = DialogResult.Cancel;
        }

        private delegate void SafeCallDelegate(string text);
        private void WriteTextSafe(string text)
        {
            // When called off the UI thread it re-invokes itself through the label, so the text is
            // always set on the UI thread.
            if (lblInfo.InvokeRequired) { SafeCallDelegate d = WriteTextSafe; _ = lblInfo.Invoke(d, new object[] { text }); }
            else { lblInfo.Text = text; }
        }

        internal void SetAutoUpdateParm(bool actUpdateHX2, string actUpdateFile, string actUpdateFileMd5, string actIP, int actModulNr, bool actDirectUpdate)
        {
            updateHX2 = actUpdateHX2;
            autoUpdateFile = actUpdateFile;
            autoUpdateFileMd5 = actUpdateFileMd5;
            autoUpdateIP = actIP;
            autoUpdateModulNr = actModulNr;
            autoUpdateDirect = actDirectUpdate;

            // The window title differs between the two update kinds; both kinds share the same
            // done and error messages.
            if (actUpdateHX2)
            {
                this.Text = Ausgabetexte.UploadDone;
            }
            else
            {
                this.Text = Ausgabetexte.SendAutoUpdateFile.Replace("{0}", actUpdateFile);
            }
            messageIfError = Ausgabetexte.DataTransferError;
            messageIfDone = Ausgabetexte.UploadDone;
        }

        private bool UploadObsatraUpdate()
        {
            // The MD5 file is required only when updateHX2 is false; returning false makes the
            // Shown handler close the form.
            if (!updateHX2 && !System.IO.File.Exists(autoUpdateFileMd5))
            {
                MessageBox.Show(Ausgabetexte.MissingFile.Replace("{0}", "MD5: " + autoUpdateFile), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;
            lblInfo.Text = Ausgabetexte.PleaseWaitAutoUpdate;
            // Progress animation and result polling are started before the worker so its Done or
            // Error marker is picked up.
            System.Threading.Thread u = new System.Threading.Thread(new Thread_UPLOAD_OBSATRA_UPDATE(updateHX2, autoUpdateFile, autoUpdateFileMd5, ResultCallback, autoUpdateIP, autoUpdateModulNr, autoUpdateDirect).RunObsatraUpdateAsync)
            {
                Name = "AutoUpdateThread"
            };
            u.Start();
            return true;
        }

        /// <summary>
        /// Same start sequence as UploadObsatraUpdate, but with no MD5 check and no way to abort
        /// before the thread starts.
        /// </summary>
        private void UploadObsatraFirmwareUpdate()
        {
            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;
            lblInfo.Text = Ausgabetexte.PleaseWaitAutoUpdate;
            System.Threading.Thread u = new System.Threading.Thread(new Thread_UPLOAD_OBSATRA_FIRMWARE_UPDATE(updateHX2, autoUpdateFile, ResultCallback, autoUpdateIP, autoUpdateModulNr, autoUpdateDirect).RunObsatraUpdateAsync)
            {
                Name = "AutoUpdateThread"
            };
            u.Start();
        }

        internal void SetUploadObsatraParm(string actIP)
        {
            uploadToIp = actIP;
            // The localized texts carry a {0} placeholder that is replaced by the target IP.
            messageIfDone = Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", actIP);
            messageIfError = Ausgabetexte.ConfigDataSendToObsatraError.Replace("{0}", actIP);
            this.Text = Ausgabetexte.UploadData + " " + actIP;
        }

        /// <summary>
        /// async void, so the Shown handler does not wait; the IP is checked before any network
        /// call.
        /// </summary>
        private async void UploadObsatraAsync()
        {
            lblInfo.Text = Ausgabetexte.PleaseWait;
            if (!Model.Util.IsValidIp(uploadToIp))
            {
                ShowStartError(Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse));
                return;
            }

            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;

            // The animation runs during this await, but result polling does not start until the
            // version check passes.
            SscDeviceVersion deviceMainVersion = await ObsaTraClientProzessor.GetMainVersion(uploadToIp);

            // A non-null string from the loader is a ready error text and stops the upload before
            // any thread starts.
            String err = DataManager.DataLoaderFactory.Instance.GetTransferError(deviceMainVersion, uploadToIp);
            if (err != null)
            {
                ShowStartError(err);
                return;
            }

            transferCheckTimer.Enabled = true;

            // The worker gets the serial-number confirmation and notice callbacks in addition to
            // ResultCallback.
            System.Threading.Thread u = new System.Threading.Thread(new Thread_UPLOAD_DATA(uploadToIp, ResultCallback, ConfirmSerialNumberMismatch, ShowThreadNotice).RunUploadObsaTra);
            u.Start();
        }

        internal void SetUploadFtpLog(string uploadFileName, string uploadFtpLog)
        {
            this.uploadFileName = uploadFileName;
            this.uploadFtpLog = uploadFtpLog;

            messageIfDone = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Ok;
            messageIfError = Ausgabetexte.Upload + " via FTP " + Ausgabetexte.Error;
            this.Text = Ausgabetexte.UploadLog;
        }

        /// <summary>
        /// No preconditions are checked here; the FTP worker reports success or failure only
        /// through ResultCallback.
        /// </summary>
        private void UploadFtpLog()
        {
            lblInfo.Text = Ausgabetexte.PleaseWait;
            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;
            transferCheckTimer.Enabled = true;

            System.Threading.Thread u = new System.Threading.Thread(new Thread_FTP(uploadFtpLog, uploadFileName, ResultCallback).InstanceMethodAsync);
            u.Start();
        }

        internal void SetDownloadDataParm(string actIP)
        {
            downloadFromIp = actIP;
            messageIfDone = Ausgabetexte.ConfigDataDownloadedFromObsatra.Replace("{0}", downloadFromIp);
            messageIfError = Ausgabetexte.ConfigDataDownloadedFromObsatraError.Replace("{0}", downloadFromIp);
            this.Text = Ausgabetexte.DownloadData.Replace("{0}", downloadFromIp);
        }

        private async void DownloadDataAsync()
        {
            // Without an API client the download cannot start, so the form shows the offline text
            // at once.
            if (ObsaTraClient.ApiClient == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "DownloadDataAsync():" + Ausgabetexte.Offline);
                ShowStartError(Ausgabetexte.Offline);
                return;
            }

            lblInfo.Text = Ausgabetexte.PleaseWait;
            pnlPleaseWait.Visible = true;
            pleaseWaitTimer.Enabled = true;

            SscDeviceVersion deviceMainVersion = await ObsaTraClientProzessor.GetMainVersion(downloadFromIp);

            // When the loader's major version is the sentinel int.MinValue the version comparison
            // is skipped and only reachability of the device decides; otherwise the loader's full
            // transfer check is used.
            if (DataManager.DataLoaderFactory.Instance.GetMajorVersion().Equals(int.MinValue))
            {
                if (!deviceMainVersion.IsReachable)
                {
                    ShowStartError(deviceMainVersion.GetTransferError(downloadFromIp, int.MinValue));
                    return;
                }
            }
            else
            {
                String err = DataManager.DataLoaderFactory.Instance.GetTransferError(deviceMainVersion, downloadFromIp);
                if (err != null)
                {
                    ShowStartError(err);
                    return;
                }
            }
            // Polling is enabled only after every check has passed, just before the worker that
            // will report the result.
            transferCheckTimer.Enabled = true;
            System.Threading.Thread u = new System.Threading.Thread(new Thread_DOWNLOAD_DATA(downloadIncJournals, downloadFromIp, ResultCallback).InstanceMethodAsync);
            u.Start();
        }

        private void PleaseWaitForm_Shown(object sender, EventArgs e)
        {
            // The job checks are independent ifs rather than a chain; as the job is a single
            // value, at most one branch runs.
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_OBSATRA_UPDATE)
                if (!UploadObsatraUpdate())
                {
                    Close();
                }
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_OBSATRA_FIRMWARE_UPDATE) UploadObsatraFirmwareUpdate();
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_DATA) UploadObsatraAsync();
            if (pleaseWaitJob == PleaseWaitJob.DOWNLOAD_DATA) DownloadDataAsync();
            if (pleaseWaitJob == PleaseWaitJob.UPLOAD_FTP_LOG) UploadFtpLog();

        }

        /// <summary>
        /// Ticks every 10 ms and moves the block one percent per tick, reversing at 0 and 100.
        /// </summary>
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

            // The free width is split into 100 steps; e.g. a 223 px bar and a 23 px block give 2
            // px per step, so counter 50 puts the block at Left 100.
            pnlPleaseWaitPos.Left = (int)(((pnlPleaseWait.Width - pnlPleaseWaitPos.Width) / 100.0) * pleaseWaitCounter);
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
        /// The designer's Cancel DialogResult on the button is replaced here by the outcome of the
        /// job.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>
        /// Runs at the WinForms timer's default interval, since the designer sets none, and
        /// compares the label with the markers written by ResultCallback. Replacing the text and
        /// disabling the timer keeps each outcome from being handled twice.
        /// </summary>
        private void TransferCheckTimer_Tick(object sender, EventArgs e)
        {
            if (lblInfo.Text.Equals("Done"))
            {
                lblInfo.Text = messageIfDone;
                pnlPleaseWait.Visible = false;
                pleaseWaitTimer.Enabled = false;
                transferCheckTimer.Enabled = false;
                pnlInfo.Visible = true;
                // Only the success case docks the info panel to fill the form.
                pnlInfo.Dock = DockStyle.Fill;
                dialogResult = DialogResult.OK;
            }

            if (lblInfo.Text.Equals("Error"))
            {
                lblInfo.Text = messageIfError;
                lblInfo.BackColor = System.Drawing.Color.Red;
                pnlPleaseWait.Visible = false;
                pleaseWaitTimer.Enabled = false;
                transferCheckTimer.Enabled = false;
                pnlInfo.Visible = true;
                dialogResult = DialogResult.Cancel;
            }
        }
    }
}
