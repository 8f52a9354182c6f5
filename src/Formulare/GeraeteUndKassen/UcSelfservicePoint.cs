using System;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Page of one self-service point: the scanner it reads, the remote point it reports to, its
    /// kind, lock and parameters.
    /// </summary>
    public class UcSelfservicePoint : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly SelfservicePointCtl selfservicePointCtl;
        readonly ScannerCtl scannerCtl;
        readonly SelfserviceRemotePointCtl selfserviceRemotePointCtl;
        readonly LockCtl lockCtl;
        readonly CanDisplayCtl canDisplayCtl;
        SelfservicePoint cloneSelfservicePoint;

        TableLayoutPanel tlpGlobal;
        Label lblScanner;
        ComboBox drpScanner;
        Label lblRemotePoint;
        ComboBox drpRemotePoint;
        Label lblPointType;
        ComboBox drpPointType;
        Label lblDisplaysAndMainLocks;
        ComboBox drpDisplaysAndMainLocks;
        Label lblParameters;
        TextBox edtParameters;

        public UcSelfservicePoint(FormConnector formConnector)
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
            selfservicePointCtl = GetDataLoader().GetSelfservicePointCtl();
            scannerCtl = GetDataLoader().GetScannerCtl();
            selfserviceRemotePointCtl = GetDataLoader().GetSelfserviceRemotePointCtl();
            lockCtl = GetDataLoader().GetLockCtl();
            canDisplayCtl = GetDataLoader().GetCanDisplayCtl();

            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(drpScanner);
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            ucSaveCancelDelete.SetButtonFooter(cloneSelfservicePoint != null, state);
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
                if (!selfservicePointCtl.Insert(cloneSelfservicePoint))
                {
                    return false;
                }
                SmartProduct saved = selfservicePointCtl.GetReservoir().GetSmartProduct(cloneSelfservicePoint.DBKey, true);
                cloneSelfservicePoint = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                return true;
            }
            bool result = selfservicePointCtl.Update(cloneSelfservicePoint, cloneSelfservicePoint.DBKey);
            FormConnector.Update(selfservicePointCtl.GetReservoir().GetSmartProduct(cloneSelfservicePoint.DBKey, true));
            FormConnector.SortAndDisplayButtonMenue();
            ResetData();
            return result;
        }

        protected override void UpdateData()
        {
            if (cloneSelfservicePoint == null)
            {
                return;
            }
            if (drpScanner.SelectedItem is Scanner scanner)
            {
                cloneSelfservicePoint.SetScanner(scanner);
            }
            if (drpRemotePoint.SelectedItem is SelfserviceRemotePoint remotePoint)
            {
                cloneSelfservicePoint.SetSelfserviceRemotePoint(remotePoint);
            }
            cloneSelfservicePoint.PointType = FormUtils.GetDrpValueEnum(drpPointType, cloneSelfservicePoint.PointType);
            if (drpDisplaysAndMainLocks.SelectedItem is LockDisplayLock lockDisplayLock)
            {
                cloneSelfservicePoint.SetLockDisplayLock(lockDisplayLock);
            }
            cloneSelfservicePoint.Parameters = edtParameters.Text;
        }

        internal override bool DataChanged()
        {
            if (cloneSelfservicePoint == null)
            {
                return false;
            }
            UpdateData();
            return !cloneSelfservicePoint.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneSelfservicePoint = new SelfservicePoint(GetActModuleNr());
                cloneSelfservicePoint.SetLockDisplayLock(lockCtl.GetMainLock(GetActModuleNr()));
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    cloneSelfservicePoint = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = selfservicePointCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneSelfservicePoint = SelfservicePoint.Clone((SelfservicePoint)SmartProductCompare);
            }
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (cloneSelfservicePoint == null)
            {
                return null;
            }
            SetHeaderInfos(cloneSelfservicePoint, ucHeader, true);
            tlpGlobal.Visible = true;
            return cloneSelfservicePoint;
        }

        protected override void DisplayData()
        {
            if (cloneSelfservicePoint == null)
            {
                return;
            }
            drpScanner.Items.Clear();
            drpScanner.Items.AddRange(scannerCtl.GetReservoir().GetSmartProducts(cloneSelfservicePoint.ModuleNr).ToArray());
            drpScanner.DisplayMember = "DisplayMember";
            FormUtils.SetDrpSmartProductByDBKey(drpScanner, cloneSelfservicePoint.Scanner);

            drpRemotePoint.Items.Clear();
            drpRemotePoint.Items.AddRange(selfserviceRemotePointCtl.GetReservoir().GetSmartProducts().ToArray());
            drpRemotePoint.DisplayMember = "DisplayMember";
            FormUtils.SetDrpSmartProductByDBKey(drpRemotePoint, cloneSelfservicePoint.SelfserviceRemotePoint);

            Selector selector = new Selector(typeof(ServicePointType));
            drpPointType.Items.Clear();
            drpPointType.Items.AddRange(selector.GetSelectors());
            drpPointType.DisplayMember = selector.DisplayMember;
            drpPointType.SelectedItem = selector.GetSelectorItem((int)cloneSelfservicePoint.PointType);

            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneSelfservicePoint.ModuleNr, drpDisplaysAndMainLocks, cloneSelfservicePoint.LockDisplayLock, lockCtl, canDisplayCtl, false, false);
            bool withLock = DataLoaderFactory.Instance.GetMajorVersion() < 66;
            lblDisplaysAndMainLocks.Visible = withLock;
            drpDisplaysAndMainLocks.Visible = withLock;

            edtParameters.Text = cloneSelfservicePoint.Parameters;
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneSelfservicePoint == null || NewEntryMode)
            {
                return;
            }
            if (FormUtils.AskDelete(Ausgabetexte.SelfService, selfservicePointCtl, cloneSelfservicePoint)
                && selfservicePointCtl.Delete(selfservicePointCtl.GetReservoir().GetSmartProduct(cloneSelfservicePoint.DBKey, true), null))
            {
                cloneSelfservicePoint = null;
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
            if (cloneSelfservicePoint == null)
            {
                return true;
            }
            return DataValid(cloneSelfservicePoint, ucHeader, true, false, false);
        }

        void TranslateComponent()
        {
            lblScanner.Text = Ausgabetexte.Scanner;
            lblRemotePoint.Text = Ausgabetexte.SelfService;
            lblPointType.Text = Ausgabetexte.Typ;
            lblDisplaysAndMainLocks.Text = Ausgabetexte.Assignment;
            lblParameters.Text = Ausgabetexte.AdditionalParams;
        }

        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            lblScanner = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpScanner = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpScanner" };
            lblRemotePoint = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpRemotePoint = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpRemotePoint" };
            lblPointType = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpPointType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpPointType" };
            lblDisplaysAndMainLocks = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            drpDisplaysAndMainLocks = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "drpDisplaysAndMainLocks" };
            lblParameters = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            edtParameters = new TextBox { Dock = DockStyle.Fill, Name = "edtParameters" };
            tlpGlobal.Controls.Add(lblScanner, 0, 0);
            tlpGlobal.Controls.Add(drpScanner, 1, 0);
            tlpGlobal.Controls.Add(lblRemotePoint, 0, 1);
            tlpGlobal.Controls.Add(drpRemotePoint, 1, 1);
            tlpGlobal.Controls.Add(lblPointType, 0, 2);
            tlpGlobal.Controls.Add(drpPointType, 1, 2);
            tlpGlobal.Controls.Add(lblDisplaysAndMainLocks, 0, 3);
            tlpGlobal.Controls.Add(drpDisplaysAndMainLocks, 1, 3);
            tlpGlobal.Controls.Add(lblParameters, 0, 4);
            tlpGlobal.Controls.Add(edtParameters, 1, 4);
            Controls.Add(tlpGlobal);
            Name = "UcSelfservicePoint";
        }
    }
}
