/*
 * Edits which lock groups are assigned to each module, using a grid with one row per module and
 * three lock-group combo columns. The constructor docks a save/cancel footer and a header, fetches
 * both controllers, then loads. Loading builds a working list from the global-lock controller,
 * removes double entries and binds the list to the grid, so cell edits write straight into it.
 * Double-entry removal at load or any cell edit raises the dirty flag, and only a successful save
 * clears it. The add button opens a lock-group popup and rebuilds the grid on OK, so a new group
 * shows up in the combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using static ObsaTra.Model.Util;
using static ObsaTra.DataManager.DataLoaderFactory;

namespace ObsaTra.Formulare
{
    public class UcGlobalLocks : SmartUserControl
    {
        /// <summary>
        /// True when the working list differs or may differ from stored data. It is seeded at load
        /// from double-entry removal, forced on at the start of each cell edit, and reset only when
        /// SaveAll succeeds.
        /// </summary>
        private bool dataChanged;

        /// <summary>
        /// Working list bound to the grid through a BindingList wrapper; this same list is passed
        /// to SaveAll.
        /// </summary>
        private List<GlobalLock> cloneGlobalLocks;
        private readonly LockGroupCtl lockGroupCtl;
        private readonly GlobalLockCtl globalLockCtl;

        private IContainer components;
        private DataGridView dtgrdGlobalLocks;
        private Label lblGroupBox;
        private Button btnAddGroup;

        public UcGlobalLocks(FormConnector formConnector)
        {
            InitializeComponent();

            var ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            ucSaveCancel.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancel);

            var ucHeader = new UcHeader(formConnector);
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            SetTopControl(ucHeader);

            SetFormConnector(formConnector);

            // Both controllers must be fetched before LoadData runs, because LoadData reads
            // globalLockCtl and, through FillGroupLocks, lockGroupCtl.
            lockGroupCtl = GetDataLoader().GetLockGroupCtl();
            globalLockCtl = GetDataLoader().GetGlobalLockCtl();

            TranslateComponent();
            SetEditable(LoadData());
        }

        public override bool SaveData()
        {
            // Commits the cell that is still being edited so its value reaches the bound list
            // before saving. The dirty flag stays set if SaveAll reports failure.
            FormUtils.CommitPendingGridEdits(dtgrdGlobalLocks);
            var result = this.globalLockCtl.SaveAll(cloneGlobalLocks);
            dataChanged = !result;

            return result;
        }

        protected override void UpdateData()
        {
        }

        internal override bool DataChanged()
        {
            return dataChanged;
        }

        protected override SmartProduct LoadData()
        {
            cloneGlobalLocks = CreateGlobalLocksClone();
            // The grid is bound and given columns only when GetCanDomainCtl returns a controller;
            // otherwise the list is loaded but the grid stays empty.
            if (GetDataLoader().GetCanDomainCtl() != null)
            {
                FillGroupLocks();
            }
            SetComponentVisible(false);
            return null;
        }

        private void FillGroupLocks()
        {
            // BindingList wraps the list without copying it, so grid edits change cloneGlobalLocks
            // directly. Columns are cleared and rebuilt on every call, which lets
            // BtnAddGroup_Click refresh the combo choices after a group is added.
            this.dtgrdGlobalLocks.DataSource = new BindingList<GlobalLock>(cloneGlobalLocks);
            this.dtgrdGlobalLocks.AutoGenerateColumns = false;
            this.dtgrdGlobalLocks.AutoSize = true;
            this.dtgrdGlobalLocks.ScrollBars = ScrollBars.Both;

            this.dtgrdGlobalLocks.Columns.Clear();
            this.dtgrdGlobalLocks.Columns.Add(FormUtils.NewLableBox(Ausgabetexte.Modul, "ModuleId", 80));
            // Each of the three combo columns gets its own freshly built choice dictionary.
            this.dtgrdGlobalLocks.Columns.Add(FormUtils.NewComboBox(Ausgabetexte.Assignment, "LockGroup1", GetLockGruppenNrs(), 150));
            this.dtgrdGlobalLocks.Columns.Add(FormUtils.NewComboBox(Ausgabetexte.Partner + " 1", "LockGroup2", GetLockGruppenNrs(), 150));
            this.dtgrdGlobalLocks.Columns.Add(FormUtils.NewComboBox(Ausgabetexte.Partner + " 2", "LockGroup3", GetLockGruppenNrs(), 150));

            this.dtgrdGlobalLocks.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dtgrdGlobalLocks.ReadOnly = false;
            this.dtgrdGlobalLocks.Enabled = true;
            this.dtgrdGlobalLocks.TabStop = false;
            this.dtgrdGlobalLocks.BorderStyle = BorderStyle.None;
            this.dtgrdGlobalLocks.AllowUserToAddRows = false;
        }

        private List<GlobalLock> CreateGlobalLocksClone()
        {
            if (globalLockCtl == null)
            {
                return new List<GlobalLock>();
            }

            // Only locks for the numbers of the modules known to the data loader are requested.
            List<GlobalLock> clone = globalLockCtl.GetEditableGlobalLocks(DataLoaderFactory.Instance.GetModuls().Select(x => x.Number));

            // Whatever RemoveDoubleEntrys returns becomes the initial dirty flag, so a list that
            // needed cleanup at load counts as unsaved.
            dataChanged = globalLockCtl.RemoveDoubleEntrys(clone);

            return clone;
        }

        /// <summary>
        /// Maps each lock group id to its display text and adds int.MinValue as the not-assigned
        /// choice. If two groups share an id, or a group id equals int.MinValue, Dictionary.Add
        /// throws ArgumentException.
        /// </summary>
        private Dictionary<int, string> GetLockGruppenNrs()
        {
            var dict = new Dictionary<int, string>();
            foreach (LockGroup lockGroup in lockGroupCtl.GetReservoir().GetSmartProducts())
            {
                dict.Add(lockGroup.LockGroupId, lockGroup.DisplayMember);
            }
            dict.Add(int.MinValue, Ausgabetexte.NotAssigned);
            return dict;
        }

        private void TranslateComponent()
        {
            this.lblGroupBox.Text = Ausgabetexte.Lock;
        }

        private void BtnAddGroup_Click(object sender, EventArgs e)
        {
            using (UcLockGroup body = new UcLockGroup())
            {
                using (var popupForm = new SscPopupForm(this.MyForm.Icon, Ausgabetexte.LockGroup, body))
                {
                    // Only an OK result rebuilds the grid; the popup's SaveData sets OK after a
                    // valid save.
                    if (popupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        this.FillGroupLocks();
                    }
                }
            }
        }

        private void DtgrdGlobalLocks_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Starting an edit marks the control dirty even if the value ends up unchanged.
            dataChanged = true;
        }

        private void DtgrdGlobalLocks_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs double-entry removal again on the bound list after each edit; its return value
            // is ignored here.
            globalLockCtl.RemoveDoubleEntrys(cloneGlobalLocks);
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
        /// Hooks up the grid edit events and the add button. FillGroupLocks later overrides
        /// ScrollBars and other grid settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgrdGlobalLocks = new DataGridView();
            this.lblGroupBox = new Label();
            this.btnAddGroup = new Button();
            ((ISupportInitialize)this.dtgrdGlobalLocks).BeginInit();
            this.SuspendLayout();
            // 
            // dtgrdGlobalLocks
            // 
            this.dtgrdGlobalLocks.AllowUserToResizeColumns = false;
            this.dtgrdGlobalLocks.AllowUserToResizeRows = false;
            this.dtgrdGlobalLocks.BorderStyle = BorderStyle.None;
            this.dtgrdGlobalLocks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgrdGlobalLocks.Location = new Point(93, 40);
            this.dtgrdGlobalLocks.Name = "dtgrdGlobalLocks";
            this.dtgrdGlobalLocks.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dtgrdGlobalLocks.ScrollBars = ScrollBars.Vertical;
            this.dtgrdGlobalLocks.Size = new Size(626, 206);
            this.dtgrdGlobalLocks.TabIndex = 6;
            this.dtgrdGlobalLocks.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.DtgrdGlobalLocks_CellBeginEdit);
            this.dtgrdGlobalLocks.CellEndEdit += new DataGridViewCellEventHandler(this.DtgrdGlobalLocks_CellEndEdit);
            // 
            // lblGroupBox
            // 
            this.lblGroupBox.AutoSize = true;
            this.lblGroupBox.Location = new Point(23, 40);
            this.lblGroupBox.Margin = new Padding(3, 8, 3, 0);
            this.lblGroupBox.Name = "lblGroupBox";
            this.lblGroupBox.Size = new Size(64, 13);
            this.lblGroupBox.TabIndex = 47;
            this.lblGroupBox.Text = "lblGroupBox";
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AutoSize = true;
            this.btnAddGroup.BackgroundImage = Properties.Resources.Add_On_16px;
            this.btnAddGroup.BackgroundImageLayout = ImageLayout.None;
            this.btnAddGroup.Location = new Point(725, 40);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new Size(109, 23);
            this.btnAddGroup.TabIndex = 49;
            this.btnAddGroup.Text = "Schlossgruppe";
            this.btnAddGroup.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new EventHandler(this.BtnAddGroup_Click);
            // 
            // UcGlobalLocks
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.lblGroupBox);
            this.Controls.Add(this.dtgrdGlobalLocks);
            this.Name = "UcGlobalLocks";
            this.Size = new Size(847, 296);
            ((ISupportInitialize)this.dtgrdGlobalLocks).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
