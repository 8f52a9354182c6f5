/*
 * Edits one CodeCapDevice record in a WinForms panel: its description, scanner, valve,
 * display/lock assignment and on/off intervals. LoadData builds a working clone, either fresh in
 * new-entry mode or copied from the reservoir, and keeps the reservoir instance in
 * SmartProductCompare. DisplayData fills the controls from the clone, and UpdateData copies
 * control values back before validation, change detection or saving. DataChanged compares the
 * clone with SmartProductCompare. Three add buttons open popup editors that create a scanner, a
 * valve or a display node and attach it to the clone. A FormComponentTracker stores the loaded
 * values so that changed fields can be colored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Settings;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Keeps an editable copy (cloneCodeCapDevice) next to the unchanged reservoir instance
    /// (SmartProductCompare). Saving, change detection and field highlighting all work on the
    /// difference between these two.
    /// </summary>
    public class UcCodeCap : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly ScannerCtl scannerCtl;
        readonly CodeCapDeviceCtl codeCapDeviceCtl;
        /// <summary>
        /// Null when no record is shown. LoadData sets it, and it is cleared after a new entry is
        /// saved or the record is deleted. Most methods return early when it is null.
        /// </summary>
        CodeCapDevice cloneCodeCapDevice;
        readonly ValveCtl valveCtl;
        readonly LockCtl lockCtl;
        readonly CanDisplayCtl canDisplayCtl;
        readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Holds the allowed bounds from SysParams. LoadData copies the device value into Value,
        /// DisplayData shows it with ToString, and UpdateData stores SetValue's result for the
        /// textbox text.
        /// </summary>
        readonly RangeValue OnIntervalMs;
        readonly RangeValue OffIntervalMs;

        IContainer components;
        TableLayoutPanel tlpGlobal;
        Label lblScanner;
        ComboBox drpDisplaysAndMainLocks;
        Label lblOffIntervalMs;
        Label lblOnIntervalMs;
        Label lblDescription;
        TextBox edtDescription;
        Button cmdAddKellnerschloss;
        ComboBox drpScanner;
        Label lblDisplaysAndMainLocks;
        Label lblValve;
        ComboBox drpValve;
        Button cmdAddVentil;
        Button cmdAddScanner;
        Label lblOnIntervalMsInfo;
        Label lblOffIntervalMsInfo;
        TextBox nmOnIntervalMs;
        TextBox nmOffIntervalMs;

        public UcCodeCap(FormConnector formConnector)
        {
            // The ranges must exist before TranslateComponent, which reads their Description, Min
            // and Max for the labels.
            OnIntervalMs = new RangeValue(SysParams.GetRange<Range>("OnIntervalMs"));
            OffIntervalMs = new RangeValue(SysParams.GetRange<Range>("OffIntervalMs"));

            // Creates every designer control. The code below attaches handlers and reads
            // properties on them, so this call must come first.
            InitializeComponent();

            // SaveCancelDelete
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);

            // Header
            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            // Overrides the designer's Fill docking, so the panel keeps its designed size at a
            // fixed offset below the top.
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            // The connector must be set before LoadData, which reads its DBKey and mode.
            SetFormConnector(formConnector);
            scannerCtl = GetDataLoader().GetScannerCtl();
            codeCapDeviceCtl = GetDataLoader().GetCodeCapDeviceCtl();
            valveCtl = GetDataLoader().GetValveCtl();
            lockCtl = GetDataLoader().GetLockCtl();
            canDisplayCtl = GetDataLoader().GetCanDisplayCtl();

            // Caps the description length from the basic settings.
            edtDescription.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            TranslateComponent();

            // LoadData must run before DisplayData, because DisplayData reads the clone that
            // LoadData creates. LoadData returns null when no record is selected.
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// Switches to new-entry mode first, so LoadData builds a blank device for the current
        /// module instead of cloning the selected one.
        /// </summary>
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
            // The first argument tells the footer whether a record is loaded at all.
            ucSaveCancelDelete.SetButtonFooter(cloneCodeCapDevice != null, state);
        }

        /// <summary>
        /// Copies the control values into the clone and saves only if DataValid passes, so invalid
        /// input returns false without touching storage. A new entry is inserted, added to the
        /// button tree and focused, and then true is returned. For an existing record, true comes
        /// only from a successful Update.
        /// </summary>
        public override bool SaveData()
        {
            bool res = false;
            UpdateData();

            if (DataValid())
            {
                if (NewEntryMode)
                    codeCapDeviceCtl.Insert(cloneCodeCapDevice);
                else if (codeCapDeviceCtl.Update(cloneCodeCapDevice, cloneCodeCapDevice.DBKey))
                    res = true;

                if (NewEntryMode)
                {
                    // Fetches the stored instance by the clone's DBKey before the clone is
                    // dropped, so the tree button refers to the reservoir object.
                    SmartProduct sp = codeCapDeviceCtl.GetReservoir().GetSmartProduct(cloneCodeCapDevice.DBKey, true);
                    cloneCodeCapDevice = null;
                    // Neuen Knoten im Treeview speichern
                    SscButton newSscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), sp);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(newSscButton);
                    return true;
                }
                FormConnector.Update(cloneCodeCapDevice);
                ResetData();
            }
            return res;
        }

        /// <summary>
        /// The dropdowns overwrite the clone only when something is selected. An empty dropdown
        /// leaves the clone's current scanner, valve or assignment as it is. Scanner and valve are
        /// resolved to the reservoir instance with the same DBKey, not the combo item itself.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneCodeCapDevice == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneCodeCapDevice == null wurde versucht.");
                return;
            }
            cloneCodeCapDevice.Description = edtDescription.Text;
            cloneCodeCapDevice.OffIntervalMs = OffIntervalMs.SetValue(nmOffIntervalMs.Text);
            cloneCodeCapDevice.OnIntervalMs = OnIntervalMs.SetValue(nmOnIntervalMs.Text);

            if (drpDisplaysAndMainLocks.SelectedItem != null)
            {
                LockDisplayLock ldl = (LockDisplayLock)drpDisplaysAndMainLocks.SelectedItem;
                cloneCodeCapDevice.SetLockDisplayLock(ldl);
            }

            if (drpValve.SelectedItem != null)
                cloneCodeCapDevice.SetValve(valveCtl.GetReservoir().GetSmartProduct(((Valve)drpValve.SelectedItem).DBKey, true));

            if (drpScanner.SelectedItem != null)
                cloneCodeCapDevice.SetScanner(scannerCtl.GetReservoir().GetSmartProduct(((Scanner)drpScanner.SelectedItem).DBKey, true));

            // Runs after the copy, so highlighting compares the freshly entered values against the
            // loaded baseline.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Returns false when there is no connector, when an existing record has no key, or when
        /// there is no clone. Otherwise it copies the controls and compares the clone with
        /// SmartProductCompare. A difference is logged only for existing records.
        /// </summary>
        internal override bool DataChanged()
        {
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + ToString());
                return false;
            }

            if (FormConnector.DBKey == null && !NewEntryMode)
                return false;

            if (cloneCodeCapDevice == null)
                return false;

            UpdateData();

            if (!cloneCodeCapDevice.Equals(SmartProductCompare))
            {
                if (!NewEntryMode)
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneCodeCapDevice, true, true));
                return true;
            }
            return false;
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                // New devices start from the active module number and are filled with defaults by
                // InitDataManager. No stored copy exists to compare against.
                cloneCodeCapDevice = new CodeCapDevice(GetActModuleNr());
                InitDataManager.Instance.InitSmartProduct(cloneCodeCapDevice);
                SmartProductCompare =  null;
            }
            else
            {
                // With nothing selected, the editor is hidden and the footer buttons disabled, and
                // both references are cleared.
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    cloneCodeCapDevice = null;
                    SmartProductCompare = null;
                    return null;
                }
                // für Vergleich reservoir.GetSmartProduct(...)  verwenden, nicht reservoir.LoadSmartProduct(...)
                cloneCodeCapDevice = CodeCapDevice.Clone(codeCapDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
                // Called a second time with the same key so the clone and the comparison object
                // are separate instances.
                SmartProductCompare = codeCapDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            }

            // The delete/footer state depends on whether a stored record exists, which is never
            // the case in new-entry mode.
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);

            if (cloneCodeCapDevice == null)
                return null;

            SetHeaderInfos(cloneCodeCapDevice, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);
            // Builds the highlight baseline from the clone before any user edits.
            InitFormComponendTracker();
            tlpGlobal.Visible = true;
            // Pushes the device intervals into the RangeValues so that DisplayData's ToString
            // shows them.
            OnIntervalMs.Value = cloneCodeCapDevice.OnIntervalMs;
            OffIntervalMs.Value = cloneCodeCapDevice.OffIntervalMs;

            DataValid();
            return cloneCodeCapDevice;
        }

        protected override void DisplayData()
        {
            // Nothing is displayed when LoadData found no record.
            if (cloneCodeCapDevice == null)
                return;

            // Description
            edtDescription.Text = cloneCodeCapDevice.Description;
            nmOnIntervalMs.Text = OnIntervalMs.ToString();
            nmOffIntervalMs.Text = OffIntervalMs.ToString();

            // The lists depend on the clone, because the control offers only scanners and valves
            // usable by this device.
            FillScanners();
            FillValves();

            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneCodeCapDevice.ModuleNr, drpDisplaysAndMainLocks, cloneCodeCapDevice.LockDisplayLock,
                                                lockCtl, canDisplayCtl, false, false);

            // Buttons disablen für neuer Eintrag
            SetComponentVisible(false);

            // Fehlermeldungen bzw. Informationen anzeigen
            if (ucHeader != null && !NewEntryMode)
            {
                // Validation messages are collected only for existing records; a new entry has
                // nothing stored to validate.
                SscMessageContainer sscMessageContainer = new SscMessageContainer("CodeCap");
                FormConnector.Validate(cloneCodeCapDevice, sscMessageContainer);
                ucHeader.SetHeaderInfo(sscMessageContainer, cloneCodeCapDevice, true);
            }
        }

        /// <summary>
        /// Rebuilds the scanner list and selects the clone's scanner by DBKey through FormUtils, so
        /// the match does not depend on object identity.
        /// </summary>
        void FillScanners()
        {
            drpScanner.Items.Clear();
            foreach (Scanner scanner in codeCapDeviceCtl.GetScannersAvailableToUse(cloneCodeCapDevice))
                drpScanner.Items.Add(scanner);

            drpScanner.DisplayMember = "DisplayMember";
            FormUtils.SetDrpSmartProductByDBKey(drpScanner, cloneCodeCapDevice.Scanner);
        }

        /// <summary>
        /// Rebuilds the valve list and selects the clone's valve by setting SelectedItem directly.
        /// A valve not in the list leaves no selection.
        /// </summary>
        void FillValves()
        {
            drpValve.Items.Clear();
            foreach (Valve valve in codeCapDeviceCtl.GetValvesAvailableToUse(cloneCodeCapDevice))
                drpValve.Items.Add(valve);

            drpValve.DisplayMember = "DisplayMember";
            drpValve.SelectedItem = cloneCodeCapDevice.Valve;
        }

        /// <summary>
        /// Does nothing for a NONE connector. Otherwise it needs both user confirmation and a
        /// successful Delete. It then removes the tree button and moves to a neighboring one; if
        /// there is none, it hides the editor.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NONE)
                return;

            if (FormUtils.AskDelete(Ausgabetexte.Device, codeCapDeviceCtl, cloneCodeCapDevice) && codeCapDeviceCtl.Delete(cloneCodeCapDevice, null))
            {
                cloneCodeCapDevice = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                }
            }
        }

        void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblScanner.Text = Ausgabetexte.Scanner;
            lblValve.Text = Ausgabetexte.Valve;
            lblDisplaysAndMainLocks.Text = Ausgabetexte.Assignment;
            lblOnIntervalMs.Text = OnIntervalMs.Description;
            lblOffIntervalMs.Text = OffIntervalMs.Description;

            // Shows each interval range as Min–Max text next to its input box.
            lblOnIntervalMsInfo.Text = FormUtils.GetNumericRangeText((decimal)OnIntervalMs.Min, (decimal)OnIntervalMs.Max, Ausgabetexte.ml);
            lblOffIntervalMsInfo.Text = FormUtils.GetNumericRangeText((decimal)OffIntervalMs.Min, (decimal)OffIntervalMs.Max, Ausgabetexte.ml);
        }

        /// <summary>
        /// Without a clone, the data counts as valid.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneCodeCapDevice != null)
                return DataValid(cloneCodeCapDevice, ucHeader, true, false, false);
            else
                return true;
        }

        /// <summary>
        /// Opens a barcode scanner editor in a modal popup; both are disposed on exit. On OK, a
        /// saved scanner is attached to the clone as its reservoir instance, and the list is
        /// refilled so the new entry appears and is selected.
        /// </summary>
        void CmdAddScanner_Click(object sender, EventArgs e)
        {
            using (SmartUserControl scanner = new UcScanner(ScannerTypeEnum.BARCODE))
            {
                using (SscPopupForm frm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scanner, scanner))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (scanner.SmartProductCompare != null)
                            cloneCodeCapDevice.SetScanner(scannerCtl.GetReservoir().GetSmartProduct(((Scanner)scanner.SmartProductCompare).DBKey, true));
                        FillScanners();
                    }
                }
            }
        }

        void CmdAddVentil_Click(object sender, EventArgs e)
        {
            // The valve editor starts with the module's next CODE_CAP valve, prefilled with the
            // current description text.
            using (SmartUserControl valve = new UcValves(InitDataManager.Instance.InitNextValve(cloneCodeCapDevice.ModuleNr, ValveTypeEnum.CODE_CAP, edtDescription.Text), true))
            {
                using (SscPopupForm frm = new SscPopupForm(MyForm.Icon, Ausgabetexte.DrinkArticleTypeEnum_CODECAP, valve))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (valve.SmartProductCompare != null)
                            cloneCodeCapDevice.SetValve(valveCtl.GetReservoir().GetSmartProduct(((Valve)valve.SmartProductCompare).DBKey, true));
                        FillValves();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a display-module node in a popup. On OK, a LockDisplayLock is built from that
        /// node and assigned. The assignment dropdown is refilled even when the popup is cancelled.
        /// </summary>
        void CmdAddKellnerschloss_Click(object sender, EventArgs e)
        {
            using (SmartUserControl canNode = new UcCanNode(CircuitBoardEnum.DISPLAY_MODULE))
            {
                using (SscPopupForm frm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, canNode))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                        cloneCodeCapDevice.SetLockDisplayLock(GetDataLoader().GetLockDisplayLockCtl().CreateLockDisplayLock(canNode.SmartProductCompare as CanNode));
                }
            }
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneCodeCapDevice.ModuleNr, drpDisplaysAndMainLocks, cloneCodeCapDevice.LockDisplayLock,
                                                lockCtl, canDisplayCtl, false, false);
        }

        /// <summary>
        /// Records the loaded values as strings or ints. Lock, scanner and valve are compared
        /// through their tech strings, so an unset reference is recorded as an empty string.
        /// </summary>
        void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, Util.ToTechStringOrEmpty(cloneCodeCapDevice.LockDisplayLock));
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneCodeCapDevice.Description);
            formComponentTracker.InitComponentString(drpScanner, lblScanner, Util.ToTechStringOrEmpty(cloneCodeCapDevice.Scanner));
            formComponentTracker.InitComponentString(drpValve, lblValve, Util.ToTechStringOrEmpty(cloneCodeCapDevice.Valve));
            formComponentTracker.InitComponentInt(nmOffIntervalMs, lblOffIntervalMs, cloneCodeCapDevice.OffIntervalMs);
            formComponentTracker.InitComponentInt(nmOnIntervalMs, lblOnIntervalMs, cloneCodeCapDevice.OnIntervalMs);
        }

        /// <summary>
        /// Colors each label whose current clone value differs from the baseline. It skips the
        /// check before the first load or when there is no clone.
        /// </summary>
        void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneCodeCapDevice == null)
                return;

            formComponentTracker.SetColorIfChangedString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, Util.ToTechStringOrEmpty(cloneCodeCapDevice.LockDisplayLock));
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneCodeCapDevice.Description);
            formComponentTracker.SetColorIfChangedString(drpScanner, lblScanner, Util.ToTechStringOrEmpty(cloneCodeCapDevice.Scanner));
            formComponentTracker.SetColorIfChangedString(drpValve, lblValve, Util.ToTechStringOrEmpty(cloneCodeCapDevice.Valve));
            formComponentTracker.SetColorIfChangedInt(nmOffIntervalMs, lblOffIntervalMs, cloneCodeCapDevice.OffIntervalMs);
            formComponentTracker.SetColorIfChangedInt(nmOnIntervalMs, lblOnIntervalMs, cloneCodeCapDevice.OnIntervalMs);
        }

        /// <summary>
        /// Frees designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out as a 5-column grid. Rows 0–5 hold description, scanner, valve,
        /// assignment, on interval and off interval; column 1 holds the inputs and column 3 the add
        /// buttons.
        /// </summary>
        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel();
            lblScanner = new Label();
            drpDisplaysAndMainLocks = new ComboBox();
            lblOffIntervalMs = new Label();
            lblOnIntervalMs = new Label();
            lblDescription = new Label();
            edtDescription = new TextBox();
            cmdAddKellnerschloss = new Button();
            drpScanner = new ComboBox();
            lblDisplaysAndMainLocks = new Label();
            lblValve = new Label();
            drpValve = new ComboBox();
            nmOffIntervalMs = new TextBox();
            cmdAddVentil = new Button();
            cmdAddScanner = new Button();
            lblOnIntervalMsInfo = new Label();
            lblOffIntervalMsInfo = new Label();
            nmOnIntervalMs = new TextBox();
            tlpGlobal.SuspendLayout();
            SuspendLayout();

            // tlpGlobal
            tlpGlobal.ColumnCount = 5;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 389F));
            tlpGlobal.Controls.Add(lblScanner, 0, 1);
            tlpGlobal.Controls.Add(drpDisplaysAndMainLocks, 1, 3);
            tlpGlobal.Controls.Add(lblOffIntervalMs, 0, 5);
            tlpGlobal.Controls.Add(lblOnIntervalMs, 0, 4);
            tlpGlobal.Controls.Add(lblDescription, 0, 0);
            tlpGlobal.Controls.Add(edtDescription, 1, 0);
            tlpGlobal.Controls.Add(cmdAddKellnerschloss, 3, 3);
            tlpGlobal.Controls.Add(drpScanner, 1, 1);
            tlpGlobal.Controls.Add(lblDisplaysAndMainLocks, 0, 3);
            tlpGlobal.Controls.Add(lblValve, 0, 2);
            tlpGlobal.Controls.Add(drpValve, 1, 2);
            tlpGlobal.Controls.Add(nmOffIntervalMs, 1, 5);
            tlpGlobal.Controls.Add(cmdAddVentil, 3, 2);
            tlpGlobal.Controls.Add(cmdAddScanner, 3, 1);
            tlpGlobal.Controls.Add(lblOnIntervalMsInfo, 2, 4);
            tlpGlobal.Controls.Add(lblOffIntervalMsInfo, 2, 5);
            tlpGlobal.Controls.Add(nmOnIntervalMs, 1, 4);
            tlpGlobal.Dock = DockStyle.Fill;
            tlpGlobal.Location = new Point(0, 0);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 8;
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.Size = new Size(511, 202);
            tlpGlobal.TabIndex = 2;

            // lblScanner
            lblScanner.Anchor = AnchorStyles.Left;
            lblScanner.AutoSize = true;
            lblScanner.Location = new Point(3, 34);
            lblScanner.Name = "lblScanner";
            lblScanner.Size = new Size(57, 13);
            lblScanner.TabIndex = 0;
            lblScanner.Text = "lblScanner";

            // drpDisplaysAndMainLocks
            tlpGlobal.SetColumnSpan(drpDisplaysAndMainLocks, 2);
            drpDisplaysAndMainLocks.Dock = DockStyle.Fill;
            drpDisplaysAndMainLocks.DropDownStyle = ComboBoxStyle.DropDownList;
            drpDisplaysAndMainLocks.FormattingEnabled = true;
            drpDisplaysAndMainLocks.Location = new Point(136, 87);
            drpDisplaysAndMainLocks.Name = "drpDisplaysAndMainLocks";
            drpDisplaysAndMainLocks.Size = new Size(269, 21);
            drpDisplaysAndMainLocks.TabIndex = 5;

            // lblOffIntervalMs
            lblOffIntervalMs.Anchor = AnchorStyles.Left;
            lblOffIntervalMs.AutoSize = true;
            lblOffIntervalMs.Location = new Point(3, 145);
            lblOffIntervalMs.Name = "lblOffIntervalMs";
            lblOffIntervalMs.Size = new Size(80, 13);
            lblOffIntervalMs.TabIndex = 0;
            lblOffIntervalMs.Text = "lblOffIntervalMs";

            // lblOnIntervalMs
            lblOnIntervalMs.Anchor = AnchorStyles.Left;
            lblOnIntervalMs.AutoSize = true;
            lblOnIntervalMs.Location = new Point(3, 119);
            lblOnIntervalMs.Name = "lblOnIntervalMs";
            lblOnIntervalMs.Size = new Size(80, 13);
            lblOnIntervalMs.TabIndex = 0;
            lblOnIntervalMs.Text = "lblOnIntervalMs";

            // lblDescription
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(3, 6);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(70, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "lblDescription";

            // edtDescription
            tlpGlobal.SetColumnSpan(edtDescription, 3);
            edtDescription.Dock = DockStyle.Fill;
            edtDescription.Location = new Point(136, 3);
            edtDescription.Name = "edtDescription";
            edtDescription.Size = new Size(325, 20);
            edtDescription.TabIndex = 0;

            // cmdAddKellnerschloss
            cmdAddKellnerschloss.BackgroundImage = Resources.Add_On_16px;
            cmdAddKellnerschloss.BackgroundImageLayout = ImageLayout.Center;
            cmdAddKellnerschloss.Dock = DockStyle.Fill;
            cmdAddKellnerschloss.Location = new Point(411, 87);
            cmdAddKellnerschloss.Name = "cmdAddKellnerschloss";
            cmdAddKellnerschloss.Size = new Size(50, 23);
            cmdAddKellnerschloss.TabIndex = 6;
            cmdAddKellnerschloss.UseVisualStyleBackColor = true;
            cmdAddKellnerschloss.Click += CmdAddKellnerschloss_Click;

            // drpScanner
            tlpGlobal.SetColumnSpan(drpScanner, 2);
            drpScanner.Dock = DockStyle.Fill;
            drpScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            drpScanner.FormattingEnabled = true;
            drpScanner.Location = new Point(136, 29);
            drpScanner.Name = "drpScanner";
            drpScanner.Size = new Size(269, 21);
            drpScanner.TabIndex = 1;

            // lblDisplaysAndMainLocks
            lblDisplaysAndMainLocks.Anchor = AnchorStyles.Left;
            lblDisplaysAndMainLocks.AutoSize = true;
            lblDisplaysAndMainLocks.Location = new Point(3, 92);
            lblDisplaysAndMainLocks.Name = "lblDisplaysAndMainLocks";
            lblDisplaysAndMainLocks.Size = new Size(127, 13);
            lblDisplaysAndMainLocks.TabIndex = 0;
            lblDisplaysAndMainLocks.Text = "lblDisplaysAndMainLocks";

            // lblValve
            lblValve.Anchor = AnchorStyles.Left;
            lblValve.AutoSize = true;
            lblValve.Location = new Point(3, 63);
            lblValve.Name = "lblValve";
            lblValve.Size = new Size(44, 13);
            lblValve.TabIndex = 0;
            lblValve.Text = "lblValve";

            // drpValve
            tlpGlobal.SetColumnSpan(drpValve, 2);
            drpValve.Dock = DockStyle.Fill;
            drpValve.DropDownStyle = ComboBoxStyle.DropDownList;
            drpValve.FormattingEnabled = true;
            drpValve.Location = new Point(136, 58);
            drpValve.Name = "drpValve";
            drpValve.Size = new Size(269, 21);
            drpValve.TabIndex = 3;

            // nmOffIntervalMs
            nmOffIntervalMs.Location = new Point(136, 142);
            nmOffIntervalMs.Name = "nmOffIntervalMs";
            nmOffIntervalMs.Size = new Size(92, 20);
            nmOffIntervalMs.TabIndex = 8;

            // cmdAddVentil
            cmdAddVentil.BackgroundImage = Resources.Add_On_16px;
            cmdAddVentil.BackgroundImageLayout = ImageLayout.Center;
            cmdAddVentil.Dock = DockStyle.Fill;
            cmdAddVentil.Location = new Point(411, 58);
            cmdAddVentil.Name = "cmdAddVentil";
            cmdAddVentil.Size = new Size(50, 23);
            cmdAddVentil.TabIndex = 4;
            cmdAddVentil.UseVisualStyleBackColor = true;
            cmdAddVentil.Click += CmdAddVentil_Click;

            // cmdAddScanner
            cmdAddScanner.BackgroundImage = Resources.Add_On_16px;
            cmdAddScanner.BackgroundImageLayout = ImageLayout.Center;
            cmdAddScanner.Dock = DockStyle.Fill;
            cmdAddScanner.Location = new Point(411, 29);
            cmdAddScanner.Name = "cmdAddScanner";
            cmdAddScanner.Size = new Size(50, 23);
            cmdAddScanner.TabIndex = 2;
            cmdAddScanner.UseVisualStyleBackColor = true;
            cmdAddScanner.Click += CmdAddScanner_Click;

            // lblOnIntervalMsInfo
            lblOnIntervalMsInfo.Anchor = AnchorStyles.Left;
            lblOnIntervalMsInfo.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblOnIntervalMsInfo, 2);
            lblOnIntervalMsInfo.Location = new Point(234, 119);
            lblOnIntervalMsInfo.Name = "lblOnIntervalMsInfo";
            lblOnIntervalMsInfo.Size = new Size(98, 13);
            lblOnIntervalMsInfo.TabIndex = 9;
            lblOnIntervalMsInfo.Text = "lblOnIntervalMsInfo";

            // lblOffIntervalMsInfo
            lblOffIntervalMsInfo.Anchor = AnchorStyles.Left;
            lblOffIntervalMsInfo.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblOffIntervalMsInfo, 2);
            lblOffIntervalMsInfo.Location = new Point(234, 145);
            lblOffIntervalMsInfo.Name = "lblOffIntervalMsInfo";
            lblOffIntervalMsInfo.Size = new Size(98, 13);
            lblOffIntervalMsInfo.TabIndex = 10;
            lblOffIntervalMsInfo.Text = "lblOffIntervalMsInfo";

            // nmOnIntervalMs
            nmOnIntervalMs.Location = new Point(136, 116);
            nmOnIntervalMs.Name = "nmOnIntervalMs";
            nmOnIntervalMs.Size = new Size(92, 20);
            nmOnIntervalMs.TabIndex = 7;

            // UcCodeCap
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpGlobal);
            Name = "UcCodeCap";
            Size = new Size(511, 202);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
        }
    }
}
