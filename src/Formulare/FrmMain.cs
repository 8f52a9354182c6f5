using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Main window: menu, tool strip (ribbon), navigation tree, page host with header, footer and
    /// button menu, context area and status line.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Set by pages whose changes take effect on the device only after a restart.
        /// </summary>
        public bool reboot;

        private MenuStrip mnuMain;
        private ToolStripMenuItem mniConfiguration;
        private ToolStripMenuItem mniNewConfiguration;
        private ToolStripMenuItem mniNewConfigurationAssistant;
        private ToolStripMenuItem mniOpenConfiguration;
        private ToolStripMenuItem mniLastOpenFiles;
        private ToolStripMenuItem mniReopenConfiguration;
        private ToolStripMenuItem mniSaveConfiguration;
        private ToolStripMenuItem mniSaveConfigurationAs;
        private ToolStripMenuItem mniSaveBackup;
        private ToolStripMenuItem mniRestoreBackup;
        private ToolStripMenuItem mniNewModule;
        private ToolStripMenuItem mniCloseConfiguration;
        private ToolStripMenuItem mniClose;
        private ToolStripMenuItem mniExtras;
        private ToolStripMenuItem mniDisplayLog;
        private ToolStripMenuItem mniImportantNote;
        private ToolStripMenuItem mniSystemJournal;
        private ToolStripMenuItem mniTransaktionen;
        private ToolStripMenuItem mniInfo;
        private ToolStripMenuItem mniImportArticles;
        private ToolStripMenuItem mniImportUsers;
        private ToolStripMenuItem mniQualityTools;
        private ToolStripMenuItem mniModule;
        private ToolStripMenuItem mniModule2;
        private ToolStripMenuItem mniTechnician;
        private ToolStripMenuItem mniLogin;
        private ToolStrip tstRibbon;
        private SplitContainer splMain;
        private Panel pnlMainTree;
        private TreeView trvConfig;
        private FlowLayoutPanel pnlContext;
        private Panel pnlSscButton;
        private Panel pnlPage;
        private StatusStrip stsMain;
        private ToolStripStatusLabel lblStatus;
        private ToolStripStatusLabel lblButtonInfo;

        public FrmMain()
        {
            InitializeComponent();
            TranslateComponent();
            InitNavigation();
            InitTechnicianMenu();
            InitExchangeMenu();
            SetSchemes(SchemeManager.GetActiveScheme());
            ShowConfiguration();
        }

        partial void InitNavigation();

        partial void InitTechnicianMenu();

        partial void FillNavigation();

        partial void ClearNavigation();

        partial void RebuildProductKeyList();

        partial void ApplySchemeToPage(Scheme scheme);

        private void TranslateComponent()
        {
            Text = "ObsaTra";
            mniConfiguration.Text = Ausgabetexte.Configuration;
            mniNewConfiguration.Text = Ausgabetexte.CreateNewConfiguration;
            mniNewConfigurationAssistant.Text = Ausgabetexte.CreateNewConfiguration + " (Assistent)";
            mniOpenConfiguration.Text = Ausgabetexte.OpenFile;
            mniLastOpenFiles.Text = Ausgabetexte.OpenFile + " ...";
            mniReopenConfiguration.Text = Ausgabetexte.OpenFile + " (Temp)";
            mniSaveConfiguration.Text = Ausgabetexte.Save;
            mniSaveConfigurationAs.Text = Ausgabetexte.Save + " ...";
            mniSaveBackup.Text = Ausgabetexte.SaveAsBackup;
            mniRestoreBackup.Text = "Backup " + Ausgabetexte.OpenFile;
            mniNewModule.Text = Ausgabetexte.NewModuleDescription;
            mniCloseConfiguration.Text = Ausgabetexte.Configuration + " " + Ausgabetexte.Exit;
            mniClose.Text = Ausgabetexte.MN_mniClose;
            mniExtras.Text = "Extras";
            mniDisplayLog.Text = Ausgabetexte.MN_mniDisplayLog;
            mniImportantNote.Text = Ausgabetexte.MN_mniImportantNote;
            mniSystemJournal.Text = Ausgabetexte.MN_mniSystemJournal;
            mniTransaktionen.Text = Ausgabetexte.MN_mniTransaktionen;
            mniInfo.Text = Ausgabetexte.Info;
            mniImportArticles.Text = Ausgabetexte.ArtikelImportieren;
            mniImportUsers.Text = Ausgabetexte.User + " " + Ausgabetexte.Import;
            mniQualityTools.Text = Ausgabetexte.MN_mniQualityTools;
            mniModule.Text = Ausgabetexte.MN_mniModule;
            mniModule2.Text = Ausgabetexte.MN_mniModule;
            SetLoginMenu();
        }

        /// <summary>
        /// Shows the opened configuration (navigation, modules, title) or, without one, an empty
        /// window in which only a configuration can be created or opened.
        /// </summary>
        private void ShowConfiguration()
        {
            bool isClosed = DataLoaderFactory.Instance.IsClosed();
            mniSaveConfiguration.Enabled = !isClosed;
            mniSaveConfigurationAs.Enabled = !isClosed;
            mniSaveBackup.Enabled = !isClosed;
            mniNewModule.Enabled = !isClosed;
            mniCloseConfiguration.Enabled = !isClosed;
            mniInfo.Enabled = !isClosed;
            mniImportArticles.Enabled = !isClosed;
            mniImportUsers.Enabled = !isClosed;
            FillLastOpenFiles();
            mniModule.Enabled = !isClosed;
            mniQualityTools.Enabled = !isClosed;
            mniImportantNote.Enabled = true;

            ClearNavigation();
            trvConfig.SelectedNode = null;
            trvConfig.Nodes.Clear();
            pnlContext.Controls.Clear();
            mniModule.DropDownItems.Clear();
            mniModule2.DropDownItems.Clear();

            if (isClosed)
            {
                Text = "ObsaTra";
                lblStatus.Text = Ausgabetexte.NoDataFound;
                return;
            }

            Text = "ObsaTra - " + DataLoaderFactory.Instance.FullPath;
            foreach (ObsaTraModule obsaTraModule in DataLoaderFactory.Instance.GetModuls())
            {
                AddModuleMenuItem(mniModule.DropDownItems, obsaTraModule);
                AddModuleMenuItem(mniModule2.DropDownItems, obsaTraModule);
            }
            lblStatus.Text = Ausgabetexte.Modul + " " + DataLoaderFactory.Instance.GetActiveModuleNr() + " - " + DataLoaderFactory.Instance.FileName;
            if (reboot)
            {
                lblStatus.Text += " - " + Ausgabetexte.RestartObsatra.Replace("{0}", "");
            }
            FillNavigation();
        }

        private void AddModuleMenuItem(ToolStripItemCollection target, ObsaTraModule obsaTraModule)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(obsaTraModule.Number.ToString("D2") + " " + obsaTraModule.Description)
            {
                Tag = obsaTraModule,
                Checked = obsaTraModule.Number == DataLoaderFactory.Instance.GetActiveModuleNr(),
            };
            menuItem.Click += MniModuleItem_Click;
            SscModule networkModule = SscModuleMenu.GetSelectableModules().FirstOrDefault(x => x.ModuleId == obsaTraModule.Number);
            if (networkModule != null)
            {
                SscModuleMenu.SetStateImage(menuItem, networkModule);
            }
            target.Add(menuItem);
        }

        private void MniModuleItem_Click(object sender, EventArgs e)
        {
            if (!((sender as ToolStripMenuItem)?.Tag is ObsaTraModule obsaTraModule)) return;
            if (!AskUnsavedPage()) return;

            DataLoaderFactory.Instance.SetActiveModuleNr(obsaTraModule.Number);
            ShowConfiguration();
        }

        /// <summary>
        /// False when the open page has unsaved changes the user wants to keep.
        /// </summary>
        private bool AskUnsavedPage()
        {
            bool keep = false;
            CheckUnsavedPage(ref keep);
            return !keep;
        }

        partial void CheckUnsavedPage(ref bool keep);

        /// <summary>
        /// False when the user cancels; asks whether changed configuration data shall be saved.
        /// </summary>
        private bool AskSaveConfiguration()
        {
            if (!AskUnsavedPage()) return false;
            if (DataLoaderFactory.Instance.IsClosed() || DataLoaderFactory.Instance.SscComposite == null || !DataLoaderFactory.Instance.SscComposite.ConfigChanged)
            {
                return true;
            }

            switch (MessageBox.Show(Ausgabetexte.SaveDataYesNoCancel, Ausgabetexte.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return SaveConfiguration(false);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private bool SaveConfiguration(bool saveAs)
        {
            bool saved = saveAs ? DialogHelper.SaveConfigurationAs(this) : DialogHelper.SaveConfiguration(this);
            if (saved)
            {
                DataLoaderFactory.Instance.SscComposite?.SetConfigChanged(false, DateTime.Now);
                ObsaTraConfig.Instance.SaveConfig();
                Text = "ObsaTra - " + DataLoaderFactory.Instance.FullPath;
                lblStatus.Text = Ausgabetexte.Save + ": " + DataLoaderFactory.Instance.FullPath;
            }
            return saved;
        }

        /// <summary>
        /// Runs a job of the file menu that may open or change the configuration and shows the
        /// result.
        /// </summary>
        private void RunConfigurationJob(Func<IWin32Window, bool> job, bool askSave)
        {
            if (askSave ? !AskSaveConfiguration() : !AskUnsavedPage()) return;

            Cursor = Cursors.WaitCursor;
            bool changed;
            try
            {
                changed = job(this);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (changed)
            {
                ObsaTraConfig.Instance.SaveConfig();
                ShowConfiguration();
            }
        }

        private void FillLastOpenFiles()
        {
            mniLastOpenFiles.DropDownItems.Clear();
            if (ObsaTraConfig.Instance.LastOpenFiles == null) return;

            foreach (string fullPath in ObsaTraConfig.Instance.LastOpenFiles.Take(10))
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(fullPath) { Tag = fullPath };
                menuItem.Click += MniLastOpenFile_Click;
                mniLastOpenFiles.DropDownItems.Add(menuItem);
            }
            mniLastOpenFiles.Enabled = mniLastOpenFiles.DropDownItems.Count > 0;
        }

        private void MniLastOpenFile_Click(object sender, EventArgs e)
        {
            string fullPath = (sender as ToolStripMenuItem)?.Tag as string;
            RunConfigurationJob(owner => DialogHelper.OpenConfigurationFile(fullPath), true);
        }

        private void MniNewConfiguration_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.NewConfiguration, true);
        }

        private void MniNewConfigurationAssistant_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.NewConfigurationAssistant, true);
        }

        private void MniOpenConfiguration_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.OpenConfiguration, true);
        }

        private void MniReopenConfiguration_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.ReopenConfiguration, true);
        }

        private void MniRestoreBackup_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.RestoreBackup, true);
        }

        private void MniSaveConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            SaveConfiguration(false);
        }

        private void MniSaveConfigurationAs_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            SaveConfiguration(true);
        }

        private void MniSaveBackup_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            DialogHelper.SaveBackup(this);
        }

        private void MniNewModule_Click(object sender, EventArgs e)
        {
            RunConfigurationJob(DialogHelper.NewModule, false);
        }

        private void MniCloseConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskSaveConfiguration()) return;
            DataLoaderFactory.Instance.Close();
            ShowConfiguration();
        }

        private void MniImportArticles_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed() || !AskUnsavedPage()) return;
            new ImportDrinkArticle(ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY)).ShowDialog(this);
            ShowConfiguration();
        }

        private void MniImportUsers_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed() || !AskUnsavedPage()) return;
            using (ImportUserAndKey importUserAndKey = new ImportUserAndKey())
            {
                importUserAndKey.ShowDialog(this);
            }
            ShowConfiguration();
        }

        /// <summary>
        /// Shows program and database version and the check report of the opened configuration as
        /// a page; its save exports the report.
        /// </summary>
        private void MniInfo_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed() || !AskUnsavedPage()) return;

            DisposePage();
            trvConfig.SelectedNode = null;
            actFormConnector = new FormConnector(FormConnectorEnum.NoForm);
            UcInfo ucInfo = new UcInfo(actFormConnector);
            ucInfo.SetInfoText(ConfigCheckReportBuilder.Build(DataLoaderFactory.Instance.GetDataLoader()));
            HostPage(actFormConnector, ucInfo, null);
        }

        private void MniClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AskSaveConfiguration())
            {
                e.Cancel = true;
                return;
            }
            ObsaTraConfig.Instance.SaveConfig();
        }

        private void MniImportantNote_Click(object sender, EventArgs e)
        {
            new ErrorAndFixesForm(LogWriter.Instance.GetMessageSnap()).ShowDialog(this);
        }

        partial void ShowDisplayLog();

        partial void ShowSystemJournal();

        partial void ShowTransaktionen();

        private void MniDisplayLog_Click(object sender, EventArgs e)
        {
            ShowDisplayLog();
        }

        private void MniSystemJournal_Click(object sender, EventArgs e)
        {
            ShowSystemJournal();
        }

        private void MniTransaktionen_Click(object sender, EventArgs e)
        {
            ShowTransaktionen();
        }

        #region Login
        private void SetLoginMenu()
        {
            ObsaTraConfig obsaTraConfig = ObsaTraConfig.Instance;
            SscUserLevel level = obsaTraConfig.GetLoginLevel();
            mniLogin.Text = MuxSscUser.GetLoginText(obsaTraConfig.ForeignLogin());
            mniLogin.Image = Util.GetResourcesImageByName(MuxSscUser.GetLoginImageName(level, obsaTraConfig.ForeignLogin()));
            mniTechnician.Visible = MuxSscUser.HasTechnicianMenue(level);
            mniTechnician.Text = MuxSscUser.GetTechnicianMenueText(level) ?? Ausgabetexte.MN_mniTechnician;
            mniDisplayLog.Visible = MuxSscUser.MayDisplayLog(level);
        }

        /// <summary>
        /// Logs on with a higher user level for this session (password of the level), or logs off
        /// back to the stored level.
        /// </summary>
        private void MniLogin_Click(object sender, EventArgs e)
        {
            ObsaTraConfig obsaTraConfig = ObsaTraConfig.Instance;
            if (obsaTraConfig.ForeignLogin())
            {
                obsaTraConfig.ResetLoginLevel();
            }
            else
            {
                var levels = new[] { SscUserLevel.TECHNICIAN, SscUserLevel.EXPERT_PLUS, SscUserLevel.DEVELOPMENT }
                    .Select(x => (object)Util.EnumTranslate(x)).ToList();
                object selected = levels[0];
                if (FormUtils.InputBoxComboBox(levels, Ausgabetexte.MN_mniLogin, Ausgabetexte.UserGroup, ref selected) != DialogResult.OK) return;
                SscUserLevel level = new[] { SscUserLevel.TECHNICIAN, SscUserLevel.EXPERT_PLUS, SscUserLevel.DEVELOPMENT }[levels.IndexOf(selected)];

                string password = "";
                if (FormUtils.InputBox(Ausgabetexte.MN_mniLogin, Ausgabetexte.Password, ref password, true) != DialogResult.OK) return;
                if (!password.Equals(MuxSscUser.GetRequiredPassword(level)))
                {
                    FormUtils.ShowError(Ausgabetexte.Password + ": " + Ausgabetexte.Error);
                    return;
                }
                obsaTraConfig.SetLoginLevel(level);
            }
            SetLoginMenu();
            ShowConfiguration();
        }
        #endregion Login

        #region Main window members used by pages
        /// <summary>
        /// Shows an info of the page (e.g. the number of keys) in the status line.
        /// </summary>
        public void SetButtonInfo(string text, bool isWarning)
        {
            lblButtonInfo.Text = text;
            lblButtonInfo.ForeColor = isWarning ? Color.Red : SystemColors.ControlText;
        }

        /// <summary>
        /// Applies a colour scheme to the main window and the open page.
        /// </summary>
        public void SetSchemes(Scheme scheme)
        {
            FormUtils.SetBasicScheme(this, scheme);
            FormUtils.SetBasicScheme(mnuMain, scheme);
            FormUtils.SetRibbonScheme(tstRibbon, scheme);
            FormUtils.SetMainTreeScheme(pnlMainTree, scheme);
            FormUtils.SetMainTreeScheme(trvConfig, scheme);
            FormUtils.SetMainTreeScheme(pnlContext, scheme);
            FormUtils.SetSscButtonPanelScheme(pnlSscButton, scheme);
            FormUtils.SetMainFrameMidScheme(pnlPage, scheme);
            FormUtils.SetMainFrameFooterScheme(stsMain, scheme);
            ApplySchemeToPage(scheme);
        }

        /// <summary>
        /// Which pictures the keys of the product key list show (stored in ObsaTraConfig).
        /// </summary>
        public void ShowLayoutProductKeysDialog()
        {
            ObsaTraConfigEnum[] settings =
            {
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_CONF_VALID,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KEY_TYPE,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_FOLLOW_LOANS,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_ACTIVE,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_PERSONAL,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_BREAKFIRST,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_DAUERPORTION,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KREDITAUTOSTART,
                ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_START_STOP_VERHALTEN,
            };
            ObsaTraConfig obsaTraConfig = ObsaTraConfig.Instance;
            using (Form form = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.LayoutProductKeys))
            {
                CheckedListBox checkedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (ObsaTraConfigEnum setting in settings)
                {
                    checkedListBox.Items.Add(Util.EnumTranslate(setting), obsaTraConfig.GetConfigValueBool(setting, true));
                }
                UcSaveExit ucSaveExit = new UcSaveExit(Ausgabetexte.ApplyData) { Dock = DockStyle.Bottom };
                ucSaveExit.btnSave.DialogResult = DialogResult.OK;
                ucSaveExit.btnExit.DialogResult = DialogResult.Cancel;
                ucSaveExit.SetDataChangedControl(true);
                form.Controls.Add(checkedListBox);
                form.Controls.Add(ucSaveExit);
                form.ClientSize = new Size(420, 320);
                if (form.ShowDialog(this) != DialogResult.OK) return;

                for (int i = 0; i < settings.Length; i++)
                {
                    obsaTraConfig.SetConfigValue(settings[i], checkedListBox.GetItemChecked(i));
                }
                obsaTraConfig.SaveConfig();
            }
            RebuildProductKeyList();
        }
        #endregion Main window members used by pages

        private void InitializeComponent()
        {
            mnuMain = new MenuStrip { Name = "mnuMain" };
            mniConfiguration = new ToolStripMenuItem { Name = "mniConfiguration" };
            mniNewConfiguration = new ToolStripMenuItem { Name = "mniNewConfiguration", Image = Properties.Resources.Add_On_16px };
            mniNewConfigurationAssistant = new ToolStripMenuItem { Name = "mniNewConfigurationAssistant" };
            mniOpenConfiguration = new ToolStripMenuItem { Name = "mniOpenConfiguration", Image = Properties.Resources.folder_16px };
            mniLastOpenFiles = new ToolStripMenuItem { Name = "mniLastOpenFiles" };
            mniReopenConfiguration = new ToolStripMenuItem { Name = "mniReopenConfiguration" };
            mniSaveConfiguration = new ToolStripMenuItem { Name = "mniSaveConfiguration", Image = Properties.Resources.Speichern_On_16px, ShortcutKeys = Keys.Control | Keys.Shift | Keys.S };
            mniSaveConfigurationAs = new ToolStripMenuItem { Name = "mniSaveConfigurationAs" };
            mniSaveBackup = new ToolStripMenuItem { Name = "mniSaveBackup", Image = Properties.Resources.Download_16px };
            mniRestoreBackup = new ToolStripMenuItem { Name = "mniRestoreBackup" };
            mniNewModule = new ToolStripMenuItem { Name = "mniNewModule" };
            mniCloseConfiguration = new ToolStripMenuItem { Name = "mniCloseConfiguration" };
            mniClose = new ToolStripMenuItem { Name = "mniClose", Image = Properties.Resources.Abbruch_On_16px };
            mniExtras = new ToolStripMenuItem { Name = "mniExtras" };
            mniDisplayLog = new ToolStripMenuItem { Name = "mniDisplayLog" };
            mniImportantNote = new ToolStripMenuItem { Name = "mniImportantNote", Image = Properties.Resources.Info_On_16px };
            mniSystemJournal = new ToolStripMenuItem { Name = "mniSystemJournal" };
            mniTransaktionen = new ToolStripMenuItem { Name = "mniTransaktionen" };
            mniInfo = new ToolStripMenuItem { Name = "mniInfo" };
            mniImportArticles = new ToolStripMenuItem { Name = "mniImportArticles" };
            mniImportUsers = new ToolStripMenuItem { Name = "mniImportUsers" };
            mniQualityTools = new ToolStripMenuItem { Name = "mniQualityTools", Image = Properties.Resources.Refresh_16px };
            mniModule = new ToolStripMenuItem { Name = "mniModule" };
            mniModule2 = new ToolStripMenuItem { Name = "mniModule2", Visible = false };
            mniTechnician = new ToolStripMenuItem { Name = "mniTechnician" };
            mniLogin = new ToolStripMenuItem { Name = "mniLogin" };
            tstRibbon = new ToolStrip { Name = "tstRibbon", Dock = DockStyle.Top, ImageScalingSize = new Size(32, 32), GripStyle = ToolStripGripStyle.Hidden };
            splMain = new SplitContainer { Name = "splMain", Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            pnlMainTree = new Panel { Name = "pnlMainTree", Dock = DockStyle.Fill };
            trvConfig = new TreeView { Name = "trvConfig", Dock = DockStyle.Fill, HideSelection = false, ImageList = new ImageList(), BorderStyle = BorderStyle.None };
            pnlContext = new FlowLayoutPanel { Name = "pnlContext", Dock = DockStyle.Bottom, Height = 0, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            pnlSscButton = new Panel { Name = "pnlSscButton", Dock = DockStyle.Left, Width = 200, Visible = false };
            pnlPage = new Panel { Name = "pnlPage", Dock = DockStyle.Fill, AutoScroll = true };
            stsMain = new StatusStrip { Name = "stsMain" };
            lblStatus = new ToolStripStatusLabel { Name = "lblStatus", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            lblButtonInfo = new ToolStripStatusLabel { Name = "lblButtonInfo" };

            SuspendLayout();
            mniConfiguration.DropDownItems.AddRange(new ToolStripItem[]
            {
                mniNewConfiguration, mniNewConfigurationAssistant, mniOpenConfiguration, mniLastOpenFiles, mniReopenConfiguration,
                new ToolStripSeparator(), mniSaveConfiguration, mniSaveConfigurationAs, mniSaveBackup, mniRestoreBackup,
                new ToolStripSeparator(), mniNewModule, mniCloseConfiguration, new ToolStripSeparator(), mniClose,
            });
            mniExtras.DropDownItems.AddRange(new ToolStripItem[]
            {
                mniImportantNote, mniDisplayLog, mniSystemJournal, mniTransaktionen, mniInfo, new ToolStripSeparator(), mniImportArticles, mniImportUsers,
            });
            mnuMain.Items.AddRange(new ToolStripItem[]
            {
                mniConfiguration, mniExtras, mniModule, mniModule2, mniQualityTools, mniTechnician, mniLogin,
            });
            mniLogin.Alignment = ToolStripItemAlignment.Right;

            mniNewConfiguration.Click += MniNewConfiguration_Click;
            mniNewConfigurationAssistant.Click += MniNewConfigurationAssistant_Click;
            mniOpenConfiguration.Click += MniOpenConfiguration_Click;
            mniReopenConfiguration.Click += MniReopenConfiguration_Click;
            mniSaveBackup.Click += MniSaveBackup_Click;
            mniRestoreBackup.Click += MniRestoreBackup_Click;
            mniNewModule.Click += MniNewModule_Click;
            mniImportArticles.Click += MniImportArticles_Click;
            mniImportUsers.Click += MniImportUsers_Click;
            mniInfo.Click += MniInfo_Click;
            mniSaveConfiguration.Click += MniSaveConfiguration_Click;
            mniSaveConfigurationAs.Click += MniSaveConfigurationAs_Click;
            mniCloseConfiguration.Click += MniCloseConfiguration_Click;
            mniClose.Click += MniClose_Click;
            mniImportantNote.Click += MniImportantNote_Click;
            mniDisplayLog.Click += MniDisplayLog_Click;
            mniSystemJournal.Click += MniSystemJournal_Click;
            mniTransaktionen.Click += MniTransaktionen_Click;
            mniLogin.Click += MniLogin_Click;

            pnlMainTree.Controls.Add(trvConfig);
            pnlMainTree.Controls.Add(pnlContext);
            splMain.Panel1.Controls.Add(pnlMainTree);
            splMain.Panel2.Controls.Add(pnlPage);
            splMain.Panel2.Controls.Add(pnlSscButton);
            stsMain.Items.AddRange(new ToolStripItem[] { lblStatus, lblButtonInfo });

            Controls.Add(splMain);
            Controls.Add(tstRibbon);
            Controls.Add(mnuMain);
            Controls.Add(stsMain);
            MainMenuStrip = mnuMain;

            Name = "FrmMain";
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1400, 900);
            MinimumSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            FormClosing += FrmMain_FormClosing;
            ResumeLayout(false);
            PerformLayout();
            splMain.SplitterDistance = 280;
        }
    }
}
