/*
 * Keeps, for one form page, the list of control names that are visible only from a chosen user
 * level, and marks those controls on the page's user control. LoadData reads the stored
 * name-to-level map from ObsaTraConfig into a grid bound to a BindingList of GridLevelField rows.
 * Adding a row first saves the control's look and then paints it red with a strikeout font.
 * AddComponend toggles one name in or out, BtnSetAll and the grid change levels, and SaveData
 * writes the rows back. ResetData and the delete button restore the saved looks before the rows go
 * away.
 */
using ObsaTra.Model;
using ObsaTra.Basic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public partial class UcAdminFields : SmartUserControl
    {
        /// <summary>
        /// One grid row: the grid's two columns bind to Fieldname and UserLevel, and OrgFont and
        /// OrgBackColor hold the control's look from before it was marked.
        /// </summary>
        class GridLevelField
        {
            public string Fieldname { get; set; }
            public SscUserLevel SscUserLevel { get; private set; }
            /// <summary>
            /// The combo column reads and writes this int, which is cast to and from SscUserLevel,
            /// so level 2 in the grid is held as (SscUserLevel)2.
            /// </summary>
            public int UserLevel { get => (int)SscUserLevel; set => SscUserLevel = (SscUserLevel)value; }
            public Font OrgFont { get; set; }
            public Color OrgBackColor { get; set; }
        }

        private FormConnector actFormConnector;
        /// <summary>
        /// Follows the level combo and is the level given to new rows and by BtnSetAll; until the
        /// combo raises SelectedIndexChanged it holds the enum's default value 0.
        /// </summary>
        private SscUserLevel actSscUserLevel;
        private UserControl formConnectorUserControl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        public UcAdminFields(Form myForm, FormConnector formConnector, UserControl userControl)
        {
            InitializeComponent();
            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Administration - Felder einer Seite";
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnCancel.Click += new EventHandler(Cancel);
            ucSaveCancelDelete.btnSave.Click += new EventHandler(SaveData);
            ucSaveCancelDelete.btnDelete.Click += new EventHandler(BtnDelete_Click);
            ucSaveCancelDelete.Width = this.Width;
            ucSaveCancelDelete.Dock = DockStyle.Bottom;
            ucSaveCancelDelete.SetDataChangedControl(false);
            ucSaveCancelDelete.SetSpecialVisible(true);
            ucSaveCancelDelete.SetSpecialImage(Properties.Resources.Duplicate_32px);
            ucSaveCancelDelete.btnSpecial.Text = Ausgabetexte.Export;
            ucSaveCancelDelete.btnSpecial.Click += new EventHandler(BtnExport_Click);
            SetBottomControl(MyForm, ucSaveCancelDelete);
            TranslateComponent();

            FormUtils.SetMainFrameTopScheme(lblHeader, null);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);
            // LoadData runs before FillCmbxSscUser, so loaded rows keep their stored levels and
            // the combo only supplies the level for rows added or set afterwards.
            LoadData(formConnector, userControl);
            FillCmbxSscUser();
        }

        public void LoadData(FormConnector formConnector, UserControl userControl)
        {
            lblHeader.Text = formConnector.GetTreeNodeText();
            actFormConnector = formConnector;
            // formConnectorUserControl must be set before the grid is filled, because each added
            // row looks up and marks its control in it.
            formConnectorUserControl = userControl;
            FillLevelVisibleFieldsGrid(ObsaTraConfig.Instance.GetFormLevelVisibleFields(actFormConnector.FormConnectorEnum));
        }


        public void AddComponend(FormConnector formConnector, UserControl userControl, String componendName)
        {
            // The connector is compared by reference; a different one reloads the grid for that
            // page before the toggle.
            if (formConnector != actFormConnector)
            {
                LoadData(formConnector, userControl);
            }

            var list = this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>;

            // The toggle is decided on a map built from the current rows: with rows {txtA}, a call
            // with "txtA" removes that row and restores its look, while "txtB" adds txtB at
            // actSscUserLevel and marks it.
            Dictionary<string, int> levelVisibleFields = GetGridLevelVisibleFields();

            if (levelVisibleFields.ContainsKey(componendName))
            {
                levelVisibleFields.Remove(componendName);
                RemoveLevelVisibleFieldsGrid(list, componendName);
            }
            else
            {
                levelVisibleFields.Add(componendName, (int)actSscUserLevel);
                AddLevelVisibleFieldsGrid(list, componendName, (int)actSscUserLevel);
            }
            ucSaveCancelDelete.SetDataChangedControl(true);
        }

        internal override bool DataChanged()
        {
            var list = this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>;
            // Without a bound list or a page there is nothing to compare, so no change is
            // reported.
            if (list == null || actFormConnector == null)
            {
                return false;
            }

            // An edit still open in the current cell counts as a change before it reaches the
            // bound row.
            if (this.dtgrdFieldLevel.IsCurrentCellDirty || this.dtgrdFieldLevel.IsCurrentRowDirty)
            {
                return true;
            }

            Dictionary<string, int> orgValues = ObsaTraConfig.Instance.GetFormLevelVisibleFields(actFormConnector.FormConnectorEnum);

            // count tracks named rows so that removed rows show up: stored {a:1, b:2} against rows
            // {a:1} passes the loop, but 1 != 2 returns true; rows {a:1, a:1} against stored {a:1}
            // also end with 2 != 1.
            int count = 0;
            foreach (var ele in list)
            {
                if (string.IsNullOrEmpty(ele.Fieldname))
                {
                    continue;
                }
                count++;
                int level;
                if (orgValues.TryGetValue(ele.Fieldname, out level))
                {
                    if (level != ele.UserLevel)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return count != orgValues.Count;
        }

        public override bool SaveData()
        {
            // The open cell edit is committed first so its value is in the bound row when the rows
            // are read into the map.
            FormUtils.CommitPendingGridEdits(this.dtgrdFieldLevel);
            ObsaTraConfig.Instance.SaveFieldLevelVisible(GetGridLevelVisibleFields(), actFormConnector.FormConnectorEnum);
            ucSaveCancelDelete.SetDataChangedControl(false);
            return true;
        }

        internal override void ResetData()
        {
            // The listed controls get their own look back first, so the reload stores that look
            // and not the marking.
            foreach (var gridLevelField in this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>)
            {
                ResetFieldAttributes(gridLevelField);
            }
            LoadData(actFormConnector, formConnectorUserControl);
            ucSaveCancelDelete.SetDataChangedControl(false);
        }

        private void SetFieldAttributesSelected(String controlName)
        {
            if (formConnectorUserControl == null)
            {
                return;
            }
            Control[] controls = formConnectorUserControl.Controls.Find(controlName, true);

            foreach (Control control in controls)
            {
                control.BackColor = Color.Red;
                // The new font keeps the current font's family and size but has only the strikeout
                // style.
                control.Font = new Font(control.Font, FontStyle.Strikeout);
            }
        }

        private void ResetFieldAttributes(GridLevelField gridLevelField)
        {
            if(formConnectorUserControl == null || gridLevelField == null)
            {
                return;
            }

            // Every matching control gets the one look saved in the row, which SetOrgAttributes
            // took from the last control found with this name.
            Control[] controls = formConnectorUserControl.Controls.Find(gridLevelField.Fieldname, true);
            foreach (Control control in controls)
            {
                control.BackColor = gridLevelField.OrgBackColor;
                control.Font = gridLevelField.OrgFont;
            }

        }

        private void FillLevelVisibleFieldsGrid(Dictionary<string, int> argLevelVisibleFields)
        {
            // Each pair of the map becomes a row, so loading marks every listed control on the
            // page.
            BindingList<GridLevelField> list = new BindingList<GridLevelField>();
            foreach(var pair in argLevelVisibleFields)
            {
                AddLevelVisibleFieldsGrid(list, pair.Key, pair.Value);
            }

            this.dtgrdFieldLevel.DataSource = list;
            this.dtgrdFieldLevel.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgrdFieldLevel.AllowUserToAddRows = false;
            this.dtgrdFieldLevel.AutoGenerateColumns = false;
            this.dtgrdFieldLevel.AutoSize = true;
            this.dtgrdFieldLevel.ScrollBars = ScrollBars.Both;

            // Clearing drops the designer's placeholder column and any generated ones; the two
            // columns added next are given the strings Fieldname and UserLevel, the GridLevelField
            // property names.
            this.dtgrdFieldLevel.Columns.Clear();
            this.dtgrdFieldLevel.BackgroundColor = this.pnlMain.BackColor;
            this.dtgrdFieldLevel.Columns.Add(FormUtils.NewTextBox("Feldname", "Fieldname", 150));
            this.dtgrdFieldLevel.Columns.Add(FormUtils.NewComboBox("Sichtbar ab Level", "UserLevel", GetUserLevel(), 110));
        }

        private void AddLevelVisibleFieldsGrid(BindingList<GridLevelField> list, string componandName, int componendLevel)
        {
            GridLevelField gridLevelField = new GridLevelField();
            gridLevelField.Fieldname = componandName;
            gridLevelField.UserLevel = componendLevel;
            // The original look must be saved before the control is marked; in the other order the
            // red strikeout look would be saved and later restored.
            SetOrgAttributes(gridLevelField, componandName);
            SetFieldAttributesSelected(componandName);
            list.Add(gridLevelField);
        }

        /// <summary>
        /// If the name occurs more than once, the last match is removed. If no row matches,
        /// ResetFieldAttributes returns early because the row is null.
        /// </summary>
        private void RemoveLevelVisibleFieldsGrid(BindingList<GridLevelField> gridList, String componandName)
        {
            GridLevelField gridLevelField = null;
            foreach (var a in gridList)
            {
                if (string.Equals(a.Fieldname, componandName))
                {
                    gridLevelField = a;
                }
            }
            ResetFieldAttributes(gridLevelField);

            // With no match the row is null and Remove removes nothing.
            gridList.Remove(gridLevelField);
        }

        private void SetOrgAttributes(GridLevelField gridLevelField, String controlName)
        {
            if (formConnectorUserControl == null || gridLevelField == null)
            {
                return;
            }

            Control[] controls = formConnectorUserControl.Controls.Find(controlName, true);

            foreach (Control control in controls)
            {
                gridLevelField.OrgBackColor = control.BackColor;
                gridLevelField.OrgFont = control.Font;
            }
        }

        private void DtgrdFieldLevel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid's default error dialog; the exception is only
            // logged.
            LogWriter.Instance.Log(MessageType.ERROR, e.Exception.ToString());
        }

        private List<KeyValuePair<int, String>> GetUserLevel()
        {
            List<KeyValuePair<int, String>> list = new List<KeyValuePair<int, String>>();

            // Each key is written into UserLevel and cast back to SscUserLevel, so it has to equal
            // the numeric value of the enum member shown with it.
            list.Add(new KeyValuePair<int, string>(0, Util.EnumTranslate(SscUserLevel.CUSTOMER)));
            list.Add(new KeyValuePair<int, string>(1, Util.EnumTranslate(SscUserLevel.TECHNICIAN)));
            list.Add(new KeyValuePair<int, string>(2, Util.EnumTranslate(SscUserLevel.EXPERT_PLUS)));
            list.Add(new KeyValuePair<int, string>(3, Util.EnumTranslate(SscUserLevel.DEVELOPMENT)));

            return list;
        }

        private void TranslateComponent()
        {
            this.Text = "ObsaTraConfigurator - Administration Fields";
        }

        /// <summary>
        /// If two grid rows carry the same field name, the later row's level is kept.
        /// </summary>
        private Dictionary<string, int> GetGridLevelVisibleFields()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();

            var list = this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>;
            foreach (var ele in list)
            {
                if (string.IsNullOrEmpty(ele.Fieldname))
                {
                    continue;
                }
                // The indexer, unlike Add, does not throw on a repeated name.
                dic[ele.Fieldname] = ele.UserLevel;
            }
            return dic;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Looks are restored before Clear, since afterwards the rows holding them are gone;
            // the empty list reaches the config only on save.
            var list = this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>;
            foreach (var a in list)
            {
                ResetFieldAttributes(a);
            }
            list.Clear();
            ucSaveCancelDelete.SetDataChangedControl(true);
        }

        /// <summary>
        /// Event Handler "BtnExport_Click"
        /// Ruft die Methode ExportTextFile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The export text comes from the whole ObsaTraConfig, not from this grid's rows.
            ExportDialogHelper.ExportTextFile("txt|*.txt", ObsaTraConfig.Instance.ExportData());
        }

        private void FillCmbxSscUser()
        {
            Selector enumSel = new Selector(typeof(SscUserLevel));
            this.cmbxSscUser.Items.Clear();
            this.cmbxSscUser.Items.AddRange(enumSel.GetSelectors());
            this.cmbxSscUser.DisplayMember = enumSel.DisplayMember;
            FormUtils.SetDrpValue(this.cmbxSscUser, (int)ObsaTraConfig.Instance.GetLoginLevel());
        }

        private void CmbxSscUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            actSscUserLevel = (SscUserLevel)FormUtils.GetDrpValue(this.cmbxSscUser);
        }

        private void BtnSetAll_Click(object sender, EventArgs e)
        {
            var list = this.dtgrdFieldLevel.DataSource as BindingList<GridLevelField>;
            foreach(var gridLevelField in list)
            {
                gridLevelField.UserLevel = (int)actSscUserLevel;
            }
            // GridLevelField raises no property change events, so the grid is refreshed to show
            // the new levels.
            this.dtgrdFieldLevel.Refresh();
            ucSaveCancelDelete.SetDataChangedControl(true);
        }

        private void DtgrdFieldLevel_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any cell turns on the changed state, even when nothing was edited.
            ucSaveCancelDelete.SetDataChangedControl(true);
        }
    }
}
