using System;
using System.Windows.Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.EnumTools;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Page of one cash register: description, protocol and its connection (none, onboard serial
    /// port or network), timeout and receipt options.
    /// </summary>
    public class UcCashes : SmartUserControl
    {
        readonly UcHeader ucHeader;
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        readonly CashCtl cashCtl;
        readonly SerialInterfaceCtl serialInterfaceCtl;
        readonly SelectorBaudrate selBaudrate = new SelectorBaudrate();
        readonly SelectorDatabits selDatabits = new SelectorDatabits();
        readonly SelectorParity selParity = new SelectorParity();
        readonly SelectorStopBits selStopBits = new SelectorStopBits();
        Cash cloneCash;

        TableLayoutPanel tlpGlobal;
        Label lblDescription;
        TextBox edtDescription;
        Label lblProtocol;
        ComboBox drpProtocol;
        Label lblTimeout;
        NumericUpDown nmTimeoutMs;
        CheckBox chkForwardBon;
        CheckBox chkPrintTicket;
        Label lblSerialPort;
        ComboBox drpSerialPort;
        Label lblNetworkProtocol;
        ComboBox drpNetworkProtocol;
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

        public UcCashes(FormConnector formConnector)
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
            cashCtl = GetDataLoader().GetCashCtl();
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
            ucSaveCancelDelete.SetButtonFooter(cloneCash != null, state);
        }

        public override bool SaveData()
        {
            UpdateData();
            if (!DataValid())
            {
                return false;
            }
            Cash stored = NewEntryMode ? null : cashCtl.GetReservoir().GetSmartProduct(cloneCash.DBKey, true);
            if (NewEntryMode)
            {
                if (!cashCtl.SaveWithInterfaces(cloneCash, null, true))
                {
                    return false;
                }
                SmartProduct saved = cashCtl.GetReservoir().GetSmartProduct(cloneCash.DBKey, true);
                cloneCash = null;
                SscButton sscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), saved);
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(sscButton);
                return true;
            }
            bool result = cashCtl.SaveWithInterfaces(cloneCash, stored?.NetworkInterface, false);
            FormConnector.Update(cashCtl.GetReservoir().GetSmartProduct(cloneCash.DBKey, true));
            FormConnector.SortAndDisplayButtonMenue();
            ResetData();
            return result;
        }

        protected override void UpdateData()
        {
            if (cloneCash == null)
            {
                return;
            }
            cloneCash.Description = edtDescription.Text;
            cloneCash.Protocol = FormUtils.GetDrpValueEnum(drpProtocol, cloneCash.Protocol);
            cloneCash.TimeoutMs = (int)nmTimeoutMs.Value;
            cloneCash.ForwardBon = chkForwardBon.Checked;
            cloneCash.PrintTicket = chkPrintTicket.Checked;

            InterfaceBaseTypeEnum interfaceType = FormUtils.GetDrpValueEnum(drpInterface, InterfaceBaseTypeEnum.NONE);

            if (interfaceType == InterfaceBaseTypeEnum.SERIAL_ONBOARD)
            {
                int port = GetDrpInt(drpSerialPort, (int)SerialInterfacePortEnum.COM1);
                if (cloneCash.SerialInterface == null || cloneCash.SerialInterface.Port != port)
                {
                    cloneCash.SetSerialInterface(serialInterfaceCtl.GetOrCreateDefault(cloneCash.ModuleNr, InterfaceBaseTypeEnum.SERIAL_ONBOARD, port));
                }
                cloneCash.SerialInterface.Baud = GetDrpInt(drpBaudrate, cloneCash.SerialInterface.Baud);
                cloneCash.SerialInterface.Bits = GetDrpInt(drpDatabits, cloneCash.SerialInterface.Bits);
                cloneCash.SerialInterface.Parity = (drpParity.SelectedItem as SelectorItem)?.IdString ?? cloneCash.SerialInterface.Parity;
                cloneCash.SerialInterface.Stop = GetDrpInt(drpStopbits, cloneCash.SerialInterface.Stop);
            }
            else
            {
                // The onboard port stays stored for its other users; the cash only lets go of it.
                cloneCash.SetSerialInterface(null);
            }

            if (interfaceType == InterfaceBaseTypeEnum.NETWORK)
            {
                if (cloneCash.NetworkInterface == null)
                {
                    cloneCash.SetNetworkInterface(new NetworkInterface(cloneCash.ModuleNr));
                }
                cloneCash.NetworkInterface.Protocol = FormUtils.GetDrpValueEnum(drpNetworkProtocol, cloneCash.NetworkInterface.Protocol);
                cloneCash.NetworkInterface.IpAddress = edtIpAddress.Text;
                cloneCash.NetworkInterface.Port = (int)nmPort.Value;
            }
            else
            {
                cloneCash.SetNetworkInterface(null);
            }
        }

        private static int GetDrpInt(ComboBox comboBox, int fallback)
        {
            int value = FormUtils.GetDrpValue(comboBox);
            return value == int.MinValue ? fallback : value;
        }

        internal override bool DataChanged()
        {
            if (cloneCash == null)
            {
                return false;
            }
            UpdateData();
            return !cloneCash.Equals(SmartProductCompare);
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneCash = new Cash(GetActModuleNr());
                SmartProductCompare = null;
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                    cloneCash = null;
                    SmartProductCompare = null;
                    return null;
                }
                SmartProductCompare = cashCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneCash = Cash.Clone((Cash)SmartProductCompare);
            }
            ucSaveCancelDelete.SetButtonFooter(SmartProductCompare != null, NewEntryMode);
            if (cloneCash == null)
            {
                return null;
            }
            SetHeaderInfos(cloneCash, ucHeader, true);
            tlpGlobal.Visible = true;
            return cloneCash;
        }

        protected override void DisplayData()
        {
            if (cloneCash == null)
            {
                return;
            }
            edtDescription.Text = cloneCash.Description;
            int timeoutMs = cloneCash.TimeoutMs == int.MinValue ? 1000 : cloneCash.TimeoutMs;
            nmTimeoutMs.Value = Math.Max(nmTimeoutMs.Minimum, Math.Min(nmTimeoutMs.Maximum, timeoutMs));
            chkForwardBon.Checked = cloneCash.ForwardBon;
            chkPrintTicket.Checked = cloneCash.PrintTicket;

            Selector protocols = CashEt.GetSelectorProtocol(NewEntryMode ? null : cloneCash);
            drpProtocol.Items.Clear();
            drpProtocol.Items.AddRange(protocols.GetSelectors());
            drpProtocol.DisplayMember = protocols.DisplayMember;
            drpProtocol.SelectedItem = protocols.GetSelectorItem((int)cloneCash.Protocol);
            FillInterfaces();

            Selector ports = new Selector();
            foreach (SerialInterfacePortEnum serialPort in new[] { SerialInterfacePortEnum.COM1, SerialInterfacePortEnum.COM2, SerialInterfacePortEnum.COM4, SerialInterfacePortEnum.COM5 })
            {
                ports.Add(new SelectorItem(serialPort.ToString(), (int)serialPort));
            }
            FillSerial(drpSerialPort, ports);
            drpSerialPort.SelectedItem = ports.GetSelectorItem(cloneCash.SerialInterface == null ? (int)SerialInterfacePortEnum.COM1 : cloneCash.SerialInterface.Port);

            FillSerial(drpBaudrate, selBaudrate);
            FillSerial(drpDatabits, selDatabits);
            FillSerial(drpParity, selParity);
            FillSerial(drpStopbits, selStopBits);
            SerialInterface serialInterface = cloneCash.SerialInterface ?? serialInterfaceCtl.GetOrCreateDefault(cloneCash.ModuleNr, InterfaceBaseTypeEnum.SERIAL_ONBOARD, (int)SerialInterfacePortEnum.COM1);
            drpBaudrate.SelectedItem = selBaudrate.GetSelectorItem(serialInterface.Baud);
            drpDatabits.SelectedItem = selDatabits.GetSelectorItem(serialInterface.Bits);
            drpParity.SelectedItem = selParity.GetSelectorItem(serialInterface.Parity);
            drpStopbits.SelectedItem = selStopBits.GetSelectorItem(serialInterface.Stop);

            edtIpAddress.Text = cloneCash.NetworkInterface?.IpAddress ?? "";
            int port = cloneCash.NetworkInterface == null || cloneCash.NetworkInterface.Port == int.MinValue ? MuxCash.GetDefaultPort(cloneCash.Protocol) : cloneCash.NetworkInterface.Port;
            if (port == int.MinValue)
            {
                port = 1;
            }
            nmPort.Value = Math.Max(nmPort.Minimum, Math.Min(nmPort.Maximum, port));
            SetInterfaceVisible();
        }

        private static InterfaceBaseTypeEnum GetInterfaceType(Cash cash)
        {
            if (cash.NetworkInterface != null)
                return InterfaceBaseTypeEnum.NETWORK;
            if (cash.SerialInterface != null)
                return InterfaceBaseTypeEnum.SERIAL_ONBOARD;
            if (cash.Protocol == CashEntryProtocolEnum.HTTP)
                return InterfaceBaseTypeEnum.HTTP;
            return InterfaceBaseTypeEnum.NONE;
        }

        /// <summary>
        /// Interface and network protocol lists follow the chosen cash protocol.
        /// </summary>
        private void FillInterfaces()
        {
            CashEntryProtocolEnum protocol = FormUtils.GetDrpValueEnum(drpProtocol, cloneCash.Protocol);
            Selector interfaces = CashEt.GetSelectorInterfaces(protocol);
            InterfaceBaseTypeEnum actInterface = drpInterface.SelectedItem == null ? GetInterfaceType(cloneCash) : FormUtils.GetDrpValueEnum(drpInterface, InterfaceBaseTypeEnum.NONE);
            FillSerial(drpInterface, interfaces);
            drpInterface.SelectedItem = interfaces.GetSelectorItem((int)actInterface) ?? (interfaces.GetSelectors().Length > 0 ? interfaces.GetSelectors()[0] : null);

            Selector networkProtocols = CashEt.GetSelectorNetwork(protocol);
            FillSerial(drpNetworkProtocol, networkProtocols);
            drpNetworkProtocol.SelectedItem = networkProtocols.GetSelectors().Length > 0 ? networkProtocols.GetSelectors()[0] : null;
            SetInterfaceVisible();
        }

        private void DrpProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cloneCash != null)
            {
                FillInterfaces();
            }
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
            lblSerialPort.Visible = drpSerialPort.Visible = serial;
            lblBaudrate.Visible = drpBaudrate.Visible = serial;
            lblDatabits.Visible = drpDatabits.Visible = serial;
            lblParity.Visible = drpParity.Visible = serial;
            lblStopbits.Visible = drpStopbits.Visible = serial;
            lblIpAddress.Visible = edtIpAddress.Visible = network;
            lblPort.Visible = nmPort.Visible = network;
            lblNetworkProtocol.Visible = drpNetworkProtocol.Visible = network;
        }

        private void DrpInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInterfaceVisible();
        }

        internal override void DeleteData(object sender, EventArgs e)
        {
            if (cloneCash == null || NewEntryMode)
            {
                return;
            }
            Cash stored = cashCtl.GetReservoir().GetSmartProduct(cloneCash.DBKey, true);
            if (FormUtils.AskDelete(Ausgabetexte.Description, cashCtl, stored) && cashCtl.Delete(stored, null))
            {
                cloneCash = null;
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
            if (cloneCash == null)
            {
                return true;
            }
            bool valid = DataValid(cloneCash, ucHeader, true, false, false);
            if (cloneCash.NetworkInterface != null && !Util.IsIP(cloneCash.NetworkInterface.IpAddress, false))
            {
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return valid;
        }

        void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblProtocol.Text = Ausgabetexte.Protocoll;
            lblTimeout.Text = Ausgabetexte.Timeout;
            chkForwardBon.Text = "Forward bon";
            chkPrintTicket.Text = "Print ticket";
            lblSerialPort.Text = Ausgabetexte.Port;
            lblNetworkProtocol.Text = Ausgabetexte.Protocoll;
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
            lblProtocol = NewLabel();
            drpProtocol = NewDrp("drpProtocol");
            drpProtocol.SelectedIndexChanged += DrpProtocol_SelectedIndexChanged;
            lblTimeout = NewLabel();
            nmTimeoutMs = new NumericUpDown { Minimum = 0, Maximum = 60000, Increment = 100, Dock = DockStyle.Fill, Name = "nmTimeoutMs" };
            chkForwardBon = new CheckBox { AutoSize = true, Name = "chkForwardBon" };
            chkPrintTicket = new CheckBox { AutoSize = true, Name = "chkPrintTicket" };
            lblSerialPort = NewLabel();
            drpSerialPort = NewDrp("drpSerialPort");
            lblNetworkProtocol = NewLabel();
            drpNetworkProtocol = NewDrp("drpNetworkProtocol");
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
            Control[] rows = { lblDescription, edtDescription, lblProtocol, drpProtocol, lblTimeout, nmTimeoutMs, new Label(), chkForwardBon, new Label(), chkPrintTicket,
                lblInterface, drpInterface, lblSerialPort, drpSerialPort, lblBaudrate, drpBaudrate,
                lblDatabits, drpDatabits, lblParity, drpParity, lblStopbits, drpStopbits, lblIpAddress, edtIpAddress, lblPort, nmPort, lblNetworkProtocol, drpNetworkProtocol };
            for (int i = 0; i < rows.Length; i += 2)
            {
                tlpGlobal.Controls.Add(rows[i], 0, i / 2);
                tlpGlobal.Controls.Add(rows[i + 1], 1, i / 2);
            }
            Controls.Add(tlpGlobal);
            Name = "UcCashes";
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
