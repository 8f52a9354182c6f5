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
    /// Page of one user group (id, name, shown in the configuration); new groups get the next free id.
    /// </summary>
    public class UcUserGroup : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        private UserGroup cloneUserGroup;
        private UserGroupCtl userGroupCtl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblId;
        private NumericUpDown nmId;
        private Label lblName;
        private TextBox edtName;
        private Label lblDisplayable;
        private CheckBox chkDisplayable;

        public UcUserGroup(FormConnector formConnector)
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
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.USER_GROUPS));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            userGroupCtl = GetDataLoader().GetUserGroupCtl();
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

            if (FormUtils.AskDelete(Ausgabetexte.UserGroup, userGroupCtl, cloneUserGroup)
                && userGroupCtl.Delete(cloneUserGroup, null))
            {
                cloneUserGroup = null;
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
            ucSaveCancelDelete?.SetButtonFooter(cloneUserGroup != null, state);
        }

        private void SetVisible(bool visible)
        {
            this.tlpGlobal.Visible = visible;
            ucSaveCancelDelete.SetButtonFooter(cloneUserGroup != null, NewEntryMode);
            ucSaveCancelDelete.SetDeleteVisible(visible && cloneUserGroup != null);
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
                    saveSuccessfull = userGroupCtl.Insert(cloneUserGroup);
                }
                else
                {
                    saveSuccessfull = userGroupCtl.Update(cloneUserGroup, cloneUserGroup.DBKey);
                }
                if (!saveSuccessfull)
                {
                    return false;
                }

                SmartProduct smartProduct = userGroupCtl.GetReservoir().GetSmartProduct(cloneUserGroup.DBKey, true);
                FormConnector.SetSmartProductPreset(smartProduct);
                if (NewEntryMode)
                {
                    cloneUserGroup = null;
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
            if (cloneUserGroup == null)
            {
                return true;
            }
            if (NewEntryMode && userGroupCtl.GetReservoir().GetSmartProduct(cloneUserGroup.DBKey, false) != null)
            {
                FormUtils.ShowError(Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", cloneUserGroup.Id.ToString()).Replace("{1}", Ausgabetexte.UserGroup));
                return false;
            }
            return base.DataValid(cloneUserGroup, ucHeader, true);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneUserGroup = new UserGroup(userGroupCtl.GetReservoir().GetSmartProducts().Count == 0 ? 1
                    : System.Linq.Enumerable.Max(userGroupCtl.GetReservoir().GetSmartProducts(), ug => ug.Id) + 1);
                nmId.Enabled = true;
            }
            else
            {
                SmartProductCompare = userGroupCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneUserGroup = UserGroup.Clone(userGroupCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
                nmId.Enabled = false;
                if (this.FormConnector.DBKeyIsEmpty() || cloneUserGroup == null)
                {
                    this.SetVisible(false);
                    return null;
                }
            }
            InitFormComponendTracker();
            return cloneUserGroup;
        }

        protected override void DisplayData()
        {
            if (cloneUserGroup == null)
            {
                return;
            }
            FormUtils.SetNmValue(nmId, cloneUserGroup.Id);
            edtName.Text = cloneUserGroup.Name;
            chkDisplayable.Checked = cloneUserGroup.Displayable;
        }

        protected override void UpdateData()
        {
            if (cloneUserGroup == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneUserGroup == null wurde versucht.");
                return;
            }
            cloneUserGroup.Id = decimal.ToInt32(nmId.Value);
            cloneUserGroup.Name = edtName.Text;
            cloneUserGroup.Displayable = chkDisplayable.Checked;
            CheckFormComponendTracker();
        }

        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneUserGroup == null || (FormConnector.DBKey == null && !NewEntryMode))
            {
                return false;
            }
            UpdateData();
            if (!cloneUserGroup.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneUserGroup, true, true));
                }
                return true;
            }
            return false;
        }

        private void TranslateComponent()
        {
            lblId.Text = Ausgabetexte.Identifier;
            lblName.Text = Ausgabetexte.Name;
            lblDisplayable.Text = "Displayable";
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmId, lblId, cloneUserGroup.Id);
            formComponentTracker.InitComponentString(edtName, lblName, cloneUserGroup.Name);
            formComponentTracker.InitComponentBool(chkDisplayable, lblDisplayable, cloneUserGroup.Displayable);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneUserGroup == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedInt(nmId, lblId, cloneUserGroup.Id);
            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneUserGroup.Name);
            formComponentTracker.SetColorIfChangedBool(chkDisplayable, lblDisplayable, cloneUserGroup.Displayable);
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
            this.lblDisplayable = new Label();
            this.chkDisplayable = new CheckBox();
            this.tlpGlobal.SuspendLayout();
            ((ISupportInitialize)this.nmId).BeginInit();
            this.SuspendLayout();
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 2;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblId, 0, 0);
            this.tlpGlobal.Controls.Add(this.nmId, 1, 0);
            this.tlpGlobal.Controls.Add(this.lblName, 0, 1);
            this.tlpGlobal.Controls.Add(this.edtName, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblDisplayable, 0, 2);
            this.tlpGlobal.Controls.Add(this.chkDisplayable, 1, 2);
            this.tlpGlobal.Location = new Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 3;
            this.tlpGlobal.Size = new Size(467, 90);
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
            this.lblDisplayable.Anchor = AnchorStyles.Left;
            this.lblDisplayable.AutoSize = true;
            this.lblDisplayable.Name = "lblDisplayable";
            this.chkDisplayable.Anchor = AnchorStyles.Left;
            this.chkDisplayable.Name = "chkDisplayable";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcUserGroup";
            this.Size = new Size(467, 130);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((ISupportInitialize)this.nmId).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
