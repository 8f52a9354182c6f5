/*
 * Edits one CAN domain entry (bus domain number, name and description) on a working copy held in
 * cloneCanDomainName. The parameterless constructor runs as a popup for a new entry with no header
 * or footer, so ucHeader and ucSaveCancelDelete stay null there. The FormConnector constructor
 * embeds the control with a header and a footer with save, cancel, delete and new-entry buttons.
 * LoadData creates or loads the copy, DisplayData fills the controls, UpdateData reads them back,
 * and SaveData validates the copy and writes it through canDomainNameCtl. After a save, a popup
 * closes its form, while the embedded control updates the connector's buttons and reloads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Formulare.SmartButton;

namespace ObsaTra.Formulare
{
    public class UcCanDomainName : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox edtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox edtDescription;
        /// <summary>
        /// Working copy edited by the form; it is null when no entry is shown, after a delete, and
        /// briefly after a new-entry save.
        /// </summary>
        private CanDomainName cloneCanDomainName;
        /// <summary>
        /// Controller for the stored entries; inserts, updates, deletes, duplicate lookups and the
        /// next proposed bus domain all go through it.
        /// </summary>
        private readonly CanDomainNameCtl canDomainNameCtl;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.NumericUpDown nmCanDomainNameId;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Popup path in new-entry mode with its own FormConnector; the controller is fetched
        /// before InitForm because LoadData needs it for GetNextBusDomain.
        /// </summary>
        public UcCanDomainName()
        {
            InitializeComponent();
            InitFirstFocused(edtName);
            PopupMode = true;
            canDomainNameCtl = GetDataLoader().GetCanDomainNameCtl();
            SetNewEditMode(true);
            FormConnector formConnector = new(FormConnectorEnum.CAN_DOMAIN_NAME);
            InitForm(formConnector);
        }

        public UcCanDomainName(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new(formConnector);
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.CAN_DOMAIN_NAME));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // Edit mode, so LoadData reads the entry named by the connector's DBKey.
            PopupMode = false;
            canDomainNameCtl = GetDataLoader().GetCanDomainNameCtl();
            SetNewEditMode(false);
            InitForm(formConnector);
        }

        private void InitForm(FormConnector formConnector)
        {
            // The connector is set before LoadData, which reads its DBKey in edit mode;
            // SetEditable receives null when nothing was loaded.
            SetFormConnector(formConnector);
            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
            // The bus domain number is never typed in: it comes from GetNextBusDomain or from the
            // stored entry.
            nmCanDomainNameId.Enabled = false;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            // With an UNDEFINED connector, delete does nothing.
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.UNDEFINED)
            {
                return;
            }
            if (FormUtils.AskDelete(Util.EnumTranslate(FormConnectorEnum.CAN_DOMAIN_NAME), canDomainNameCtl, cloneCanDomainName) == true)
            {
                if (canDomainNameCtl.Delete(cloneCanDomainName))
                {
                    cloneCanDomainName = null;
                    FormConnector.RemoveSscButton(FormConnector.SscButton);
                    // When no neighbouring button can take focus after the removal, the editor
                    // panel is hidden.
                    if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                    {
                        SetVisible(false);
                    }
                }
            }
        }        

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            // The mode is switched before LoadData so that it creates a fresh entry instead of
            // reading the connector's key.
            SetNewEditMode(true);
            SetVisible(true);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
            SetFirstFocused(edtName);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            // The header exists only in the embedded layout, hence the null-conditional call.
            ucHeader?.SetNewEditMode(state);
        }

        private void SetVisible(bool visible)
        {
            tlpGlobal.Visible = visible;
            SetComponentVisible(false);
        }

        private void SetFooterButton()
        {
            // Init Buttons
            if (ucSaveCancelDelete != null)
            {
                // The footer exists only in the embedded layout; SetButtonFooter gets whether an
                // entry is loaded and the mode, and afterwards the delete button is hidden
                // regardless.
                ucSaveCancelDelete.SetButtonFooter(cloneCanDomainName != null, NewEntryMode);
                ucSaveCancelDelete.btnDelete.Visible = false;
            }
        }

        internal override void ResetData()
        {
            // Leaves new-entry mode and reloads from the connector key, which after a save points
            // at the saved entry.
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }        

        public override bool SaveData()
        {
            // Becomes true only when Update on an existing entry succeeds; an insert, or data that
            // fails DataValid, returns false.
            bool dataChanged = false;
            // get all data to the clone
            UpdateData();
            // check, if data OK
            if (DataValid())
            {
                // save the data to the reservoir
                if (NewEntryMode)
                {
                    canDomainNameCtl.Insert(cloneCanDomainName);
                }
                else
                {
                    //update reservoir because of the changes
                    if (canDomainNameCtl.Update(cloneCanDomainName, cloneCanDomainName.DBKey))
                    {
                        dataChanged = true;
                    }
                }
                if (PopupMode)
                {
                    // In popup mode the stored product becomes the comparison reference, then the
                    // hosting form closes with DialogResult OK and the connector is left
                    // untouched.
                    SmartProductCompare = canDomainNameCtl.GetReservoir().GetSmartProduct(cloneCanDomainName.DBKey, true);
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return dataChanged;
                }

                SmartProduct cloneSmartProduct = canDomainNameCtl.GetReservoir().GetSmartProduct(cloneCanDomainName.DBKey, true);
                FormConnector.SetSmartProductPreset(cloneSmartProduct);
                if (NewEntryMode)
                {
                    // The copy is dropped before the new button is added, sorted and focused;
                    // ResetData below then loads the saved entry in edit mode.
                    cloneCanDomainName = null;
                    SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), cloneSmartProduct);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                }
                else
                {
                    // alter Eintrag
                    FormConnector.Update(cloneSmartProduct);
                }
                ResetData();
            }
            return dataChanged;
        }

        protected override bool DataValid()
        {
            if (cloneCanDomainName == null)
            {
                return true;
            }
            // A new entry needs a bus domain number no stored domain uses.
            SscMessageContainer = new("Domain");
            if (NewEntryMode && canDomainNameCtl.GetReservoir().GetSmartProduct(cloneCanDomainName.DBKey, false) != null)
            {
                SscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.CanDomain + " " + cloneCanDomainName.BusDomain + ": " + Ausgabetexte.IsAlreadyUsed);
            }
            // The container is created fresh on each call, so earlier validation messages are not
            // carried over; a null copy counts as valid.
            return DataValid(cloneCanDomainName, ucHeader, keepPriorMessages: true);
        }

        protected override SmartProduct LoadData()
        {
            if(NewEntryMode)
            {
                this.cloneCanDomainName = new();
                // A new entry starts with the number the controller proposes, which the disabled
                // number field only displays.
                cloneCanDomainName.BusDomain = canDomainNameCtl.GetNextBusDomain();
            }
            else
            {
                // With no key in edit mode, the panel is hidden and null is returned, leaving
                // SetEditable nothing to edit.
                if (FormConnector.DBKeyIsEmpty())
                {
                    SetVisible(false);
                    return null;
                }
                // SmartProductCompare keeps the stored entry as the reference that DataChanged
                // compares against, while the form edits the result of CanDomainName.Clone.
                this.SmartProductCompare = this.canDomainNameCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                this.cloneCanDomainName = CanDomainName.Clone(this.canDomainNameCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true) as CanDomainName);
            }
            // The tracker records name and description now, so later colour marks show the fields
            // that differ from what was loaded.
            InitFormComponendTracker();
            return cloneCanDomainName;
        }

        protected override void DisplayData()
        {
            if (cloneCanDomainName == null)
            {
                return;
            }
            FormUtils.SetNmValue(nmCanDomainNameId, cloneCanDomainName.BusDomain);
            this.edtName.Text = cloneCanDomainName.Name;
            this.edtDescription.Text = cloneCanDomainName.Description;
            // Header validation runs only for stored entries in the embedded layout.
            if (ucHeader != null && (NewEntryMode == false))
            {
                SscMessageContainer messageContainer = new("Domain");                
                FormConnector.Validate(cloneCanDomainName, messageContainer);
                ucHeader.SetHeaderInfo(messageContainer, cloneCanDomainName);
            }
        }

        protected override void UpdateData()
        {
            if (cloneCanDomainName == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneCanDomainName == null wurde versucht.");
                return;
            }
            
            // Decimal.ToInt32 truncates toward zero; the designer sets no Minimum or Maximum, so
            // the field keeps the NumericUpDown defaults of 0 to 100.
            cloneCanDomainName.BusDomain = Decimal.ToInt32(nmCanDomainNameId.Value);
            cloneCanDomainName.Name = edtName.Text;
            cloneCanDomainName.Description = edtDescription.Text;
            
            // Runs after the copy is updated so that the label colours reflect the values just
            // read.
            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }
            // In edit mode without a key, there is no stored entry to compare with.
            if ((FormConnector.DBKey == null) && (NewEntryMode == false))
            {
                return false;
            }
            if (cloneCanDomainName == null)
            {
                return false;
            }
            // Pulling the controls into the copy here means that each DataChanged call also
            // updates the copy and the label colours.
            UpdateData();
            if (cloneCanDomainName.Equals(SmartProductCompare) == false)
            {
                if (NewEntryMode == false)
                {
                    // Only stored entries log their field differences against the reference.
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneCanDomainName));
                }
                return true;
            }
            return false;
        }

        private void TranslateComponent()
        {
            lblId.Text = Ausgabetexte.Identifier;
            lblDescription.Text = Ausgabetexte.Description;
            lblName.Text = Ausgabetexte.Name;
        }

        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (sender as NumericUpDown);
            // Selects the whole text on entry so that typing replaces the current number.
            numericUpDown.Select(0, numericUpDown.Text.Length);
        }

        private void InitFormComponendTracker()
        {
            // A new tracker is created on every load; only the two text fields are tracked, not
            // the bus domain number.
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneCanDomainName.Description);
            formComponentTracker.InitComponentString(edtName, lblName, cloneCanDomainName.Name);
        }

        private void CheckFormComponendTracker()
        {
            // Returns quietly when no load has created a tracker yet or when no copy exists.
            if ((formComponentTracker == null) || (cloneCanDomainName == null))
            {
                return;
            }
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneCanDomainName.Description);
            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneCanDomainName.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            lblId = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            edtName = new System.Windows.Forms.TextBox();
            lblDescription = new System.Windows.Forms.Label();
            edtDescription = new System.Windows.Forms.TextBox();
            nmCanDomainNameId = new System.Windows.Forms.NumericUpDown();
            tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nmCanDomainNameId)).BeginInit();
            SuspendLayout();
            // 
            // tlpGlobal
            // 
            tlpGlobal.AutoSize = true;
            tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpGlobal.ColumnCount = 3;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            tlpGlobal.Controls.Add(lblId, 0, 0);
            tlpGlobal.Controls.Add(lblName, 0, 2);
            tlpGlobal.Controls.Add(edtName, 1, 2);
            tlpGlobal.Controls.Add(lblDescription, 0, 3);
            tlpGlobal.Controls.Add(edtDescription, 1, 3);
            tlpGlobal.Controls.Add(nmCanDomainNameId, 1, 0);
            tlpGlobal.Dock = DockStyle.Fill;
            tlpGlobal.Location = new Point(0, 0);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 7;
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.Size = new Size(471, 107);
            tlpGlobal.TabIndex = 2;
            // 
            // lblId
            // 
            lblId.Anchor = AnchorStyles.Left;
            lblId.AutoSize = true;
            lblId.Location = new Point(3, 8);
            lblId.Name = "lblId";
            lblId.Size = new Size(26, 13);
            lblId.TabIndex = 0;
            lblId.Text = "lblId";
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Location = new Point(3, 36);
            lblName.Name = "lblName";
            lblName.Size = new Size(45, 13);
            lblName.TabIndex = 0;
            lblName.Text = "lblName";
            // 
            // edtName
            // 
            edtName.Location = new Point(79, 33);
            edtName.Name = "edtName";
            edtName.Size = new Size(330, 20);
            edtName.TabIndex = 1;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(3, 59);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(70, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "lblDescription";
            // 
            // edtDescription
            // 
            edtDescription.Location = new Point(79, 59);
            edtDescription.Name = "edtDescription";
            edtDescription.Size = new Size(330, 20);
            edtDescription.TabIndex = 2;
            // 
            // nmCanDomainNameId
            // 
            nmCanDomainNameId.Anchor = AnchorStyles.Left;
            nmCanDomainNameId.Location = new Point(79, 5);
            nmCanDomainNameId.Name = "nmCanDomainNameId";
            nmCanDomainNameId.Size = new Size(101, 20);
            nmCanDomainNameId.TabIndex = 0;
            nmCanDomainNameId.Enter += NumericUpDown_Enter;
            // 
            // UcCanDomainName
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcCanDomainName";
            Size = new Size(471, 107);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nmCanDomainNameId)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
