/*
 * Hosts, inside the Form passed in, a screen for browsing and maintaining dispenser templates and
 * the data rows that belong to them. The type combo holds one template per distinct Type. Picking
 * a type fills the description combo with all templates of that Type, sorted by Description.
 * Picking a description fills the grid with the data rows whose TemplateDispencerId matches that
 * template's Id. Creating, editing and deleting templates or rows goes through popup editors,
 * controller Delete calls and confirmation boxes. After each change the combos or the grid are
 * rebuilt from the controllers' reservoirs rather than patched in place, and the close button ends
 * the host form with DialogResult.OK.
 */
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Template;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcTemplateDispencer : SmartUserControl
    {
        /// <summary>
        /// Source of TemplateDispencer objects for both combos; also used to delete a whole
        /// template.
        /// </summary>
        private readonly TemplateDispencerCtl templateDispencerCtl;
        /// <summary>
        /// Source of the TemplateDispencerData rows shown in the grid; also used to delete single
        /// rows.
        /// </summary>
        private readonly TemplateDispencerDataCtl templateDispencerDataCtl;
        /// <summary>
        /// Rebuilt as a new list on every grid fill, so it only ever holds the rows of one
        /// template.
        /// </summary>
        private BindingList<TemplateDispencerData> dataListeDispenceDataRows;

        public UcTemplateDispencer(Form myForm)
        {
            InitializeComponent();
            MyForm = myForm;
            // The control adds itself to the host form, so the caller only has to create it and
            // show the form.
            MyForm.Controls.Add(this);
            WikiPage = "TemplateDispencer";

            AutoScaleMode = AutoScaleMode.Font;

            FormUtils.SetMainFrameTopScheme(lblHeader);
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.ResizeForm(MyForm, this);
            FormUtils.SetMainFrameFooterScheme(tableLayoutPanel2);

            lblHeader.Text = Ausgabetexte.TemplateDispencer;

            // Both controllers are fetched after the layout setup but before LoadData, which reads
            // their reservoirs.
            templateDispencerDataCtl = ObsaTraConfig.Instance.TemplateDispencerDataCtl;
            templateDispencerCtl = ObsaTraConfig.Instance.TemplateDispencerCtl;

            InitHandlers();
            TranslateComponent();
            // The columns must exist before LoadData assigns a DataSource, because
            // AutoGenerateColumns is switched off there and binding only fills the predefined
            // columns.
            InitGridTemplateDispencerData();
            // Subscribed before the first data load, so the check box cells are filled for the
            // initial binding too.
            dgvTemplateDispencerData.DataBindingComplete += DgvTemplateDispencerData_DataBindingComplete;

            // LoadData fills the combos and the grid as a side effect and returns null, which is
            // what SetEditable receives.
            SetEditable(LoadData());
            DisplayData();
            ShowTemplateStep();
            NewEntryMode = true;
        }

        private void TranslateComponent()
        {
            lblTemplateDispencerType.Text = Ausgabetexte.Typ;
            // The two description labels are told apart by the suffixes " 1" and " 2".
            lblTemplateDispencerDescription.Text = Ausgabetexte.Description + " 1";
            lblTemplateDispencerDescription2.Text = Ausgabetexte.Description + " 2";
            btnEditTemplate.Text = Ausgabetexte.Edit + " " + Ausgabetexte.TemplateDispencer;
            btnDeleteTemplate.Text = Ausgabetexte.Delete + " " + Ausgabetexte.TemplateDispencer;
            btnNewTemplate.Text = Ausgabetexte.New + " " + Ausgabetexte.TemplateDispencer;
            btnAddTemplateEntry.Text = Ausgabetexte.New + " " + Ausgabetexte.TemplateDispencerData;
            btnClose.Text = Ausgabetexte.MN_mniClose;
        }

        /// <summary>
        /// Selects the first type, then fills the description list for that type and the grid for
        /// the selected description. Setting SelectedItem raises the combos' SelectedIndexChanged
        /// handlers, which run the same fills, so the explicit calls here repeat work those
        /// handlers may already have done.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            FillDrpTemplateType();
            // Guards the Items[0] access when the reservoir holds no templates; the later fills
            // then get null and leave the description list and the grid empty.
            if (cmbxTemplateDispencerType.Items.Count > 0)
            {
                cmbxTemplateDispencerType.SelectedItem = cmbxTemplateDispencerType.Items[0];
            }
            FillDrpTemplatesDescription(GetSelectedTemplate(cmbxTemplateDispencerType));
            FillGridTemplateDispencerData(GetSelectedTemplate(cmbxTemplateDispencerDescription));

            return null;
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            TranslateComponent();
            DataValid();
        }

        /// <summary>
        /// Returns null both when nothing is selected and when the selected item is not a
        /// TemplateDispencer; callers treat null as "nothing to act on".
        /// </summary>
        private TemplateDispencer GetSelectedTemplate(ComboBox comboBox)
        {
            if (comboBox.SelectedItem != null)
            {
                return comboBox.SelectedItem as TemplateDispencer;
            }
            return null;
        }

        protected override void DisplayData()
        {

        }

        /// <summary>
        /// Builds a fixed column set. Text columns bind through DataPropertyName, the four check
        /// box columns are unbound and set in DgvTemplateDispencerData_DataBindingComplete, and the
        /// two image columns are recognised by their Name "Edit" and "Delete" in the click
        /// handlers.
        /// </summary>
        private void InitGridTemplateDispencerData()
        {
            dgvTemplateDispencerData.AutoGenerateColumns = false;
            dgvTemplateDispencerData.Columns.Clear();
            // Both Id columns are hidden; their requested width of 1 is raised to 5 by
            // CrtDataGridViewTextBoxColumn.
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("Id", "Id", 1, false));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("TemplateDispencerId", "Id", 1, false));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("Description", Ausgabetexte.Description, 150));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewCheckBoxColumn("colHasValve", Ausgabetexte.Valve, 80));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("TapLayoutTypeEnumDescription", "Layout", 120));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("ValveTypeDescription", Ausgabetexte.Typ, 100));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("ValveMixPartnerDescription", Ausgabetexte.MixPartner, 150));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewCheckBoxColumn("colHasFC", Ausgabetexte.FlowCounter, 90));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("FlowCounterTemplateDescription", Ausgabetexte.Typ, 120));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewCheckBoxColumn("colHasEI", Ausgabetexte.EmptyIndicator, 80));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("EmptyIndicatorModeDescription", Ausgabetexte.Mode, 100));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewTextBoxColumn("EmptyIndicatorTypeDescription", Ausgabetexte.Typ, 100));
            dgvTemplateDispencerData.Columns.Add(CrtDataGridViewCheckBoxColumn("colHasTP", Ausgabetexte.TapPool, 50));
            var edit = new DataGridViewImageColumn();
            edit.Image = Properties.Resources.Edit_On_16px;
            edit.Name = "Edit";
            edit.HeaderText = "";
            edit.Width = 30;
            dgvTemplateDispencerData.Columns.Add(edit);
            var del = new DataGridViewImageColumn();
            del.Image = Properties.Resources.Delete_On_16px;
            del.Name = "Delete";
            del.HeaderText = "";
            del.Width = 30;
            dgvTemplateDispencerData.Columns.Add(del);
            dgvTemplateDispencerData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            dgvTemplateDispencerData.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Shows Description2 of the template above the grid (null when no template is passed) and
        /// binds the matching data rows. A template whose Id is int.MinValue gets an empty grid
        /// without querying the reservoir.
        /// </summary>
        private void FillGridTemplateDispencerData(TemplateDispencer templateDispencer)
        {
            lblTemplateDispencerDescription2.Text = templateDispencer?.Description2;
            dataListeDispenceDataRows = new BindingList<TemplateDispencerData>();
            if (templateDispencer != null && templateDispencer.Id != int.MinValue)
            {
                foreach (TemplateDispencerData sm
                    in templateDispencerDataCtl.GetReservoir().GetSmartProducts().Where(x => x.TemplateDispencerId.Equals(templateDispencer.Id)))
                {
                    dataListeDispenceDataRows.Add(sm);
                }
            }
            // Assigning the DataSource triggers data binding, whose DataBindingComplete event then
            // sets the check box cells.
            dgvTemplateDispencerData.DataSource = dataListeDispenceDataRows;
        }

        /// <summary>
        /// Fills the unbound check box columns from the linked ids, where int.MinValue means
        /// "none". Example: a row with ValveId 7 and FlowCounterId int.MinValue shows Valve checked
        /// and FlowCounter unchecked.
        /// </summary>
        private void DgvTemplateDispencerData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvTemplateDispencerData.Rows)
            {
                if (row.DataBoundItem is TemplateDispencerData td)
                {
                    row.Cells["colHasValve"].Value = td.ValveId != int.MinValue;
                    row.Cells["colHasFC"].Value = td.FlowCounterId != int.MinValue;
                    row.Cells["colHasEI"].Value = td.EmptyIndicatorId != int.MinValue;
                    row.Cells["colHasTP"].Value = td.TapPoolId != int.MinValue;
                }

            }
        }

        /// <summary>
        /// Every text column is read-only and at least 5 pixels wide. Example: width 1 becomes
        /// Math.Max(1, 5) = 5, while width 150 stays 150.
        /// </summary>
        private static DataGridViewTextBoxColumn CrtDataGridViewTextBoxColumn(string proprtyName, string header, int width, bool visible = true)
        {
            return new DataGridViewTextBoxColumn()
            {
                DataPropertyName = proprtyName,
                HeaderText = header,
                Width = Math.Max(width, 5),
                Visible = visible,
                ReadOnly = true
            };
        }
        /// <summary>
        /// Only Name is set here, not DataPropertyName, so these columns receive no values from
        /// binding.
        /// </summary>
        private DataGridViewCheckBoxColumn CrtDataGridViewCheckBoxColumn(string proprtyName, string header, int width)
        {
            return new DataGridViewCheckBoxColumn()
            {
                Name = proprtyName,
                HeaderText = header,
                Width = width,
                ReadOnly = true
            };
        }

        private void InitHandlers()
        {
            dgvTemplateDispencerData.CellContentClick += DgvTemplateDispencerData_CellContentClick;
            dgvTemplateDispencerData.CellDoubleClick += DgvTemplateDispencerData_CellDoubleClick;
        }

        private void DgvTemplateDispencerData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no bound item.
            if (e.RowIndex >= 0)
            {
                if (dgvTemplateDispencerData.Rows[e.RowIndex].DataBoundItem is TemplateDispencerData tdd)
                {
                    // A click on the Edit icon opens the row editor, and a click on the Delete
                    // icon asks before deleting; clicks in all other columns are ignored here.
                    if (dgvTemplateDispencerData.Columns[e.ColumnIndex].Name == "Edit")
                    {
                        EditTemplateDataRow(tdd);
                    }
                    else if (dgvTemplateDispencerData.Columns[e.ColumnIndex].Name == "Delete")
                    {
                        DeleteTemplateDataRow(tdd);
                    }
                }
            }
        }

        private void DgvTemplateDispencerData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (dgvTemplateDispencerData.Rows[e.RowIndex].DataBoundItem is TemplateDispencerData tdd)
                {
                    // The icon columns are excluded so a double-click there does not open the
                    // editor on top of the action their single click already performs.
                    if (dgvTemplateDispencerData.Columns[e.ColumnIndex].Name != "Edit" && dgvTemplateDispencerData.Columns[e.ColumnIndex].Name != "Delete")
                    {
                        EditTemplateDataRow(tdd);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the first template found for each distinct Type, in order of first occurrence.
        /// Example: templates A (Type X), B (Type Y) and C (Type X) give the items A and B, both
        /// shown by their Type.
        /// </summary>
        private void FillDrpTemplateType()
        {
            cmbxTemplateDispencerType.Items.Clear();

            IEnumerable<TemplateDispencer> query = templateDispencerCtl.GetReservoir().GetSmartProducts()
                .GroupBy(p => p.Type)
                .Select(g => g.First());

            foreach (TemplateDispencer l in query)
            {
                cmbxTemplateDispencerType.Items.Add(l);
            }
            cmbxTemplateDispencerType.DisplayMember = "Type";
        }

        /// <summary>
        /// Because FillDrpTemplateType keeps one item per Type, at most one item can match; when
        /// none matches, the selection is left as it is.
        /// </summary>
        private void SelectType(TemplateDispencer templateDispencer)
        {
            foreach (TemplateDispencer l in cmbxTemplateDispencerType.Items)
            {
                if (l.Type.Equals(templateDispencer.Type))
                {
                    cmbxTemplateDispencerType.SelectedItem = l;
                }
            }
        }

        /// <summary>
        /// Clears the list first, so a null template (no type selected) leaves it empty. Otherwise
        /// it lists every template sharing the given template's Type and selects the given one,
        /// which in turn loads the grid through the description combo's SelectedIndexChanged
        /// handler.
        /// </summary>
        private void FillDrpTemplatesDescription(TemplateDispencer templateDispencer)
        {
            cmbxTemplateDispencerDescription.Items.Clear();

            if (templateDispencer == null) return;
            IEnumerable<TemplateDispencer> query = templateDispencerCtl.GetReservoir().GetSmartProducts()
                .Where(s => templateDispencer.Type.Equals(s.Type))
                .OrderBy(y => y.Description);

            foreach (TemplateDispencer l in query)
            {
                cmbxTemplateDispencerDescription.Items.Add(l);
            }
            cmbxTemplateDispencerDescription.DisplayMember = "Description";
            cmbxTemplateDispencerDescription.SelectedItem = templateDispencer;
        }

        /// <summary>
        /// Wired to the close button, so closing runs SaveData.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            MyForm.DialogResult = DialogResult.Cancel;
            MyForm.Close();
        }

        internal override bool DataChanged()
        {
            return true;
        }

        protected override void UpdateData()
        {

        }

        /// <summary>
        /// UpdateActItemStep always succeeds, so this always sets OK on the host form, closes it
        /// and returns true.
        /// </summary>
        public override bool SaveData()
        {
            if (!UpdateActItemStep())
            {
                return false;
            }

            MyForm.DialogResult = DialogResult.OK;
            MyForm.Close();
            return true;
        }

        private bool UpdateActItemStep()
        {
            return true;
        }

        private void ShowTemplateStep()
        {

        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep())
            {
                ShowTemplateStep();
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (UpdateActItemStep())
            {
                ShowTemplateStep();
            }
        }



        private void CmbxTemplateDispencerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDrpTemplatesDescription(GetSelectedTemplate(cmbxTemplateDispencerType));
        }

        /// <summary>
        /// Opens the header editor for a fresh template in new mode. Only on OK is the result read
        /// back from the editor's SmartProductCompare, and the type list is rebuilt with the new
        /// template's Type and description preselected.
        /// </summary>
        private void BtnNewTemplate_Click(object sender, EventArgs e)
        {
            TemplateDispencer template = new TemplateDispencer();

            using (UcTemplateDispencerHeader form = new UcTemplateDispencerHeader(template, true))
            {
                using (var popup = new Auswahllisten_und_Forms.SscPopupForm(MyForm.Icon, Ausgabetexte.Template, form))
                {
                    if (popup.ShowDialog(this) == DialogResult.OK)
                    {
                        TemplateDispencer templateDispencer = (TemplateDispencer)form.SmartProductCompare;
                        FillDrpTemplateType();
                        SelectType(templateDispencer);
                        FillDrpTemplatesDescription(templateDispencer);
                    }
                    return;
                }
            }
        }

        private void BtnEditTemplate_Click(object sender, EventArgs e)
        {
            EditTemplate(GetSelectedTemplate(cmbxTemplateDispencerDescription));
        }

        /// <summary>
        /// Returns DialogResult.Abort without opening any dialog when no template is selected. On
        /// OK both combos are rebuilt so changes to Type or Description appear.
        /// </summary>
        private DialogResult EditTemplate(TemplateDispencer templateDispencer)
        {
            DialogResult result = DialogResult.Abort;
            if (templateDispencer != null)
            {
                using (UcTemplateDispencerHeader form = new(templateDispencer, false))
                {
                    using (var popup = new Auswahllisten_und_Forms.SscPopupForm(MyForm.Icon, Ausgabetexte.Template, form))
                    {
                        result = popup.ShowDialog(this);
                        if (result == DialogResult.OK)
                        {
                            FillDrpTemplateType();
                            FillDrpTemplatesDescription(templateDispencer);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter does not delete. After
        /// deleting, the grid is refilled for whatever description is currently selected.
        /// </summary>
        private void DeleteTemplateDataRow(TemplateDispencerData templateDispencerData)
        {
            if (templateDispencerData != null && MessageBox.Show(
                    Ausgabetexte.AskApplyToDelete.Replace("{0}", Ausgabetexte.TemplateDispencerData + " " + templateDispencerData.Description),
                    Ausgabetexte.Delete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                templateDispencerDataCtl.Delete(templateDispencerData);

                TemplateDispencer templateDispencer = GetSelectedTemplate(cmbxTemplateDispencerDescription);
                FillGridTemplateDispencerData(templateDispencer);
            }
        }

        /// <summary>
        /// Opens the row editor in edit mode with the currently selected template as context, and
        /// refills the grid only when the dialog returns OK; returns Abort when no row is given.
        /// </summary>
        private DialogResult EditTemplateDataRow(TemplateDispencerData templateDispencerData)
        {
            DialogResult result = DialogResult.Abort;
            if (templateDispencerData != null)
            {
                TemplateDispencer templateDispencer = GetSelectedTemplate(cmbxTemplateDispencerDescription);
                using (UcTemplateDispencerData form = new(templateDispencer, templateDispencerData, false))
                {
                    using (var popup = new Auswahllisten_und_Forms.SscPopupForm(MyForm.Icon, Ausgabetexte.Template, form))
                    {
                        result = popup.ShowDialog(this);
                        if (result == DialogResult.OK)
                        {
                            FillGridTemplateDispencerData(templateDispencer);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Does nothing without a selected template. The new row is linked to the template through
        /// TemplateDispencerId before the editor opens in new mode.
        /// </summary>
        private void BtnAddTemplateEntry_Click(object sender, EventArgs e)
        {
            TemplateDispencer templateDispencer = GetSelectedTemplate(cmbxTemplateDispencerDescription);
            if (templateDispencer == null) return;
            TemplateDispencerData templateDispencerData = new TemplateDispencerData();
            templateDispencerData.TemplateDispencerId = templateDispencer.Id;
            using (UcTemplateDispencerData form = new(templateDispencer, templateDispencerData, true))
            {
                using (var popup = new Auswahllisten_und_Forms.SscPopupForm(MyForm.Icon, Ausgabetexte.Template, form))
                {
                    popup.ShowDialog(this);
                    // The grid is refilled whatever the dialog result is, so the result of
                    // ShowDialog is not checked.
                    FillGridTemplateDispencerData(templateDispencer);
                    return;
                }
            }
        }

        private void CmbxTemplateDispencerDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGridTemplateDispencerData(GetSelectedTemplate(cmbxTemplateDispencerDescription));
        }

        /// <summary>
        /// After a confirmed delete, LoadData rebuilds both combos from the reservoir and selects
        /// the first remaining type, so the deleted template drops out of the lists.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            TemplateDispencer templateDispencer = GetSelectedTemplate(cmbxTemplateDispencerDescription);
            if (templateDispencer == null) return;
            if (MessageBox.Show(
                    Ausgabetexte.AskApplyToDelete.Replace("{0}", Ausgabetexte.Typ + " " + Ausgabetexte.TemplateDispencer + " " + templateDispencer.Description2),
                    Ausgabetexte.Delete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                templateDispencerCtl.Delete(templateDispencer);
                SetEditable(LoadData());
            }
        }
    }
}
