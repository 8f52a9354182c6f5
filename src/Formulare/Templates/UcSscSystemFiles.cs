/*
 * Lets a user check, compact and reset five SQLite system databases held on the remote host at
 * DataLoaderFactory.Instance.IpAddress. On load the control downloads each file into the local
 * temp folder. LoadFileData then shows each local copy's size as a percentage of a fixed limit,
 * with a coloured bar. Vacuum runs SQLite VACUUM on the checked local copies and uploads them.
 * Reset first backs the checked copies up into a chosen folder, then downloads each file's default
 * from the host and uploads it back. Both actions set countOpenCalls to the number of pending
 * calls, each finished call decrements it, and the polling timer asks the host to reboot once it
 * reaches zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;

namespace ObsaTra.Formulare.Templates
{
    public class UcSscSystemFiles : SmartUserControl
    {
        /// <summary>
        /// Bottom bar whose exit button is the only one used; the constructor hides its save
        /// button.
        /// </summary>
        UcSaveExit ucSaveExit;

        /// <summary>
        /// Bytes per KB; each Max...SizeKb limit is multiplied by it before being compared with
        /// FileInfo.Length, which is in bytes.
        /// </summary>
        int Kb = 1024;
        /// <summary>
        /// Per-file limits in KB that count as 100% on the bars, e.g. Credits: 448 * 1024 = 458,752
        /// bytes.
        /// </summary>
        int MaxCreditsSizeKb = 448;
        int MaxBillingsSizeKb = 10000;
        int MaxTransactionsSizeKb = 40000;
        int MaxTapJournalSizeKb = 40000;
        int MaxSystemJournalSizeKb = 40000;

        /// <summary>
        /// Pending remote calls: -1 means idle, a positive value counts vacuum or reset calls still
        /// running, and 0 tells the timer to reboot the host. Starting at -1 keeps the running
        /// timer from acting before any action was started.
        /// </summary>
        int countOpenCalls = -1;
        private IContainer components;
        private CheckBox chkTransaction;
        private CheckBox chkSystemjournal;
        private CheckBox chkCredits;
        private CheckBox chkBillings;
        private Label lblBillingsSize;
        private Label lblCreditsSize;
        private Label lblSystemjournalSize;
        private Label lblTransactionSize;
        private Panel pnlTransactionSize;
        private Panel pnlTransactionSizePos;
        private Panel pnlCreditsSize;
        private Panel pnlCreditsSizePos;
        private Panel pnlSystemjournalSize;
        private Panel pnlSystemjournalSizePos;
        private Panel pnlBillingsSize;
        private Panel pnlBillingsSizePos;
        private Button btnVacuum;
        private TableLayoutPanel tlpSystemFiles;
        private Timer tmrCheckOpenCalls;
        private CheckBox chkAll;
        private CheckBox chkTapJournal;
        private Panel pnlTapJournalSize;
        private Panel pnlTapJournalSizePos;
        private Label lblTapJournalSize;
        private Button btnReset;

        /// <summary>
        /// Adds itself to the host form, attaches the exit bar, starts the timer and begins the
        /// download. DownloadFiles is async void, so the constructor returns before the files
        /// arrive and LoadFileData runs later on the UI thread.
        /// </summary>
        public UcSscSystemFiles(Form myForm)
        {
            InitializeComponent();

            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Administration - Systemtabellen";
            ucSaveExit = new UcSaveExit();
            ucSaveExit.btnExit.Click += BtnExit_Click;
            ucSaveExit.Dock = DockStyle.Bottom;
            ucSaveExit.SetDataChangedControl(true);
            ucSaveExit.btnSave.Visible = false;
            SetButtomControl(MyForm, ucSaveExit);

            TranslateComponent();

            AutoSize = true;
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.ResizeForm(MyForm, this);

            // Started here rather than in the designer; it only acts when countOpenCalls is 0, so
            // ticking while idle at -1 does nothing.
            tmrCheckOpenCalls.Start();

            DownloadFiles();
        }

        /// <summary>
        /// Checkbox captions are fixed strings; only the buttons and chkAll take their text from
        /// Ausgabetexte.
        /// </summary>
        private void TranslateComponent()
        {
            chkBillings.Text = "Billings";
            chkCredits.Text = "Credits";
            chkSystemjournal.Text = "Systemjournal";
            chkTransaction.Text = "Transactionsjournal";
            chkTapJournal.Text = "TapJournal";
            btnVacuum.Text = Ausgabetexte.VacuumSystemFiles;
            btnReset.Text = Ausgabetexte.ReplaceSystemFiles;
            chkAll.Text = Ausgabetexte.All;
        }

        /// <summary>
        /// Downloads the five databases in turn, each with its own fresh token, into the temp
        /// folder with an empty subpath (ResetSscFileAsync uses "default/" instead).
        /// </summary>
        private async void DownloadFiles()
        {
            string actIp = DataLoaderFactory.Instance.IpAddress;

            // Without an address nothing is downloaded and LoadFileData is not called, so both
            // buttons stay disabled as set in the designer.
            if (string.IsNullOrEmpty(actIp))
            {
                MessageBox.Show(Ausgabetexte.NoConnectionTo.Replace("{0}", " obsatra"), Ausgabetexte.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The wait cursor covers all downloads and is restored after the loop, even when the
            // loop breaks.
            Cursor = Cursors.WaitCursor;
            List<string> files = new List<string>();
            files.Add("Billings.sqlite");
            files.Add("Credits_DB.sqlite");
            files.Add("TransactionJournal.sqlite");
            files.Add("TapJournal.sqlite");
            files.Add("SystemJournal.sqlite");

            foreach (string f in files)
            {
                SscmToken actTokenDownload = await ObsaTraClientProzessor.GetToken(actIp);
                if (!await ObsaTraClientProzessor.Download(actIp, actTokenDownload, DataLoaderFactory.Instance.GetTempFolder(), "", f))
                {
                    MessageBox.Show(Ausgabetexte.DataTransferError, Ausgabetexte.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Stops at the first failed file and skips the rest, but LoadFileData still
                    // runs and shows whatever copies the temp folder already holds.
                    break;
                }
            }

            Cursor = Cursors.Default;
            LoadFileData();
        }

        /// <summary>
        /// Rebuilds the display from the temp folder alone. Both buttons start disabled and all
        /// five boxes unchecked; each existing file then sets its bar and label and enables both
        /// buttons and its own checkbox. The buttons are therefore on whenever at least one file is
        /// present.
        /// </summary>
        private void LoadFileData()
        {
            btnVacuum.Enabled = false;
            btnReset.Enabled = false;
            // Only the five file boxes are cleared here; chkAll keeps its state.
            chkBillings.Checked = false;
            chkCredits.Checked = false;
            chkSystemjournal.Checked = false;
            chkTransaction.Checked = false;
            chkTapJournal.Checked = false;

            FileInfo fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + "Billings.sqlite");
            if (fi.Exists)
            {
                // E.g. a 5,120,000-byte file against 10000 * 1024 = 10,240,000 bytes gives 50%,
                // shown as "50% von 10000 KB" with a yellow bar.
                int przValue = SetPnlPrzValue(pnlBillingsSize, pnlBillingsSizePos, fi.Length, MaxBillingsSizeKb * Kb);
                lblBillingsSize.Text = przValue.ToString() + "% von " + MaxBillingsSizeKb + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkBillings.Enabled = true;
            }
            else
            {
                // Passing 0 shrinks the bar to zero width and colours it green.
                SetPnlPrzValue(pnlBillingsSize, pnlBillingsSizePos, 0, MaxBillingsSizeKb * Kb);
                lblBillingsSize.Text = "Missing";
            }

            fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + "Credits_DB.sqlite");
            if (fi.Exists)
            {
                int przValue = SetPnlPrzValue(pnlCreditsSize, pnlCreditsSizePos, fi.Length, MaxCreditsSizeKb * Kb);
                lblCreditsSize.Text = przValue.ToString() + "% von " + MaxCreditsSizeKb + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkCredits.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlCreditsSize, pnlCreditsSizePos, 0, MaxCreditsSizeKb * Kb);
                lblCreditsSize.Text = "Missing";
            }

            fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + "SystemJournal.sqlite");
            if (fi.Exists)
            {
                int przValue = SetPnlPrzValue(pnlSystemjournalSize, pnlSystemjournalSizePos, fi.Length, MaxSystemJournalSizeKb * Kb);
                lblSystemjournalSize.Text = przValue.ToString() + "% von " + MaxSystemJournalSizeKb + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkSystemjournal.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlSystemjournalSize, pnlSystemjournalSizePos, 0, MaxSystemJournalSizeKb * Kb);
                lblSystemjournalSize.Text = "Missing";
            }

            fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + "TransactionJournal.sqlite");
            if (fi.Exists)
            {
                int przValue = SetPnlPrzValue(pnlTransactionSize, pnlTransactionSizePos, fi.Length, MaxTransactionsSizeKb * Kb);
                lblTransactionSize.Text = przValue.ToString() + "% von " + MaxTransactionsSizeKb + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkTransaction.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlTransactionSize, pnlTransactionSizePos, 0, MaxTransactionsSizeKb * Kb);
                lblTransactionSize.Text = "Missing";
            }

            fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + "TapJournal.sqlite");
            if (fi.Exists)
            {
                int przValue = SetPnlPrzValue(pnlTapJournalSize, pnlTapJournalSizePos, fi.Length, MaxTapJournalSizeKb * Kb);
                lblTapJournalSize.Text = przValue.ToString() + "% von " + MaxTapJournalSizeKb + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkTapJournal.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlTapJournalSize, pnlTapJournalSizePos, 0, MaxTapJournalSizeKb * Kb);
                lblTapJournalSize.Text = "Missing";
            }
        }

        /// <summary>
        /// Returns the truncated integer percentage of actValue against maxValue and gives the
        /// inner panel that share of the outer panel's width. E.g. 7,000,000 of 10,240,000 bytes:
        /// 700,000,000 / 10,240,000 = 68, width 227 * 68 / 100 = 154, colour yellow. A file larger
        /// than its limit yields more than 100.
        /// </summary>
        private int SetPnlPrzValue(Panel pnl100, Panel pnlPrz, long actValue, long maxValue)
        {
            // The multiplication by 100 is done in long, so large files do not overflow before the
            // division; maxValue must not be zero.
            int przValue = (int)((actValue * 100) / maxValue);

            pnlPrz.Width = (pnl100.Width * przValue) / 100;
            // Below 50 is green, 50 to 74 yellow, 75 and above red.
            if (przValue < 50) pnlPrz.BackColor = Color.Green;
            else if (przValue < 75) pnlPrz.BackColor = Color.Yellow;
            else pnlPrz.BackColor = Color.Red;

            return przValue;
        }

        /// <summary>
        /// The screen has no editable data: nothing is ever reported as changed, and saving always
        /// succeeds.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// Backs up and then resets each checked database, after a warning whose default button is
        /// No.
        /// </summary>
        private void BtnResetAll_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(Ausgabetexte.DatabaseResetWarning, Ausgabetexte.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dialogResult != DialogResult.Yes) return;

            // Counted before the folder dialog, from the same checkboxes that decide which resets
            // start below. With nothing checked it goes back to -1 (idle).
            countOpenCalls = 0;
            if (chkBillings.Checked) countOpenCalls++;
            if (chkCredits.Checked) countOpenCalls++;
            if (chkSystemjournal.Checked) countOpenCalls++;
            if (chkTapJournal.Checked) countOpenCalls++;
            if (chkTransaction.Checked) countOpenCalls++;
            if (countOpenCalls == 0) countOpenCalls = -1;

            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The dialog opens in the configured default database directory.
                folderBrowserDialog.SelectedPath = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY);
                // Resets start only after OK with a non-blank path.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !String.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                {
                    // Each file is copied to the backup folder first and reset only if that copy
                    // succeeded. The reset then downloads into the same temp path the backup was
                    // read from.
                    if (chkTransaction.Checked && SaveSscFile(folderBrowserDialog.SelectedPath, "TransactionJournal.sqlite")) ResetSscFileAsync("TransactionJournal.sqlite");
                    if (chkTapJournal.Checked && SaveSscFile(folderBrowserDialog.SelectedPath, "TapJournal.sqlite")) ResetSscFileAsync("TapJournal.sqlite");
                    if (chkSystemjournal.Checked && SaveSscFile(folderBrowserDialog.SelectedPath, "SystemJournal.sqlite")) ResetSscFileAsync("SystemJournal.sqlite");
                    if (chkBillings.Checked && SaveSscFile(folderBrowserDialog.SelectedPath, "Billings.sqlite")) ResetSscFileAsync("Billings.sqlite");
                    if (chkCredits.Checked && SaveSscFile(folderBrowserDialog.SelectedPath, "Credits_DB.sqlite")) ResetSscFileAsync("Credits_DB.sqlite");
                }
            }
        }

        /// <summary>
        /// Compacts and re-uploads every checked database, with no confirmation and no backup.
        /// </summary>
        private void BtnVacuumAll_Click(object sender, EventArgs e)
        {
            // Same counting rule as reset: one per checked box, or -1 when none is checked.
            countOpenCalls = 0;
            if (chkBillings.Checked) countOpenCalls++;
            if (chkCredits.Checked) countOpenCalls++;
            if (chkSystemjournal.Checked) countOpenCalls++;
            if (chkTapJournal.Checked) countOpenCalls++;
            if (chkTransaction.Checked) countOpenCalls++;
            if (countOpenCalls == 0) countOpenCalls = -1;

            // Each call runs VACUUM synchronously up to its first await, so the local copies are
            // compacted before LoadFileData below shows their sizes; the uploads continue in the
            // background and read these same files, so nothing is downloaded into the folder here.
            if (chkTransaction.Checked) VacuumSscFileAsync("TransactionJournal.sqlite");
            if (chkTapJournal.Checked) VacuumSscFileAsync("TapJournal.sqlite");
            if (chkSystemjournal.Checked) VacuumSscFileAsync("SystemJournal.sqlite");
            if (chkBillings.Checked) VacuumSscFileAsync("Billings.sqlite");
            if (chkCredits.Checked) VacuumSscFileAsync("Credits_DB.sqlite");

            // Reloads the sizes from the compacted local files and unchecks all boxes.
            LoadFileData();
        }

        /// <summary>
        /// Copies the temp copy into folder as "&lt;timestamp&gt; &lt;module name&gt;
        /// &lt;fileName&gt;". Any exception, such as an existing target (File.Copy does not
        /// overwrite) or a missing source, is shown as its message and returns false.
        /// </summary>
        private bool SaveSscFile(string folder, string fileName)
        {
            string pathNewFile = folder + "\\" + DataLoaderFactory.Instance.CreateNewTimeStamp() + " " + DataLoaderFactory.Instance.GetDataLoader().GetActModule().Name + " " + fileName;
            try
            {
                System.IO.File.Copy(DataLoaderFactory.Instance.GetTempFolder() + "\\" + fileName, pathNewFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets one database: downloads the file from the "default/" path into the temp folder,
        /// then uploads it back with a token requested with the second GetToken argument true.
        /// success comes only from the upload result, so a missing temp file, a failed download or
        /// a failed upload each show the error.
        /// </summary>
        private async void ResetSscFileAsync(string fileName)
        {
            bool success = false;

            FileInfo fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + fileName);
            if (fi.Exists)
            {
                string actIp = DataLoaderFactory.Instance.IpAddress;
                var actTokenDownload = await ObsaTraClientProzessor.GetToken(actIp);

                LogWriter.Instance.Log(MessageType.INFO, "Token Download received");
                if (await ObsaTraClientProzessor.Download(actIp, actTokenDownload, DataLoaderFactory.Instance.GetTempFolder(), "default/", fi.Name))
                {
                    var actTokenUpload = await ObsaTraClientProzessor.GetToken(actIp, true);
                    LogWriter.Instance.Log(MessageType.INFO, "Token actTokenUpload received");
                    success = ObsaTraClientProzessor.UploadViaWebClient(actIp, actTokenUpload, fi.DirectoryName, fi.Name);
                }
            }

            if (!success)
                MessageBox.Show(Ausgabetexte.DataTransferError, Ausgabetexte.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Decremented on every path, success or failure, so the counter can still reach 0.
            countOpenCalls--;
        }

        /// <summary>
        /// VACUUM rewrites the SQLite file to drop unused pages, then the local copy is uploaded;
        /// the upload's return value is not checked.
        /// </summary>
        private async void VacuumSscFileAsync(string fileName)
        {
            FileInfo fi = new FileInfo(DataLoaderFactory.Instance.GetTempFolder() + "\\" + fileName);
            if (fi.Exists)
            {
                // This part runs synchronously before the first await, so BtnVacuumAll_Click reads
                // the compacted size.
                SQLiteConnection conn = DBUtilities.OpenFinalizers(DataLoaderFactory.Instance.GetTempFolder() + "\\" + fileName);
                LogWriter.Instance.Log(MessageType.INFO, "VACUUM SQLite " + fileName);
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.CommandText = "VACUUM";
                    cmd.ExecuteNonQuery();
                }

                // Closed before the await, so the upload reads a file this method no longer has
                // open.
                DBUtilities.CloseFinalizers(conn);

                string actIp = DataLoaderFactory.Instance.IpAddress;
                SscmToken actTokenUpload = await ObsaTraClientProzessor.GetToken(actIp, true);
                LogWriter.Instance.Log(MessageType.INFO, "Token actTokenUpload received");
                ObsaTraClientProzessor.UploadViaWebClient(actIp, actTokenUpload, fi.DirectoryName, fi.Name);

                // Only reached when the file existed and the upload call returned.
                countOpenCalls--;
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Closes the host form this control was added to in the constructor.
            MyForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 4-column, 11-row table with, for each database, a checkbox, a framed
        /// panel holding the inner bar panel, and a size label. chkAll sits on row 0, and the two
        /// action buttons span three columns. It also wires the click and CheckedChanged handlers
        /// and the 300 ms timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkTransaction = new System.Windows.Forms.CheckBox();
            this.chkSystemjournal = new System.Windows.Forms.CheckBox();
            this.chkCredits = new System.Windows.Forms.CheckBox();
            this.chkBillings = new System.Windows.Forms.CheckBox();
            this.lblBillingsSize = new System.Windows.Forms.Label();
            this.lblCreditsSize = new System.Windows.Forms.Label();
            this.lblSystemjournalSize = new System.Windows.Forms.Label();
            this.lblTransactionSize = new System.Windows.Forms.Label();
            this.pnlTransactionSize = new System.Windows.Forms.Panel();
            this.pnlTransactionSizePos = new System.Windows.Forms.Panel();
            this.pnlCreditsSize = new System.Windows.Forms.Panel();
            this.pnlCreditsSizePos = new System.Windows.Forms.Panel();
            this.pnlSystemjournalSize = new System.Windows.Forms.Panel();
            this.pnlSystemjournalSizePos = new System.Windows.Forms.Panel();
            this.pnlBillingsSize = new System.Windows.Forms.Panel();
            this.pnlBillingsSizePos = new System.Windows.Forms.Panel();
            this.btnVacuum = new System.Windows.Forms.Button();
            this.tlpSystemFiles = new System.Windows.Forms.TableLayoutPanel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkTapJournal = new System.Windows.Forms.CheckBox();
            this.pnlTapJournalSize = new System.Windows.Forms.Panel();
            this.pnlTapJournalSizePos = new System.Windows.Forms.Panel();
            this.lblTapJournalSize = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.tmrCheckOpenCalls = new System.Windows.Forms.Timer(this.components);
            this.pnlTransactionSize.SuspendLayout();
            this.pnlCreditsSize.SuspendLayout();
            this.pnlSystemjournalSize.SuspendLayout();
            this.pnlBillingsSize.SuspendLayout();
            this.tlpSystemFiles.SuspendLayout();
            this.pnlTapJournalSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkTransaction
            // 
            this.chkTransaction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTransaction.AutoSize = true;
            this.chkTransaction.Location = new System.Drawing.Point(3, 147);
            this.chkTransaction.Name = "chkTransaction";
            this.chkTransaction.Size = new System.Drawing.Size(92, 17);
            this.chkTransaction.TabIndex = 31;
            this.chkTransaction.Text = "lblTransaction";
            this.chkTransaction.UseVisualStyleBackColor = true;
            // 
            // chkSystemjournal
            // 
            this.chkSystemjournal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSystemjournal.AutoSize = true;
            this.chkSystemjournal.Location = new System.Drawing.Point(3, 109);
            this.chkSystemjournal.Name = "chkSystemjournal";
            this.chkSystemjournal.Size = new System.Drawing.Size(109, 17);
            this.chkSystemjournal.TabIndex = 30;
            this.chkSystemjournal.Text = "chkSystemjournal";
            this.chkSystemjournal.UseVisualStyleBackColor = true;
            // 
            // chkCredits
            // 
            this.chkCredits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCredits.AutoSize = true;
            this.chkCredits.Location = new System.Drawing.Point(3, 71);
            this.chkCredits.Name = "chkCredits";
            this.chkCredits.Size = new System.Drawing.Size(76, 17);
            this.chkCredits.TabIndex = 29;
            this.chkCredits.Text = "chkCredits";
            this.chkCredits.UseVisualStyleBackColor = true;
            // 
            // chkBillings
            // 
            this.chkBillings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBillings.AutoSize = true;
            this.chkBillings.Location = new System.Drawing.Point(3, 33);
            this.chkBillings.Name = "chkBillings";
            this.chkBillings.Size = new System.Drawing.Size(76, 17);
            this.chkBillings.TabIndex = 28;
            this.chkBillings.Text = "chkBillings";
            this.chkBillings.UseVisualStyleBackColor = true;
            // 
            // lblBillingsSize
            // 
            this.lblBillingsSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBillingsSize.AutoSize = true;
            this.lblBillingsSize.Location = new System.Drawing.Point(351, 35);
            this.lblBillingsSize.Name = "lblBillingsSize";
            this.lblBillingsSize.Size = new System.Drawing.Size(69, 13);
            this.lblBillingsSize.TabIndex = 18;
            this.lblBillingsSize.Text = "lblBillingsSize";
            // 
            // lblCreditsSize
            // 
            this.lblCreditsSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditsSize.AutoSize = true;
            this.lblCreditsSize.Location = new System.Drawing.Point(351, 73);
            this.lblCreditsSize.Name = "lblCreditsSize";
            this.lblCreditsSize.Size = new System.Drawing.Size(69, 13);
            this.lblCreditsSize.TabIndex = 19;
            this.lblCreditsSize.Text = "lblCreditsSize";
            // 
            // lblSystemjournalSize
            // 
            this.lblSystemjournalSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSystemjournalSize.AutoSize = true;
            this.lblSystemjournalSize.Location = new System.Drawing.Point(351, 111);
            this.lblSystemjournalSize.Name = "lblSystemjournalSize";
            this.lblSystemjournalSize.Size = new System.Drawing.Size(102, 13);
            this.lblSystemjournalSize.TabIndex = 20;
            this.lblSystemjournalSize.Text = "lblSystemjournalSize";
            // 
            // lblTransactionSize
            // 
            this.lblTransactionSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTransactionSize.AutoSize = true;
            this.lblTransactionSize.Location = new System.Drawing.Point(351, 149);
            this.lblTransactionSize.Name = "lblTransactionSize";
            this.lblTransactionSize.Size = new System.Drawing.Size(93, 13);
            this.lblTransactionSize.TabIndex = 21;
            this.lblTransactionSize.Text = "lblTransactionSize";
            // 
            // pnlTransactionSize
            // 
            this.pnlTransactionSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTransactionSize.Controls.Add(this.pnlTransactionSizePos);
            this.pnlTransactionSize.Location = new System.Drawing.Point(118, 140);
            this.pnlTransactionSize.Name = "pnlTransactionSize";
            this.pnlTransactionSize.Size = new System.Drawing.Size(227, 32);
            this.pnlTransactionSize.TabIndex = 17;
            // 
            // pnlTransactionSizePos
            // 
            this.pnlTransactionSizePos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTransactionSizePos.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTransactionSizePos.Location = new System.Drawing.Point(0, 0);
            this.pnlTransactionSizePos.Name = "pnlTransactionSizePos";
            this.pnlTransactionSizePos.Size = new System.Drawing.Size(126, 30);
            this.pnlTransactionSizePos.TabIndex = 0;
            // 
            // pnlCreditsSize
            // 
            this.pnlCreditsSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCreditsSize.Controls.Add(this.pnlCreditsSizePos);
            this.pnlCreditsSize.Location = new System.Drawing.Point(118, 64);
            this.pnlCreditsSize.Name = "pnlCreditsSize";
            this.pnlCreditsSize.Size = new System.Drawing.Size(227, 32);
            this.pnlCreditsSize.TabIndex = 15;
            // 
            // pnlCreditsSizePos
            // 
            this.pnlCreditsSizePos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlCreditsSizePos.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCreditsSizePos.Location = new System.Drawing.Point(0, 0);
            this.pnlCreditsSizePos.Name = "pnlCreditsSizePos";
            this.pnlCreditsSizePos.Size = new System.Drawing.Size(160, 30);
            this.pnlCreditsSizePos.TabIndex = 0;
            // 
            // pnlSystemjournalSize
            // 
            this.pnlSystemjournalSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSystemjournalSize.Controls.Add(this.pnlSystemjournalSizePos);
            this.pnlSystemjournalSize.Location = new System.Drawing.Point(118, 102);
            this.pnlSystemjournalSize.Name = "pnlSystemjournalSize";
            this.pnlSystemjournalSize.Size = new System.Drawing.Size(227, 32);
            this.pnlSystemjournalSize.TabIndex = 15;
            // 
            // pnlSystemjournalSizePos
            // 
            this.pnlSystemjournalSizePos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlSystemjournalSizePos.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSystemjournalSizePos.Location = new System.Drawing.Point(0, 0);
            this.pnlSystemjournalSizePos.Name = "pnlSystemjournalSizePos";
            this.pnlSystemjournalSizePos.Size = new System.Drawing.Size(76, 30);
            this.pnlSystemjournalSizePos.TabIndex = 0;
            // 
            // pnlBillingsSize
            // 
            this.pnlBillingsSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillingsSize.Controls.Add(this.pnlBillingsSizePos);
            this.pnlBillingsSize.Location = new System.Drawing.Point(118, 26);
            this.pnlBillingsSize.Name = "pnlBillingsSize";
            this.pnlBillingsSize.Size = new System.Drawing.Size(227, 32);
            this.pnlBillingsSize.TabIndex = 13;
            // 
            // pnlBillingsSizePos
            // 
            this.pnlBillingsSizePos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlBillingsSizePos.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBillingsSizePos.Location = new System.Drawing.Point(0, 0);
            this.pnlBillingsSizePos.Name = "pnlBillingsSizePos";
            this.pnlBillingsSizePos.Size = new System.Drawing.Size(142, 30);
            this.pnlBillingsSizePos.TabIndex = 0;
            // 
            // btnVacuum
            // 
            this.tlpSystemFiles.SetColumnSpan(this.btnVacuum, 3);
            this.btnVacuum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVacuum.Enabled = false;
            this.btnVacuum.Image = global::ObsaTra.Properties.Resources.Upload;
            this.btnVacuum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVacuum.Location = new System.Drawing.Point(3, 246);
            this.btnVacuum.Name = "btnVacuum";
            this.btnVacuum.Size = new System.Drawing.Size(470, 34);
            this.btnVacuum.TabIndex = 22;
            this.btnVacuum.Text = "btnVacuumAll";
            this.btnVacuum.UseVisualStyleBackColor = true;
            this.btnVacuum.Click += new System.EventHandler(this.BtnVacuumAll_Click);
            // 
            // tlpSystemFiles
            // 
            this.tlpSystemFiles.ColumnCount = 4;
            this.tlpSystemFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSystemFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSystemFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSystemFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSystemFiles.Controls.Add(this.pnlBillingsSize, 2, 1);
            this.tlpSystemFiles.Controls.Add(this.pnlTransactionSize, 2, 4);
            this.tlpSystemFiles.Controls.Add(this.lblTransactionSize, 3, 4);
            this.tlpSystemFiles.Controls.Add(this.lblSystemjournalSize, 3, 3);
            this.tlpSystemFiles.Controls.Add(this.lblCreditsSize, 3, 2);
            this.tlpSystemFiles.Controls.Add(this.lblBillingsSize, 3, 1);
            this.tlpSystemFiles.Controls.Add(this.chkBillings, 1, 1);
            this.tlpSystemFiles.Controls.Add(this.chkCredits, 1, 2);
            this.tlpSystemFiles.Controls.Add(this.chkSystemjournal, 1, 3);
            this.tlpSystemFiles.Controls.Add(this.chkAll, 1, 0);
            this.tlpSystemFiles.Controls.Add(this.pnlSystemjournalSize, 2, 3);
            this.tlpSystemFiles.Controls.Add(this.pnlCreditsSize, 2, 2);
            this.tlpSystemFiles.Controls.Add(this.btnVacuum, 1, 7);
            this.tlpSystemFiles.Controls.Add(this.chkTransaction, 1, 4);
            this.tlpSystemFiles.Controls.Add(this.chkTapJournal, 1, 5);
            this.tlpSystemFiles.Controls.Add(this.pnlTapJournalSize, 2, 5);
            this.tlpSystemFiles.Controls.Add(this.lblTapJournalSize, 3, 5);
            this.tlpSystemFiles.Controls.Add(this.btnReset, 1, 9);
            this.tlpSystemFiles.Location = new System.Drawing.Point(14, 12);
            this.tlpSystemFiles.Name = "tlpSystemFiles";
            this.tlpSystemFiles.RowCount = 11;
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSystemFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSystemFiles.Size = new System.Drawing.Size(476, 373);
            this.tlpSystemFiles.TabIndex = 28;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(3, 3);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(80, 17);
            this.chkAll.TabIndex = 32;
            this.chkAll.Text = "checkBox1";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.ChkAll_CheckedChanged);
            // 
            // chkTapJournal
            // 
            this.chkTapJournal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTapJournal.AutoSize = true;
            this.chkTapJournal.Location = new System.Drawing.Point(3, 185);
            this.chkTapJournal.Name = "chkTapJournal";
            this.chkTapJournal.Size = new System.Drawing.Size(97, 17);
            this.chkTapJournal.TabIndex = 33;
            this.chkTapJournal.Text = "chkTapJournal";
            this.chkTapJournal.UseVisualStyleBackColor = true;
            // 
            // pnlTapJournalSize
            // 
            this.pnlTapJournalSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTapJournalSize.Controls.Add(this.pnlTapJournalSizePos);
            this.pnlTapJournalSize.Location = new System.Drawing.Point(118, 178);
            this.pnlTapJournalSize.Name = "pnlTapJournalSize";
            this.pnlTapJournalSize.Size = new System.Drawing.Size(227, 32);
            this.pnlTapJournalSize.TabIndex = 34;
            // 
            // pnlTapJournalSizePos
            // 
            this.pnlTapJournalSizePos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTapJournalSizePos.Location = new System.Drawing.Point(0, 0);
            this.pnlTapJournalSizePos.Name = "pnlTapJournalSizePos";
            this.pnlTapJournalSizePos.Size = new System.Drawing.Size(20, 30);
            this.pnlTapJournalSizePos.TabIndex = 0;
            // 
            // lblTapJournalSize
            // 
            this.lblTapJournalSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTapJournalSize.AutoSize = true;
            this.lblTapJournalSize.Location = new System.Drawing.Point(351, 187);
            this.lblTapJournalSize.Name = "lblTapJournalSize";
            this.lblTapJournalSize.Size = new System.Drawing.Size(90, 13);
            this.lblTapJournalSize.TabIndex = 35;
            this.lblTapJournalSize.Text = "lblTapJournalSize";
            // 
            // btnReset
            // 
            this.tlpSystemFiles.SetColumnSpan(this.btnReset, 3);
            this.btnReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReset.Enabled = false;
            this.btnReset.Image = global::ObsaTra.Properties.Resources.Upload;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Location = new System.Drawing.Point(3, 316);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(470, 34);
            this.btnReset.TabIndex = 36;
            this.btnReset.Text = "btnResetAll";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnResetAll_Click);
            // 
            // tmrCheckOpenCalls
            // 
            this.tmrCheckOpenCalls.Interval = 300;
            this.tmrCheckOpenCalls.Tick += new System.EventHandler(this.TmrCheckOpenCalls_Tick);
            // 
            // UcSscSystemFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSystemFiles);
            this.Name = "UcSscSystemFiles";
            this.Size = new System.Drawing.Size(493, 402);
            this.pnlTransactionSize.ResumeLayout(false);
            this.pnlCreditsSize.ResumeLayout(false);
            this.pnlSystemjournalSize.ResumeLayout(false);
            this.pnlBillingsSize.ResumeLayout(false);
            this.tlpSystemFiles.ResumeLayout(false);
            this.tlpSystemFiles.PerformLayout();
            this.pnlTapJournalSize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Polls every 300 ms. Once every started vacuum or reset call has decremented the counter
        /// to 0, it asks the host to reboot.
        /// </summary>
        private void TmrCheckOpenCalls_Tick(object sender, EventArgs e)
        {
            if (countOpenCalls == 0)
            {
                // Set to -1 before the modal message box, because timer ticks keep arriving while
                // it is open and would otherwise trigger again.
                countOpenCalls = -1;
                string actIp = DataLoaderFactory.Instance.IpAddress;
                // The {0} placeholder in the message is replaced with the host address.
                MessageBox.Show(Ausgabetexte.RestartObsatra.Replace("{0}", actIp));
                ObsaTraClientProzessor.ForceReboot(actIp);
            }
        }

        /// <summary>
        /// Copies chkAll's state onto the five file boxes; unchecking it clears them all.
        /// </summary>
        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            chkBillings.Checked = chkAll.Checked;
            chkCredits.Checked = chkAll.Checked;
            chkSystemjournal.Checked = chkAll.Checked;
            chkTransaction.Checked = chkAll.Checked;
            chkTapJournal.Checked = chkAll.Checked;
        }
    }
}
