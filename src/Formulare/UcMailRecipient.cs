/*
 * Provides a WinForms editor for one email recipient record: its address, an action from
 * EmailActionEnum and an email account. The constructor wires the save/delete/new-entry footer and
 * the header, fetches the recipient and account controllers, then loads and displays the record.
 * Edits go into cloneEmailRecipient, while SmartProductCompare keeps the reservoir object so
 * DataChanged can detect differences, and a FormComponentTracker colours labels of changed fields.
 * UpdateData must run before validating, saving or comparing, because it copies the control values
 * into the working object. Saving writes through emailRecipientCtl and then adds or refreshes the
 * matching button through FormConnector.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public class UcMailRecipient : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Working object bound to the controls. It is null when no record is selected or after a
        /// delete, so most methods return early on null.
        /// </summary>
        private EmailRecipient cloneEmailRecipient;

        private readonly EmailRecipientCtl emailRecipientCtl;
        private readonly EmailAccountCtl emailAccountCtl;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblEmail;
        private Label lblEmailAction;
        private TextBox edtEmail;
        private Label lblEmailAccount;
        private ComboBox drpEmailAction;
        private ComboBox drpEmailAccount;

        /// <summary>
        /// The controllers are fetched after SetFormConnector and before LoadData, because LoadData
        /// and DisplayData read both controllers and FormConnector. tlpGlobal is undocked here and
        /// placed at Top 2, overriding the designer's Fill.
        /// </summary>
        public UcMailRecipient(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += new EventHandler(SaveData);
            ucSaveCancelDelete.btnCancel.Click += new EventHandler(Cancel);
            ucSaveCancelDelete.btnDelete.Click += new EventHandler(DeleteData);
            ucSaveCancelDelete.btnNewEntry.Click += new EventHandler(AddNewEntry);
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(ObsaTra.Model.Util.EnumTranslate(FormConnectorEnum.MAIL_RECIPIENT));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);

            emailRecipientCtl = GetDataLoader().GetEmailRecipientCtl();
            emailAccountCtl = GetDataLoader().GetEmailAccountCtl();

            TranslateComponent();

            // Load the data
            SetEditable(LoadData());

            // And display them
            DisplayData();
        }

        /// <summary>
        /// Returns the result of Alter, or false when validation fails. In new-entry mode the saved
        /// object is reread from the reservoir, a button is added, the menu is sorted and the new
        /// button is focused, and the method returns true without ResetData. When FormConnector has
        /// no current button, neither branch runs.
        /// </summary>
        public override bool SaveData()
        {
            bool result = false;

            UpdateData();

            if (DataValid())
            {
                result = emailRecipientCtl.Alter(cloneEmailRecipient, cloneEmailRecipient.DBKey);

                if (FormConnector.SscButton != null)
                {
                    if (NewEntryMode)
                    {
                        SmartProduct savedUnit = emailRecipientCtl.GetReservoir().GetSmartProduct(cloneEmailRecipient.DBKey, true);
                        cloneEmailRecipient = null;
                        SmartButton.SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), savedUnit);
                        FormConnector.SortAndDisplayButtonMenue();
                        FormConnector.SetFocusedButton(sscButton);
                        return true;
                    }
                    else
                    {
                        FormConnector.Update(cloneEmailRecipient);
                    }
                }

                ResetData();
            }

            return result;
        }

        /// <summary>
        /// With no record loaded there is nothing to check, so it reports valid.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneEmailRecipient == null) { return true; }

            return DataValid(cloneEmailRecipient, ucHeader, true, false, false);
        }

        /// <summary>
        /// New entries start blank and take the default account when one exists. For an existing
        /// record an empty DBKey hides the form and returns null, which SetEditable receives;
        /// otherwise the reservoir object is passed through Clone so edits target the returned
        /// object.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneEmailRecipient = new EmailRecipient();

                EmailAccount defaultEmailAccount = emailAccountCtl.GetDefaultEmailAccount();

                if (defaultEmailAccount != null)
                {
                    cloneEmailRecipient.SetEmailAccount(defaultEmailAccount);
                }
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    SetVisible(false);
                    return null;
                }
                cloneEmailRecipient = EmailRecipient.Clone(emailRecipientCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            }

            SmartProductCompare = emailRecipientCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            // Must follow the assignment of cloneEmailRecipient, since the tracker records its
            // starting values.
            InitFormComponendTracker();
            return cloneEmailRecipient;
        }

        /// <summary>
        /// Both dropdowns are rebuilt on every call, so repeated calls do not duplicate items.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneEmailRecipient == null) { return; }

            edtEmail.Text = cloneEmailRecipient.Email;

            Selector emailActionSelector = new Selector(typeof(EmailActionEnum));

            drpEmailAction.Items.Clear();
            drpEmailAction.Items.AddRange(emailActionSelector.GetSelectors());

            drpEmailAction.SelectedItem = emailActionSelector.GetSelectorItem(cloneEmailRecipient.EmailAction);
            drpEmailAction.DisplayMember = emailActionSelector.DisplayMember;

            // An action value that matches no selector item falls back to the first item.
            if (drpEmailAction.SelectedItem == null)
            {
                drpEmailAction.SelectedItem = drpEmailAction.Items[0];
            }

            drpEmailAccount.Items.Clear();
            if (emailAccountCtl.GetReservoir().GetSmartProducts().Count > 0)
            {
                drpEmailAccount.Items.AddRange(emailAccountCtl.GetReservoir().GetSmartProducts().ToArray());
            }
            // If the recipient's account is not among the listed items, no account ends up
            // selected, and UpdateData then keeps the old account.
            drpEmailAccount.SelectedItem = cloneEmailRecipient.EmailAccount;
            drpEmailAccount.DisplayMember = "Host";

            // Header validation messages are shown only for existing records, not for a record
            // still being created.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer sscMessageContainer = new SscMessageContainer("Mail");
                FormConnector.Validate(cloneEmailRecipient, sscMessageContainer);
                ucHeader.SetHeaderInfo(sscMessageContainer, cloneEmailRecipient, true);
            }

            SetButtonFooter();
        }

        private void SetButtonFooter()
        {
            ucSaveCancelDelete?.SetButtonFooter(cloneEmailRecipient != null, NewEntryMode);
        }

        /// <summary>
        /// Switches to new-entry mode before LoadData, because LoadData branches on NewEntryMode to
        /// build a blank recipient.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetVisible(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(null);
        }

        private void SetVisible(bool visible)
        {
            tlpGlobal.Visible = visible;
            ucSaveCancelDelete?.SetButtonFooter(cloneEmailRecipient != null, NewEntryMode);
            SetComponentVisible(false);
        }

        /// <summary>
        /// Passes state straight to the footer; NewEntryMode was already set on the line above, so
        /// both agree.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            ucSaveCancelDelete?.SetButtonFooter(cloneEmailRecipient != null, state);
        }

        /// <summary>
        /// Dropdowns are read only when something is selected, so an empty selection leaves the
        /// previous value on the object.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneEmailRecipient == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneEmailRecipient == null wurde versucht.");
                return;
            }

            cloneEmailRecipient.Email = edtEmail.Text;

            if (drpEmailAction.SelectedItem != null)
            {
                cloneEmailRecipient.EmailAction = FormUtils.GetDrpValue(drpEmailAction, cloneEmailRecipient.EmailAction);
            }

            if (drpEmailAccount.SelectedItem != null)
            {
                cloneEmailRecipient.SetEmailAccount((EmailAccount)drpEmailAccount.SelectedItem);
            }

            CheckFormComponendTracker();
        }

        /// <summary>
        /// Reports no change when there is no connector, when an existing record has no key, or
        /// when nothing is loaded. UpdateData runs first so the comparison sees the current control
        /// values. Differences are logged only for existing records.
        /// </summary>
        internal override bool DataChanged()
        {

            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }

            if (FormConnector.DBKey == null && !NewEntryMode) { return false; }

            if (cloneEmailRecipient == null) { return false; }

            UpdateData();

            if (!cloneEmailRecipient.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneEmailRecipient, true, true));
                }
                return true;
            }
            return false;
        }

        private void TranslateComponent()
        {
            lblEmail.Text = Ausgabetexte.RecipientEmail;
            lblEmailAction.Text = Ausgabetexte.Action;
            lblEmailAccount.Text = Ausgabetexte.RecipientEmailAccount;
        }

        /// <summary>
        /// Does nothing when the connector has no form type. After a confirmed, successful delete,
        /// the working object is cleared and its button removed. If no neighbouring button can be
        /// selected, the form is hidden and the footer is disabled.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NULL) { return; }

            if (FormUtils.AskDelete(Ausgabetexte.MailRecipient, emailRecipientCtl, cloneEmailRecipient))
            {
                if (emailRecipientCtl.Delete(cloneEmailRecipient, null))
                {
                    cloneEmailRecipient = null;
                    FormConnector.RemoveSscButton(FormConnector.SscButton);

                    if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                    {
                        SetVisible(false);
                        ucSaveCancelDelete.SetButtonFooter(false, false);
                    }
                }
            }
        }
        /// <summary>
        /// Records each control's starting value together with its label. The account is stored
        /// through ToTechStringOrEmpty, so a missing account is tracked as an empty string.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(edtEmail, lblEmail, cloneEmailRecipient.Email);
            formComponentTracker.InitComponentInt(drpEmailAction, lblEmailAction, cloneEmailRecipient.EmailAction);
            formComponentTracker.InitComponentString(drpEmailAccount, lblEmailAccount, ObsaTra.Model.Util.ToTechStringOrEmpty(cloneEmailRecipient.EmailAccount));
        }
        /// <summary>
        /// Uses the same conversions as InitFormComponendTracker, so an unchanged field compares
        /// equal and its label keeps its colour.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneEmailRecipient == null) { return; }

            formComponentTracker.SetColorIfChangedString(edtEmail, lblEmail, cloneEmailRecipient.Email);
            formComponentTracker.SetColorIfChangedInt(drpEmailAction, lblEmailAction, cloneEmailRecipient.EmailAction);
            formComponentTracker.SetColorIfChangedString(drpEmailAccount, lblEmailAccount, ObsaTra.Model.Util.ToTechStringOrEmpty(cloneEmailRecipient.EmailAccount));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Designer layout: two columns and four rows, where the last row takes the remaining
        /// height. The label texts set here are replaced in TranslateComponent, and both dropdowns
        /// use DropDownList, so only listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblEmailAction = new System.Windows.Forms.Label();
            this.edtEmail = new System.Windows.Forms.TextBox();
            this.lblEmailAccount = new System.Windows.Forms.Label();
            this.drpEmailAction = new System.Windows.Forms.ComboBox();
            this.drpEmailAccount = new System.Windows.Forms.ComboBox();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblEmail, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblEmailAction, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtEmail, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblEmailAccount, 0, 2);
            this.tlpGlobal.Controls.Add(this.drpEmailAction, 1, 1);
            this.tlpGlobal.Controls.Add(this.drpEmailAccount, 1, 2);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 4;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGlobal.Size = new System.Drawing.Size(387, 99);
            this.tlpGlobal.TabIndex = 2;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 6);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(42, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "lblEmail";
            // 
            // lblEmailAction
            // 
            this.lblEmailAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmailAction.AutoSize = true;
            this.lblEmailAction.Location = new System.Drawing.Point(3, 33);
            this.lblEmailAction.Name = "lblEmailAction";
            this.lblEmailAction.Size = new System.Drawing.Size(72, 13);
            this.lblEmailAction.TabIndex = 0;
            this.lblEmailAction.Text = "lblEmailAction";
            // 
            // edtEmail
            // 
            this.edtEmail.Location = new System.Drawing.Point(91, 3);
            this.edtEmail.Name = "edtEmail";
            this.edtEmail.Size = new System.Drawing.Size(272, 20);
            this.edtEmail.TabIndex = 0;
            // 
            // lblEmailAccount
            // 
            this.lblEmailAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmailAccount.AutoSize = true;
            this.lblEmailAccount.Location = new System.Drawing.Point(3, 60);
            this.lblEmailAccount.Name = "lblEmailAccount";
            this.lblEmailAccount.Size = new System.Drawing.Size(82, 13);
            this.lblEmailAccount.TabIndex = 0;
            this.lblEmailAccount.Text = "lblEmailAccount";
            // 
            // drpEmailAction
            // 
            this.drpEmailAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpEmailAction.FormattingEnabled = true;
            this.drpEmailAction.Location = new System.Drawing.Point(91, 29);
            this.drpEmailAction.Name = "drpEmailAction";
            this.drpEmailAction.Size = new System.Drawing.Size(272, 21);
            this.drpEmailAction.TabIndex = 1;
            // 
            // drpEmailAccount
            // 
            this.drpEmailAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpEmailAccount.FormattingEnabled = true;
            this.drpEmailAccount.Location = new System.Drawing.Point(91, 56);
            this.drpEmailAccount.Name = "drpEmailAccount";
            this.drpEmailAccount.Size = new System.Drawing.Size(272, 21);
            this.drpEmailAccount.TabIndex = 2;
            // 
            // UcMailRecipient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcMailRecipient";
            this.Size = new System.Drawing.Size(387, 99);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
