/*
 * Shows one e-mail account record (SMTP host, port, authentication, user, password, sender) in a
 * two-column table and edits a copy of it, never the stored object. The constructor wires the
 * footer buttons and header, then loads the record named by the FormConnector's DBKey. LoadData
 * clones the stored account, or creates a fresh one in new-entry mode, and keeps a second fetch of
 * the stored record in SmartProductCompare. DisplayData copies the copy into the controls, and
 * UpdateData copies the controls back into it. DataChanged and SaveData both start with
 * UpdateData, so they always see what was typed. Saving writes the copy through
 * EmailAccountCtl.Alter and then refreshes or adds the matching side button.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public class UcMailAccounts : SmartUserControl
    {
        #region members

        private readonly UcHeader ucHeader;
        /// <summary>
        /// Working copy bound to the controls. It is set to null after a delete and after saving a
        /// new entry. While it is null, DisplayData and UpdateData do nothing and the footer
        /// buttons are disabled.
        /// </summary>
        private EmailAccount cloneEmailAccount;
        private readonly EmailAccountCtl emailAccountCtl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox edtHost;
        private System.Windows.Forms.NumericUpDown edtPort;
        private System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.TextBox edtAuth;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox edtUser;
        private SscPasswordTextBox edtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox edtSender;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        #endregion members

        #region methods
        public UcMailAccounts(FormConnector formConnector)
        {
            InitializeComponent();
            // Sets the port range to 0..65535 after InitializeComponent, so these bounds replace
            // the designer defaults. DisplayData assigns the stored port to Value, which throws if
            // a port is out of range, for example 70000. The range also keeps decimal.ToInt32 in
            // UpdateData from overflowing.
            this.edtPort.Minimum = new decimal(0);
            this.edtPort.Maximum = new decimal(65535);

            // Initialisiere Button-Footer
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            // The Save, Cancel, Delete and New buttons each run the matching override in this
            // class or its base.
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            this.SetButtomControl(ucSaveCancelDelete);

            // Initialisiere FormConnector, der die Eigenschaften des Benutzerformulars enthält
            this.ucHeader = new UcHeader(formConnector);
            this.ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.MAIL_ACCOUNT));
            this.ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(ucHeader);
            // und justiere tlpGlobal
            this.tlpGlobal.Dock = DockStyle.None;
            this.tlpGlobal.Top = 2;

            // The connector must be set before GetDataLoader and LoadData, because LoadData reads
            // FormConnector.DBKey.
            this.SetFormConnector(formConnector);
            this.emailAccountCtl = this.GetDataLoader().GetEmailAccountCtl();
            TranslateComponent();
            // New-entry mode is switched off before loading, so LoadData clones the existing
            // record. SetEditable receives null when the connector has no key.
            this.SetNewEditMode(false);
            this.SetEditable(this.LoadData());
            this.DisplayData();
        }// public UcMailAccounts(FormConnector formConnector)

        internal override void DeleteData(object sender, System.EventArgs e)
        {
            // A connector opened for a new account has nothing stored to delete.
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.MAIL_ACCOUNT_NEW) return;
            if (FormUtils.AskDelete(Ausgabetexte.Device, emailAccountCtl, cloneEmailAccount))
            {
                if (emailAccountCtl.Delete(cloneEmailAccount, null))
                {
                    cloneEmailAccount = null;
                    // Removes the deleted record's side button and tries to select a neighbour. If
                    // SetNextOrPrevButton finds none, the table is hidden and the footer is
                    // disabled.
                    this.FormConnector.RemoveSscButton(this.FormConnector.SscButton);
                    if (!this.FormConnector.SetNextOrPrevButton(this.FormConnector.SscButton))
                    {
                        SetVisibleVisible(false);
                        this.ucSaveCancelDelete.SetButtonFooter(false, false);
                    }
                }
            }
        }// internal override void DeleteData(object sender, System.EventArgs e)

        internal override void AddNewEntry(object sender, System.EventArgs e)
        {
            // New-entry mode has to be set before LoadData, so that LoadData builds a fresh
            // initialised account instead of cloning the current one.
            this.SetNewEditMode(true);
            this.SetVisibleVisible(true);
            this.SetEditable(this.LoadData());
            this.DisplayData();
            this.SetFirstFocused();
        }// internal override void AddNewEntry(object sender, System.EventArgs e)

        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;
            // The null check lets this run before ucHeader has been created.
            this.ucHeader?.SetNewEditMode(state);
        }// internal override void SetNewEditMode(bool state)

        private void SetVisibleVisible(bool visible)
        {
            this.tlpGlobal.Visible = visible;
            SetComponentVisible(false);
        }// private void SetVisibleVisible(bool visible)

        internal override void ResetData()
        {
            // Leaves new-entry mode before the base reset, then recomputes the footer from the
            // current copy and mode.
            this.SetNewEditMode(false);
            base.ResetData();
            this.SetButtonFooter();
        }// internal override void ResetData()

        public override bool SaveData()
        {
            bool ret = false;
            // Pulls the typed values into the copy first, so validation and Alter see them.
            UpdateData();
            if (DataValid())
            {
                // The return value reports only Alter's result. The button refresh and ResetData
                // below run whatever Alter returns.
                ret = emailAccountCtl.Alter(cloneEmailAccount, cloneEmailAccount.DBKey);
                if (this.FormConnector.SscButton != null)
                {
                    // Fetches the stored record again after Alter and passes that object, not the
                    // working copy, to the button menu.
                    SmartProduct saved = emailAccountCtl.GetReservoir().GetSmartProduct(cloneEmailAccount.DBKey, true);
                    if (NewEntryMode)
                    {
                        //Objekt wird bei AddNewSscButton gecloned!
                        cloneEmailAccount = null;
                        // Adds a button for the new record under the connector's parent, then
                        // re-sorts the menu and focuses the new button.
                        SmartButton.SscButton newSscButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), saved);
                        this.FormConnector.SortAndDisplayButtonMenue();
                        this.FormConnector.SetFocusedButton(newSscButton);
                    }
                    else
                    {
                        this.FormConnector.Update(saved);
                    }
                }
                // After saving, the form leaves new-entry mode, so a later save edits the record
                // instead of adding another button.
                this.ResetData();
            }
            return ret;
        }// public override bool SaveData()

        protected override bool DataValid()
        {
            if (cloneEmailAccount == null) return true;
            // Validates through the base overload, which receives ucHeader, with the flag set to
            // true.
            return DataValid(cloneEmailAccount, ucHeader, true);
        }// protected override bool DataValid()

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                this.cloneEmailAccount = new EmailAccount();
                // A new account starts with the defaults supplied by InitDataManager for this
                // product type.
                InitDataManager.Instance.InitSmartProduct(this.cloneEmailAccount);
            }
            else
            {
                // The copy is taken before the key check. With an empty key the table is hidden
                // and null is returned, and the constructor passes that null to SetEditable.
                this.cloneEmailAccount =
                    EmailAccount.Clone(this.emailAccountCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
                if (this.FormConnector.DBKeyIsEmpty())
                {
                    SetVisibleVisible(false);
                    return null;
                }
            }
            // This is fetched separately from the clone, so DataChanged compares the edits against
            // the record as stored.
            this.SmartProductCompare =
                    this.emailAccountCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true);
            // Records the loaded values as the baseline for the change colouring in
            // CheckFormComponendTracker.
            InitFormComponendTracker();
            return cloneEmailAccount;
        }// protected override SmartProduct LoadData()

        protected override void DisplayData()
        {
            if (this.cloneEmailAccount == null) return;

            this.edtAuth.Text = cloneEmailAccount.Auth;
            this.edtSender.Text = cloneEmailAccount.Sender;
            this.edtHost.Text = cloneEmailAccount.Host;
            this.edtPassword.Text = cloneEmailAccount.Password;
            this.edtPort.Value = cloneEmailAccount.Port;
            this.edtUser.Text = cloneEmailAccount.User;
          
            // Header validation messages are built only for existing records; a new entry shows
            // none.
            if (this.ucHeader != null && NewEntryMode == false)
            {
                SscMessageContainer sscMessageContainer = new SscMessageContainer(nameof(Ausgabetexte.Mail));
                this.FormConnector.Validate(this.cloneEmailAccount, sscMessageContainer);
                this.ucHeader.SetHeaderInfo(sscMessageContainer, cloneEmailAccount, true);
            }
            // The locking is refreshed after every display, because the loaded record may or may
            // not be the default account.
            SetDefaultAccountLocked();
            SetButtonFooter();
        }// protected override void DisplayData()

        private void SetButtonFooter()
        {
            // Save, delete and the other footer actions are enabled only while a copy exists. The
            // new-entry flag is passed on to the footer.
            this.ucSaveCancelDelete?.SetButtonFooter(this.cloneEmailAccount != null, NewEntryMode);
        }// private void SetButtonFooter()

        protected override void UpdateData()
        {
            if (this.cloneEmailAccount == null)
            {
                // Logs a warning and copies nothing when there is no copy to update.
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneEmailAccount == null wurde versucht.");
                return;
            }
            this.cloneEmailAccount.Auth = this.edtAuth.Text;
            this.cloneEmailAccount.Sender = this.edtSender.Text;
            this.cloneEmailAccount.Host = this.edtHost.Text;
            // The password is written through SetPassword, while DisplayData and the tracker read
            // the Password property.
            this.cloneEmailAccount.SetPassword(this.edtPassword.Text);
            // Truncates the decimal value. The range set in the constructor keeps it within int.
            this.cloneEmailAccount.Port = decimal.ToInt32(this.edtPort.Value);
            this.cloneEmailAccount.User = this.edtUser.Text;

            // Runs after the fields have been copied, so the change colouring and the lock state
            // reflect the values just typed.
            CheckFormComponendTracker();
            SetDefaultAccountLocked();
        }// protected override void UpdateData()

        /// <summary>
        /// Returns false when there is no connector, when there is no key outside new-entry mode,
        /// or when there is no copy. Otherwise it refreshes the copy from the controls and compares
        /// it with SmartProductCompare. Example: port 25 edited to 587 makes Equals false, so this
        /// returns true and the delta is logged.
        /// </summary>
        internal override bool DataChanged()
        {
            if (this.FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }
            if (this.FormConnector.DBKey == null && !NewEntryMode) return false;
            if (this.cloneEmailAccount == null) return false;
            this.UpdateData();
            if (!this.cloneEmailAccount.Equals(this.SmartProductCompare))
            {
                // The delta is logged only for existing records; a new entry has no stored state
                // to compare against.
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, this.cloneEmailAccount));
                }
                return true;
            }
            return false;
        }// internal override bool DataChanged()

        private void SetDefaultAccountLocked()
        {
            // Only an existing default account is locked. A new entry is never locked, even before
            // it is saved.
            bool locked = this.cloneEmailAccount != null && !NewEntryMode && this.cloneEmailAccount.IsDefaultAccount();
            SetTextBoxLocked(edtHost, locked);
            SetTextBoxLocked(edtAuth, locked);
            SetTextBoxLocked(edtUser, locked);
            SetTextBoxLocked(edtPassword, locked);
            // Disables the port field, matching the grey background of the locked text boxes.
            edtPort.Enabled = !locked;
        }//private void SetDefaultAccountLocked()

        private void SetTextBoxLocked(TextBox textBox, bool locked)
        {
            textBox.ReadOnly = locked;
            // Grauer Hintergrund passt zu disabled NumericUpDown
            textBox.BackColor = locked ? SchemeManager.GetActiveScheme().BasicBackColor : System.Drawing.SystemColors.Window;
        }// private void SetTextBoxLocked(TextBox textBox, bool locked)

        private void TranslateComponent()
        {
            // Replaces the designer's placeholder label texts with the texts from Ausgabetexte.
            lblHost.Text = Ausgabetexte.SmtpServer;
            lblPort.Text = Ausgabetexte.SmtpPort;
            lblAuth.Text = Ausgabetexte.Authentifizierung;
            lblUser.Text = Ausgabetexte.UserName;
            lblPassword.Text = Ausgabetexte.Password;
            lblSender.Text = Ausgabetexte.EmailKontoinhaber;
        }// private void TranslateComponent()

        /// <summary>
        /// Markiert beim Betreten des NumericUpDown-Felds den gesamten Text.
        /// Lösung stammt von:
        /// http://stackoverflow.com/questions/340339/event-gotfocus-in-windows-forms-numericupdown/1046502#1046502
        /// Select text using Control, not the auto-substituted Child Control(http://social.msdn.microsoft.com/Forums/en-US/d3932401-6c44-4aeb-85bf-8e769644c2bc/numericupdown-losefocus-selects-the-textbox-content?forum=winformsdesigner)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            // Only edtPort's Enter event is wired to this handler, so sender is that
            // NumericUpDown.
            NumericUpDown numericUpDown = sender as NumericUpDown;
            numericUpDown.Select(0, numericUpDown.Text.Length);
        }//  private void NumericUpDown_Enter(object sender, EventArgs e)

        #region FormComponendTracker

        private void InitFormComponendTracker()
        {
            // Creates a fresh tracker on every load, so earlier colouring does not carry over to
            // another record.
            this.formComponentTracker = new FormComponentTracker();
            this.formComponentTracker.InitComponentString(edtHost, lblHost, cloneEmailAccount.Host);
            this.formComponentTracker.InitComponentInt(edtPort, lblPort, cloneEmailAccount.Port);
            this.formComponentTracker.InitComponentString(edtAuth, lblAuth, cloneEmailAccount.Auth);
            this.formComponentTracker.InitComponentString(edtUser, lblUser, cloneEmailAccount.User);
            this.formComponentTracker.InitComponentString(edtPassword, lblPassword, cloneEmailAccount.Password);
            this.formComponentTracker.InitComponentString(edtSender, lblSender, cloneEmailAccount.Sender);
        }// private void InitFormComponendTracker()

        private void CheckFormComponendTracker()
        {
            // Does nothing before a tracker exists or while there is no copy.
            if (this.formComponentTracker == null || this.cloneEmailAccount == null) return;
            // Passes the copy's current values, which UpdateData has just taken from the controls,
            // with each field and its label.
            this.formComponentTracker.SetColorIfChangedString(edtHost, lblHost, cloneEmailAccount.Host);
            this.formComponentTracker.SetColorIfChangedInt(edtPort, lblPort, cloneEmailAccount.Port);
            this.formComponentTracker.SetColorIfChangedString(edtAuth, lblAuth, cloneEmailAccount.Auth);
            this.formComponentTracker.SetColorIfChangedString(edtUser, lblUser, cloneEmailAccount.User);
            this.formComponentTracker.SetColorIfChangedString(edtPassword, lblPassword, cloneEmailAccount.Password);
            this.formComponentTracker.SetColorIfChangedString(edtSender, lblSender, cloneEmailAccount.Sender);
        }// private void CheckFormComponendTracker()

        #endregion FormComponendTracker

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }// protected override void Dispose(bool disposing)

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.edtHost = new System.Windows.Forms.TextBox();
            this.lblAuth = new System.Windows.Forms.Label();
            this.edtAuth = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.edtUser = new System.Windows.Forms.TextBox();
            this.edtPassword = new ObsaTra.Formulare.SscPasswordTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.edtSender = new System.Windows.Forms.TextBox();
            this.edtPort = new System.Windows.Forms.NumericUpDown();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblHost, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblPort, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtHost, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblAuth, 0, 2);
            this.tlpGlobal.Controls.Add(this.edtAuth, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblUser, 0, 3);
            this.tlpGlobal.Controls.Add(this.edtUser, 1, 3);
            this.tlpGlobal.Controls.Add(this.edtPassword, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblPassword, 0, 4);
            this.tlpGlobal.Controls.Add(this.lblSender, 0, 5);
            this.tlpGlobal.Controls.Add(this.edtSender, 1, 5);
            this.tlpGlobal.Controls.Add(this.edtPort, 1, 1);
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 7;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(498, 170);
            this.tlpGlobal.TabIndex = 2;
            // 
            // lblHost
            // 
            this.lblHost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(3, 6);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(44, 13);
            this.lblHost.TabIndex = 0;
            this.lblHost.Text = "edtHost";
            // 
            // lblPort
            // 
            this.lblPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(3, 32);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(36, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "lblPort";
            // 
            // edtHost
            // 
            this.edtHost.Location = new System.Drawing.Point(72, 3);
            this.edtHost.Name = "edtHost";
            this.edtHost.Size = new System.Drawing.Size(330, 20);
            this.edtHost.TabIndex = 0;
            // 
            // lblAuth
            // 
            this.lblAuth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuth.AutoSize = true;
            this.lblAuth.Location = new System.Drawing.Point(3, 58);
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.Size = new System.Drawing.Size(39, 13);
            this.lblAuth.TabIndex = 0;
            this.lblAuth.Text = "lblAuth";
            // 
            // edtAuth
            // 
            this.edtAuth.Location = new System.Drawing.Point(72, 55);
            this.edtAuth.Name = "edtAuth";
            this.edtAuth.Size = new System.Drawing.Size(330, 20);
            this.edtAuth.TabIndex = 2;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(3, 84);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(39, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "lblUser";
            // 
            // edtUser
            // 
            this.edtUser.Location = new System.Drawing.Point(72, 81);
            this.edtUser.Name = "edtUser";
            this.edtUser.Size = new System.Drawing.Size(330, 20);
            this.edtUser.TabIndex = 3;
            // 
            // edtPassword
            // 
            this.edtPassword.Location = new System.Drawing.Point(72, 107);
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Size = new System.Drawing.Size(330, 20);
            this.edtPassword.TabIndex = 4;
            this.edtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 110);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "lblPassword";
            // 
            // lblSender
            // 
            this.lblSender.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(3, 136);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(51, 13);
            this.lblSender.TabIndex = 0;
            this.lblSender.Text = "lblSender";
            // 
            // edtSender
            // 
            this.edtSender.Location = new System.Drawing.Point(72, 133);
            this.edtSender.Name = "edtSender";
            this.edtSender.Size = new System.Drawing.Size(330, 20);
            this.edtSender.TabIndex = 5;
            // 
            // edtPort
            // 
            this.edtPort.Location = new System.Drawing.Point(72, 29);
            this.edtPort.Name = "edtPort";
            this.edtPort.Size = new System.Drawing.Size(96, 20);
            this.edtPort.TabIndex = 1;
            this.edtPort.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            // 
            // UcMailAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcMailAccounts";
            this.Size = new System.Drawing.Size(514, 230);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort)).EndInit();
            this.ResumeLayout(false);

        }// private void InitializeComponent()

        #endregion Component Designer generated code
        #endregion methods
    }// public class UcMailAccounts : SmartUserControl
}// namespace ObsaTra.Formulare
