using System;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Page of one self-service remote point (module independent): type, description, address and
    /// login.
    /// </summary>
    public class UcSelfserviceRemotePoint : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly SelfserviceRemotePointCtl selfserviceRemotePointCtl;
        SelfserviceRemotePoint cloneRemotePoint;

        TableLayoutPanel tlpGlobal;
        Label lblType;
        ComboBox drpType;
        Label lblDescription;
        TextBox edtDescription;
        Label lblAddress;
        TextBox edtAddress;
        Label lblUser;
        TextBox edtUser;
        Label lblPassword;
        TextBox edtPassword;

        public UcSelfserviceRemotePoint(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetFormConnector(formConnector);
            selfserviceRemotePointCtl = GetDataLoader().GetSelfserviceRemotePointCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtDescription);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            ucSaveCancelDelete.SetButtonFooter(cloneRemotePoint != null, state);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            if (NewEntryMode)
            {
                if (!selfserviceRemotePointCtl.Insert(cloneRemotePoint))
                {
                    return false;
                }
                SmartProduct saved = selfserviceRemotePointCtl.GetReservoir().GetSmartProduct(cloneRemotePoint.DBKey, true);
                cloneRemotePoint = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                return true;
            }
            bool result = selfserviceRemotePointCtl.Update(cloneRemotePoint, cloneRemotePoint.DBKey);
            FormConnector.Update(selfserviceRemotePointCtl.GetReservoir().GetSmartProduct(cloneRemotePoint.DBKey, true));
            FormConnector.SortAndDisplayButtonMenue();
            ResetData();
            return result;
        }

        protected override void UpdateData()
        {
            if (cloneRemotePoint == null)
            {
                return;
            }
            cloneRemotePoint.Type = FormUtils.GetDrpValueEnum(drpType, cloneRemotePoint.Type);
            cloneRemotePoint.Description = edtDescription.Text;
            cloneRemotePoint.Address = edtAddress.Text;
            cloneRemotePoint.User = edtUser.Text;
            cloneRemotePoint.Password = edtPassword.Text;
        }

        internal override bool DataChanged()
        {
            if (cloneRemotePoint == null)
            {
                return false;
            }
            UpdateData();
            return !cloneRemotePoint.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneRemotePoint = new SelfserviceRemotePoint(0, Int32.MinValue, SelfserviceRemotePointEnum.SSA_SERVICE);
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    cloneRemotePoint = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = selfserviceRemotePointCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneRemotePoint = SelfserviceRemotePoint.Clone((SelfserviceRemotePoint)SmartProductCompare);
            }
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (cloneRemotePoint == null)
            {
                return null;
            }
            SetHeaderInfos(cloneRemotePoint, ucHeader, true);
            tlpGlobal.Visible = true;
            return cloneRemotePoint;
        }

        protected override void DisplayData()
        {
            if (cloneRemotePoint == null)
            {
                return;
            }
            Selector selector = new Selector(typeof(SelfserviceRemotePointEnum));
            drpType.Items.Clear();
            drpType.Items.AddRange(selector.GetSelectors());
            drpType.DisplayMember = selector.DisplayMember;
            drpType.SelectedItem = selector.GetSelectorItem((int)cloneRemotePoint.Type);
            edtDescription.Text = cloneRemotePoint.Description;
            edtAddress.Text = cloneRemotePoint.Address;
            edtUser.Text = cloneRemotePoint.User;
            edtPassword.Text = cloneRemotePoint.Password;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneRemotePoint == null || NewEntryMode)
            {
                return;
            }
            if (FormUtils.AskDelete(Ausgabetexte.Description, selfserviceRemotePointCtl, cloneRemotePoint)
                && selfserviceRemotePointCtl.Delete(selfserviceRemotePointCtl.GetReservoir().GetSmartProduct(cloneRemotePoint.DBKey, true), null))
            {
                cloneRemotePoint = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                }
            }
        }

        protected override bool DataValid()
        {
            if (cloneRemotePoint == null)
            {
                return true;
            }
            return DataValid(cloneRemotePoint, ucHeader, true, false, false);
        }

        void TranslateComponent()
        {
            lblType.Text = "Type";
            lblDescription.Text = Ausgabetexte.Description;
            lblAddress.Text = "Address";
            lblUser.Text = Ausgabetexte.User;
            lblPassword.Text = Ausgabetexte.Password;
        }

        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            lblType = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpType" };
            lblDescription = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtDescription = new TextBox { Dock = DockStyle.Fill, Name = "edtDescription" };
            lblAddress = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtAddress = new TextBox { Dock = DockStyle.Fill, Name = "edtAddress" };
            lblUser = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtUser = new TextBox { Dock = DockStyle.Fill, Name = "edtUser" };
            lblPassword = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtPassword = new TextBox { Dock = DockStyle.Fill, Name = "edtPassword", UseSystemPasswordChar = true };
            tlpGlobal.Controls.Add(lblType, 0, 0);
            tlpGlobal.Controls.Add(drpType, 1, 0);
            tlpGlobal.Controls.Add(lblDescription, 0, 1);
            tlpGlobal.Controls.Add(edtDescription, 1, 1);
            tlpGlobal.Controls.Add(lblAddress, 0, 2);
            tlpGlobal.Controls.Add(edtAddress, 1, 2);
            tlpGlobal.Controls.Add(lblUser, 0, 3);
            tlpGlobal.Controls.Add(edtUser, 1, 3);
            tlpGlobal.Controls.Add(lblPassword, 0, 4);
            tlpGlobal.Controls.Add(edtPassword, 1, 4);
            Controls.Add(tlpGlobal);
            Name = "UcSelfserviceRemotePoint";
        }
    }
}
