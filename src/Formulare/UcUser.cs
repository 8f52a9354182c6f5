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
    /// <summary>
    /// Page of one user (id, name, group, team, billing group, deletable); new users get the next free id.
    /// </summary>
    public class UcUser : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private User cloneUser;
        private UserCtl userCtl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblId;
        private NumericUpDown nmId;
        private Label lblName;
        private TextBox edtName;
        private Label lblUserGroup;
        private ComboBox drpUserGroup;
        private Label lblTeam;
        private NumericUpDown nmTeam;
        private Label lblBillingGroup;
        private NumericUpDown nmBillingGroup;
        private Label lblDeletable;
        private CheckBox chkDeletable;

        public UcUser(FormConnector formConnector)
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
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.USER));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            userCtl = GetDataLoader().GetUserCtl();
            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
            SetNewEditMode(false);
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.NONE || !ucSaveCancelDelete.btnDelete.Visible)
            {
                return;
            }

            if (FormUtils.AskDelete(Ausgabetexte.User, userCtl, cloneUser)
                && userCtl.Delete(cloneUser, null))
            {
                cloneUser = null;
                this.FormConnector.RemoveSscButton(this.FormConnector.SscButton);
                if (!this.FormConnector.SetNextOrPrevButton(this.FormConnector.SscButton, true))
                {
                    this.SetVisible(false);
                }
            }
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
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
            ucSaveCancelDelete?.SetButtonFooter(cloneUser != null, state);
        }

        private void SetVisible(bool visible)
        {
            this.tlpGlobal.Visible = visible;
            ucSaveCancelDelete.SetButtonFooter(cloneUser != null, NewEntryMode);
            ucSaveCancelDelete.SetDeleteVisible(visible && cloneUser != null);
            SetComponentVisible(false);
        }

        internal override void ResetData()
        {
            SetNewEditMode(false);
            base.ResetData();
        }

        public override bool SaveData()
        {
            bool saveSuccessfull = false;
            UpdateData();
            if (DataValid())
            {
                if (NewEntryMode)
                {
                    saveSuccessfull = userCtl.Insert(cloneUser);
                }
                else
                {
                    saveSuccessfull = userCtl.Update(cloneUser, cloneUser.DBKey);
                }
                if (!saveSuccessfull)
                {
                    return false;
                }

                SmartProduct smartProduct = userCtl.GetReservoir().GetSmartProduct(cloneUser.DBKey, true);
                FormConnector.SetSmartProductPreset(smartProduct);
                if (NewEntryMode)
                {
                    cloneUser = null;
                    SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), smartProduct);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                }
                else
                {
                    FormConnector.Update(smartProduct);
                }
                ResetData();
            }
            return saveSuccessfull;
        }

        protected override bool DataValid()
        {
            if (cloneUser == null)
            {
                return true;
            }
            if (NewEntryMode && userCtl.GetReservoir().GetSmartProduct(cloneUser.DBKey, false) != null)
            {
                FormUtils.ShowError(Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", cloneUser.Id.ToString()).Replace("{1}", Ausgabetexte.User));
                return false;
            }
            return base.DataValid(cloneUser, ucHeader, true);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneUser = new User(userCtl.GetReservoir().GetSmartProducts().Count == 0 ? 1
                    : System.Linq.Enumerable.Max(userCtl.GetReservoir().GetSmartProducts(), u => u.Id) + 1);
                cloneUser.SetUserGroup(GetDataLoader().GetUserGroupCtl().GetDefaultUserGroup());
                cloneUser.Deletable = 1;
                nmId.Enabled = true;
            }
            else
            {
                SmartProductCompare = userCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneUser = User.Clone(userCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
                nmId.Enabled = false;
                if (this.FormConnector.DBKeyIsEmpty() || cloneUser == null)
                {
                    this.SetVisible(false);
                    return null;
                }
            }
            InitFormComponendTracker();
            return cloneUser;
        }

        protected override void DisplayData()
        {
            if (cloneUser == null)
            {
                return;
            }
            FormUtils.SetNmValue(nmId, cloneUser.Id);
            edtName.Text = cloneUser.CustomName;
            drpUserGroup.Items.Clear();
            drpUserGroup.Items.AddRange(GetDataLoader().GetUserGroupCtl().GetReservoir().GetSmartProducts().ToArray());
            drpUserGroup.DisplayMember = "DisplayMember";
            drpUserGroup.SelectedItem = cloneUser.UserGroup == null ? null
                : GetDataLoader().GetUserGroupCtl().GetReservoir().GetSmartProduct(cloneUser.UserGroup.DBKey, false);
            FormUtils.SetNmValue(nmTeam, cloneUser.Team);
            FormUtils.SetNmValue(nmBillingGroup, cloneUser.BillingGroup);
            chkDeletable.Checked = cloneUser.Deletable != 0;
        }

        protected override void UpdateData()
        {
            if (cloneUser == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneUser == null wurde versucht.");
                return;
            }
            cloneUser.Id = decimal.ToInt32(nmId.Value);
            cloneUser.CustomName = edtName.Text;
            cloneUser.SetUserGroup(drpUserGroup.SelectedItem as UserGroup);
            cloneUser.Team = decimal.ToInt32(nmTeam.Value);
            cloneUser.BillingGroup = decimal.ToInt32(nmBillingGroup.Value);
            cloneUser.Deletable = chkDeletable.Checked ? 1 : 0;
            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneUser == null || (FormConnector.DBKey == null && !NewEntryMode))
            {
                return false;
            }
            UpdateData();
            if (!cloneUser.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneUser, true, true));
                }
                return true;
            }
            return false;
        }

        private void TranslateComponent()
        {
            lblId.Text = Ausgabetexte.Identifier;
            lblName.Text = Ausgabetexte.Name;
            lblUserGroup.Text = Ausgabetexte.UserGroup;
            lblTeam.Text = Ausgabetexte.Team;
            lblBillingGroup.Text = Ausgabetexte.BillingGroup;
            lblDeletable.Text = Ausgabetexte.Delete;
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmId, lblId, cloneUser.Id);
            formComponentTracker.InitComponentString(edtName, lblName, cloneUser.CustomName);
            formComponentTracker.InitComponentInt(nmTeam, lblTeam, cloneUser.Team);
            formComponentTracker.InitComponentInt(nmBillingGroup, lblBillingGroup, cloneUser.BillingGroup);
            formComponentTracker.InitComponentInt(chkDeletable, lblDeletable, cloneUser.Deletable);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneUser == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedInt(nmId, lblId, cloneUser.Id);
            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneUser.CustomName);
            formComponentTracker.SetColorIfChangedInt(nmTeam, lblTeam, cloneUser.Team);
            formComponentTracker.SetColorIfChangedInt(nmBillingGroup, lblBillingGroup, cloneUser.BillingGroup);
            formComponentTracker.SetColorIfChangedInt(chkDeletable, lblDeletable, cloneUser.Deletable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpGlobal = new TableLayoutPanel();
            this.lblId = new Label();
            this.nmId = new NumericUpDown();
            this.lblName = new Label();
            this.edtName = new TextBox();
            this.lblUserGroup = new Label();
            this.drpUserGroup = new ComboBox();
            this.lblTeam = new Label();
            this.nmTeam = new NumericUpDown();
            this.lblBillingGroup = new Label();
            this.nmBillingGroup = new NumericUpDown();
            this.lblDeletable = new Label();
            this.chkDeletable = new CheckBox();
            this.tlpGlobal.SuspendLayout();
            ((ISupportInitialize)this.nmId).BeginInit();
            ((ISupportInitialize)this.nmTeam).BeginInit();
            ((ISupportInitialize)this.nmBillingGroup).BeginInit();
            this.SuspendLayout();
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblId, 0, 0);
            this.tlpGlobal.Controls.Add(this.nmId, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblName, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtName, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblUserGroup, 0, 2);
            this.tlpGlobal.Controls.Add(this.drpUserGroup, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblTeam, 0, 3);
            this.tlpGlobal.Controls.Add(this.nmTeam, 1, 3);
            this.tlpGlobal.Controls.Add(this.lblBillingGroup, 0, 4);
            this.tlpGlobal.Controls.Add(this.nmBillingGroup, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblDeletable, 0, 5);
            this.tlpGlobal.Controls.Add(this.chkDeletable, 1, 5);
            this.tlpGlobal.Location = new Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 6;
            this.tlpGlobal.Size = new Size(467, 170);
            this.lblId.Anchor = AnchorStyles.Left;
            this.lblId.AutoSize = true;
            this.lblId.Name = "lblId";
            this.nmId.Anchor = AnchorStyles.Left;
            this.nmId.Maximum = new decimal(int.MaxValue);
            this.nmId.Name = "nmId";
            this.nmId.Size = new Size(101, 20);
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.edtName.Name = "edtName";
            this.edtName.Size = new Size(330, 20);
            this.lblUserGroup.Anchor = AnchorStyles.Left;
            this.lblUserGroup.AutoSize = true;
            this.lblUserGroup.Name = "lblUserGroup";
            this.drpUserGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpUserGroup.Name = "drpUserGroup";
            this.drpUserGroup.Size = new Size(330, 21);
            this.lblTeam.Anchor = AnchorStyles.Left;
            this.lblTeam.AutoSize = true;
            this.lblTeam.Name = "lblTeam";
            this.nmTeam.Anchor = AnchorStyles.Left;
            this.nmTeam.Maximum = new decimal(int.MaxValue);
            this.nmTeam.Name = "nmTeam";
            this.nmTeam.Size = new Size(101, 20);
            this.lblBillingGroup.Anchor = AnchorStyles.Left;
            this.lblBillingGroup.AutoSize = true;
            this.lblBillingGroup.Name = "lblBillingGroup";
            this.nmBillingGroup.Anchor = AnchorStyles.Left;
            this.nmBillingGroup.Maximum = new decimal(int.MaxValue);
            this.nmBillingGroup.Name = "nmBillingGroup";
            this.nmBillingGroup.Size = new Size(101, 20);
            this.lblDeletable.Anchor = AnchorStyles.Left;
            this.lblDeletable.AutoSize = true;
            this.lblDeletable.Name = "lblDeletable";
            this.chkDeletable.Anchor = AnchorStyles.Left;
            this.chkDeletable.Name = "chkDeletable";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcUser";
            this.Size = new Size(467, 130);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((ISupportInitialize)this.nmId).EndInit();
            ((ISupportInitialize)this.nmTeam).EndInit();
            ((ISupportInitialize)this.nmBillingGroup).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
