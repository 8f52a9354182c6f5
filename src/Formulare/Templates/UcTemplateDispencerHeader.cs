/*
 * A Windows Forms user control for editing one TemplateDispencer record: its type and two
 * description texts, as a new entry or an existing one. The constructor builds the footer and the
 * header, then picks a FormConnector with or without a database key. InitForm then loads a working
 * clone through LoadData, and DisplayData copies that clone into the text boxes. UpdateData writes
 * edits back into the clone, and DataValid checks it before DoSaveData stores it through the
 * controller with Insert or Update. SmartProductCompare holds the stored version that DataChanged
 * compares against.
 */
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Template;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public class UcTemplateDispencerHeader : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private TemplateDispencerCtl templateDispencerCtl;
        /// <summary>
        /// Working copy edited by the form. It is null when no record is shown, after an empty key
        /// or a delete, and most methods return early in that case.
        /// </summary>
        private TemplateDispencer cloneTemplateDispencer;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private IContainer components;
        private Label lblDescription;
        private TextBox edtlDescription;
        private Label lblDescription2;
        private TableLayoutPanel tlpGlobal;
        private TextBox edtlDescription2;
        private Label lblType;
        private TextBox edtType;

        public UcTemplateDispencerHeader(TemplateDispencer templateDispencer, bool newEntryMode)
        {
            InitializeComponent();

            // A new entry starts with the cursor in the type field, and an existing record starts
            // in the description field.
            if (newEntryMode)
            {
                InitFirstFocused(edtType);
            }
            else
            {
                InitFirstFocused(edtlDescription);
            }

            // Footer einrichten
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            // With PopupMode true, DoSaveData closes the host form after saving instead of
            // updating the button menu.
            PopupMode = true;
            NewEntryMode = newEntryMode;

            // A new entry gets a connector without a key; an existing record gets its DBKey, which
            // LoadData later uses to fetch the stored version.
            FormConnector formConnector = new(FormConnectorEnum.TEMPLATE_DISPENCER, null);
            if (!NewEntryMode)
            {
                formConnector = new(FormConnectorEnum.TEMPLATE_DISPENCER, templateDispencer.DBKey);
            }

            // Header der Seite (default)
            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // This must run after ucHeader and ucSaveCancelDelete exist, because LoadData and
            // DisplayData use both.
            InitForm(formConnector);
        }

        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            // The controller is taken from the configuration singleton before LoadData, which
            // reads the reservoir through it.
            this.templateDispencerCtl = ObsaTraConfig.Instance.TemplateDispencerCtl;

            TranslateComponent();
            // SetEditable receives the loaded clone, or null when there is nothing to edit.
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void AddNewEntry(object sender, System.EventArgs e)
        {
            // Switching to new-entry mode makes LoadData build a blank record instead of reading
            // one.
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();

            SetFirstFocused(edtlDescription);
        }

        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            if (ucSaveCancelDelete != null)
            {
                // The footer buttons depend on whether a record is loaded and on the current mode.
                ucSaveCancelDelete.SetButtonFooter(cloneTemplateDispencer != null, state);
            }
        }

        public override bool SaveData()
        {
            bool result = false;
            // Text box contents are copied into the clone first, so validation and saving see the
            // current input. If validation fails, nothing is stored and false is returned.
            UpdateData();
            if (DataValid())
            {
                result = DoSaveData(cloneTemplateDispencer);
                FormConnector.Update(cloneTemplateDispencer);
                ResetData();
            }
            return result;
        }

        private bool DoSaveData(TemplateDispencer cloneTemplateDispencer)
        {
            bool result = false;
            if (NewEntryMode)
            {
                // New records are inserted; existing ones are updated under the clone's own DBKey.
                result = templateDispencerCtl.Insert(cloneTemplateDispencer);
            }
            else
            {
                result = templateDispencerCtl.Update(cloneTemplateDispencer, cloneTemplateDispencer.DBKey);
            }

            if (PopupMode)
            {
                // The record is read back from the reservoir, so the comparison base matches what
                // was just stored.
                this.SmartProductCompare = templateDispencerCtl.GetReservoir().GetSmartProduct(cloneTemplateDispencer.DBKey, true);
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return result;
            }

            if (NewEntryMode == true)
            {
                this.SmartProductCompare = templateDispencerCtl.GetReservoir().GetSmartProduct(cloneTemplateDispencer.DBKey, true);
                // A fresh clone keeps later edits away from the reservoir object until the next
                // save.
                this.cloneTemplateDispencer = (TemplateDispencer)TemplateDispencer.Clone(this.SmartProductCompare as TemplateDispencer);

                // The new record gets its own button under the connector's parent; the menu is
                // re-sorted and the new button focused.
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), this.SmartProductCompare);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
            }
            else
            {
                FormConnector.Update(cloneTemplateDispencer);
            }
            FormConnector.SscButtonMenue.UpdatePictureBoxes();
            return result;
        }

        internal override bool DataChanged()
        {
            // With no record loaded there is nothing to compare, so nothing counts as changed.
            if (cloneTemplateDispencer == null) { return false; }

            UpdateData();
            if (this.cloneTemplateDispencer == null && this.SmartProductCompare != null) return true;
            // Any difference from the stored version is logged as a delta string and reported as a
            // change.
            if (this.cloneTemplateDispencer != null && this.cloneTemplateDispencer.Equals(this.SmartProductCompare) == false)
            {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(this.SmartProductCompare, this.cloneTemplateDispencer));
                return true;
            }
            return false;
        }

        protected override void UpdateData()
        {
            // A warning is logged and the clone is left untouched.
            if (cloneTemplateDispencer == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneTemplateDispencer == null wurde versucht.");
                return;
            }

            cloneTemplateDispencer.Type = edtType.Text;
            cloneTemplateDispencer.Description = edtlDescription.Text;
            cloneTemplateDispencer.Description2 = edtlDescription2.Text;
            // Marks the labels of fields whose values differ from the loaded values.
            CheckFormComponendTracker();
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                // Empty strings give the text boxes and the change tracker non-null starting
                // values.
                cloneTemplateDispencer = new TemplateDispencer
                {
                    Type = "",
                    Description = "",
                    Description2 = ""
                };
            }
            else
            {
                // In existing mode without a key, the table and footer buttons are hidden and null
                // is returned, leaving the control empty.
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    // Save Cancel löschen
                    if (ucSaveCancelDelete != null)
                    {
                        ucSaveCancelDelete.SetButtonFooter(false, false);
                    }
                    cloneTemplateDispencer = null;
                    return null;
                }
                this.SmartProductCompare = templateDispencerCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                // Edits go to a clone, so the reservoir object stays unchanged until a save.
                this.cloneTemplateDispencer = (TemplateDispencer)TemplateDispencer.Clone(this.SmartProductCompare as TemplateDispencer);
            }

            if (cloneTemplateDispencer == null)
            {
                return null;
            }

            SetHeaderInfos(cloneTemplateDispencer, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);
            // The tracker takes the just-loaded values as its baseline, so later checks only mark
            // fields the user changed.
            InitFormComponendTracker();
            return cloneTemplateDispencer;
        }

        protected override void DisplayData()
        {
            // Nothing is shown while no record is loaded.
            if (cloneTemplateDispencer == null) { return; }

            tlpGlobal.Visible = true;
            if (ucSaveCancelDelete != null)
            {
                ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
                ucSaveCancelDelete.btnDelete.Visible = true;
            }

            edtType.Text = cloneTemplateDispencer.Type;
            edtlDescription.Text = cloneTemplateDispencer.Description;
            edtlDescription2.Text = cloneTemplateDispencer.Description2;
            if (ucHeader != null)
            {
                // Validation messages are shown in the header only for records that already exist.
                if (NewEntryMode==false)
                {
                    SscMessageContainer sscMessageContainer = new SscMessageContainer("TemplateDispencer");
                    FormConnector.Validate(cloneTemplateDispencer, sscMessageContainer);
                    ucHeader.SetHeaderInfo(sscMessageContainer, cloneTemplateDispencer);
                }
            }
        }

        internal override void DeleteData(object sender, System.EventArgs e)
        {
            // An undefined connector means no record context, so delete does nothing.
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.UNDEF)
            {
                return;
            }

            // Deletes only after the user confirms and the controller reports success. Then the
            // clone is cleared, the record's button is removed, and selection moves to the next or
            // previous button.
            if (FormUtils.AskDelete(Ausgabetexte.Template, templateDispencerCtl, cloneTemplateDispencer))
            {
                if (templateDispencerCtl.Delete(cloneTemplateDispencer))
                {
                    cloneTemplateDispencer = null;
                    FormConnector.RemoveSscButton(FormConnector.SscButton);
                    if (FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true) == false)
                    {
                        // With no button left to select, the edit table and footer buttons are
                        // hidden.
                        tlpGlobal.Visible = false;
                        // Save Cancel löschen
                        if (ucSaveCancelDelete != null)
                        {
                            ucSaveCancelDelete.SetButtonFooter(false, false);
                        }
                    }
                }
            }
        }

        private void TranslateComponent()
        {
            this.lblType.Text = Ausgabetexte.Typ;
            this.lblDescription.Text = Ausgabetexte.Description;
            this.lblDescription2.Text = Ausgabetexte.Description;
        }

        protected override bool DataValid()
        {
            // With no record loaded, there is nothing to validate, so the data counts as valid.
            if (cloneTemplateDispencer == null)
            {
                return true;
            }
            // The message container is created once and cleared before each check, so messages
            // from earlier runs do not remain.
            if (SscMessageContainer == null)
            {
                SscMessageContainer = new SscMessageContainer("TemplateDispencer");
            }
            else
            {
                SscMessageContainer.Clear();
            }

            return DataValid(cloneTemplateDispencer, ucHeader, true, false);
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtType, lblType, cloneTemplateDispencer.Type);
            formComponentTracker.InitComponentString(edtlDescription, lblDescription, cloneTemplateDispencer.Description);
            formComponentTracker.InitComponentString(edtlDescription2, lblDescription2, cloneTemplateDispencer.Description2);
        }

        private void CheckFormComponendTracker()
        {
            // Without a baseline or a record, no marking is possible.
            if (formComponentTracker == null || cloneTemplateDispencer == null) return;

            formComponentTracker.SetColorIfChangedString(edtType, lblType, cloneTemplateDispencer.Type);
            formComponentTracker.SetColorIfChangedString(edtlDescription, lblDescription, cloneTemplateDispencer.Description);
            formComponentTracker.SetColorIfChangedString(edtlDescription2, lblDescription2, cloneTemplateDispencer.Description2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 7-column, 9-row table with type in row 0, description in row 1 and the second
        /// description in row 7. Each input field spans three columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.edtlDescription = new System.Windows.Forms.TextBox();
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.edtlDescription2 = new System.Windows.Forms.TextBox();
            this.edtType = new System.Windows.Forms.TextBox();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 7;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpGlobal.Controls.Add(this.edtlDescription, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblDescription2, 0, 7);
            this.tlpGlobal.Controls.Add(this.lblDescription, 0, 1);
            this.tlpGlobal.Controls.Add(this.lblType, 0, 0);
            this.tlpGlobal.Controls.Add(this.edtlDescription2, 1, 7);
            this.tlpGlobal.Controls.Add(this.edtType, 1, 0);
            this.tlpGlobal.Location = new System.Drawing.Point(3, 3);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 9;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(523, 93);
            this.tlpGlobal.TabIndex = 0;
            // 
            // edtlDescription
            // 
            this.tlpGlobal.SetColumnSpan(this.edtlDescription, 3);
            this.edtlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtlDescription.Location = new System.Drawing.Point(85, 29);
            this.edtlDescription.Name = "edtlDescription";
            this.edtlDescription.Size = new System.Drawing.Size(335, 20);
            this.edtlDescription.TabIndex = 3;
            // 
            // lblDescription2
            // 
            this.lblDescription2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription2.AutoSize = true;
            this.lblDescription2.Location = new System.Drawing.Point(3, 55);
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.Size = new System.Drawing.Size(76, 13);
            this.lblDescription2.TabIndex = 4;
            this.lblDescription2.Text = "lblDescription2";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 32);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "lblDescription";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(3, 6);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(41, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "lblType";
            // 
            // edtlDescription2
            // 
            this.tlpGlobal.SetColumnSpan(this.edtlDescription2, 3);
            this.edtlDescription2.Location = new System.Drawing.Point(85, 55);
            this.edtlDescription2.Name = "edtlDescription2";
            this.edtlDescription2.Size = new System.Drawing.Size(335, 20);
            this.edtlDescription2.TabIndex = 5;
            // 
            // edtType
            // 
            this.tlpGlobal.SetColumnSpan(this.edtType, 3);
            this.edtType.Location = new System.Drawing.Point(85, 3);
            this.edtType.Name = "edtType";
            this.edtType.Size = new System.Drawing.Size(335, 20);
            this.edtType.TabIndex = 1;
            // 
            // UcTemplateDispencerHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcTemplateDispencerHeader";
            this.Size = new System.Drawing.Size(550, 123);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
