/*
 * Shows how full five SQLite system databases on a remote device are and lets the user compact or
 * reset them. The constructor downloads each database into the local temp folder, and LoadFileData
 * then draws a coloured size bar and percentage label for each one. Vacuum compacts the checked
 * local copies and uploads them. Reset first backs up each checked copy to a chosen folder, then
 * fetches that file's default version from the device and uploads it. Both actions share the
 * countOpenCalls counter, which a timer polls so that the device is rebooted once every pending
 * upload has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    public class UcSscSystemFiles : SmartUserControl
    {
        /// <summary>
        /// Bytes per kilobyte, used to turn the fixed KB limits in LoadFileData into byte limits
        /// for SetPnlPrzValue.
        /// </summary>
        private readonly int Kb = 1024;
        private readonly UcSaveExit ucSaveExit;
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
        /// Pending-operation counter shared by the button handlers, the async workers and the
        /// timer: -1 means idle, a positive value is the number of vacuum or reset calls still
        /// running, and 0 makes the next timer tick show the restart message and reboot the device.
        /// </summary>
        private int countOpenCalls = -1;

        public UcSscSystemFiles(Form myForm)
        {
            // Must run first so the controls and the timer exist before they are configured,
            // translated and started below.
            InitializeComponent();
            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Administration - Systemtabellen";
            ucSaveExit = new UcSaveExit("");
            ucSaveExit.btnExit.Click += BtnExit_Click;
            ucSaveExit.Dock = DockStyle.Bottom;
            ucSaveExit.SetDataChangedControl(true);
            // Nothing on this control is saved, so only the exit button of the bottom bar is
            // shown.
            ucSaveExit.btnSave.Visible = false;
            SetBottomControl(MyForm, ucSaveExit);
            TranslateComponent();
            AutoSize = true;

            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);

            // The timer is running before any action can start, so it picks up the counter
            // reaching 0 as soon as it happens.
            tmrCheckOpenCalls.Start();
            // DownloadFiles is async void, so the constructor returns at its first await and the
            // size bars are filled in later.
            DownloadFiles();
        }

        private void TranslateComponent()
        {
            // Replaces the placeholder texts set in InitializeComponent.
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
        /// Copies all five databases from the device into the temp folder, then calls LoadFileData
        /// to show their sizes.
        /// </summary>
        private async void DownloadFiles()
        {
            var actIp = DataLoaderFactory.Instance.IpAddress;
            var caption = Ausgabetexte.Upload + " " + actIp;
            // Without an address it returns before LoadFileData, so both action buttons keep the
            // disabled state set by the designer.
            if (string.IsNullOrEmpty(actIp))
            {
                MessageBox.Show(Ausgabetexte.NoConnectionTo.Replace("{0}", " obsatra"), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;

            var lstFiles = new List<string>();
            lstFiles.Add("Billings.sqlite");
            lstFiles.Add("Credits_DB.sqlite");
            lstFiles.Add("TransactionJournal.sqlite");
            lstFiles.Add("TapJournal.sqlite");
            lstFiles.Add("SystemJournal.sqlite");
            foreach (var file in lstFiles)
            {
                // A new token is requested for each file.
                var token = await ObsaTraClientProzessor.GetToken(actIp, false);
                var success = await ObsaTraClientProzessor.Download(actIp, token, DataLoaderFactory.Instance.GetTempFolder(), "", file);
                if (!success)
                {
                    MessageBox.Show(Ausgabetexte.DataTransferError, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The first failed transfer ends the loop, and files after it are not fetched;
                    // LoadFileData still runs and shows those not already in the temp folder as
                    // missing.
                    break;
                }
            }

            Cursor = Cursors.Default;
            LoadFileData();
        }

        /// <summary>
        /// Resets the action state, then sizes each bar from the local copy in the temp folder;
        /// each present file enables both buttons, so one file is enough to allow actions.
        /// </summary>
        private void LoadFileData()
        {
            btnVacuum.Enabled = false;
            btnReset.Enabled = false;

            // Clearing every checkbox means a vacuum or reset needs a fresh selection after each
            // reload.
            chkBillings.Checked = false;
            chkCredits.Checked = false;
            chkSystemjournal.Checked = false;
            chkTransaction.Checked = false;
            chkTapJournal.Checked = false;

            var fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "Billings.sqlite"));
            if (fi.Exists)
            {
                // Billings is measured against 10000 KB, so 10,240,000 bytes is 100%.
                var przValue = SetPnlPrzValue(pnlBillingsSize, pnlBillingsSizePos, fi.Length, 10000 * Kb);
                lblBillingsSize.Text = przValue + "% von " + 10000 + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkBillings.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlBillingsSize, pnlBillingsSizePos, 0, 10000 * Kb);
                lblBillingsSize.Text = "Missing";
            }

            fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "Credits_DB.sqlite"));
            if (fi.Exists)
            {
                // Credits has a much smaller limit of 448 KB (458,752 bytes).
                var przValue = SetPnlPrzValue(pnlCreditsSize, pnlCreditsSizePos, fi.Length, 448 * Kb);
                lblCreditsSize.Text = przValue + "% von " + 448 + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkCredits.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlCreditsSize, pnlCreditsSizePos, 0, 448 * Kb);
                lblCreditsSize.Text = "Missing";
            }

            fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "SystemJournal.sqlite"));
            if (fi.Exists)
            {
                // The three journals all use a 40000 KB limit.
                var przValue = SetPnlPrzValue(pnlSystemjournalSize, pnlSystemjournalSizePos, fi.Length, 40000 * Kb);
                lblSystemjournalSize.Text = przValue + "% von " + 40000 + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkSystemjournal.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlSystemjournalSize, pnlSystemjournalSizePos, 0, 40000 * Kb);
                lblSystemjournalSize.Text = "Missing";
            }

            fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "TransactionJournal.sqlite"));
            if (fi.Exists)
            {
                var przValue = SetPnlPrzValue(pnlTransactionSize, pnlTransactionSizePos, fi.Length, 40000 * Kb);
                lblTransactionSize.Text = przValue + "% von " + 40000 + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkTransaction.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlTransactionSize, pnlTransactionSizePos, 0, 40000 * Kb);
                lblTransactionSize.Text = "Missing";
            }

            fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), "TapJournal.sqlite"));
            if (fi.Exists)
            {
                var przValue = SetPnlPrzValue(pnlTapJournalSize, pnlTapJournalSizePos, fi.Length, 40000 * Kb);
                lblTapJournalSize.Text = przValue + "% von " + 40000 + " KB";
                btnVacuum.Enabled = true;
                btnReset.Enabled = true;
                chkTapJournal.Enabled = true;
            }
            else
            {
                SetPnlPrzValue(pnlTapJournalSize, pnlTapJournalSizePos, 0, 40000 * Kb);
                lblTapJournalSize.Text = "Missing";
            }
        }

        /// <summary>
        /// Returns actValue as a whole percentage of maxValue and sets pnlPrz to that share of
        /// pnl100's width, colored by band. Example: a 229,376-byte Credits file against 458,752
        /// gives prz 50, width 227*50/100 = 113, and yellow. maxValue must be non-zero; every
        /// caller passes a positive constant.
        /// </summary>
        private int SetPnlPrzValue(Panel pnl100, Panel pnlPrz, long actValue, long maxValue)
        {
            // Integer division truncates, so 49.9% becomes 49 and stays green.
            var prz = (int)(actValue * 100 / maxValue);
            pnlPrz.Width = pnl100.Width * prz / 100;
            // Below 50 is green, 50 to 74 is yellow, and 75 or more is red, which includes values
            // above 100.
            if (prz < 50)
            {
                pnlPrz.BackColor = Color.Green;
            }
            else if (prz < 75)
            {
                pnlPrz.BackColor = Color.Yellow;
            }
            else
            {
                pnlPrz.BackColor = Color.Red;
            }

            return prz;
        }

        /// <summary>
        /// Nothing here is edited, so the form never reports unsaved changes.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        /// <summary>
        /// Reports success because there is no data to write.
        /// </summary>
        public override bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, counts the checked databases, and
        /// lets the user pick a backup folder. Each checked file is copied there before it is
        /// reset.
        /// </summary>
        private void BtnResetAll_Click(object sender, EventArgs e)
        {
            // Sicherheitnachfrage
            if (MessageBox.Show(Ausgabetexte.DatabaseResetWarning, Ausgabetexte.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) !=
                DialogResult.Yes)
            {
                return;
            }

            // The count is set before any worker starts, because each ResetSscFileAsync decrements
            // it once when it ends.
            countOpenCalls = 0;
            if (chkBillings.Checked)
            {
                countOpenCalls++;
            }
            if (chkCredits.Checked)
            {
                countOpenCalls++;
            }
            if (chkSystemjournal.Checked)
            {
                countOpenCalls++;
            }
            if (chkTapJournal.Checked)
            {
                countOpenCalls++;
            }
            if (chkTransaction.Checked)
            {
                countOpenCalls++;
            }
            // With nothing checked the counter goes back to idle, so the timer does not trigger a
            // reboot for an empty selection.
            if (countOpenCalls == 0)
            {
                countOpenCalls = -1;
            }
            var folder = DialogHelper.PickFolder(ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY, null, true), null);
            if (folder != null)
            {
                if (chkTransaction.Checked)
                {
                    // A file whose backup copy fails is not reset.
                    if (SaveSscFile(folder, "TransactionJournal.sqlite"))
                    {
                        ResetSscFileAsync("TransactionJournal.sqlite");
                    }
                }
                if (chkTapJournal.Checked)
                {
                    if (SaveSscFile(folder, "TapJournal.sqlite"))
                    {
                        ResetSscFileAsync("TapJournal.sqlite");
                    }
                }
                if (chkSystemjournal.Checked)
                {
                    if (SaveSscFile(folder, "SystemJournal.sqlite"))
                    {
                        ResetSscFileAsync("SystemJournal.sqlite");
                    }
                }
                if (chkBillings.Checked)
                {
                    if (SaveSscFile(folder, "Billings.sqlite"))
                    {
                        ResetSscFileAsync("Billings.sqlite");
                    }
                }
                if (chkCredits.Checked)
                {
                    if (SaveSscFile(folder, "Credits_DB.sqlite"))
                    {
                        ResetSscFileAsync("Credits_DB.sqlite");
                    }
                }
            }
        }

        /// <summary>
        /// Same counting scheme as the reset handler, but without a confirmation or a backup.
        /// </summary>
        private void BtnVacuumAll_Click(object sender, EventArgs e)
        {
            countOpenCalls = 0;
            if (chkBillings.Checked)
            {
                countOpenCalls++;
            }
            if (chkCredits.Checked)
            {
                countOpenCalls++;
            }
            if (chkSystemjournal.Checked)
            {
                countOpenCalls++;
            }
            if (chkTapJournal.Checked)
            {
                countOpenCalls++;
            }
            if (chkTransaction.Checked)
            {
                countOpenCalls++;
            }
            if (countOpenCalls == 0)
            {
                countOpenCalls = -1;
            }
            if (chkTransaction.Checked)
            {
                // Each call compacts its local file synchronously before its first await, so all
                // checked files are compacted by the time LoadFileData runs below, while the
                // uploads are still pending.
                VacuumSscFileAsync("TransactionJournal.sqlite");
            }
            if (chkTapJournal.Checked)
            {
                VacuumSscFileAsync("TapJournal.sqlite");
            }
            if (chkSystemjournal.Checked)
            {
                VacuumSscFileAsync("SystemJournal.sqlite");
            }
            if (chkBillings.Checked)
            {
                VacuumSscFileAsync("Billings.sqlite");
            }
            if (chkCredits.Checked)
            {
                VacuumSscFileAsync("Credits_DB.sqlite");
            }
            // Shows the sizes of the compacted local copies; the uploads read these same files from
            // the temp folder, so nothing is downloaded into it here.
            LoadFileData();
        }

        /// <summary>
        /// Copies the local temp copy to folder under a name built from a new timestamp, the active
        /// module name and fileName. Returns false after showing the error if the copy throws, for
        /// example when the target already exists, because File.Copy is called without overwrite.
        /// </summary>
        private bool SaveSscFile(string folder, string fileName)
        {
            try
            {
                var fileNeu = Path.Combine(folder, DataLoaderFactory.Instance.CreateNewTimeStamp() + " " + DataLoaderFactory.Instance.GetActModule().Name + " " + fileName);
                File.Copy(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName), fileNeu);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets one database on the device: it downloads the file's version from the "default/"
        /// path into the temp folder, then uploads the file by that name from the temp folder with
        /// an upload token. Any missing local file or failed download or upload shows a transfer
        /// error. The counter is decremented whether or not it succeeded.
        /// </summary>
        private async void ResetSscFileAsync(string fileName)
        {
            var success = false;
            var fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName));
            // The local copy must exist, since its FileInfo supplies the folder and name used for
            // both transfers.
            if (fi.Exists)
            {
                var actIp = DataLoaderFactory.Instance.IpAddress;
                // leere Datei zurückladen
                var actTokenDownload = await ObsaTraClientProzessor.GetToken(actIp, false);
                LogWriter.Instance.Log(MessageType.INFO, "Token Download " + actTokenDownload.Token);
                // The upload only runs after the download has succeeded.
                if (await ObsaTraClientProzessor.Download(actIp, actTokenDownload, DataLoaderFactory.Instance.GetTempFolder(), "default/", fi.Name))
                {
                    // hochladen
                    var actTokenUpload = await ObsaTraClientProzessor.GetToken(actIp, true);
                    LogWriter.Instance.Log(MessageType.INFO, "Token actTokenUpload " + actTokenUpload.Token);
                    success = ObsaTraClientProzessor.UploadViaWebClient(actIp, actTokenUpload, fi.DirectoryName, fi.Name);
                }
            }
            if (!success)
            {
                MessageBox.Show(Ausgabetexte.DataTransferError, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Decrementing last lets the timer see 0 only after this transfer has ended.
            countOpenCalls--;
        }

        /// <summary>
        /// Compacts the local copy of fileName with a SQLite vacuum, closes it, and uploads it to
        /// the device. The upload result is not checked, and the counter is decremented either way.
        /// </summary>
        private async void VacuumSscFileAsync(string fileName)
        {
            var fi = new FileInfo(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName));
            if (fi.Exists)
            {
                // The connection is closed again before the upload reads the file.
                var db = DBUtilities.OpenFinalizers(Path.Combine(DataLoaderFactory.Instance.GetTempFolder(), fileName), 0);
                DBUtilities.Vacuum(db.SQLiteConnection);
                DBUtilities.CloseFinalizers(db.SQLiteConnection);

                var actIp = DataLoaderFactory.Instance.IpAddress;
                var actTokenUpload = await ObsaTraClientProzessor.GetToken(actIp, true);
                LogWriter.Instance.Log(MessageType.INFO, "Token actTokenUpload " + actTokenUpload.Token);
                ObsaTraClientProzessor.UploadViaWebClient(actIp, actTokenUpload, fi.DirectoryName, fi.Name);
            }
            countOpenCalls--;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            MyForm.Close();
        }

        /// <summary>
        /// Polled every 300 ms, as set in InitializeComponent.
        /// </summary>
        private void TmrCheckOpenCalls_Tick(object sender, EventArgs e)
        {
            // wenn alle aufrufe fertig sind
            if (countOpenCalls == 0)
            {
                // The counter goes back to idle before the modal message box appears, so ticks
                // that fire while it is open do not show it again or reboot a second time.
                countOpenCalls = -1;
                var actIp = DataLoaderFactory.Instance.IpAddress;
                MessageBox.Show(Ausgabetexte.RestartObsatra.Replace("{0}", actIp));
                // The reboot follows the user closing the message, whose text includes the device
                // address.
                ObsaTraClientProzessor.ForceReboot(actIp);
            }
        }

        /// <summary>
        /// Copies chkAll's state to all five checkboxes, so unchecking it also clears any single
        /// selections.
        /// </summary>
        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            chkBillings.Checked = chkAll.Checked;
            chkCredits.Checked = chkAll.Checked;
            chkSystemjournal.Checked = chkAll.Checked;
            chkTransaction.Checked = chkAll.Checked;
            chkTapJournal.Checked = chkAll.Checked;
        }

        /// <summary>
        ///     Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The timer is created with components as its container, so disposing components also
            // stops and releases it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Erforderliche Methode für die Designerunterstützung.
        ///     Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            chkTransaction = new CheckBox();
            chkSystemjournal = new CheckBox();
            chkCredits = new CheckBox();
            chkBillings = new CheckBox();
            lblBillingsSize = new Label();
            lblCreditsSize = new Label();
            lblSystemjournalSize = new Label();
            lblTransactionSize = new Label();
            pnlTransactionSize = new Panel();
            pnlTransactionSizePos = new Panel();
            pnlCreditsSize = new Panel();
            pnlCreditsSizePos = new Panel();
            pnlSystemjournalSize = new Panel();
            pnlSystemjournalSizePos = new Panel();
            pnlBillingsSize = new Panel();
            pnlBillingsSizePos = new Panel();
            btnVacuum = new Button();
            tlpSystemFiles = new TableLayoutPanel();
            chkAll = new CheckBox();
            chkTapJournal = new CheckBox();
            pnlTapJournalSize = new Panel();
            pnlTapJournalSizePos = new Panel();
            lblTapJournalSize = new Label();
            btnReset = new Button();
            tmrCheckOpenCalls = new Timer(components);
            pnlTransactionSize.SuspendLayout();
            pnlCreditsSize.SuspendLayout();
            pnlSystemjournalSize.SuspendLayout();
            pnlBillingsSize.SuspendLayout();
            tlpSystemFiles.SuspendLayout();
            pnlTapJournalSize.SuspendLayout();
            SuspendLayout();
            // 
            // chkTransaction
            // 
            chkTransaction.Anchor = AnchorStyles.Left;
            chkTransaction.AutoSize = true;
            chkTransaction.Location = new Point(3, 147);
            chkTransaction.Name = "chkTransaction";
            chkTransaction.Size = new Size(92, 17);
            chkTransaction.TabIndex = 4;
            chkTransaction.Text = "lblTransaction";
            chkTransaction.UseVisualStyleBackColor = true;
            // 
            // chkSystemjournal
            // 
            chkSystemjournal.Anchor = AnchorStyles.Left;
            chkSystemjournal.AutoSize = true;
            chkSystemjournal.Location = new Point(3, 109);
            chkSystemjournal.Name = "chkSystemjournal";
            chkSystemjournal.Size = new Size(109, 17);
            chkSystemjournal.TabIndex = 3;
            chkSystemjournal.Text = "chkSystemjournal";
            chkSystemjournal.UseVisualStyleBackColor = true;
            // 
            // chkCredits
            // 
            chkCredits.Anchor = AnchorStyles.Left;
            chkCredits.AutoSize = true;
            chkCredits.Location = new Point(3, 71);
            chkCredits.Name = "chkCredits";
            chkCredits.Size = new Size(76, 17);
            chkCredits.TabIndex = 2;
            chkCredits.Text = "chkCredits";
            chkCredits.UseVisualStyleBackColor = true;
            // 
            // chkBillings
            // 
            chkBillings.Anchor = AnchorStyles.Left;
            chkBillings.AutoSize = true;
            chkBillings.Location = new Point(3, 33);
            chkBillings.Name = "chkBillings";
            chkBillings.Size = new Size(76, 17);
            chkBillings.TabIndex = 1;
            chkBillings.Text = "chkBillings";
            chkBillings.UseVisualStyleBackColor = true;
            // 
            // lblBillingsSize
            // 
            lblBillingsSize.Anchor = AnchorStyles.Left;
            lblBillingsSize.AutoSize = true;
            lblBillingsSize.Location = new Point(351, 35);
            lblBillingsSize.Name = "lblBillingsSize";
            lblBillingsSize.Size = new Size(69, 13);
            lblBillingsSize.TabIndex = 18;
            lblBillingsSize.Text = "lblBillingsSize";
            // 
            // lblCreditsSize
            // 
            lblCreditsSize.Anchor = AnchorStyles.Left;
            lblCreditsSize.AutoSize = true;
            lblCreditsSize.Location = new Point(351, 73);
            lblCreditsSize.Name = "lblCreditsSize";
            lblCreditsSize.Size = new Size(69, 13);
            lblCreditsSize.TabIndex = 19;
            lblCreditsSize.Text = "lblCreditsSize";
            // 
            // lblSystemjournalSize
            // 
            lblSystemjournalSize.Anchor = AnchorStyles.Left;
            lblSystemjournalSize.AutoSize = true;
            lblSystemjournalSize.Location = new Point(351, 111);
            lblSystemjournalSize.Name = "lblSystemjournalSize";
            lblSystemjournalSize.Size = new Size(102, 13);
            lblSystemjournalSize.TabIndex = 20;
            lblSystemjournalSize.Text = "lblSystemjournalSize";
            // 
            // lblTransactionSize
            // 
            lblTransactionSize.Anchor = AnchorStyles.Left;
            lblTransactionSize.AutoSize = true;
            lblTransactionSize.Location = new Point(351, 149);
            lblTransactionSize.Name = "lblTransactionSize";
            lblTransactionSize.Size = new Size(93, 13);
            lblTransactionSize.TabIndex = 21;
            lblTransactionSize.Text = "lblTransactionSize";
            // 
            // pnlTransactionSize
            // 
            pnlTransactionSize.BorderStyle = BorderStyle.FixedSingle;
            pnlTransactionSize.Controls.Add(pnlTransactionSizePos);
            pnlTransactionSize.Location = new Point(118, 140);
            pnlTransactionSize.Name = "pnlTransactionSize";
            pnlTransactionSize.Size = new Size(227, 32);
            pnlTransactionSize.TabIndex = 17;
            // 
            // pnlTransactionSizePos
            // 
            pnlTransactionSizePos.BackColor = SystemColors.ActiveCaption;
            pnlTransactionSizePos.Dock = DockStyle.Left;
            pnlTransactionSizePos.Location = new Point(0, 0);
            pnlTransactionSizePos.Name = "pnlTransactionSizePos";
            pnlTransactionSizePos.Size = new Size(126, 30);
            pnlTransactionSizePos.TabIndex = 0;
            // 
            // pnlCreditsSize
            // 
            pnlCreditsSize.BorderStyle = BorderStyle.FixedSingle;
            pnlCreditsSize.Controls.Add(pnlCreditsSizePos);
            pnlCreditsSize.Location = new Point(118, 64);
            pnlCreditsSize.Name = "pnlCreditsSize";
            pnlCreditsSize.Size = new Size(227, 32);
            pnlCreditsSize.TabIndex = 15;
            // 
            // pnlCreditsSizePos
            // 
            pnlCreditsSizePos.BackColor = SystemColors.ActiveCaption;
            pnlCreditsSizePos.Dock = DockStyle.Left;
            pnlCreditsSizePos.Location = new Point(0, 0);
            pnlCreditsSizePos.Name = "pnlCreditsSizePos";
            pnlCreditsSizePos.Size = new Size(160, 30);
            pnlCreditsSizePos.TabIndex = 0;
            // 
            // pnlSystemjournalSize
            // 
            pnlSystemjournalSize.BorderStyle = BorderStyle.FixedSingle;
            pnlSystemjournalSize.Controls.Add(pnlSystemjournalSizePos);
            pnlSystemjournalSize.Location = new Point(118, 102);
            pnlSystemjournalSize.Name = "pnlSystemjournalSize";
            pnlSystemjournalSize.Size = new Size(227, 32);
            pnlSystemjournalSize.TabIndex = 15;
            // 
            // pnlSystemjournalSizePos
            // 
            pnlSystemjournalSizePos.BackColor = SystemColors.ActiveCaption;
            pnlSystemjournalSizePos.Dock = DockStyle.Left;
            pnlSystemjournalSizePos.Location = new Point(0, 0);
            pnlSystemjournalSizePos.Name = "pnlSystemjournalSizePos";
            pnlSystemjournalSizePos.Size = new Size(76, 30);
            pnlSystemjournalSizePos.TabIndex = 0;
            // 
            // pnlBillingsSize
            // 
            pnlBillingsSize.BorderStyle = BorderStyle.FixedSingle;
            pnlBillingsSize.Controls.Add(pnlBillingsSizePos);
            pnlBillingsSize.Location = new Point(118, 26);
            pnlBillingsSize.Name = "pnlBillingsSize";
            pnlBillingsSize.Size = new Size(227, 32);
            pnlBillingsSize.TabIndex = 13;
            // 
            // pnlBillingsSizePos
            // 
            pnlBillingsSizePos.BackColor = SystemColors.ActiveCaption;
            pnlBillingsSizePos.Dock = DockStyle.Left;
            pnlBillingsSizePos.Location = new Point(0, 0);
            pnlBillingsSizePos.Name = "pnlBillingsSizePos";
            pnlBillingsSizePos.Size = new Size(142, 30);
            pnlBillingsSizePos.TabIndex = 0;
            // 
            // btnVacuum
            // 
            tlpSystemFiles.SetColumnSpan(btnVacuum, 3);
            btnVacuum.Dock = DockStyle.Fill;
            btnVacuum.Enabled = false;
            btnVacuum.Image = Resources.Upload;
            btnVacuum.ImageAlign = ContentAlignment.MiddleLeft;
            btnVacuum.Location = new Point(3, 246);
            btnVacuum.Name = "btnVacuum";
            btnVacuum.Size = new Size(470, 34);
            btnVacuum.TabIndex = 6;
            btnVacuum.Text = "btnVacuumAll";
            btnVacuum.UseVisualStyleBackColor = true;
            btnVacuum.Click += BtnVacuumAll_Click;
            // 
            // tlpSystemFiles
            // 
            tlpSystemFiles.ColumnCount = 4;
            tlpSystemFiles.ColumnStyles.Add(new ColumnStyle());
            tlpSystemFiles.ColumnStyles.Add(new ColumnStyle());
            tlpSystemFiles.ColumnStyles.Add(new ColumnStyle());
            tlpSystemFiles.ColumnStyles.Add(new ColumnStyle());
            tlpSystemFiles.Controls.Add(pnlBillingsSize, 2, 1);
            tlpSystemFiles.Controls.Add(pnlTransactionSize, 2, 4);
            tlpSystemFiles.Controls.Add(lblTransactionSize, 3, 4);
            tlpSystemFiles.Controls.Add(lblSystemjournalSize, 3, 3);
            tlpSystemFiles.Controls.Add(lblCreditsSize, 3, 2);
            tlpSystemFiles.Controls.Add(lblBillingsSize, 3, 1);
            tlpSystemFiles.Controls.Add(chkBillings, 1, 1);
            tlpSystemFiles.Controls.Add(chkCredits, 1, 2);
            tlpSystemFiles.Controls.Add(chkSystemjournal, 1, 3);
            tlpSystemFiles.Controls.Add(chkAll, 1, 0);
            tlpSystemFiles.Controls.Add(pnlSystemjournalSize, 2, 3);
            tlpSystemFiles.Controls.Add(pnlCreditsSize, 2, 2);
            tlpSystemFiles.Controls.Add(btnVacuum, 1, 7);
            tlpSystemFiles.Controls.Add(chkTransaction, 1, 4);
            tlpSystemFiles.Controls.Add(chkTapJournal, 1, 5);
            tlpSystemFiles.Controls.Add(pnlTapJournalSize, 2, 5);
            tlpSystemFiles.Controls.Add(lblTapJournalSize, 3, 5);
            tlpSystemFiles.Controls.Add(btnReset, 1, 9);
            tlpSystemFiles.Location = new Point(14, 12);
            tlpSystemFiles.Name = "tlpSystemFiles";
            tlpSystemFiles.RowCount = 11;
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle());
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSystemFiles.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSystemFiles.Size = new Size(476, 373);
            tlpSystemFiles.TabIndex = 28;
            // 
            // chkAll
            // 
            chkAll.Anchor = AnchorStyles.Left;
            chkAll.AutoSize = true;
            chkAll.Location = new Point(3, 3);
            chkAll.Name = "chkAll";
            chkAll.Size = new Size(80, 17);
            chkAll.TabIndex = 0;
            chkAll.Text = "checkBox1";
            chkAll.UseVisualStyleBackColor = true;
            chkAll.CheckedChanged += ChkAll_CheckedChanged;
            // 
            // chkTapJournal
            // 
            chkTapJournal.Anchor = AnchorStyles.Left;
            chkTapJournal.AutoSize = true;
            chkTapJournal.Location = new Point(3, 185);
            chkTapJournal.Name = "chkTapJournal";
            chkTapJournal.Size = new Size(97, 17);
            chkTapJournal.TabIndex = 5;
            chkTapJournal.Text = "chkTapJournal";
            chkTapJournal.UseVisualStyleBackColor = true;
            // 
            // pnlTapJournalSize
            // 
            pnlTapJournalSize.BorderStyle = BorderStyle.FixedSingle;
            pnlTapJournalSize.Controls.Add(pnlTapJournalSizePos);
            pnlTapJournalSize.Location = new Point(118, 178);
            pnlTapJournalSize.Name = "pnlTapJournalSize";
            pnlTapJournalSize.Size = new Size(227, 32);
            pnlTapJournalSize.TabIndex = 34;
            // 
            // pnlTapJournalSizePos
            // 
            pnlTapJournalSizePos.BackColor = SystemColors.ActiveCaption;
            pnlTapJournalSizePos.Location = new Point(0, 0);
            pnlTapJournalSizePos.Name = "pnlTapJournalSizePos";
            pnlTapJournalSizePos.Size = new Size(20, 30);
            pnlTapJournalSizePos.TabIndex = 0;
            // 
            // lblTapJournalSize
            // 
            lblTapJournalSize.Anchor = AnchorStyles.Left;
            lblTapJournalSize.AutoSize = true;
            lblTapJournalSize.Location = new Point(351, 187);
            lblTapJournalSize.Name = "lblTapJournalSize";
            lblTapJournalSize.Size = new Size(90, 13);
            lblTapJournalSize.TabIndex = 35;
            lblTapJournalSize.Text = "lblTapJournalSize";
            // 
            // btnReset
            // 
            tlpSystemFiles.SetColumnSpan(btnReset, 3);
            btnReset.Dock = DockStyle.Fill;
            btnReset.Enabled = false;
            btnReset.Image = Resources.Upload;
            btnReset.ImageAlign = ContentAlignment.MiddleLeft;
            btnReset.Location = new Point(3, 316);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(470, 34);
            btnReset.TabIndex = 7;
            btnReset.Text = "btnResetAll";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += BtnResetAll_Click;
            // 
            // tmrCheckOpenCalls
            // 
            tmrCheckOpenCalls.Interval = 300;
            tmrCheckOpenCalls.Tick += TmrCheckOpenCalls_Tick;
            // 
            // UcSscSystemFiles
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpSystemFiles);
            Name = "UcSscSystemFiles";
            Size = new Size(493, 402);
            pnlTransactionSize.ResumeLayout(false);
            pnlCreditsSize.ResumeLayout(false);
            pnlSystemjournalSize.ResumeLayout(false);
            pnlBillingsSize.ResumeLayout(false);
            tlpSystemFiles.ResumeLayout(false);
            tlpSystemFiles.PerformLayout();
            pnlTapJournalSize.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
