/*
 * Edits a single lock group (id, name and description) in one of two modes. Embedded in the main
 * form, it has a header and a save/cancel/delete/new footer; as a popup, it only creates a new
 * entry. Both constructors end in InitForm, which fetches the controller, loads a working clone,
 * sets editability and displays it. LoadData builds the clone, either a fresh group with the next
 * id or a copy of the stored one, and records the field values in a tracker. UpdateData copies the
 * controls back into the clone, and SaveData, DataChanged and DataValid all work on that clone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using static ObsaTra.Model.Util;

namespace ObsaTra.Formulare
{
    public class UcLockGroup : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        /// <summary>
        /// Working copy edited through the controls; null when no entry is selected and after a
        /// delete or a new-entry save.
        /// </summary>
        private LockGroup cloneLockGroup;
        private LockGroupCtl lockGroupCtl;
        /// <summary>
        /// Stays null in popup mode, where it is reached only through null-conditional calls.
        /// DeleteData is hooked to its button only by the embedded constructor.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        private IContainer components;
        private Label lblId;
        private Label lblName;
        private TextBox edtName;
        private TableLayoutPanel tlpGlobal;
        private NumericUpDown nmLockGroupId;
        private Label lblDescription;
        private TextBox edtDescription;

        public UcLockGroup(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            this.ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.LOCK_GROUP));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            // In embedded mode the table is undocked and pinned near the top; the popup keeps the
            // designer's DockStyle.Fill.
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            PopupMode = false;
            InitForm(formConnector);
            // Starts in edit mode for the connector's existing entry; AddNewEntry switches to
            // new-entry mode later.
            SetNewEditMode(false);
        }

        /// <summary>
        /// Constructor für ein Popup Fenster für "Neuer Eintrag".
        /// </summary>
        public UcLockGroup()
        {
            InitializeComponent();
            // NewEntryMode must be set before InitForm because LoadData checks it. The popup
            // builds its own connector with no key, so a fresh group is created.
            InitFirstFocused(this.edtName);
            PopupMode = true;
            NewEntryMode = true;
            InitForm(new FormConnector(FormConnectorEnum.LOCK_GROUP, null, null));
            SetNewEditMode(true);
        }

        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);

            lockGroupCtl = GetDataLoader().GetLockGroupCtl();

            TranslateComponent();
            // LoadData must run before DisplayData, which reads the clone that LoadData creates.
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            // Does nothing when the connector has no type or the delete button is hidden.
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.NONE
                || !ucSaveCancelDelete.btnDelete.Visible)
            {
                return;
            }

            // Deletes only after the user confirms and the controller reports success. The entry's
            // button is then removed and focus moves to a neighbouring button; if none is left,
            // the editor is hidden.
            if (FormUtils.AskDelete(Ausgabetexte.LockGroup, lockGroupCtl, cloneLockGroup)
                && lockGroupCtl.Delete(cloneLockGroup, null))
            {
                cloneLockGroup = null;
                this.FormConnector.RemoveSscButton(this.FormConnector.SscButton);
                if (!this.FormConnector.SetNextOrPrevButton(this.FormConnector.SscButton, true))
                {
                    this.SetVisible(false);
                }
            }
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            // Switches to new-entry mode before LoadData, so a fresh group with the next id is
            // built instead of a copy.
            SetNewEditMode(true);
            SetVisible(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(this.edtName);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            // The footer is told whether a working clone exists, along with the current mode.
            ucSaveCancelDelete?.SetButtonFooter(cloneLockGroup != null, state);
        }

        private void SetVisible(bool visible)
        {
            this.tlpGlobal.Visible = visible;
            if (ucSaveCancelDelete != null)
            {
                ucSaveCancelDelete.SetButtonFooter(cloneLockGroup != null, NewEntryMode);
                // Delete is offered only while the editor is shown and holds an entry.
                ucSaveCancelDelete.SetDeleteVisible(visible && cloneLockGroup != null);
            }
            SetComponentVisible(false);
        }
        internal override void ResetData()
        {
            SetNewEditMode(false);
            base.ResetData();
        }

        public override bool SaveData()
        {
            var saveSuccessfull = false;

            // Controls are copied into the clone first, so validation and saving see the values
            // the user typed.
            UpdateData();

            if (DataValid())
            {
                if (NewEntryMode)
                {
                    saveSuccessfull = lockGroupCtl.Insert(cloneLockGroup);
                }
                else
                {
                    // Updates the stored row identified by the clone's DBKey.
                    if (lockGroupCtl.Update(cloneLockGroup, cloneLockGroup.DBKey))
                    {
                        saveSuccessfull = true;
                    }
                }

                // In popup mode the freshly stored object becomes the comparison baseline and the
                // dialog closes with OK; the calling grid then rebuilds its combos.
                if (PopupMode)
                {
                    SmartProductCompare = lockGroupCtl.GetReservoir().GetSmartProduct(cloneLockGroup.DBKey, true);
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return saveSuccessfull;
                }

                // In embedded mode the stored object is reloaded and set as the connector's
                // preset. A new entry gets its own button, the buttons are re-sorted and the new
                // one is focused; an existing entry's button is updated instead.
                var smartProduct = lockGroupCtl.GetReservoir().GetSmartProduct(cloneLockGroup.DBKey, true);
                FormConnector.SetSmartProductPreset(smartProduct);

                if (NewEntryMode)
                {
                    cloneLockGroup = null;
                    SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), smartProduct);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                }
                else
                {
                    FormConnector.Update(smartProduct);
                }

                // Reset happens only after validation passed; invalid input returns false and
                // leaves the form as it is.
                ResetData();
            }

            return saveSuccessfull;
        }

        protected override bool DataValid()
        {
            // With no working clone there is nothing to check.
            if (cloneLockGroup == null)
            {
                return true;
            }

            // A new entry is rejected when its key already exists in the reservoir. In the
            // message, {0} becomes the id (for example 8) and {1} the lock group label.
            if (NewEntryMode && lockGroupCtl.GetReservoir().GetSmartProduct(cloneLockGroup.DBKey, true) != null)
            {
                FormUtils.ShowError(Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", cloneLockGroup.LockGroupId.ToString()).Replace("{1}", Ausgabetexte.LockGroup));
                return false;
            }

            return base.DataValid(cloneLockGroup, ucHeader, true);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                this.cloneLockGroup = new LockGroup();
                // The proposed id is one above the current maximum, so a maximum of 7 gives 8. The
                // id box is editable only for new entries.
                this.cloneLockGroup.LockGroupId = this.lockGroupCtl.GetMaxLockGroup() + 1;
                this.nmLockGroupId.Enabled = true;
            }
            else
            {
                SmartProductCompare = lockGroupCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                // The comparison baseline and the working clone are both taken from the reservoir
                // by the connector's key, and the id of an existing entry is locked.
                this.cloneLockGroup = LockGroup.Clone(lockGroupCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
                nmLockGroupId.Enabled = false;
                // With an empty key the editor is hidden, null is returned and no tracker is set
                // up.
                if (this.FormConnector.DBKeyIsEmpty())
                {
                    this.SetVisible(false);
                    return null;
                }
            }

            // The tracker records the loaded values so that CheckFormComponendTracker can mark
            // fields that change.
            InitFormComponendTracker();

            return cloneLockGroup;
        }

        protected override void DisplayData()
        {
            if (cloneLockGroup == null)
            {
                return;
            }

            FormUtils.SetNmValue(nmLockGroupId, cloneLockGroup.LockGroupId);
            edtName.Text = cloneLockGroup.Name;
            edtDescription.Text = cloneLockGroup.Description;

            // Validation messages go into the header only for existing entries, and only when a
            // header exists.
            if (this.ucHeader != null && !NewEntryMode)
            {
                var messageCollector = new SscMessageContainer(nameof(LockGroup));
                FormConnector.Validate(cloneLockGroup, messageCollector);
                this.ucHeader.SetHeaderInfo(messageCollector, cloneLockGroup, true);
            }

            // Delete is shown only if the footer is visible and the controller does not protect
            // this group.
            ucSaveCancelDelete?.SetDeleteVisible(ucSaveCancelDelete.Visible && !lockGroupCtl.IsProtectedFromDelete(cloneLockGroup));
        }

        protected override void UpdateData()
        {
            if (cloneLockGroup == null)
            {
                // Called without a clone, it logs a warning and changes nothing.
                LogWriter.Instance.Log(MessageType.WARNING, $"Update auf cloneLockGroup == null wurde versucht.");
                return;
            }

            // decimal.ToInt32 drops any fractional part of the numeric box value.
            cloneLockGroup.LockGroupId = decimal.ToInt32(this.nmLockGroupId.Value);
            cloneLockGroup.Name = this.edtName.Text;
            cloneLockGroup.Description = this.edtDescription.Text;

            // Recolours the labels of fields whose control values differ from the tracked ones.
            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            // Without a connector the check logs the control and reports no changes.
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this);
                return false;
            }

            // An existing-entry editor with no key, or any editor without a clone, has nothing to
            // compare.
            if (FormConnector.DBKey == null && !NewEntryMode)
            {
                return false;
            }
            if (cloneLockGroup == null)
            {
                return false;
            }

            // UpdateData runs here, so checking for changes also copies the control values into
            // the clone and refreshes the change colours.
            UpdateData();

            // Any difference from the baseline counts as a change. For existing entries, the
            // field-by-field difference is logged as info.
            if (!cloneLockGroup.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneLockGroup, true, true));
                }
                return true;
            }
            return false;
        }

        private void TranslateComponent()
        {
            this.lblId.Text = Ausgabetexte.Identifier;
            this.lblDescription.Text = Ausgabetexte.Description;
            this.lblName.Text = Ausgabetexte.Name;
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            // The id uses the tracker's int variant; name and description use the string variant.
            formComponentTracker.InitComponentInt(this.nmLockGroupId, this.lblId, cloneLockGroup.LockGroupId);
            formComponentTracker.InitComponentString(this.edtDescription, this.lblDescription, cloneLockGroup.Description);
            formComponentTracker.InitComponentString(this.edtName, this.lblName, cloneLockGroup.Name);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneLockGroup == null)
            {
                return;
            }

            formComponentTracker.SetColorIfChangedInt(this.nmLockGroupId, this.lblId, cloneLockGroup.LockGroupId);
            formComponentTracker.SetColorIfChangedString(this.edtDescription, this.lblDescription, cloneLockGroup.Description);
            formComponentTracker.SetColorIfChangedString(this.edtName, this.lblName, cloneLockGroup.Name);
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
        /// Lays out the id (row 0), name (row 2) and description (row 3) in a three-column table,
        /// with labels in column 0 and inputs in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new TableLayoutPanel();
            this.lblId = new Label();
            this.lblName = new Label();
            this.edtName = new TextBox();
            this.lblDescription = new Label();
            this.edtDescription = new TextBox();
            this.nmLockGroupId = new NumericUpDown();
            this.tlpGlobal.SuspendLayout();
            ((ISupportInitialize)this.nmLockGroupId).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            this.tlpGlobal.Controls.Add(this.lblId, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblName, 0, 2);
            this.tlpGlobal.Controls.Add(this.edtName, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblDescription, 0, 3);
            this.tlpGlobal.Controls.Add(this.edtDescription, 1, 3);
            this.tlpGlobal.Controls.Add(this.nmLockGroupId, 1, 0);
            this.tlpGlobal.Dock = DockStyle.Fill;
            this.tlpGlobal.Location = new Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 5;
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new Size(467, 130);
            this.tlpGlobal.TabIndex = 2;
            // 
            // lblId
            // 
            this.lblId.Anchor = AnchorStyles.Left;
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(3, 8);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(26, 13);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "lblId";
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(3, 36);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(45, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "lblName";
            // 
            // edtName
            // 
            this.edtName.Location = new Point(79, 33);
            this.edtName.Name = "edtName";
            this.edtName.Size = new Size(330, 20);
            this.edtName.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(3, 62);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // edtDescription
            // 
            this.edtDescription.Location = new Point(79, 59);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new Size(330, 20);
            this.edtDescription.TabIndex = 2;
            // 
            // nmLockGroupId
            // 
            this.nmLockGroupId.Anchor = AnchorStyles.Left;
            this.nmLockGroupId.Location = new Point(79, 5);
            this.nmLockGroupId.Name = "nmLockGroupId";
            this.nmLockGroupId.Size = new Size(101, 20);
            this.nmLockGroupId.TabIndex = 0;
            // 
            // UcLockGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcLockGroup";
            this.Size = new Size(467, 130);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((ISupportInitialize)this.nmLockGroupId).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
