using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Page of one side-up station: its description and the keys that belong to it.
    /// </summary>
    public class UcSideUpStation : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly SideUpStationCtl sideUpStationCtl;
        readonly SideUpKeyCtl sideUpKeyCtl;
        readonly KeyCtl keyCtl;
        SideUpStation cloneSideUpStation;
        readonly List<SideUpKey> sideUpKeys = new List<SideUpKey>();
        bool keysChanged;

        TableLayoutPanel tlpGlobal;
        Label lblDescription;
        TextBox edtDescription;
        Label lblKey;
        ComboBox drpKey;
        Button btnAddKey;
        Label lblKeys;
        ListBox lstKeys;
        Button btnRemoveKey;

        public UcSideUpStation(FormConnector formConnector)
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
            sideUpStationCtl = GetDataLoader().GetSideUpStationCtl();
            sideUpKeyCtl = GetDataLoader().GetSideUpKeyCtl();
            keyCtl = GetDataLoader().GetKeyCtl();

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
            ucSaveCancelDelete.SetButtonFooter(cloneSideUpStation != null, state);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            bool newEntry = NewEntryMode;
            if (!sideUpStationCtl.SaveWithKeys(cloneSideUpStation, sideUpKeys, newEntry))
            {
                return false;
            }
            SmartProduct saved = sideUpStationCtl.GetReservoir().GetSmartProduct(cloneSideUpStation.DBKey, true);
            if (newEntry)
            {
                cloneSideUpStation = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                return true;
            }
            FormConnector.Update(saved);
            FormConnector.SortAndDisplayButtonMenue();
            ResetData();
            return true;
        }

        protected override void UpdateData()
        {
            if (cloneSideUpStation == null)
            {
                return;
            }
            cloneSideUpStation.Description = edtDescription.Text;
        }

        internal override bool DataChanged()
        {
            if (cloneSideUpStation == null)
            {
                return false;
            }
            UpdateData();
            return keysChanged || !cloneSideUpStation.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            sideUpKeys.Clear();
            keysChanged = false;
            if (NewEntryMode)
            {
                cloneSideUpStation = new SideUpStation(GetActModuleNr());
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    cloneSideUpStation = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = sideUpStationCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneSideUpStation = SideUpStation.Clone((SideUpStation)SmartProductCompare);
                if (cloneSideUpStation != null)
                {
                    foreach (SideUpKey sideUpKey in sideUpKeyCtl.GetSideUpKeys(cloneSideUpStation))
                    {
                        sideUpKeys.Add(SideUpKey.Clone(sideUpKey));
                    }
                }
            }
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (cloneSideUpStation == null)
            {
                return null;
            }
            SetHeaderInfos(cloneSideUpStation, ucHeader, true);
            tlpGlobal.Visible = true;
            return cloneSideUpStation;
        }

        protected override void DisplayData()
        {
            if (cloneSideUpStation == null)
            {
                return;
            }
            edtDescription.Text = cloneSideUpStation.Description;
            drpKey.Items.Clear();
            drpKey.Items.AddRange(keyCtl.GetReservoir().GetSmartProducts(cloneSideUpStation.ModuleNr).ToArray());
            drpKey.DisplayMember = "DisplayMember";
            FillKeys();
        }

        private void FillKeys()
        {
            lstKeys.Items.Clear();
            foreach (SideUpKey sideUpKey in sideUpKeys)
            {
                if (!sideUpKey.DeleteMeFlag && sideUpKey.Key != null)
                {
                    lstKeys.Items.Add(sideUpKey.Key);
                }
            }
            lstKeys.DisplayMember = "DisplayMember";
        }

        private void BtnAddKey_Click(object sender, EventArgs e)
        {
            if (cloneSideUpStation == null || !(drpKey.SelectedItem is Key key))
            {
                return;
            }
            SideUpKey existing = sideUpKeys.Find(x => x.Key != null && x.Key.DBKey.Equals(key.DBKey));
            if (existing != null)
            {
                existing.DeleteMeFlag = false;
            }
            else
            {
                SideUpKey sideUpKey = new SideUpKey(cloneSideUpStation.ModuleNr);
                sideUpKey.SetKey(key);
                sideUpKeys.Add(sideUpKey);
            }
            keysChanged = true;
            FillKeys();
        }

        private void BtnRemoveKey_Click(object sender, EventArgs e)
        {
            if (!(lstKeys.SelectedItem is Key key))
            {
                return;
            }
            SideUpKey sideUpKey = sideUpKeys.Find(x => x.Key != null && x.Key.DBKey.Equals(key.DBKey));
            if (sideUpKey != null)
            {
                sideUpKey.DeleteMeFlag = true;
                keysChanged = true;
            }
            FillKeys();
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneSideUpStation == null || NewEntryMode)
            {
                return;
            }
            SideUpStation stored = sideUpStationCtl.GetReservoir().GetSmartProduct(cloneSideUpStation.DBKey, true);
            if (FormUtils.AskDelete(Ausgabetexte.Description, sideUpStationCtl, stored) && sideUpStationCtl.Delete(stored, null))
            {
                cloneSideUpStation = null;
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
            if (cloneSideUpStation == null)
            {
                return true;
            }
            return DataValid(cloneSideUpStation, ucHeader, true, false, false);
        }

        void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblKey.Text = Ausgabetexte.Keynumber;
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
            lblDescription = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtDescription = new TextBox { Dock = DockStyle.Fill, Name = "edtDescription" };
            lblKey = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpKey = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpKey" };
            btnAddKey = new Button { Dock = DockStyle.Fill, Name = "btnAddKey" };
            btnAddKey.Click += BtnAddKey_Click;
            lblKeys = new Label { AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top };
            lstKeys = new ListBox { Dock = DockStyle.Fill, Height = 150, Name = "lstKeys" };
            btnRemoveKey = new Button { Dock = DockStyle.Top, Name = "btnRemoveKey" };
            btnRemoveKey.Click += BtnRemoveKey_Click;
            tlpGlobal.Controls.Add(lblDescription, 0, 0);
            tlpGlobal.Controls.Add(edtDescription, 1, 0);
            tlpGlobal.Controls.Add(lblKey, 0, 1);
            tlpGlobal.Controls.Add(drpKey, 1, 1);
            tlpGlobal.Controls.Add(btnAddKey, 2, 1);
            tlpGlobal.Controls.Add(lblKeys, 0, 2);
            tlpGlobal.Controls.Add(lstKeys, 1, 2);
            tlpGlobal.Controls.Add(btnRemoveKey, 2, 2);
            Controls.Add(tlpGlobal);
            Name = "UcSideUpStation";
        }
    }
}
