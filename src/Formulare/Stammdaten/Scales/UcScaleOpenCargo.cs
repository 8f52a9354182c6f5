using System;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.Stammdaten.Scales
{
    /// <summary>
    /// Page of one container scale pool (open cargo): its name and the scales that weigh into it.
    /// As a popup it hands the saved pool back through SmartProductCompare.
    /// </summary>
    public class UcScaleOpenCargo : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        ContainerScalePoolCtl containerScalePoolCtl;
        ScaleCtl scaleCtl;
        ContainerScalePool cloneContainerScalePool;

        TableLayoutPanel tlpGlobal;
        Label lblName;
        TextBox edtName;
        Label lblScales;
        ListBox lstScales;

        public UcScaleOpenCargo(FormConnector formConnector)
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

            InitForm(formConnector);
        }

        public UcScaleOpenCargo() : this((ContainerScalePool)null)
        {
        }

        public UcScaleOpenCargo(ContainerScalePool containerScalePool)
        {
            InitializeComponent();
            InitFirstFocused(edtName);
            PopupMode = true;
            FormConnector formConnector = new FormConnector(FormConnectorEnum.OPEN_CARGO, containerScalePool?.DBKey);
            NewEntryMode = containerScalePool == null;
            InitForm(formConnector);
        }

        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            containerScalePoolCtl = GetDataLoader().GetContainerScalePoolCtl();
            scaleCtl = GetDataLoader().GetScaleCtl();
            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtName);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            ucSaveCancelDelete?.SetButtonFooter(cloneContainerScalePool != null, state);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            bool result = NewEntryMode
                ? containerScalePoolCtl.Insert(cloneContainerScalePool)
                : containerScalePoolCtl.Update(cloneContainerScalePool, cloneContainerScalePool.DBKey);
            if (!result)
            {
                return false;
            }
            ContainerScalePool saved = containerScalePoolCtl.GetReservoir().GetSmartProduct(cloneContainerScalePool.DBKey, true);
            if (PopupMode)
            {
                SmartProductCompare = saved;
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return true;
            }
            if (NewEntryMode)
            {
                cloneContainerScalePool = null;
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
            if (cloneContainerScalePool == null)
            {
                return;
            }
            cloneContainerScalePool.Name = edtName.Text;
        }

        internal override bool DataChanged()
        {
            if (cloneContainerScalePool == null)
            {
                return false;
            }
            UpdateData();
            return !cloneContainerScalePool.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneContainerScalePool = new ContainerScalePool(GetActModuleNr(), Int32.MinValue);
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete?.SetButtonFooter(false, false);
                    cloneContainerScalePool = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = containerScalePoolCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneContainerScalePool = ContainerScalePool.Clone((ContainerScalePool)SmartProductCompare);
            }
            ucSaveCancelDelete?.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (cloneContainerScalePool == null)
            {
                return null;
            }
            SetHeaderInfos(cloneContainerScalePool, ucHeader, true);
            tlpGlobal.Visible = true;
            return cloneContainerScalePool;
        }

        protected override void DisplayData()
        {
            if (cloneContainerScalePool == null)
            {
                return;
            }
            edtName.Text = cloneContainerScalePool.Name;
            lstScales.Items.Clear();
            lstScales.Items.AddRange(scaleCtl.GetScales(cloneContainerScalePool).ToArray());
            lstScales.DisplayMember = "DisplayMember";
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneContainerScalePool == null || NewEntryMode)
            {
                return;
            }
            ContainerScalePool stored = containerScalePoolCtl.GetReservoir().GetSmartProduct(cloneContainerScalePool.DBKey, true);
            if (FormUtils.AskDelete(Ausgabetexte.ContainerScalePool, containerScalePoolCtl, stored) && containerScalePoolCtl.Delete(stored, null))
            {
                cloneContainerScalePool = null;
                if (PopupMode)
                {
                    SmartProductCompare = null;
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return;
                }
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete?.SetButtonFooter(false, false);
                }
            }
        }

        protected override bool DataValid()
        {
            if (cloneContainerScalePool == null)
            {
                return true;
            }
            return DataValid(cloneContainerScalePool, ucHeader, true, false, false);
        }

        void TranslateComponent()
        {
            lblName.Text = Ausgabetexte.Name;
            lblScales.Text = Ausgabetexte.Scales;
        }

        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            lblName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtName = new TextBox { Dock = DockStyle.Fill, Name = "edtName" };
            lblScales = new Label { AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top };
            lstScales = new ListBox { Dock = DockStyle.Fill, Height = 120, Name = "lstScales", SelectionMode = SelectionMode.None };
            tlpGlobal.Controls.Add(lblName, 0, 0);
            tlpGlobal.Controls.Add(edtName, 1, 0);
            tlpGlobal.Controls.Add(lblScales, 0, 1);
            tlpGlobal.Controls.Add(lstScales, 1, 1);
            Controls.Add(tlpGlobal);
            Name = "UcScaleOpenCargo";
        }
    }
}
