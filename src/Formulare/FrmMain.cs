using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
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
        private ToolStripMenuItem mniOpenConfiguration;
        private ToolStripMenuItem mniSaveConfiguration;
        private ToolStripMenuItem mniSaveConfigurationAs;
        private ToolStripMenuItem mniCloseConfiguration;
        private ToolStripMenuItem mniClose;
        private ToolStripMenuItem mniExtras;
        private ToolStripMenuItem mniDisplayLog;
        private ToolStripMenuItem mniImportantNote;
        private ToolStripMenuItem mniSystemJournal;
        private ToolStripMenuItem mniTransaktionen;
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
            SetSchemes(SchemeManager.GetActiveScheme());
            ShowConfiguration();
        }

        partial void InitNavigation();

        partial void FillNavigation();

        partial void ClearNavigation();

        partial void RebuildProductKeyList();

        partial void ApplySchemeToPage(Scheme scheme);

        private void TranslateComponent()
        {
            Text = "ObsaTra";
            mniConfiguration.Text = Ausgabetexte.Configuration;
            mniNewConfiguration.Text = Ausgabetexte.CreateNewConfiguration;
            mniOpenConfiguration.Text = Ausgabetexte.OpenFile;
            mniSaveConfiguration.Text = Ausgabetexte.Save;
            mniSaveConfigurationAs.Text = Ausgabetexte.SaveAsBackup;
            mniCloseConfiguration.Text = Ausgabetexte.Configuration + " " + Ausgabetexte.Exit;
            mniClose.Text = Ausgabetexte.MN_mniClose;
            mniExtras.Text = "Extras";
            mniDisplayLog.Text = Ausgabetexte.MN_mniDisplayLog;
            mniImportantNote.Text = Ausgabetexte.MN_mniImportantNote;
            mniSystemJournal.Text = Ausgabetexte.MN_mniSystemJournal;
            mniTransaktionen.Text = Ausgabetexte.MN_mniTransaktionen;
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
            mniCloseConfiguration.Enabled = !isClosed;
            mniModule.Enabled = !isClosed;
            mniQualityTools.Enabled = !isClosed;
            mniImportantNote.Enabled = true;

            ClearNavigation();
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
                    return SaveConfiguration(DataLoaderFactory.Instance.FullPath);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private bool SaveConfiguration(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                return SaveConfigurationAs();
            }
            try
            {
                DataLoaderFactory.Instance.Save(fullPath);
                DataLoaderFactory.Instance.SscComposite?.SetConfigChanged(false, DateTime.Now);
                ObsaTraConfig.Instance.SaveConfig();
                lblStatus.Text = Ausgabetexte.Save + ": " + fullPath;
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "FrmMain.SaveConfiguration " + fullPath + " --> " + ex);
                FormUtils.ShowError(Ausgabetexte.Error + ": " + fullPath + Environment.NewLine + ex.Message);
                return false;
            }
        }

        private bool SaveConfigurationAs()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "ObsaTra (*.ssc)|*.ssc";
                saveFileDialog.InitialDirectory = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY);
                saveFileDialog.FileName = DataLoaderFactory.Instance.FileName;
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return false;
                bool saved = SaveConfiguration(saveFileDialog.FileName);
                Text = "ObsaTra - " + DataLoaderFactory.Instance.FullPath;
                return saved;
            }
        }

        private void OpenConfiguration(string fullPath)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataLoaderFactory.Instance.Open(fullPath);
                ObsaTraConfig.Instance.SaveConfig();
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "FrmMain.OpenConfiguration " + fullPath + " --> " + ex);
                FormUtils.ShowError(Ausgabetexte.Error + ": " + fullPath + Environment.NewLine + ex.Message);
                DataLoaderFactory.Instance.Close();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ShowConfiguration();
        }

        private void MniNewConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskSaveConfiguration()) return;

            string newVersion = Enum.GetValues(typeof(MajorVersion)).Cast<int>().Max().ToString();
            using (NewConfigurationForm newConfigurationForm = new NewConfigurationForm(newVersion))
            {
                if (newConfigurationForm.ShowDialog(this) == DialogResult.OK)
                {
                    OpenConfiguration(newConfigurationForm.FileName);
                }
            }
        }

        private void MniOpenConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskSaveConfiguration()) return;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "ObsaTra (*.ssc;*.bz2)|*.ssc;*.bz2|ConfigGlobal.sqlite|ConfigGlobal.sqlite";
                openFileDialog.InitialDirectory = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY);
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenConfiguration(openFileDialog.FileName);
                }
            }
        }

        private void MniSaveConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            SaveConfiguration(DataLoaderFactory.Instance.FullPath);
        }

        private void MniSaveConfigurationAs_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            SaveConfigurationAs();
        }

        private void MniCloseConfiguration_Click(object sender, EventArgs e)
        {
            if (!AskSaveConfiguration()) return;
            DataLoaderFactory.Instance.Close();
            ShowConfiguration();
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
            mniOpenConfiguration = new ToolStripMenuItem { Name = "mniOpenConfiguration", Image = Properties.Resources.folder_16px };
            mniSaveConfiguration = new ToolStripMenuItem { Name = "mniSaveConfiguration", Image = Properties.Resources.Speichern_On_16px, ShortcutKeys = Keys.Control | Keys.Shift | Keys.S };
            mniSaveConfigurationAs = new ToolStripMenuItem { Name = "mniSaveConfigurationAs" };
            mniCloseConfiguration = new ToolStripMenuItem { Name = "mniCloseConfiguration" };
            mniClose = new ToolStripMenuItem { Name = "mniClose", Image = Properties.Resources.Abbruch_On_16px };
            mniExtras = new ToolStripMenuItem { Name = "mniExtras" };
            mniDisplayLog = new ToolStripMenuItem { Name = "mniDisplayLog" };
            mniImportantNote = new ToolStripMenuItem { Name = "mniImportantNote", Image = Properties.Resources.Info_On_16px };
            mniSystemJournal = new ToolStripMenuItem { Name = "mniSystemJournal" };
            mniTransaktionen = new ToolStripMenuItem { Name = "mniTransaktionen" };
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
                mniNewConfiguration, mniOpenConfiguration, mniSaveConfiguration, mniSaveConfigurationAs,
                mniCloseConfiguration, new ToolStripSeparator(), mniClose,
            });
            mniExtras.DropDownItems.AddRange(new ToolStripItem[]
            {
                mniImportantNote, mniDisplayLog, mniSystemJournal, mniTransaktionen,
            });
            mnuMain.Items.AddRange(new ToolStripItem[]
            {
                mniConfiguration, mniExtras, mniModule, mniModule2, mniQualityTools, mniTechnician, mniLogin,
            });
            mniLogin.Alignment = ToolStripItemAlignment.Right;

            mniNewConfiguration.Click += MniNewConfiguration_Click;
            mniOpenConfiguration.Click += MniOpenConfiguration_Click;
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
