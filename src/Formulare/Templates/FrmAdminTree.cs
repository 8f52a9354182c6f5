/*
 * Builds the menu tree into a TreeView that is never shown, flattens it depth-first into
 * GridTreeEntry rows, and binds them to a grid where the visibility level and ShowAnyway of each
 * entry can be edited. Rows are filtered by the current login level as they are collected. On
 * save, every bound row becomes an SscMenueTreeEntryState keyed by the int value of its
 * FormConnectorEnum and is handed to ObsaTraConfig in one call.
 */
using ExcelDataReader.Log;
using ObsaTra.Model;
using ObsaTra.Model.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates {
    public partial class FrmAdminTree : Form {
        /// <summary>
        /// Singleton config: it supplies the login level and the stored per-entry state, and it
        /// receives the saved result.
        /// </summary>
        private ObsaTraConfig obsaTraConfig;


        /// <summary>
        /// Base help page; ProcessCmdKey appends "#" and the active control's name as an anchor.
        /// </summary>
        private String WikiPage = "Administration - Verfügbare Seiten";



        /// <summary>
        /// InitializeComponent must run first because TranslateComponent sets btnSave.Text and
        /// LoadData fills dtgrdTreeLevel.
        /// </summary>
        public FrmAdminTree() {
            InitializeComponent();
            this.obsaTraConfig = ObsaTraConfig.Instance;

            TranslateComponent();

            LoadData();

            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.SetMainFrameMidScheme(this.pnlMain, null);
            FormUtils.SetMainFrameFooterScheme(this.pnlFooter, null);
        }

        /// <summary>
        /// The tree is always filled for SscUserLevel.DEVELOPMENT whatever the login level;
        /// filtering by login happens later in AddTreeChildren.
        /// </summary>
        private void LoadData() {
            TreeView trvConfig = new TreeView();
            trvConfig.ImageList = new ImageList();
            List<FormConnector> formConnectors = new List<FormConnector>();
            MenueTreeHelper menueTreeHelper = new MenueTreeHelper(null, formConnectors, new List<FormConnectorEnum>());
            menueTreeHelper.FillTreeView(trvConfig, SscUserLevel.DEVELOPMENT);
            BindingList<GridTreeEntry> list = new BindingList<GridTreeEntry>();
            FillGridTreeLevel(trvConfig, list);
        }
        /// <summary>
        /// Rows go in tree order, then the MNI_SYSTEM_JOURNAL_CUSTOMER entry is appended at level
        /// 0. Columns.Clear removes the designer's keyNr column, and AutoGenerateColumns is false,
        /// so only the columns added here appear.
        /// </summary>
        private void FillGridTreeLevel(TreeView trvConfig, BindingList<GridTreeEntry> list) {
            list.Clear();
            AddTreeNodes(trvConfig, list);
            AddMenueEntry(FormConnectorEnum.MNI_SYSTEM_JOURNAL_CUSTOMER, list);


            this.dtgrdTreeLevel.DataSource = list;

            this.dtgrdTreeLevel.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgrdTreeLevel.AllowUserToAddRows = false;
            this.dtgrdTreeLevel.AutoGenerateColumns = false;
            this.dtgrdTreeLevel.AutoSize = true;
            this.dtgrdTreeLevel.ScrollBars = ScrollBars.Both;

            this.dtgrdTreeLevel.Columns.Clear();
            this.dtgrdTreeLevel.BackgroundColor = this.pnlMain.BackColor;
            this.dtgrdTreeLevel.Columns.Add(FormUtils.NewTextBox("MenueEntry", "MenueEntry", 150, int.MinValue));
            // Customer logins get no level column, but their rows still carry the loaded
            // UserLevel, and save writes it back unchanged.
            if (obsaTraConfig.GetLoginLevel() != SscUserLevel.CUSTOMER) {
                this.dtgrdTreeLevel.Columns.Add(FormUtils.NewComboBox("Sichtbar ab Level", "UserLevel", GetUserLevel(), 110));
            }
            this.dtgrdTreeLevel.Columns.Add(FormUtils.NewCheckBox("ShowAnyway", "ShowAnyway", 100));

        }

        /// <summary>
        /// The entry is built on its own rather than taken from the tree; its children are whatever
        /// nodes SetTreeNode leaves under tn.
        /// </summary>
        private void AddMenueEntry(FormConnectorEnum formConnectorEnum, BindingList<GridTreeEntry> list) {
            FormConnector formConnector = new FormConnector(formConnectorEnum, new ObsaTra.Model.DBKey(1));
            TreeNode tn = new TreeNode();
            formConnector.SetTreeNode(tn);
            tn.Text = formConnector.Text;
            tn.Tag = formConnector;
            GridTreeEntry gridTreeEntry = CrtGridTreeEntry(tn, 0, formConnector);
            list.Add(gridTreeEntry);
            AddTreeChildren(tn, gridTreeEntry, list);
        }
        /// <summary>
        /// Only root nodes tagged with a FormConnector are taken; other roots are skipped along
        /// with their whole subtree. Roots are never filtered by level.
        /// </summary>
        private void AddTreeNodes(TreeView source, BindingList<GridTreeEntry> list) {
            foreach (TreeNode treeNode1 in source.Nodes) {
                if ((treeNode1.Tag != null) && (treeNode1.Tag is FormConnector)) {
                    FormConnector formConnector = treeNode1.Tag as FormConnector;
                    GridTreeEntry gridTreeEntry = CrtGridTreeEntry(treeNode1, 0, formConnector);
                    // Forces ShowAnyway on for every root row, overriding the value read from
                    // config.
                    gridTreeEntry.ShowAnyway = true;
                    list.Add(gridTreeEntry);
                    AddTreeChildren(treeNode1, gridTreeEntry, list);
                }
            }
        }
        /// <summary>
        /// Pre-order recursion, so each child row follows its parent and the grid reads like the
        /// tree.
        /// </summary>
        private void AddTreeChildren(TreeNode source, GridTreeEntry parent, BindingList<GridTreeEntry> list) {
            foreach (TreeNode treeNode1 in source.Nodes) {
                if ((treeNode1.Tag != null) && (treeNode1.Tag is FormConnector)) {
                    FormConnector formConnector = treeNode1.Tag as FormConnector;
                    GridTreeEntry gridTreeEntry = CrtGridTreeEntry(treeNode1, parent.TreeLevel + 1, formConnector);

                    // A row is kept when the numeric login level is at most the stored
                    // LevelVisible, or when the login is DEVELOPMENT. With login 1 and
                    // LevelVisible 2 the row is added; with LevelVisible 0 it is skipped.
                    if (((int)obsaTraConfig.GetLoginLevel() <= obsaTraConfig.GetLevelVisible(formConnector.FormConnectorEnum))
                        || obsaTraConfig.GetLoginLevel() == SscUserLevel.DEVELOPMENT) {

                        list.Add(gridTreeEntry);
                    }
                    // The recursion runs even for a skipped row, so its visible descendants still
                    // appear, indented one level below the hidden parent.
                    AddTreeChildren(treeNode1, gridTreeEntry, list);
                }
            }
        }

        /// <summary>
        /// Text, image and depth come from the node; the level and ShowAnyway come from the stored
        /// config for the connector.
        /// </summary>
        private GridTreeEntry CrtGridTreeEntry(TreeNode tn, int level, FormConnector formConnector) {
            SscMenueTreeEntryState sscMenueTreeEntryState = obsaTraConfig.GetSscMenueTreeEntryState(formConnector.FormConnectorEnum);

            GridTreeEntry result = new GridTreeEntry
            {
                FormConnectorEnum = formConnector.FormConnectorEnum,
                UserLevel = sscMenueTreeEntryState.LevelVisible,
                ShowAnyway = obsaTraConfig.ShowAnyway(formConnector.FormConnectorEnum),
                MenueEntry = tn.Text,
                ImageIndex = tn.ImageIndex,
                TreeLevel = level
            };
            return result;
        }

        /// <summary>
        /// UserLevel mit Enumwertung 
        /// </summary>
        private List<KeyValuePair<int, string>> GetUserLevel() {
            // Options run from CUSTOMER up to the login level, each with its enum int as the key
            // so it matches GridTreeEntry.UserLevel.
            List<KeyValuePair<int, string>> result = new List<KeyValuePair<int, string>>();
            result.Add(new KeyValuePair<int, string>((int)SscUserLevel.CUSTOMER, Util.EnumTranslate(SscUserLevel.CUSTOMER)));
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.TECHNICIAN) {
                result.Add(new KeyValuePair<int, string>((int)SscUserLevel.TECHNICIAN, Util.EnumTranslate(SscUserLevel.TECHNICIAN)));
            }
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.EXPERT) {
                result.Add(new KeyValuePair<int, string>((int)SscUserLevel.EXPERT, Util.EnumTranslate(SscUserLevel.EXPERT)));
            }
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.DEVELOPMENT) {
                result.Add(new KeyValuePair<int, string>((int)SscUserLevel.DEVELOPMENT, Util.EnumTranslate(SscUserLevel.DEVELOPMENT)));
            }
            return result;

        }

        /// <summary>
        /// F1 opens context help and Escape closes without saving; both keys are still passed on to
        /// base.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData) {
            if (keyData == Keys.F1) {
                FormUtils.CalInfoPage(WikiPage + "#" + GetActiveControlName(this.ActiveControl));
            }
            if (keyData == Keys.Escape) {
                this.BtnCancel_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Descends through nested SplitContainers to the control that actually has focus; null
        /// gives an empty anchor.
        /// </summary>
        private String GetActiveControlName(Control activeControl) {
            if (activeControl == null) {
                return "";
            }
            if (activeControl is SplitContainer) {
                SplitContainer sc = activeControl as SplitContainer;
                return GetActiveControlName(sc.ActiveControl);
            }
            return activeControl.Name;
        }

        /// <summary>
        /// Only the save button is translated here; the cancel text stays as the designer set it.
        /// </summary>
        private void TranslateComponent() {
            this.Text = "ObsaTraConfigurator - Administration";
            this.btnSave.Text = Ausgabetexte.Save;
        }


        /// <summary>
        /// Only the bound rows are saved; entries filtered out by level are absent from the
        /// dictionary. Dictionary.Add throws ArgumentException if two rows share a
        /// FormConnectorEnum.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e) {
            Dictionary<int, SscMenueTreeEntryState> dicLevelVisable = new Dictionary<int, SscMenueTreeEntryState>();
            foreach (GridTreeEntry gridTreeEntry in dtgrdTreeLevel.DataSource as BindingList<GridTreeEntry>) {
                SscMenueTreeEntryState sscMenueTreeEntryState = new SscMenueTreeEntryState(gridTreeEntry.UserLevel, gridTreeEntry.ShowAnyway);
                dicLevelVisable.Add((int)gridTreeEntry.FormConnectorEnum, sscMenueTreeEntryState);
            }
            obsaTraConfig.SaveFormLevelVisible(dicLevelVisable);
            this.Close();
        }

        /// <summary>
        /// Row model for the grid. The MenueEntry getter indents by two spaces per TreeLevel, so
        /// TreeLevel 2 yields four leading spaces; the setter stores the text as given.
        /// </summary>
        private class GridTreeEntry {
            private String _MenueEntry;
            public FormConnectorEnum FormConnectorEnum { get; set; }
            public String MenueEntry {
                get {
                    String test = "";
                    for (int i = 0; i < TreeLevel; i++) {
                        test += "  ";
                    }
                    return test + _MenueEntry;
                }
                set {
                    _MenueEntry = value;
                }
            }
            public SscUserLevel SscUserLevel { get; private set; }
            /// <summary>
            /// An int view of SscUserLevel so the combo column's int keys can bind to it; the set
            /// casts without a range check.
            /// </summary>
            public int UserLevel {
                get {
                    return (int)SscUserLevel;
                }
                set {
                    SscUserLevel = (SscUserLevel)value;
                }
            }
            public bool ShowAnyway { get; set; }
            public int ImageIndex { get; set; }
            public int TreeLevel { get; set; }
        }


        /// <summary>
        /// Closes without writing anything to the config.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
