/*
 * Shows the program's menu tree as an editable grid and saves per-entry visibility settings back
 * to the configuration. LoadData has a helper build the full tree into a TreeView that is never
 * shown, then flattens it depth-first into a BindingList of GridTreeEntry rows, indenting each row
 * by its depth and appending one extra entry at the end. The grid is bound to that list. Save
 * reads the rows back through the grid's DataSource and writes one state per FormConnectorEnum to
 * ObsaTraConfig, while Cancel and Escape close the form without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Tools;
using ObsaTra.Model.Mux;


namespace ObsaTra.Formulare
{
    public partial class FrmAdminTree : Form
    {

        #region Properties
        /// <summary>
        /// Reference to the singlton ObsaTraConfig
        /// </summary>
        private readonly ObsaTraConfig obsaTraConfig;

        /// <summary>
        /// One grid row per menu node; the grid columns bind to its properties by name, so renaming
        /// a property breaks the matching column.
        /// </summary>
        private class GridTreeEntry
        {
            private string _MenueEntry;

            public FormConnectorEnum FormConnectorEnum { get; set; }
            public string MenueEntry
            {
                get
                {
                    // Adds two spaces per TreeLevel so the flat grid looks like a tree, e.g.
                    // TreeLevel 2 with "Foo" reads as four spaces then "Foo"; the setter stores
                    // the text without indentation.
                    string treeLevel = "";
                    for (int i = 0; i < this.TreeLevel; i++)
                    {
                        treeLevel += "  ";
                    }
                    return treeLevel + this._MenueEntry;
                }
                set { this._MenueEntry = value; }
            }
            public SscUserLevel SscUserLevel { get; private set; }

            /// <summary>
            /// An int view of SscUserLevel, because the combo column's values are the int keys from
            /// GetUserLevelAll; the setter casts back to the enum without checking the value.
            /// </summary>
            public int UserLevel
            {
                get { return (int)this.SscUserLevel; }
                set { this.SscUserLevel = (SscUserLevel)value; }
            }
            public bool ShowAnyway { get; set; }

            public int ImageIndex { get; set; }

            public int TreeLevel { get; set; }
        }
        #endregion Properties

        private readonly string WikiPage = "Administration - Verfügbare Seiten";

        #region C'tors
        /// <summary>
        /// InitializeComponent must run first so the controls exist, and obsaTraConfig must be set
        /// before LoadData, which reads it while building rows.
        /// </summary>
        public FrmAdminTree()
        {
            InitializeComponent();
            obsaTraConfig = ObsaTraConfig.Instance;
            TranslateComponent();
            LoadData();
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.SetMainFrameMidScheme(pnlMain);
            FormUtils.SetMainFrameFooterScheme(pnlFooter);
        }
        #endregion C'tors

        #region Initializiation


        /// <summary>
        /// Translate all parts of the component
        /// </summary>
        private void TranslateComponent()
        {
            this.Text = "ObsaTraConfigurator - Administration";
            this.btnSave.Text = Ausgabetexte.Save;
        }


        /// <summary>
        /// Loads the menu tree data and starts the display of the data
        /// </summary>
        private void LoadData()
        {
            // This TreeView only holds the nodes the helper builds and is never added to the form;
            // it is given an ImageList before filling because each row copies its node's
            // ImageIndex.
            TreeView trvMenueEntry = new TreeView();
            trvMenueEntry.ImageList = new ImageList();
            MenueTreeHelper menueTreeHelper = new MenueTreeHelper(DataLoaderFactory.Instance.GetActiveModuleNr());
            // The tree is built at DEVELOPMENT level with all node states, so every entry is
            // present here; per-login filtering happens later in AddTreeChildren.
            menueTreeHelper.CrtFormConnectorTree(SscUserLevel.DEVELOPMENT);
            menueTreeHelper.FormConnectorToTreeNode(trvMenueEntry, ShowTreeNodeState.ALL);

            BindingList<GridTreeEntry> list = new BindingList<GridTreeEntry>();
            FillGridTreeLevel(trvMenueEntry, list);
        }



        private void FillGridTreeLevel(TreeView trvConfig, BindingList<GridTreeEntry> list)
        {
            // Tree rows come first and the extra journal entry is appended last, which fixes the
            // row order shown and saved.
            list.Clear();
            AddTreeNodes(trvConfig, list);
            AddMenueEntry(FormConnectorEnum.MNI_SYSTEM_JOURNAL_CUSTOMER, list);
            // DataSource is set while AutoGenerateColumns still has its default of true, so
            // columns may be generated; Columns.Clear below removes them together with the
            // designer column before the explicit columns are added.
            this.dtgrdTreeLevel.DataSource = list;
            this.dtgrdTreeLevel.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgrdTreeLevel.AllowUserToAddRows = false;
            this.dtgrdTreeLevel.AutoGenerateColumns = false;

            this.dtgrdTreeLevel.AutoSize = true;
            this.dtgrdTreeLevel.ScrollBars = ScrollBars.Both;
            this.dtgrdTreeLevel.Columns.Clear();
            this.dtgrdTreeLevel.BackgroundColor = this.pnlMain.BackColor;

            this.dtgrdTreeLevel.Columns.Add(FormUtils.NewTextBox("MenueEntry", "MenueEntry", 150));
            // Without this permission the level column is absent, but each row's UserLevel is
            // still saved with the value loaded from the configuration.
            if (MuxSscUser.MayEditMenueLevel(obsaTraConfig.GetLoginLevel()))
            {
                this.dtgrdTreeLevel.Columns.Add(FormUtils.NewComboBox("Sichtbar ab Level", "UserLevel", GetUserLevelAll(), 110));
            }

            this.dtgrdTreeLevel.Columns.Add(FormUtils.NewCheckBox("ShowAnyway", "ShowAnyway", 100));
        }

        /// <summary>
        /// Fixed list of four levels keyed by enum int; any UserLevel value not among these keys
        /// cannot be shown by the combo cell and raises the grid's DataError event.
        /// </summary>
        private List<KeyValuePair<int, string>> GetUserLevelAll()
        {
            return new List<KeyValuePair<int, string>> {
                         new KeyValuePair<int, string> ((int)(SscUserLevel.CUSTOMER), SscUserLevel.CUSTOMER.EnumTranslate()),
                         new KeyValuePair<int, string> ((int)(SscUserLevel.TECHNICIAN), SscUserLevel.TECHNICIAN.EnumTranslate()),
                         new KeyValuePair<int, string> ((int)(SscUserLevel.EXPERT_PLUS), SscUserLevel.EXPERT_PLUS.EnumTranslate()),
                         new KeyValuePair<int, string> ((int)(SscUserLevel.DEVELOPMENT), SscUserLevel.DEVELOPMENT.EnumTranslate())
                 };

        }


        private void AddMenueEntry(FormConnectorEnum formConnectorEnum, BindingList<GridTreeEntry> list)
        {
            // Builds a standalone connector and node for an entry that the tree does not supply;
            // any child nodes present on tn after SetTreeNode become indented rows through
            // AddTreeChildren.
            FormConnector formConnector = new FormConnector(formConnectorEnum, new DBKey(0, 1));
            TreeNode tn = new TreeNode();
            formConnector.SetTreeNode(tn);
            tn.Text = formConnector.Text;
            tn.Tag = formConnector;

            // Level 0 like a top-level entry, but unlike AddTreeNodes its ShowAnyway keeps the
            // configured value instead of being forced to true.
            GridTreeEntry parent = CrtGridTreeEntry(tn, 0, formConnector);
            list.Add(parent);

            AddTreeChildren(tn, parent, list);
        }

        private void AddTreeNodes(TreeView source, BindingList<GridTreeEntry> list)
        {
            // Only root nodes tagged with a FormConnector produce rows; an untagged root is
            // skipped together with its whole subtree.
            foreach (TreeNode tn in source.Nodes)
            {
                FormConnector formConnector= null;
                if (tn.Tag != null && tn.Tag is FormConnector)
                {
                    formConnector = tn.Tag as FormConnector;
                    GridTreeEntry parent = CrtGridTreeEntry(tn, 0, formConnector);
                    // This overrides the configured value loaded in CrtGridTreeEntry, so saving
                    // always writes true for these root entries.
                    parent.ShowAnyway = true; // Erste Ebene muß sichtbar bleiben
                    list.Add(parent);

                    AddTreeChildren(tn, parent, list);
                }
            }
        }



        private void AddTreeChildren(TreeNode source, GridTreeEntry parent, BindingList<GridTreeEntry> list)
        {
            foreach (TreeNode tn in source.Nodes)
            {
                FormConnector formConnector = null;
                if (tn.Tag != null && tn.Tag is FormConnector)
                {
                    formConnector = tn.Tag as FormConnector;
                    // The child row is created even when it is not listed, because its TreeLevel
                    // is needed to indent its descendants.
                    GridTreeEntry child = CrtGridTreeEntry(tn, parent.TreeLevel + 1, formConnector);
                    // An entry is listed when the login level's int is at or below the entry's
                    // configured visible level, or always for DEVELOPMENT logins; e.g. an entry
                    // configured with visible level L is listed for any login whose int value is
                    // at most L.
                    if ((int)obsaTraConfig.GetLoginLevel() <= obsaTraConfig.GetLevelVisible(formConnector.FormConnectorEnum)
                        || obsaTraConfig.GetLoginLevel() == SscUserLevel.DEVELOPMENT)
                    {
                        list.Add(child);
                    }

                    // Recursion runs whether or not the child was listed, so a listed grandchild
                    // of an unlisted node still appears at its true depth.
                    AddTreeChildren(tn, child, list);
                }
            }
        }

        private GridTreeEntry CrtGridTreeEntry(TreeNode tn, int level, FormConnector formConnector)
        {
            // Reads the saved state for this entry; LevelVisible passes through the int UserLevel
            // setter and ShowAnyway comes from a separate config call.
            SscMenueTreeEntryState sscMenueTreeEntryState = obsaTraConfig.GetSscMenueTreeEntryState(formConnector.FormConnectorEnum);

            GridTreeEntry child = new GridTreeEntry
            {
                FormConnectorEnum = formConnector.FormConnectorEnum,
                UserLevel = sscMenueTreeEntryState.LevelVisible,
                ShowAnyway = obsaTraConfig.ShowAnyway(formConnector.FormConnectorEnum),
                MenueEntry = tn.Text,
                ImageIndex = tn.ImageIndex,
                TreeLevel = level
            };
            return child;
        }

        /// <summary>
        /// Gibt die zu diesem Benutzerlevel gehörenden UserLevel (SscUserLevel) Einträge zurück
        /// Bsp. SscUserLevel = TECHNICIAN
        /// zurück werden alle SscUserLevel Einträge ab kleiner gleich TECHNICIAN
        /// [<0,Kunde>][<1,Techniker>]
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<int, string>> GetUserLevel()
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            list.Add(new KeyValuePair<int, string>((int)(SscUserLevel.CUSTOMER), SscUserLevel.CUSTOMER.EnumTranslate()));
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.TECHNICIAN)
            {
                list.Add(new KeyValuePair<int, string>((int)(SscUserLevel.TECHNICIAN), SscUserLevel.TECHNICIAN.EnumTranslate()));
            }
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.EXPERT_PLUS)
            {
                list.Add(new KeyValuePair<int, string>((int)(SscUserLevel.EXPERT_PLUS), SscUserLevel.EXPERT_PLUS.EnumTranslate()));
            }
            if (obsaTraConfig.GetLoginLevel() >= SscUserLevel.DEVELOPMENT)
            {
                list.Add(new KeyValuePair<int, string>((int)(SscUserLevel.DEVELOPMENT), SscUserLevel.DEVELOPMENT.EnumTranslate()));
            }
            return list;
        }

        #endregion Initializiation

        #region Eventhandlers

        /// <summary>
        /// Overrided function for handle special key input. F1 call context sensetive Help and ESc close the Form
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Opens the help page with the active control's name as the anchor.
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage + "#" + this.ActiveControl.GetActiveControlName());
            }
            // Escape closes through the cancel handler, so nothing is saved; base processing still
            // runs for every key.
            if (keyData == Keys.Escape) { this.BtnCancel_Click(null, null); }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Event handler for btnSave
        /// Write the content of the tree level sheet to ObsaTra.config and close the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            Dictionary<int, SscMenueTreeEntryState> formLevelVisible = new Dictionary<int, SscMenueTreeEntryState>();
            // Relies on DataSource still being the BindingList set in FillGridTreeLevel, otherwise
            // the cast throws.
            foreach (GridTreeEntry entry in (BindingList<GridTreeEntry>)this.dtgrdTreeLevel.DataSource)
            {
                SscMenueTreeEntryState sscMenueTreeEntryState = new SscMenueTreeEntryState(entry.UserLevel, entry.ShowAnyway);
                // Each FormConnectorEnum may appear only once in the list: Add throws
                // ArgumentException on a repeated key, and since SaveFormLevelVisible runs after
                // the loop, a throw here means nothing is saved.
                formLevelVisible.Add((int)entry.FormConnectorEnum, sscMenueTreeEntryState);
            }
            // Saves first and then closes; the cancel path never reaches this call.
            obsaTraConfig.SaveFormLevelVisible(formLevelVisible);
            this.Close();
        }

        /// <summary>
        /// Event handler for btnCancel
        /// Close the Form without save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void DtgrdTreeLevel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event suppresses the grid's default error dialog, so a bad cell value
            // is only logged and the user sees nothing.
            LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "FrmAdminTree.dtgrdTreeLevel_DataError:    " + e.ToString());
        }
        #endregion Eventhandlers

    }
}
