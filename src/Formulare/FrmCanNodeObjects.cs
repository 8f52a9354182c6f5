/*
 * Lets the user view, delete and edit the CAN node objects of one module at a time, picked from a
 * drop-down, and on closing validates and stores every object of each module that was opened.
 * Selecting a module builds a BindingList for it from the data loader's reservoir the first time
 * and reuses that list afterwards, and the grid binds to whichever list is current. Cell edits set
 * a shared changed flag that the close handler checks before it asks to save, while deletions go
 * to the controller at once. Columns must exist before any list is bound, which the constructor's
 * call order ensures.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Validater;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmCanNodeObjects : Form
    {
        private readonly string WikiPage = "Administration - CanNodeObjcts";
        /// <summary>
        /// Set by any cell value change in a data row. Only this flag decides whether closing
        /// offers to save, so a delete alone does not prompt.
        /// </summary>
        private bool dataChanged = false;
        /// <summary>
        /// The list currently bound to the grid. It is replaced on each module change by the entry
        /// from moduleObjects.
        /// </summary>
        private BindingList<CanNodeObject> myCanNodesObjects = new BindingList<CanNodeObject>();
        /// <summary>
        /// Maps a module number to its loaded list. A module's list is built once, on first
        /// selection, so edits survive switching modules and the save loop reaches them all.
        /// </summary>
        private readonly Dictionary<short, BindingList<CanNodeObject>> moduleObjects = new Dictionary<short, BindingList<CanNodeObject>>();

        public FrmCanNodeObjects()
        {
            InitializeComponent();
            TranslateComponent();
            // Columns are built before LoadData binds data, because AutoGenerateColumns is off and
            // the delete handler relies on the fixed column order.
            InitCanNodeObjectsGrid();
            LoadData();
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.SetMainFrameMidScheme(pnlMain, null);
            FormUtils.SetMainFrameFooterScheme(pnlFooter, null);
        }

        private void LoadData()
        {
            // Nothing is loaded when no data loader or CAN node object controller is available,
            // leaving the drop-down and the grid empty.
            if (DataLoaderFactory.Instance.GetDataLoader() != null && DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl() != null)
            {
                FillDrpModule();
                if (drpModule.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which loads and shows the
                    // first module.
                    drpModule.SelectedIndex = 0;
                }
            }
        }

        private void FillDrpModule()
        {
            drpModule.Items.Clear();
            foreach (short modulenr in DataLoaderFactory.Instance.GetDataLoader().GetModuleCtl().GetReservoir().GetModuleNumbers())
            {
                // Item text is the Modul label, a space and the number padded to two digits, so 3
                // becomes "03". DrpModule_SelectedIndexChanged parses the number back out of this
                // text, so the two must stay in step.
                drpModule.Items.Add(Ausgabetexte.Modul + " " + modulenr.ToString("D2"));
            }
        }

        private void DrpModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing the Modul label leaves, for example, " 03", which Convert.ToInt16 reads as
            // 3 because leading white space is allowed.
            short modulenr = Convert.ToInt16(drpModule.SelectedItem.ToString().Replace(Ausgabetexte.Modul, ""));

            // One list per module, kept across module changes, so the grid sees the selected
            // module's objects and the save loop sees the edits of every module.
            if (!moduleObjects.TryGetValue(modulenr, out myCanNodesObjects))
            {
                myCanNodesObjects = new BindingList<CanNodeObject>();
                List<CanNodeObject> allObjects = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(modulenr);
                foreach (CanNodeObject can in allObjects)
                {
                    // Objects are added through CanNodeObject.Clone, and the save loop later
                    // passes these list entries to Alter.
                    myCanNodesObjects.Add(CanNodeObject.Clone(can));
                }
                moduleObjects[modulenr] = myCanNodesObjects;
            }
            FillCanNodeObjectsGrid(myCanNodesObjects);
        }

        private void FillCanNodeObjectsGrid(BindingList<CanNodeObject> list)
        {
            dtgCanNodeObjects.DataSource = list;
        }

        private void InitCanNodeObjectsGrid()
        {
            dtgCanNodeObjects.CellContentClick += new DataGridViewCellEventHandler(this.DtgCanNodeObjects_CellContentClick);
            dtgCanNodeObjects.CellValueChanged += new DataGridViewCellEventHandler(this.DtgCanNodeObjects_CellValueChanged);
            dtgCanNodeObjects.EditMode = DataGridViewEditMode.EditOnEnter;
            dtgCanNodeObjects.AllowUserToAddRows = false;
            dtgCanNodeObjects.AllowUserToDeleteRows = false;
            dtgCanNodeObjects.AutoGenerateColumns = false;
            dtgCanNodeObjects.AutoSize = true;
            dtgCanNodeObjects.ScrollBars = ScrollBars.Both;
            // Removes the designer's placeholder column so that the columns added below start at
            // index 0.
            dtgCanNodeObjects.Columns.Clear();
            dtgCanNodeObjects.BackgroundColor = this.pnlMain.BackColor;
            dtgCanNodeObjects.DefaultCellStyle = new DataGridViewCellStyle { Font = new Font("Segoe UI", 10) };

            // The order here fixes the column indices. The delete image column, added last, sits
            // at index 8, which DtgCanNodeObjects_CellContentClick tests for.
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("CanNodeId", nameof(CanNodeObject.CanNodeId), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("ObjectIndex", nameof(CanNodeObject.ObjectIndex), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("SubIndex", nameof(CanNodeObject.SubIndex), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("ObjectIndex (h)", nameof(CanNodeObject.ObjectIndexHex), 90, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Value + " (h)", nameof(CanNodeObject.ValueHex), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Value, nameof(CanNodeObject.Value), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("Bytes", nameof(CanNodeObject.Length), 80, int.MinValue));
            dtgCanNodeObjects.Columns.Add(FormUtils.NewTextBox("Comment", "Comment", 300, int.MinValue));
            DataGridViewImageColumn dataGridViewImageColumn = FormUtils.NewImageButton(50, Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Zoom);
            dtgCanNodeObjects.Columns.Add(dataGridViewImageColumn);
        }

        private void DtgCanNodeObjects_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                dataChanged = true;
            }
        }

        private void DtgCanNodeObjects_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 8 is the delete image column. RowIndex -1 is the header row and is ignored.
            if (e.ColumnIndex == 8 && e.RowIndex >= 0)
            {
                if (MessageBox.Show("Möchten Sie den Datensatz wirlich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    CanNodeObject c = (CanNodeObject)dtgCanNodeObjects.Rows[e.RowIndex].DataBoundItem;
                    // The object is flagged and handed to the controller right away, whatever the
                    // user later answers to the save question.
                    c.DeleteMeFlag = true;
                    DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl().Delete(c, null);
                    dtgCanNodeObjects.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage + "#" + FormUtils.GetActiveControlName(this.ActiveControl));
            }

            if (keyData == Keys.Escape)
            {
                // Escape runs the same close path as the buttons, including the save prompt, and
                // the key is still passed on to the base handler.
                this.BtnClose_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TranslateComponent()
        {
            this.Text = "ObsaTraConfigurator - Administration";
            this.btnClose.Text = Ausgabetexte.Exit;
        }

        /// <summary>
        /// Handling this event stops the DataGridView from showing its default error dialog, so the
        /// error is only written to the log.
        /// </summary>
        private void DtgrdTreeLevel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "FrmAdminTree.dtgrdTreeLevel_DataError:    " + e.ToString());
        }

        private void DtgCanNodeObjects_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Redraws all cells after an edit, so other columns bound to the same object are drawn
            // again from its current values.
            dtgCanNodeObjects.Refresh();
        }

        /// <summary>
        /// Both footer buttons and Escape land here, so the cancel button also offers to save when
        /// cells were changed.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (dataChanged)
            {
                if (MessageBox.Show("Sollen die Änderungen gespeichert werden?", "Speichern bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    CanNodeObjectValidator v = new CanNodeObjectValidator();
                    SscMessageContainer con = new SscMessageContainer(nameof(CanNodeObjectValidator));
                    // Every object of every module opened in this form is validated into one
                    // container before anything is stored.
                    foreach (BindingList<CanNodeObject> list in moduleObjects.Values)
                    {
                        foreach (CanNodeObject c in list)
                        {
                            v.Validate(c, con);
                        }
                    }
                    // On any error the messages are shown and the method returns without closing,
                    // so the user can correct the grid and close again.
                    if (con.HasError())
                    {
                        MessageBox.Show(con.GetMessageErrorWarning(false, 5));
                        return;
                    }

                    // Alter is called for all objects of each loaded list, whether or not they
                    // were edited.
                    foreach (BindingList<CanNodeObject> list in moduleObjects.Values)
                    {
                        foreach (CanNodeObject c in list)
                        {
                            DataLoaderFactory.Instance.GetDataLoader().GetCanNodeObjectCtl().Alter(c);
                        }
                    }
                }
            }
            Close();
        }
    }
}
