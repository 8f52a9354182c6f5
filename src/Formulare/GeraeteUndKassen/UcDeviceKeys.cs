using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// The device keys of one device: keys of type DEVICE whose ParentId is the device's id.
    /// Keys are assigned to and taken from the device; the device itself is edited on its own
    /// page.
    /// </summary>
    public class UcDeviceKeys : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly DeviceCtl deviceCtl;
        readonly KeyCtl keyCtl;
        Device device;
        readonly List<Key> cloneKeys = new List<Key>();

        TableLayoutPanel tlpGlobal;
        Label lblDevice;
        Label lblDeviceText;
        Label lblKey;
        ComboBox drpKey;
        Button btnAddKey;
        Label lblKeys;
        ListBox lstKeys;
        Button btnRemoveKey;

        public UcDeviceKeys(FormConnector formConnector)
        {
            InitializeComponent();

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            ucSaveCancelDelete.SetDeleteVisible(false);
            ucSaveCancelDelete.SetNewEntryVisible(false);
            SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetFormConnector(formConnector);
            deviceCtl = GetDataLoader().GetDeviceCtl();
            keyCtl = GetDataLoader().GetKeyCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        public override bool SaveData()
        {
            if (device == null)
            {
                return false;
            }
            bool result = true;
            foreach (Key cloneKey in cloneKeys)
            {
                Key stored = keyCtl.GetReservoir().GetSmartProduct(cloneKey.DBKey, true);
                if (stored != null && stored.ParentId != cloneKey.ParentId)
                {
                    result &= keyCtl.Update(cloneKey, cloneKey.DBKey);
                }
            }
            FormConnector.Update(device);
            ResetData();
            return result;
        }

        internal override bool DataChanged()
        {
            foreach (Key cloneKey in cloneKeys)
            {
                Key stored = keyCtl.GetReservoir().GetSmartProduct(cloneKey.DBKey, false);
                if (stored != null && stored.ParentId != cloneKey.ParentId)
                {
                    return true;
                }
            }
            return false;
        }

        protected override SmartProduct LoadData()
        {
            cloneKeys.Clear();
            if (FormConnector.DBKeyIsEmpty())
            {
                tlpGlobal.Visible = false;
                ucSaveCancelDelete.SetButtonFooter(false, false);
                device = null;
                SmartProductCompare = null;
                return null;
            }
            device = deviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            SmartProductCompare = device;
            ucSaveCancelDelete.SetButtonFooter(device != null, false);
            if (device == null)
            {
                return null;
            }
            foreach (Key key in keyCtl.GetReservoir().GetSmartProducts(device.ModuleNr))
            {
                if (key.Type == KeyTypeEnum.DEVICE)
                {
                    cloneKeys.Add(Key.Clone(key));
                }
            }
            SetHeaderInfos(device, ucHeader, true);
            tlpGlobal.Visible = true;
            return device;
        }

        protected override void DisplayData()
        {
            if (device == null)
            {
                return;
            }
            lblDeviceText.Text = device.Description;
            drpKey.Items.Clear();
            lstKeys.Items.Clear();
            foreach (Key key in cloneKeys)
            {
                if (key.ParentId == device.Id)
                {
                    lstKeys.Items.Add(key);
                }
                else
                {
                    drpKey.Items.Add(key);
                }
            }
            drpKey.DisplayMember = "DisplayMember";
            lstKeys.DisplayMember = "DisplayMember";
        }

        private void BtnAddKey_Click(object sender, EventArgs e)
        {
            if (device != null && drpKey.SelectedItem is Key key)
            {
                key.ParentId = device.Id;
                DisplayData();
            }
        }

        private void BtnRemoveKey_Click(object sender, EventArgs e)
        {
            if (device != null && lstKeys.SelectedItem is Key key)
            {
                key.ParentId = int.MinValue;
                DisplayData();
            }
        }

        void TranslateComponent()
        {
            lblDevice.Text = Ausgabetexte.Device;
            lblKey.Text = Ausgabetexte.DeviceKey;
            lblKeys.Text = Ausgabetexte.ProductKeys;
            btnAddKey.Text = Ausgabetexte.Add;
            btnRemoveKey.Text = Ausgabetexte.Delete;
        }

        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            lblDevice = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            lblDeviceText = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Name = "lblDeviceText" };
            lblKey = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpKey = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpKey" };
            btnAddKey = new Button { Dock = DockStyle.Fill, Name = "btnAddKey" };
            btnAddKey.Click += BtnAddKey_Click;
            lblKeys = new Label { AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top };
            lstKeys = new ListBox { Dock = DockStyle.Fill, Height = 150, Name = "lstKeys" };
            btnRemoveKey = new Button { Dock = DockStyle.Top, Name = "btnRemoveKey" };
            btnRemoveKey.Click += BtnRemoveKey_Click;
            tlpGlobal.Controls.Add(lblDevice, 0, 0);
            tlpGlobal.Controls.Add(lblDeviceText, 1, 0);
            tlpGlobal.Controls.Add(lblKey, 0, 1);
            tlpGlobal.Controls.Add(drpKey, 1, 1);
            tlpGlobal.Controls.Add(btnAddKey, 2, 1);
            tlpGlobal.Controls.Add(lblKeys, 0, 2);
            tlpGlobal.Controls.Add(lstKeys, 1, 2);
            tlpGlobal.Controls.Add(btnRemoveKey, 2, 2);
            Controls.Add(tlpGlobal);
            Name = "UcDeviceKeys";
        }
    }
}
