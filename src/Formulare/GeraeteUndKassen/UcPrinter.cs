using System;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.EnumTools;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Page of one receipt printer: description, type and its connection (none, onboard serial
    /// port, network or USB). Only one printer of a module can be connected.
    /// </summary>
    public class UcPrinter : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly PrinterCtl printerCtl;
        readonly SerialInterfaceCtl serialInterfaceCtl;
        readonly SelectorBaudrate selBaudrate = new SelectorBaudrate();
        readonly SelectorDatabits selDatabits = new SelectorDatabits();
        readonly SelectorParity selParity = new SelectorParity();
        readonly SelectorStopBits selStopBits = new SelectorStopBits();
        Printer clonePrinter;

        TableLayoutPanel tlpGlobal;
        Label lblDescription;
        TextBox edtDescription;
        Label lblType;
        NumericUpDown nmType;
        Label lblInterface;
        ComboBox drpInterface;
        Label lblBaudrate;
        ComboBox drpBaudrate;
        Label lblDatabits;
        ComboBox drpDatabits;
        Label lblParity;
        ComboBox drpParity;
        Label lblStopbits;
        ComboBox drpStopbits;
        Label lblIpAddress;
        TextBox edtIpAddress;
        Label lblPort;
        NumericUpDown nmPort;

        public UcPrinter(FormConnector formConnector)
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
            printerCtl = GetDataLoader().GetPrinterCtl();
            serialInterfaceCtl = GetDataLoader().GetSerialInterfaceCtl();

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
            ucSaveCancelDelete.SetButtonFooter(clonePrinter != null, state);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            Printer stored = NewEntryMode ? null : printerCtl.GetReservoir().GetSmartProduct(clonePrinter.DBKey, true);
            // Interfaces first: a new network interface needs its id before the printer row
            // refers to it.
            printerCtl.PersistInterfaces(clonePrinter, stored?.NetworkInterface);
            if (NewEntryMode)
            {
                if (!printerCtl.Insert(clonePrinter))
                {
                    return false;
                }
                SmartProduct saved = printerCtl.GetReservoir().GetSmartProduct(clonePrinter.DBKey, true);
                clonePrinter = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                return true;
            }
            bool result = printerCtl.Update(clonePrinter, clonePrinter.DBKey);
            FormConnector.Update(printerCtl.GetReservoir().GetSmartProduct(clonePrinter.DBKey, true));
            FormConnector.SortAndDisplayButtonMenue();
            ResetData();
            return result;
        }

        protected override void UpdateData()
        {
            if (clonePrinter == null)
            {
                return;
            }
            clonePrinter.Description = edtDescription.Text;
            clonePrinter.Type = (int)nmType.Value;

            InterfaceBaseTypeEnum interfaceType = FormUtils.GetDrpValueEnum(drpInterface, InterfaceBaseTypeEnum.NONE);
            clonePrinter.USBInterface = interfaceType == InterfaceBaseTypeEnum.USB;

            if (interfaceType == InterfaceBaseTypeEnum.SERIAL_ONBOARD)
            {
                if (clonePrinter.SerialInterface == null)
                {
                    clonePrinter.SetSerialInterface(serialInterfaceCtl.GetOrCreateDefault(clonePrinter.ModuleNr, InterfaceBaseTypeEnum.SERIAL_ONBOARD, (int)SerialInterfacePortEnum.COM1));
                }
                clonePrinter.SerialInterface.Baud = GetDrpInt(drpBaudrate, clonePrinter.SerialInterface.Baud);
                clonePrinter.SerialInterface.Bits = GetDrpInt(drpDatabits, clonePrinter.SerialInterface.Bits);
                clonePrinter.SerialInterface.Parity = (drpParity.SelectedItem as SelectorItem)?.IdString ?? clonePrinter.SerialInterface.Parity;
                clonePrinter.SerialInterface.Stop = GetDrpInt(drpStopbits, clonePrinter.SerialInterface.Stop);
            }
            else
            {
                // The onboard port stays stored for the other users of COM1; the printer only lets
                // go of it.
                clonePrinter.SetSerialInterface(null);
            }

            if (interfaceType == InterfaceBaseTypeEnum.NETWORK)
            {
                if (clonePrinter.NetworkInterface == null)
                {
                    clonePrinter.SetNetworkInterface(new NetworkInterface(clonePrinter.ModuleNr) { Protocol = NetworkProtocolEnum.TCP });
                }
                clonePrinter.NetworkInterface.IpAddress = edtIpAddress.Text;
                clonePrinter.NetworkInterface.Port = (int)nmPort.Value;
            }
            else
            {
                clonePrinter.SetNetworkInterface(null);
            }
        }

        private static int GetDrpInt(ComboBox comboBox, int fallback)
        {
            int value = FormUtils.GetDrpValue(comboBox);
            return value == int.MinValue ? fallback : value;
        }

        internal override bool DataChanged()
        {
            if (clonePrinter == null)
            {
                return false;
            }
            UpdateData();
            return !clonePrinter.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                clonePrinter = new Printer(GetActModuleNr());
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    clonePrinter = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = printerCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                clonePrinter = Printer.Clone((Printer)SmartProductCompare);
            }
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (clonePrinter == null)
            {
                return null;
            }
            SetHeaderInfos(clonePrinter, ucHeader, true);
            tlpGlobal.Visible = true;
            return clonePrinter;
        }

        protected override void DisplayData()
        {
            if (clonePrinter == null)
            {
                return;
            }
            edtDescription.Text = clonePrinter.Description;
            nmType.Value = Math.Max(nmType.Minimum, Math.Min(nmType.Maximum, clonePrinter.Type));

            Selector selector = PrinterEt.GetInterfaceBaseTypeSelector(clonePrinter, printerCtl);
            drpInterface.Items.Clear();
            drpInterface.Items.AddRange(selector.GetSelectors());
            drpInterface.DisplayMember = selector.DisplayMember;
            drpInterface.SelectedItem = selector.GetSelectorItem((int)GetInterfaceType(clonePrinter));

            FillSerial(drpBaudrate, selBaudrate);
            FillSerial(drpDatabits, selDatabits);
            FillSerial(drpParity, selParity);
            FillSerial(drpStopbits, selStopBits);
            SerialInterface serialInterface = clonePrinter.SerialInterface ?? serialInterfaceCtl.GetOrCreateDefault(clonePrinter.ModuleNr, InterfaceBaseTypeEnum.SERIAL_ONBOARD, (int)SerialInterfacePortEnum.COM1);
            drpBaudrate.SelectedItem = selBaudrate.GetSelectorItem(serialInterface.Baud);
            drpDatabits.SelectedItem = selDatabits.GetSelectorItem(serialInterface.Bits);
            drpParity.SelectedItem = selParity.GetSelectorItem(serialInterface.Parity);
            drpStopbits.SelectedItem = selStopBits.GetSelectorItem(serialInterface.Stop);

            edtIpAddress.Text = clonePrinter.NetworkInterface?.IpAddress ?? "";
            int port = clonePrinter.NetworkInterface == null || clonePrinter.NetworkInterface.Port == int.MinValue ? 9100 : clonePrinter.NetworkInterface.Port;
            nmPort.Value = Math.Max(nmPort.Minimum, Math.Min(nmPort.Maximum, port));
            SetInterfaceVisible();
        }

        private static InterfaceBaseTypeEnum GetInterfaceType(Printer printer)
        {
            if (printer.NetworkInterface != null)
                return InterfaceBaseTypeEnum.NETWORK;
            if (printer.SerialInterface != null)
                return InterfaceBaseTypeEnum.SERIAL_ONBOARD;
            if (printer.USBInterface)
                return InterfaceBaseTypeEnum.USB;
            return InterfaceBaseTypeEnum.NONE;
        }

        private static void FillSerial(ComboBox comboBox, Selector selector)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(selector.GetSelectors());
            comboBox.DisplayMember = selector.DisplayMember;
        }

        private void SetInterfaceVisible()
        {
            InterfaceBaseTypeEnum interfaceType = FormUtils.GetDrpValueEnum(drpInterface, InterfaceBaseTypeEnum.NONE);
            bool serial = interfaceType == InterfaceBaseTypeEnum.SERIAL_ONBOARD;
            bool network = interfaceType == InterfaceBaseTypeEnum.NETWORK;
            lblBaudrate.Visible = drpBaudrate.Visible = serial;
            lblDatabits.Visible = drpDatabits.Visible = serial;
            lblParity.Visible = drpParity.Visible = serial;
            lblStopbits.Visible = drpStopbits.Visible = serial;
            lblIpAddress.Visible = edtIpAddress.Visible = network;
            lblPort.Visible = nmPort.Visible = network;
        }

        private void DrpInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInterfaceVisible();
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (clonePrinter == null || NewEntryMode)
            {
                return;
            }
            Printer stored = printerCtl.GetReservoir().GetSmartProduct(clonePrinter.DBKey, true);
            if (FormUtils.AskDelete(Ausgabetexte.Description, printerCtl, stored) && printerCtl.Delete(stored, null))
            {
                clonePrinter = null;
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
            if (clonePrinter == null)
            {
                return true;
            }
            bool valid = DataValid(clonePrinter, ucHeader, true, false, false);
            if (clonePrinter.NetworkInterface != null && !Util.IsIP(clonePrinter.NetworkInterface.IpAddress, false))
            {
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return valid;
        }

        void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblType.Text = Ausgabetexte.Typ;
            lblInterface.Text = Ausgabetexte.Interface;
            lblBaudrate.Text = Ausgabetexte.Baudrate;
            lblDatabits.Text = Ausgabetexte.Databits;
            lblParity.Text = Ausgabetexte.Parität;
            lblStopbits.Text = Ausgabetexte.Stoppbits;
            lblIpAddress.Text = Ausgabetexte.IpAdresse;
            lblPort.Text = Ausgabetexte.Port;
        }

        void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            lblDescription = NewLabel();
            edtDescription = new TextBox { Dock = DockStyle.Fill, Name = "edtDescription" };
            lblType = NewLabel();
            nmType = new NumericUpDown { Minimum = 0, Maximum = 255, Dock = DockStyle.Fill, Name = "nmType" };
            lblInterface = NewLabel();
            drpInterface = NewDrp("drpInterface");
            drpInterface.SelectedIndexChanged += DrpInterface_SelectedIndexChanged;
            lblBaudrate = NewLabel();
            drpBaudrate = NewDrp("drpBaudrate");
            lblDatabits = NewLabel();
            drpDatabits = NewDrp("drpDatabits");
            lblParity = NewLabel();
            drpParity = NewDrp("drpParity");
            lblStopbits = NewLabel();
            drpStopbits = NewDrp("drpStopbits");
            lblIpAddress = NewLabel();
            edtIpAddress = new TextBox { Dock = DockStyle.Fill, Name = "edtIpAddress" };
            lblPort = NewLabel();
            nmPort = new NumericUpDown { Minimum = 1, Maximum = 65535, Dock = DockStyle.Fill, Name = "nmPort" };
            Control[] rows = { lblDescription, edtDescription, lblType, nmType, lblInterface, drpInterface, lblBaudrate, drpBaudrate,
                lblDatabits, drpDatabits, lblParity, drpParity, lblStopbits, drpStopbits, lblIpAddress, edtIpAddress, lblPort, nmPort };
            for (int i = 0; i < rows.Length; i += 2)
            {
                tlpGlobal.Controls.Add(rows[i], 0, i / 2);
                tlpGlobal.Controls.Add(rows[i + 1], 1, i / 2);
            }
            Controls.Add(tlpGlobal);
            Name = "UcPrinter";
        }

        private static Label NewLabel()
        {
            return new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private static ComboBox NewDrp(string name)
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = name };
        }
    }
}
