/*
 * A WinForms user control for editing one GlobalSettings record: the day-change time, four
 * cash-related flags and, on major versions up to 48, a user for unused credits. The constructor
 * builds the save/cancel bar and the header, then loads the data. LoadData keeps an editable clone
 * and fetches a second instance with the same key to serve as the comparison baseline. DisplayData
 * copies the clone into the controls and UpdateData copies the controls back. SaveData and
 * DataChanged both call UpdateData first and then work on the refreshed clone. A
 * FormComponentTracker compares control values against the values captured at load time.
 */
using System;
using System.Windows.Forms;
using ObsaTra.AusgabetexteSpace;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    public class UcUserSettings : SmartUserControl
    {
        /// <summary>
        /// Working copy that every display, update and save goes through; it stays null until
        /// LoadData runs.
        /// </summary>
        GlobalSettings cloneGlobalSettings;
        readonly GlobalSettingsUserSettingsCtl globalSettingsCtl;
        readonly UserCtl userCtl;
        readonly UserGroupCtl userGroupCtl;
        readonly UcHeader ucHeader;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDayChangeTime;
        private System.Windows.Forms.Label lblUnusedCreditsUser_Obsolet;
        private System.Windows.Forms.TextBox edtDayChangeTime;
        private System.Windows.Forms.ComboBox drpUnusedCreditsUser_Obsolet;
        private System.Windows.Forms.CheckBox chkFreeDrawingsToCash;
        private System.Windows.Forms.CheckBox chkAllDebitToCash;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.CheckBox chkCashShowWarnings;
        private System.Windows.Forms.CheckBox chkSelfserviceToCash;
        private System.Windows.Forms.Label lblFreeDrawingsToCash;
        private System.Windows.Forms.Label lblAllDebitToCash;
        private System.Windows.Forms.Label lblCashShowWarnings;
        private System.Windows.Forms.Label lblSelfserviceToCash;

        // Konstruktoren, Loader

        public UcUserSettings(FormConnector formConnector)
        {
            InitializeComponent();

            // Buttons
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            // Save runs SaveData and Cancel runs the inherited Cancel, so the user's edits only
            // reach storage through SaveData.
            ucSaveCancel.btnSave.Click += this.SaveData;
            ucSaveCancel.btnCancel.Click += this.Cancel;
            this.SetButtomControl(ucSaveCancel);
            ucSaveCancel.Dock = DockStyle.Bottom;

            // Header
            ucHeader = new UcHeader(formConnector);
            ucHeader.Width = this.Width;
            ucHeader.Dock = DockStyle.Top;
            ucHeader.SetHeaderText(formConnector.Text);
            this.SetTopControl(ucHeader);

            // Without docking, the table keeps its designer size and sits just below the top edge
            // instead of filling the control.
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // FormConnector
            this.SetFormConnector(formConnector);
            // SetFormConnector has to run before LoadData, because LoadData reads
            // FormConnector.DBKey to fetch the record.
            globalSettingsCtl = new GlobalSettingsUserSettingsCtl(GetDataLoader().GetGlobalSettingsCtl());
            userCtl = GetDataLoader().GetUserCtl();
            userGroupCtl = GetDataLoader().GetUserGroupCtl();

            // Alle Komponenten übersetzen
            this.TranslateComponent();

            // Visibility depends only on the major version, so it is settled before any data is
            // loaded.
            SetVisible();

            // LoadData returns the clone, and SetEditable receives that clone.
            SetEditable(LoadData());

            DisplayData();
            // The result is discarded here; this call only checks the freshly loaded data once.
            DataValid();
        }

        /// <summary>
        /// UpdateData runs first so that validation sees what is currently typed. When validation
        /// fails, the method returns false without updating or resetting anything. When it passes,
        /// ResetData runs whatever the update returned.
        /// </summary>
        public override bool SaveData()
        {
            bool ret = false;
            UpdateData();
            if (DataValid())
            {
                ret = globalSettingsCtl.Update(cloneGlobalSettings, cloneGlobalSettings.DBKey);
                ResetData();
            }
            return ret;
        }

        protected override bool DataValid()
        {
            return DataValid(cloneGlobalSettings, ucHeader, false, false, false);
        }

        protected override SmartProduct LoadData()
        {
            // Both calls fetch by the same key; the clone is edited and SmartProductCompare
            // remains the baseline for DataChanged. The tracker must be initialised after the
            // clone is assigned, because it reads the clone's values.
            cloneGlobalSettings = GlobalSettings.Clone(globalSettingsCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
            this.SmartProductCompare = globalSettingsCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true);

            InitFormComponendTracker();

            return cloneGlobalSettings;
        }

        protected override void DisplayData()
        {
            edtDayChangeTime.Text = cloneGlobalSettings.GetDayChangeTimeText();
            chkFreeDrawingsToCash.Checked = cloneGlobalSettings.FreeDrawingsToCash;
            chkAllDebitToCash.Checked = cloneGlobalSettings.AllDebitToCash;
            chkCashShowWarnings.Checked = cloneGlobalSettings.CashShowWarnings;
            chkSelfserviceToCash.Checked = cloneGlobalSettings.SelfserviceToCash;

            // Seit Version 49: unused entfernen, nur noch NotAssigned
            if (DataLoaderFactory.Instance.GetMajorVersion() <= 48)
            {
                // Selektor 'unusedCreditsUser'
                Selector selectorUnusedCreditsUser = new Selector();
                // int.MinValue is the id of the NotAssigned entry. Real users are listed with
                // their own Id. The fallback below selects this entry.
                selectorUnusedCreditsUser.Add(new SelectorItem(Ausgabetexte.NotAssigned, int.MinValue, null));
                // Every user assignable to the group returned by GetUserGroup12567813 is listed
                // after the NotAssigned entry, under that user's Id.
                UserGroup ug = userGroupCtl.GetUserGroup12567813();
                foreach (User user in userCtl.GetAssignableUsers(ug))
                {
                    selectorUnusedCreditsUser.Add(new SelectorItem(GetDisplayDescription(user), user.Id, null));
                }

                // Selektor initialisieren
                drpUnusedCreditsUser_Obsolet.Items.Clear();
                drpUnusedCreditsUser_Obsolet.Items.AddRange(selectorUnusedCreditsUser.GetSelectors());
                drpUnusedCreditsUser_Obsolet.DisplayMember = selectorUnusedCreditsUser.DisplayMember;
                if (cloneGlobalSettings.UnusedCreditsUser_Obsolete != null)
                    drpUnusedCreditsUser_Obsolet.SelectedItem = selectorUnusedCreditsUser.GetSelectorItem(cloneGlobalSettings.UnusedCreditsUser_Obsolete.Id);
                if (drpUnusedCreditsUser_Obsolet.SelectedItem == null)
                    drpUnusedCreditsUser_Obsolet.SelectedItem = selectorUnusedCreditsUser.GetSelectorItem(int.MinValue);
            }
        }

        /// <summary>
        /// Builds the combo text from the group name followed by the user name. For example, group
        /// "Staff" and user "Meier" give "Staff Meier", a user without a group gives "No Group
        /// Meier", and a null user gives "??".
        /// </summary>
        private string GetDisplayDescription(User user)
        {
            if (user != null)
            {
                if (user.UserGroup != null)
                    return user.UserGroup.DisplayMember + " " + user.DisplayMember;
                else
                    return "No Group " + user.DisplayMember;
            }
            return "??";
        }

        protected override void UpdateData()
        {
            // DataChanged also checks for null, but UpdateData can still be reached before
            // LoadData; in that case it logs and leaves everything untouched.
            if (cloneGlobalSettings == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneGlobalSettings == null wurde versucht.");
                return;
            }

            DateTime td;
            // Empty or unparsable text keeps the previous day-change time. Only the time of day is
            // used, so "06:30" becomes 06:30:00 and any date part is dropped.
            if (DateTime.TryParse(edtDayChangeTime.Text.Trim(), out td))
                cloneGlobalSettings.SetDayChangeTime(td.TimeOfDay);
            cloneGlobalSettings.FreeDrawingsToCash = chkFreeDrawingsToCash.Checked;
            cloneGlobalSettings.AllDebitToCash = chkAllDebitToCash.Checked;
            cloneGlobalSettings.CashShowWarnings = chkCashShowWarnings.Checked;
            cloneGlobalSettings.SelfserviceToCash = chkSelfserviceToCash.Checked;

            // Seit Version 49: unused entfernen, nur noch NotAssigned
            if (DataLoaderFactory.Instance.GetMajorVersion() <= 48)
            {
                // With nothing selected, the stored user is left as it was. Otherwise the selected
                // Id, int.MinValue for NotAssigned included, is resolved through userCtl.GetUser
                // and cloned before it is stored.
                SelectorItem sit = (SelectorItem)drpUnusedCreditsUser_Obsolet.SelectedItem;
                if (sit != null)
                {
                    cloneGlobalSettings.SetUnusedCreditsUser_Old(User.Clone(userCtl.GetUser(sit.Id)));
                }
            }

            // Runs after the clone has been updated so the tracker compares the new values.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Returns false without comparing when there is no FormConnector (this case is logged as
        /// serious), when there is no key outside new-entry mode, or when no clone exists.
        /// Otherwise the clone is compared with the baseline loaded alongside it.
        /// </summary>
        internal override bool DataChanged()
        {
            if (this.FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }
            else
            {
                if (this.FormConnector.DBKey == null && !this.NewEntryMode)
                    return false;
            }

            if (cloneGlobalSettings == null)
                return false;

            // Calling DataChanged therefore writes the current control values into the clone as a
            // side effect.
            UpdateData();
            if (!cloneGlobalSettings.Equals(SmartProductCompare))
            {
                // In new-entry mode there is no meaningful baseline to diff against, so the delta
                // is only logged for existing records.
                if (!NewEntryMode)
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneGlobalSettings, true, true));
                return true;
            }

            return false;
        }

        private void SetVisible()
        {
            // Major version 48 or lower shows the unused-credits selector; 49 or higher shows the
            // two newer checkboxes instead. The labels of those two checkboxes are not toggled
            // here.
            drpUnusedCreditsUser_Obsolet.Visible = DataLoaderFactory.Instance.GetMajorVersion() <= 48;
            lblUnusedCreditsUser_Obsolet.Visible = DataLoaderFactory.Instance.GetMajorVersion() <= 48;
            chkCashShowWarnings.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49;
            chkSelfserviceToCash.Visible = DataLoaderFactory.Instance.GetMajorVersion() >= 49;

            SetComponentVisible(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with the texts from Ausgabetexte.
        /// </summary>
        private void TranslateComponent()
        {
            lblFreeDrawingsToCash.Text = Ausgabetexte.FreeDrawingsToCash;
            lblUnusedCreditsUser_Obsolet.Text = Ausgabetexte.UnusedCreditsUser;
            lblAllDebitToCash.Text = Ausgabetexte.AllDebitToCash;
            lblDayChangeTime.Text = Ausgabetexte.DayChangeTime;
            lblCashShowWarnings.Text = Ausgabetexte.CashShowWarnings;
            lblSelfserviceToCash.Text = Ausgabetexte.SelfServiceToCash;
        }

        private void InitFormComponendTracker()
        {
            // Captures the starting value of each control, keyed by the control and its label. The
            // dropdown is tracked through the stored user's ToTechStringOrEmpty string, not
            // through the combo selection.
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(edtDayChangeTime, lblDayChangeTime, cloneGlobalSettings.DayChangeTime);
            formComponentTracker.InitComponentString(drpUnusedCreditsUser_Obsolet, lblUnusedCreditsUser_Obsolet, cloneGlobalSettings.UnusedCreditsUser_Obsolete.ToTechStringOrEmpty());
            formComponentTracker.InitComponentBool(chkFreeDrawingsToCash, lblFreeDrawingsToCash, cloneGlobalSettings.FreeDrawingsToCash);
            formComponentTracker.InitComponentBool(chkAllDebitToCash, lblAllDebitToCash, cloneGlobalSettings.AllDebitToCash);
            formComponentTracker.InitComponentBool(chkCashShowWarnings, lblCashShowWarnings, cloneGlobalSettings.CashShowWarnings);
            formComponentTracker.InitComponentBool(chkSelfserviceToCash, lblSelfserviceToCash, cloneGlobalSettings.SelfserviceToCash);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneGlobalSettings == null)
                return;
            // Each call pairs the same control, label and clone value that
            // InitFormComponendTracker registered, so any new field must be added to both methods.
            formComponentTracker.SetColorIfChangedInt(edtDayChangeTime, lblDayChangeTime, cloneGlobalSettings.DayChangeTime);
            formComponentTracker.SetColorIfChangedString(drpUnusedCreditsUser_Obsolet, lblUnusedCreditsUser_Obsolet, cloneGlobalSettings.UnusedCreditsUser_Obsolete.ToTechStringOrEmpty());
            formComponentTracker.SetColorIfChangedBool(chkFreeDrawingsToCash, lblFreeDrawingsToCash, cloneGlobalSettings.FreeDrawingsToCash);
            formComponentTracker.SetColorIfChangedBool(chkAllDebitToCash, lblAllDebitToCash, cloneGlobalSettings.AllDebitToCash);
            formComponentTracker.SetColorIfChangedBool(chkCashShowWarnings, lblCashShowWarnings, cloneGlobalSettings.CashShowWarnings);
            formComponentTracker.SetColorIfChangedBool(chkSelfserviceToCash, lblSelfserviceToCash, cloneGlobalSettings.SelfserviceToCash);
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a two-column table with labels on the left and inputs on the right.
        /// Rows 0 to 4 and row 6 are filled, row 5 stays empty, and the eighth row has a fixed
        /// height of 17 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.chkSelfserviceToCash = new System.Windows.Forms.CheckBox();
            this.chkCashShowWarnings = new System.Windows.Forms.CheckBox();
            this.lblDayChangeTime = new System.Windows.Forms.Label();
            this.edtDayChangeTime = new System.Windows.Forms.TextBox();
            this.lblUnusedCreditsUser_Obsolet = new System.Windows.Forms.Label();
            this.chkFreeDrawingsToCash = new System.Windows.Forms.CheckBox();
            this.chkAllDebitToCash = new System.Windows.Forms.CheckBox();
            this.drpUnusedCreditsUser_Obsolet = new System.Windows.Forms.ComboBox();
            this.lblFreeDrawingsToCash = new System.Windows.Forms.Label();
            this.lblAllDebitToCash = new System.Windows.Forms.Label();
            this.lblCashShowWarnings = new System.Windows.Forms.Label();
            this.lblSelfserviceToCash = new System.Windows.Forms.Label();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.chkSelfserviceToCash, 1, 6);
            this.tlpGlobal.Controls.Add(this.chkCashShowWarnings, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblDayChangeTime, 0, 0);
            this.tlpGlobal.Controls.Add(this.edtDayChangeTime, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblUnusedCreditsUser_Obsolet, 0, 1);
            this.tlpGlobal.Controls.Add(this.chkFreeDrawingsToCash, 1, 2);
            this.tlpGlobal.Controls.Add(this.chkAllDebitToCash, 1, 3);
            this.tlpGlobal.Controls.Add(this.drpUnusedCreditsUser_Obsolet, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblFreeDrawingsToCash, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblAllDebitToCash, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblCashShowWarnings, 0, 4);
            this.tlpGlobal.Controls.Add(this.lblSelfserviceToCash, 0, 6);
            this.tlpGlobal.Location = new System.Drawing.Point(10, 10);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 8;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpGlobal.Size = new System.Drawing.Size(295, 169);
            this.tlpGlobal.TabIndex = 0;
            // 
            // chkSelfserviceToCash
            // 
            this.chkSelfserviceToCash.AutoSize = true;
            this.chkSelfserviceToCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSelfserviceToCash.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSelfserviceToCash.Location = new System.Drawing.Point(128, 116);
            this.chkSelfserviceToCash.Name = "chkSelfserviceToCash";
            this.chkSelfserviceToCash.Size = new System.Drawing.Size(15, 14);
            this.chkSelfserviceToCash.TabIndex = 5;
            this.chkSelfserviceToCash.UseVisualStyleBackColor = true;
            // 
            // chkCashShowWarnings
            // 
            this.chkCashShowWarnings.AutoSize = true;
            this.chkCashShowWarnings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCashShowWarnings.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkCashShowWarnings.Location = new System.Drawing.Point(128, 96);
            this.chkCashShowWarnings.Name = "chkCashShowWarnings";
            this.chkCashShowWarnings.Size = new System.Drawing.Size(15, 14);
            this.chkCashShowWarnings.TabIndex = 4;
            this.chkCashShowWarnings.UseVisualStyleBackColor = true;
            // 
            // lblDayChangeTime
            // 
            this.lblDayChangeTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDayChangeTime.AutoSize = true;
            this.lblDayChangeTime.Location = new System.Drawing.Point(3, 6);
            this.lblDayChangeTime.Name = "lblDayChangeTime";
            this.lblDayChangeTime.Size = new System.Drawing.Size(96, 13);
            this.lblDayChangeTime.TabIndex = 0;
            this.lblDayChangeTime.Text = "lblDayChangeTime";
            // 
            // edtDayChangeTime
            // 
            this.edtDayChangeTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDayChangeTime.Location = new System.Drawing.Point(128, 3);
            this.edtDayChangeTime.Name = "edtDayChangeTime";
            this.edtDayChangeTime.Size = new System.Drawing.Size(164, 20);
            this.edtDayChangeTime.TabIndex = 0;
            // 
            // lblUnusedCreditsUser_Obsolet
            // 
            this.lblUnusedCreditsUser_Obsolet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnusedCreditsUser_Obsolet.AutoSize = true;
            this.lblUnusedCreditsUser_Obsolet.Location = new System.Drawing.Point(3, 33);
            this.lblUnusedCreditsUser_Obsolet.Name = "lblUnusedCreditsUser_Obsolet";
            this.lblUnusedCreditsUser_Obsolet.Size = new System.Drawing.Size(43, 13);
            this.lblUnusedCreditsUser_Obsolet.TabIndex = 0;
            this.lblUnusedCreditsUser_Obsolet.Text = "Obsolet";
            // 
            // chkFreeDrawingsToCash
            // 
            this.chkFreeDrawingsToCash.AutoSize = true;
            this.chkFreeDrawingsToCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFreeDrawingsToCash.Location = new System.Drawing.Point(128, 56);
            this.chkFreeDrawingsToCash.Name = "chkFreeDrawingsToCash";
            this.chkFreeDrawingsToCash.Size = new System.Drawing.Size(15, 14);
            this.chkFreeDrawingsToCash.TabIndex = 2;
            this.chkFreeDrawingsToCash.UseVisualStyleBackColor = true;
            // 
            // chkAllDebitToCash
            // 
            this.chkAllDebitToCash.AutoSize = true;
            this.chkAllDebitToCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllDebitToCash.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAllDebitToCash.Location = new System.Drawing.Point(128, 76);
            this.chkAllDebitToCash.Name = "chkAllDebitToCash";
            this.chkAllDebitToCash.Size = new System.Drawing.Size(15, 14);
            this.chkAllDebitToCash.TabIndex = 3;
            this.chkAllDebitToCash.UseVisualStyleBackColor = true;
            // 
            // drpUnusedCreditsUser_Obsolet
            // 
            this.drpUnusedCreditsUser_Obsolet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpUnusedCreditsUser_Obsolet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpUnusedCreditsUser_Obsolet.FormattingEnabled = true;
            this.drpUnusedCreditsUser_Obsolet.Location = new System.Drawing.Point(128, 29);
            this.drpUnusedCreditsUser_Obsolet.Name = "drpUnusedCreditsUser_Obsolet";
            this.drpUnusedCreditsUser_Obsolet.Size = new System.Drawing.Size(164, 21);
            this.drpUnusedCreditsUser_Obsolet.TabIndex = 1;
            // 
            // lblFreeDrawingsToCash
            // 
            this.lblFreeDrawingsToCash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFreeDrawingsToCash.AutoSize = true;
            this.lblFreeDrawingsToCash.Location = new System.Drawing.Point(3, 56);
            this.lblFreeDrawingsToCash.Name = "lblFreeDrawingsToCash";
            this.lblFreeDrawingsToCash.Size = new System.Drawing.Size(119, 13);
            this.lblFreeDrawingsToCash.TabIndex = 6;
            this.lblFreeDrawingsToCash.Text = "lblFreeDrawingsToCash";
            // 
            // lblAllDebitToCash
            // 
            this.lblAllDebitToCash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAllDebitToCash.AutoSize = true;
            this.lblAllDebitToCash.Location = new System.Drawing.Point(3, 76);
            this.lblAllDebitToCash.Name = "lblAllDebitToCash";
            this.lblAllDebitToCash.Size = new System.Drawing.Size(90, 13);
            this.lblAllDebitToCash.TabIndex = 7;
            this.lblAllDebitToCash.Text = "lblAllDebitToCash";
            // 
            // lblCashShowWarnings
            // 
            this.lblCashShowWarnings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashShowWarnings.AutoSize = true;
            this.lblCashShowWarnings.Location = new System.Drawing.Point(3, 96);
            this.lblCashShowWarnings.Name = "lblCashShowWarnings";
            this.lblCashShowWarnings.Size = new System.Drawing.Size(113, 13);
            this.lblCashShowWarnings.TabIndex = 8;
            this.lblCashShowWarnings.Text = "lblCashShowWarnings";
            // 
            // lblSelfserviceToCash
            // 
            this.lblSelfserviceToCash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelfserviceToCash.AutoSize = true;
            this.lblSelfserviceToCash.Location = new System.Drawing.Point(3, 116);
            this.lblSelfserviceToCash.Name = "lblSelfserviceToCash";
            this.lblSelfserviceToCash.Size = new System.Drawing.Size(106, 13);
            this.lblSelfserviceToCash.TabIndex = 9;
            this.lblSelfserviceToCash.Text = "lblSelfserviceToCash";
            // 
            // UcUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcUserSettings";
            this.Size = new System.Drawing.Size(364, 191);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
