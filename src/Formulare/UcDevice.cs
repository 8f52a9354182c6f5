/*
 * Edits one device record in a Windows Forms user control. It clones the stored device and its
 * optional DSPI record, shows them in drop-downs, text boxes and check boxes, writes the edits
 * back to the clones, and saves both through the device controller. LoadData builds the clones,
 * DisplayData fills the controls from them, and UpdateData copies control values back; SaveData
 * and DataChanged call UpdateData first, so they work on the current input. The selected protocol
 * decides through MuxDevice which fields are shown, validated and kept. A component tracker
 * compares the current values with those captured at load time.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Tabellen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Editor panel for a single device. The header sits on top and the save/cancel/delete/new
    /// footer at the bottom. Both are wired to this control's overrides, and all edits go to
    /// private clones until SaveData hands them to the controller.
    /// </summary>
    public class UcDevice : SmartUserControl
    {

        /// <summary>
        /// Controller for devices. It saves a device together with its serial interface and DSPI
        /// record, deletes it, and gives access to the reservoir that holds the stored originals.
        /// </summary>
        private readonly DeviceCtl devicesCtl;
        /// <summary>
        /// Used only to fetch or create a default serial interface when a device gets a port and
        /// has none yet.
        /// </summary>
        private readonly SerialInterfaceCtl serialInterfaceCtl;
        /// <summary>
        /// Looks up the stored DSPI record for a device. LoadData clones it, and DataChanged
        /// compares against it.
        /// </summary>
        private readonly DspiDeviceCtl dspiDeviceCtl;
        /// <summary>
        /// Lock and CAN display controllers are passed on when the displays-and-locks drop-down is
        /// filled.
        /// </summary>
        private readonly LockCtl lockCtl;
        private readonly CanDisplayCtl canDisplayCtl;
        /// <summary>
        /// Working copy of the device. It is null when nothing is selected, after a delete, and
        /// briefly after a new entry is saved, and every handler that touches it checks for null
        /// first.
        /// </summary>
        private Model.Data.Device cloneDevice;
        /// <summary>
        /// Working copy of the DSPI record, or null. It exists only while the protocol supports a
        /// DSPI address; UpdateData creates or drops it to match.
        /// </summary>
        private DspiDevice cloneDspiDevice;

        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        private readonly UcHeader ucHeader;

        /// <summary>
        /// Selector lists for the four serial parameters. They supply the drop-down items and map a
        /// stored value back to the matching item.
        /// </summary>
        readonly SelectorBaudrate selBaudrate = new SelectorBaudrate();
        readonly SelectorDatabits selDatabits = new SelectorDatabits();
        readonly SelectorParity selParity = new SelectorParity();
        readonly SelectorStopBits selStepBits = new SelectorStopBits();

        /// <summary>
        /// Range-checked holders for the three numeric text boxes. They parse the text, keep the
        /// value and validate it against limits from SysParams.
        /// </summary>
        readonly DoubleRangeValue TimeoutSeconds;
        readonly RangeValue PollingIntervalMs;
        readonly RangeValue DspiAddress;

        public UcDevice(FormConnector formConnector)
        {
            // The range is looked up under the device's TimeoutMs key. The holder itself stores
            // the value in base units, converted with Util.MilliToBaseUnit on load and converted
            // back to milliseconds in UpdateData.
            TimeoutSeconds = new DoubleRangeValue(SysParams.GetRange<DoubleRange>(nameof(Model.Data.Device) + "." + nameof(Model.Data.Device.TimeoutMs)));
            // Fetches the same polling range twice: once as the range and once for its minimum as
            // the default. int.MinValue is passed as a third value, and
            // DrpProtocol_SelectedIndexChanged treats int.MinValue as the polling value that goes
            // with protocols without polling.
            PollingIntervalMs = new RangeValue(SysParams.GetRange<Model.Range>(nameof(Model.Data.Device) + "." + nameof(Model.Data.Device.PollingIntervalMs)), SysParams.GetRange<Model.Range>(nameof(Model.Data.Device) + "." + nameof(Model.Data.Device.PollingIntervalMs)).Min, int.MinValue);
            // The DSPI address range uses a literal key suffix rather than a member name.
            DspiAddress = new RangeValue(SysParams.GetRange<Model.Range>(nameof(Model.Data.Device) + ".DspiAddress"));

            // The designer controls must exist before the header is sized to this control's width
            // and before any control is filled below.
            InitializeComponent();
            ucHeader = new UcHeader(formConnector)
            { 
                Width = Width                
            };
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            // The footer starts with delete enabled and its button clicks routed to the four
            // overrides. Its button states are set later by SetButtonFooter, once the clone is
            // known.
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            SetButtomControl(ucSaveCancelDelete);
            ucSaveCancelDelete.SetDeleteText(Ausgabetexte.Device + " " + Ausgabetexte.Delete);            
            ucSaveCancelDelete.SetDeleteVisible(true);

            // The connector must be set before the data loader is asked for controllers, and
            // LoadData and SetNewEditMode read it too.
            SetFormConnector(formConnector);
            devicesCtl = GetDataLoader().GetDeviceCtl();
            serialInterfaceCtl = GetDataLoader().GetSerialInterfaceCtl();
            dspiDeviceCtl = GetDataLoader().GetDspiDeviceCtl();
            canDisplayCtl = GetDataLoader().GetCanDisplayCtl();
            lockCtl = GetDataLoader().GetLockCtl();
            // Caps the description length at the global setting, cast from its stored type to int.
            edtDescription.MaxLength = (int)DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            // Range hint labels are filled here from the range holders built above. Edit mode is
            // switched off before loading so that LoadData clones the stored device instead of
            // creating a new one.
            TranslateComponent();
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// Reloads the stored device, discarding any unsaved edits, and clears the first-focused
        /// control. SaveData calls it after every valid save.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(null);
        }

        /// <summary>
        /// Only has an effect when the connector is for the device list. For any other connector
        /// the NewEntryMode flag, the header and the footer are left unchanged.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.DEVICES)
            {
                NewEntryMode = state;
                ucHeader.SetNewEditMode(state);
                // The footer shows the edit buttons only when a clone exists, and switches to its
                // new-entry layout while NewEntryMode is set.
                ucSaveCancelDelete.SetButtonFooter(cloneDevice != null, NewEntryMode);
            }
        }

        /// <summary>
        /// Writes the form into the clones, validates them and saves. Returns true only when an
        /// existing device was saved successfully; invalid input and a saved new entry both return
        /// false.
        /// </summary>
        public override bool SaveData()
        {
            bool existDspiDevice = false;
            // UpdateData must run first, because DataValid and the controller read the clones
            // rather than the controls.
            UpdateData();
            if (DataValid())
            {
                // The save with the true flag runs only in new-entry mode. If that save returns
                // false, the method returns false and the new entry stays open.
                if (NewEntryMode)
                {  // Save New
                    if (!devicesCtl.SaveWithSerialInterfaceAndDspi(cloneDevice, cloneDspiDevice, true))
                        return false;

                    // The saved device is read back from the reservoir by the clone's key. The new
                    // button then points at the stored object, and the clone is dropped before
                    // ResetData reloads.
                    Model.Data.Device savedDevice = devicesCtl.GetReservoir().GetSmartProduct(cloneDevice.DBKey);
                    cloneDevice = null;    // von cloneDevice zu Reservoir
                    SscButton sscButton = FormConnector.AddNewSscButton(                        
                        FormConnector.GetParent(), savedDevice);         
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(sscButton);
                } 
                else
                {
                    // Without the new-entry flag the same controller call updates the existing
                    // record. On success the serial fields and their visibility are refreshed from
                    // the saved clone.
                    if (devicesCtl.SaveWithSerialInterfaceAndDspi(cloneDevice, cloneDspiDevice))
                    {
                        SetSerialInterfaceFields(cloneDevice.SerialInterface);
                        SetInterfaceParamVisible(MuxDevice.SupportsSerialInterface(cloneDevice.Protocol, cloneDevice.SerialInterface != null));
                        
                        existDspiDevice = true;
                    }
                    // The connector is refreshed from the reservoir whether or not the save
                    // succeeded, and the button menu is sorted again in case the description
                    // changed.
                    FormConnector.Update(devicesCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey));  // von Reservoir zu cloneDevice
                    FormConnector.SortAndDisplayButtonMenue();
                }
                ResetData();
            }            
            return existDspiDevice;
        }

        /// <summary>
        /// Deletes the current device after a chain of checks that short-circuits at the first
        /// refusal. First a Yes/No warning that defaults to No, then FormUtils.AskDelete, then a
        /// second Yes/No/Cancel question, and finally the controller's Delete.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NONE || cloneDevice == null)
                return;

            if (MessageBox.Show(Ausgabetexte.DeleteDevice, Ausgabetexte.Device, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes && FormUtils.AskDelete(Ausgabetexte.Device, devicesCtl, cloneDevice)
                        && MessageBox.Show(Ausgabetexte.RealyDeleteWithParam.Replace("{0}", Ausgabetexte.Device + " " + Ausgabetexte.DeviceKey + " "
                                        + Ausgabetexte.AvailableArticles), Ausgabetexte.Device, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes
                        && devicesCtl.Delete(cloneDevice))
            {
                // After a successful delete the clone is cleared and the device's button removed,
                // and the selection moves to a neighbouring button.
                cloneDevice = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);

                // When no neighbour is left, the main table is hidden and the footer shows neither
                // edit nor new-entry buttons.
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tblMain.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                }
            }             
        }

        /// <summary>
        /// Reports whether the form differs from the stored state. With no clone it returns false.
        /// It calls UpdateData, so it also writes the current input into the clones and refreshes
        /// the change highlighting.
        /// </summary>
        internal override bool DataChanged()
        {
            if (cloneDevice == null)
                return false;

            UpdateData();
            // When a stored DSPI record exists, a difference from it counts as a change; the
            // device itself is compared afterwards. A clone DSPI without a stored one always
            // counts as a change.
            DspiDevice tmp = dspiDeviceCtl.GetDspiDevice(cloneDevice);
            if (tmp != null)
            {
                if (!tmp.Equals(cloneDspiDevice))
                    return true;
            }
            else if (cloneDspiDevice != null)
                return true;

            // The device is compared with EqualsDeep against the stored product of the connector's
            // key, so nested data such as the serial interface is compared as well.
            Model.Data.Device orginal = devicesCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey);
            return !cloneDevice.EqualsDeep(orginal);
        }

        /// <summary>
        /// Switches to new-entry mode and loads a fresh device. Focus goes to the protocol
        /// drop-down, because the protocol decides which other fields apply.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(drpProtocol);
        }

        /// <summary>
        /// Builds the clones and the value baselines. Returns the device clone, or null when the
        /// connector has no key or no device was found. Callers pass the result to SetEditable.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                // A new device gets the active module number and is then filled with initial
                // values by the InitDataManager.
                cloneDevice = new Model.Data.Device(GetActModuleNr());
                Model.InitData.InitDataManager.Instance.InitSmartProduct(cloneDevice);
            }
            else
            {
                // With no key there is nothing to edit. Edit mode is cleared, the table hidden and
                // null returned, so DisplayData will do nothing.
                if (FormConnector.DBKeyIsEmpty())
                {
                    SetNewEditMode(false);
                    cloneDevice = null;
                    tblMain.Visible = false;
                    return null;
                }
                cloneDevice = Model.Data.Device.Clone(devicesCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey));
            }
            if (cloneDevice == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Keine Device gefunden für " + FormConnector.ToString());
                return null;
            }

            // The DSPI record is cloned after the device, because the lookup is keyed by the
            // device. It is cloned before the tracker is built, because the tracker reads its
            // address and billing flag.
            cloneDspiDevice = DspiDevice.Clone(dspiDeviceCtl.GetDspiDevice(cloneDevice));
            SetHeaderInfos(cloneDevice, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);
            InitFormComponendTracker();
            // The range holders are loaded last. DisplayData copies their text into the text
            // boxes, so their values must match the freshly loaded clone.
            TimeoutSeconds.Value = Util.MilliToBaseUnit(cloneDevice.TimeoutMs);
            PollingIntervalMs.Value = cloneDevice.PollingIntervalMs;
            // Without a DSPI record the address shows 0, the same default that GetDspiAddress
            // gives the tracker.
            DspiAddress.Value = cloneDspiDevice != null ? cloneDspiDevice.Address : 0;
            return cloneDevice;
        }

        /// <summary>
        /// Fills every control from the clones. Item lists are cleared and refilled on each call,
        /// so repeated reloads do not add duplicate entries.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneDevice == null)
                return;

            tblMain.Visible = true;
            ucSaveCancelDelete?.SetButtonFooter(cloneDevice != null, NewEntryMode);

            drpBaudrate.Items.Clear();
            drpBaudrate.Items.AddRange(selBaudrate.GetSelectors());
            drpBaudrate.DisplayMember = selBaudrate.DisplayMember;
            drpDatabits.Items.Clear();
            drpDatabits.Items.AddRange(selDatabits.GetSelectors());
            drpDatabits.DisplayMember = selDatabits.DisplayMember;
            drpParity.Items.Clear();
            drpParity.Items.AddRange(selParity.GetSelectors());
            drpParity.DisplayMember = selParity.DisplayMember;
            drpStopbits.Items.Clear();
            drpStopbits.Items.AddRange(selStepBits.GetSelectors());
            drpStopbits.DisplayMember = selStepBits.DisplayMember;

            DropDownUtils.FillDrpOperatingMode(drpOperatingMode, cloneDevice);
            DropDownUtils.FillDrpProtocoll(drpProtocol, cloneDevice, devicesCtl, FormConnector.FormConnectorEnum);
            DropDownUtils.FillDrpSerialInterface(drpSerialInterface, cloneDevice);
            // Lists the displays and main locks of the device's module and preselects the device's
            // current LockDisplayLock.
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneDevice.ModuleNr, drpDisplaysAndMainLocks, cloneDevice.LockDisplayLock, lockCtl, canDisplayCtl, false, false);

            chkReferenceAcknowledgement.Checked = cloneDevice.GetReferenceAcknowledgement();
            chkCheckSum.Checked = cloneDevice.GetCheckSum();
            chkSendCreditsWithNumber.Checked = cloneDevice.GetSendCreditsWithNumber();
            chkOfflineNotification.Checked = cloneDevice.OfflineNotification;

            nmTimeoutMs.Text = TimeoutSeconds.ToString();
            nmPollingIntervalMs.Text = PollingIntervalMs.ToString();
            nmDspiAddress.Text = DspiAddress.ToString();            
            edtDescription.Text = cloneDevice.Description;

            // Adds one entry per preset, starting at index 0 until TryGetAntwortBytesPreset fails,
            // and then the custom entry last. With two presets the items are indexes 0 and 1 for
            // the presets and 2 for the custom entry, and UpdateData relies on that order.
            drpAntwortBytes.Items.Clear();
            int startIndex = 0;
            while (MuxDevice.TryGetAntwortBytesPreset(startIndex, out string hexValuePositiv, out string hexValueNegativ))
            {
                drpAntwortBytes.Items.Add(Ausgabetexte.Positiv + " " + hexValuePositiv + "h, " + Ausgabetexte.Negativ + " " + hexValueNegativ + "h");
                ++startIndex;
            }
            drpAntwortBytes.Items.Add(Ausgabetexte.Benutzerdefiniert);
            // MuxDevice maps the device's positive and negative hex pair back to a drop-down
            // index.
            drpAntwortBytes.SelectedIndex = GetAntwortBytesIndex(cloneDevice);
            edtPositiv.Text = cloneDevice.GetHexValuePositiv();
            edtNegativ.Text = cloneDevice.GetHexValueNegativ();

            chkBillingActive.Checked = GetBillingActive(cloneDspiDevice);

            // Serial fields are set only when the device has an interface; otherwise the four
            // drop-downs keep no selection.
            SetSerialInterfaceFields(cloneDevice.SerialInterface);
            SetVisible(cloneDevice);

            // The header shows validation messages only for existing devices, so a fresh entry
            // does not open with errors.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer container = new SscMessageContainer(nameof(Model.Data.Device));

                FormConnector.Validate(cloneDevice, container);
                ucHeader.SetHeaderInfo(container, cloneDevice, true);
            }
        }

        private int GetAntwortBytesIndex(Model.Data.Device device)
        {
            return MuxDevice.GetAntwortBytesIndex(device.GetHexValuePositiv(), device.GetHexValueNegativ());
        }

        /// <summary>
        /// Returns the device's existing interface. Only when there is none does it fetch or create
        /// a default interface for the module, the port's base type and the port number. Callers
        /// attach the result with SetSerialInterface.
        /// </summary>
        private Model.Data.SerialInterface NewSerialInterface(int port)
        {
            InterfaceBaseTypeEnum baseType = MuxDevice.GetSerialInterfaceBaseType((SerialInterfacePortEnum)port);
            return cloneDevice.SerialInterface ?? serialInterfaceCtl.GetOrCreateDefault(cloneDevice.ModuleNr, baseType, port);
        }

        /// <summary>
        /// Selects the stored baud, data bits, parity and stop bits in the drop-downs. A null
        /// interface leaves them as they are.
        /// </summary>
        private void SetSerialInterfaceFields(Model.Data.SerialInterface serialInterface)
        {
            if (serialInterface != null)
            {
                drpBaudrate.SelectedItem = selBaudrate.GetSelectorItem(serialInterface.Baud);
                drpDatabits.SelectedItem = selDatabits.GetSelectorItem(serialInterface.Bits);
                drpParity.SelectedItem = selParity.GetSelectorItem(serialInterface.Parity);
                drpStopbits.SelectedItem = selStepBits.GetSelectorItem(serialInterface.Stop);
            }
        }

        /// <summary>
        /// Null-safe read of the billing flag: false when there is no DSPI record.
        /// </summary>
        private bool GetBillingActive(DspiDevice dspiDevice)
        {
            return dspiDevice != null && dspiDevice.BillingActive;
        }

        /// <summary>
        /// Null-safe read of the DSPI address: 0 when there is no DSPI record.
        /// </summary>
        private int GetDspiAddress(DspiDevice dspiDevice)
        {
            if (dspiDevice != null)
                return dspiDevice.Address;
            return 0;
        }

        /// <summary>
        /// Shows each protocol-dependent field only when MuxDevice reports that the protocol
        /// supports it. Each field's labels then follow that field's visibility.
        /// </summary>
        private void SetVisible(Model.Data.Device cloneDevice)
        {
            nmTimeoutMs.Visible = MuxDevice.SupportsTimeout(cloneDevice.Protocol);
            drpOperatingMode.Visible = MuxDevice.SupportsOperatingMode(cloneDevice.Protocol);
            drpAntwortBytes.Visible = MuxDevice.SupportsAntwortBytes(cloneDevice.Protocol);
            edtPositiv.Visible = MuxDevice.SupportsPositivNegativ(cloneDevice.Protocol);
            edtNegativ.Visible = MuxDevice.SupportsPositivNegativ(cloneDevice.Protocol);
            nmDspiAddress.Visible = MuxDevice.SupportsDspiAddress(cloneDevice.Protocol);
            nmPollingIntervalMs.Visible = MuxDevice.SupportsPolling(cloneDevice.Protocol);
            chkOfflineNotification.Visible = MuxDevice.SupportsOfflineNotification(cloneDevice.Protocol);
            chkReferenceAcknowledgement.Visible = MuxDevice.SupportsOutputConfirming(cloneDevice.Protocol);
            chkBillingActive.Visible = MuxDevice.SupportsBilling(cloneDevice.Protocol);
            chkCheckSum.Visible = MuxDevice.SupportsCheckSum(cloneDevice.Protocol);
            chkSendCreditsWithNumber.Visible = MuxDevice.SupportsCreditWithCount(cloneDevice.Protocol);
            // Serial parameters are shown only when the protocol supports a serial interface and
            // the device has one.
            SetInterfaceParamVisible(MuxDevice.SupportsSerialInterface(cloneDevice.Protocol, cloneDevice.SerialInterface != null));

            lblTimeoutMs.Visible = nmTimeoutMs.Visible;
            lblTimeoutMsMe.Visible = nmTimeoutMs.Visible;
            lblPollingIntervalMs.Visible = nmPollingIntervalMs.Visible;
            lblPollingIntervalMsMe.Visible = nmPollingIntervalMs.Visible;
            lblDspiAddress.Visible = nmDspiAddress.Visible;
            lblDspiAddressInfo.Visible = nmDspiAddress.Visible;
            lblOperatingMode.Visible = drpOperatingMode.Visible;
            lblAntwortBytes.Visible = drpAntwortBytes.Visible;
            lblPositiv.Visible = edtPositiv.Visible;
            lblNegativ.Visible = edtNegativ.Visible;
            lblHp.Visible = edtPositiv.Visible;
            lblHn.Visible = edtNegativ.Visible;
            lblOfflineNotification.Visible = MuxDevice.SupportsOfflineNotification(cloneDevice.Protocol);
            lblReferenceAcknowledgement.Visible = MuxDevice.SupportsOutputConfirming(cloneDevice.Protocol);
            lblBillingActive.Visible = MuxDevice.SupportsBilling(cloneDevice.Protocol);
            lblCheckSum.Visible = MuxDevice.SupportsCheckSum(cloneDevice.Protocol);
            lblSendCreditsWithNumber.Visible = MuxDevice.SupportsCreditWithCount(cloneDevice.Protocol);

            SetComponentVisible(false);
        }

        /// <summary>
        /// Shows or hides the four serial parameter drop-downs together with their labels.
        /// </summary>
        private void SetInterfaceParamVisible(bool visible)
        {
            drpBaudrate.Visible = visible;
            drpDatabits.Visible = visible;
            drpParity.Visible = visible;
            drpStopbits.Visible = visible;
            lblBaudrate.Visible = visible;
            lblDatabits.Visible = visible;
            lblParity.Visible = visible;
            lblStopbits.Visible = visible;
        }

        /// <summary>
        /// Sets the label texts from the translation table. The three range hint labels show the
        /// limits of their range holders.
        /// </summary>
        private void TranslateComponent()
        {
            lblTimeoutMs.Text = Ausgabetexte.Timeout;
            lblPollingIntervalMs.Text = Ausgabetexte.PollingIntervalMs;
            lblDspiAddress.Text = Ausgabetexte.DspiAddress;
            lblOperatingMode.Text = Ausgabetexte.OperatingMode;
            lblAntwortBytes.Text = Ausgabetexte.AntwortBytes;
            lblPositiv.Text = Ausgabetexte.Positiv;
            lblNegativ.Text = Ausgabetexte.Negativ;
            lblBillingActive.Text = Ausgabetexte.BillingActive;
            lblReferenceAcknowledgement.Text = Ausgabetexte.OutputConfirming;
            lblCheckSum.Text = Ausgabetexte.Checksum;
            lblSendCreditsWithNumber.Text = Ausgabetexte.CreditWithCount;
            lblOfflineNotification.Text = Ausgabetexte.OfflineNotification;
            lblDisplaysAndMainLocks.Text = Ausgabetexte.Assignment;
            lblProtocol.Text = Ausgabetexte.Protocoll;
            lblDescription.Text = Ausgabetexte.Description;
            lblSerialInterface.Text = Ausgabetexte.Interface;
            lblBaudrate.Text = Ausgabetexte.Baudrate;
            lblParity.Text = Ausgabetexte.Parität;
            lblDatabits.Text = Ausgabetexte.Databits;
            lblPollingIntervalMsMe.Text = PollingIntervalMs.GetNumericRangeText();
            lblTimeoutMsMe.Text = TimeoutSeconds.GetNumericRangeText();
            lblDspiAddressInfo.Text = DspiAddress.GetNumericRangeText();
        }

        /// <summary>
        /// Runs when the protocol changes, since the protocol decides which fields and defaults
        /// apply.
        /// </summary>
        private void DrpProtocol_SelectedIndexChanged(object sender, EventArgs e)    // drpProtocol.SelectedIndexChanged 
        {
            if (cloneDevice == null) return;

            // The new protocol is written into the clone at once, so the support checks below test
            // the new protocol.
            cloneDevice.Protocol = (DeviceProtocolEnum)FormUtils.GetDrpValue(drpProtocol);
            // The clone is re-initialised for a new entry, or when the polling value no longer
            // fits the protocol. For example, a protocol with polling and a value of int.MinValue
            // is reset, as is a protocol without polling that still has a value.
            if (NewEntryMode || MuxDevice.SupportsPolling(cloneDevice.Protocol) && cloneDevice.PollingIntervalMs == int.MinValue
                    || !MuxDevice.SupportsPolling(cloneDevice.Protocol) && cloneDevice.PollingIntervalMs != int.MinValue)
            {
                Model.InitData.InitDataManager.Instance.InitSmartProduct(cloneDevice);
                // A new tracker baseline is taken after the re-initialisation, so the reset values
                // are not highlighted as user changes. The polling text box is then refreshed from
                // the new value.
                InitFormComponendTracker();
                PollingIntervalMs.Value = cloneDevice.PollingIntervalMs;
                nmPollingIntervalMs.Text = PollingIntervalMs.ToString();
            }
            // The interface and operating-mode lists depend on the protocol, so they are refilled
            // before visibility is recomputed.
            DropDownUtils.FillDrpSerialInterface(drpSerialInterface, cloneDevice);
            DropDownUtils.FillDrpOperatingMode(drpOperatingMode, cloneDevice);
            SetVisible(cloneDevice);
        }

        /// <summary>
        /// Copies every control value into the clones and then refreshes the change highlighting.
        /// With no clone it only logs a warning.
        /// </summary>
        protected override void UpdateData()
        {
            if(cloneDevice == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneDevice == null wurde versucht.");
                return;
            }

            cloneDevice.Description = edtDescription.Text;
            // The lock or display assignment is taken only when something is selected; otherwise
            // the clone keeps its current one.
            if(drpDisplaysAndMainLocks.SelectedItem != null)
            {
                LockDisplayLock lockDisplayLock = (LockDisplayLock)drpDisplaysAndMainLocks.SelectedItem;
                cloneDevice.SetLockDisplayLock(lockDisplayLock);
            }
            cloneDevice.OfflineNotification = chkOfflineNotification.Checked;
            // The timeout text is parsed in base units by the range holder and stored back in
            // milliseconds.
            cloneDevice.TimeoutMs = Util.BaseUnitToMilli(TimeoutSeconds.SetValue(nmTimeoutMs.Text));
            cloneDevice.SetCheckSum(chkCheckSum.Checked);
            // Each drop-down read passes the clone's current value as the fallback, so the value
            // stays unchanged when nothing is selected.
            cloneDevice.Mode = (DeviceEntryOperatingModeEnum)FormUtils.GetDrpValue(drpOperatingMode, (int)cloneDevice.Mode);
            cloneDevice.SetCreditsWithNumber(chkSendCreditsWithNumber.Checked);
            cloneDevice.SetReferenceAcknowledgement(chkReferenceAcknowledgement.Checked);
            cloneDevice.PollingIntervalMs = PollingIntervalMs.SetValue(nmPollingIntervalMs.Text);

            // A value of -1 means no interface. An existing interface is only flagged with
            // DeleteMeFlag, and the object stays attached to the clone.
            if (FormUtils.GetDrpValue(drpSerialInterface) == -1)
            {
                if (cloneDevice.SerialInterface != null)
                    cloneDevice.SerialInterface.DeleteMeFlag = true;
            } else
            { 
                // When a port is chosen and there is no interface yet, one is created or fetched
                // for that port before its fields are written.
                if (cloneDevice.SerialInterface == null) 
                    cloneDevice.SetSerialInterface(NewSerialInterface(FormUtils.GetDrpValue(drpSerialInterface)));
                var intValue = FormUtils.GetDrpValue(drpSerialInterface);
                InterfaceBaseTypeEnum baseType = MuxDevice.GetSerialInterfaceBaseType(cloneDevice.SerialInterface.GetSerialInterfacePortEnum());
                cloneDevice.SerialInterface.SetTypeAndPort(baseType, intValue);
                // Serial parameters fall back to their current values when their drop-downs have
                // no selection.
                cloneDevice.SerialInterface.Baud = FormUtils.GetDrpValue(drpBaudrate, cloneDevice.SerialInterface.Baud);
                cloneDevice.SerialInterface.Parity = FormUtils.GetDrpValue(drpParity, cloneDevice.SerialInterface.Parity);
                cloneDevice.SerialInterface.Bits = FormUtils.GetDrpValue(drpDatabits, cloneDevice.SerialInterface.Bits);
                cloneDevice.SerialInterface.Stop = FormUtils.GetDrpValue(drpStopbits, cloneDevice.SerialInterface.Stop);
            }
            // An index that has a preset overwrites both hex boxes and locks them. The custom
            // entry has no preset, so it falls through and unlocks them for free input. The boxes
            // must be filled before SetHexValuePositiv/Negativ below copy them into the device.
            if (MuxDevice.TryGetAntwortBytesPreset(drpAntwortBytes.SelectedIndex, out string hexValuePositiv, out string hexValueNegativ))
            {
                edtPositiv.Text = hexValuePositiv;
                edtNegativ.Text = hexValueNegativ;
                edtPositiv.Enabled = false;
                edtNegativ.Enabled = false;
            } else
            {
                edtPositiv.Enabled = true;
                edtNegativ.Enabled = true;
            }

            // Stores whatever the hex boxes now hold, the preset values or the user's input.
            // DataValid checks the format separately.
            cloneDevice.SetHexValuePositiv(edtPositiv.Text);
            cloneDevice.SetHexValueNegativ(edtNegativ.Text);
            // The DSPI clone follows the protocol. It is created and linked to the device when the
            // protocol supports a DSPI address, and set to null otherwise, so the save then
            // receives no DSPI record.
            if (MuxDevice.SupportsDspiAddress(cloneDevice.Protocol))
            {
                if (cloneDspiDevice == null)
                {
                    cloneDspiDevice = new DspiDevice(cloneDevice.ModuleNr);                    
                    cloneDspiDevice.SetDevice(cloneDevice);
                }
                cloneDspiDevice.Address = DspiAddress.SetValue(nmDspiAddress.Text);
                cloneDspiDevice.BillingActive = chkBillingActive.Checked;
            } else
            {
                cloneDspiDevice = null;
            }                
            // The highlighting runs after all values are written, so it compares the updated clone
            // with the load-time baseline.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Runs when the interface drop-down changes. It attaches, retypes or hides the device's
        /// serial interface right away, so the parameter fields reflect the choice before the next
        /// save.
        /// </summary>
        private void DrpSerialInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intValue = FormUtils.GetDrpValue(sender);

            // For -1 an existing interface is retyped with -1 as the port, and the parameter
            // fields are hidden. The interface is not flagged for deletion here; UpdateData does
            // that.
            if (intValue == -1)
            {
                if (cloneDevice.SerialInterface != null)
                {
                    InterfaceBaseTypeEnum baseType = MuxDevice.GetSerialInterfaceBaseType((SerialInterfacePortEnum)intValue);                    
                    cloneDevice.SerialInterface.SetTypeAndPort(baseType, intValue);
                }
                SetInterfaceParamVisible(false);
                return;
            }

            // For a real port an interface is ensured and its stored parameters shown. It then
            // gets the new type and port, and any earlier delete flag is cleared, so switching
            // back from -1 keeps the interface.
            if (cloneDevice.SerialInterface == null) 
                cloneDevice.SetSerialInterface(NewSerialInterface(intValue));

            SetSerialInterfaceFields(cloneDevice.SerialInterface);
            InterfaceBaseTypeEnum baseType2 = MuxDevice.GetSerialInterfaceBaseType((SerialInterfacePortEnum)intValue);
            cloneDevice.SerialInterface.SetTypeAndPort(baseType2, intValue);
            cloneDevice.SerialInterface.DeleteMeFlag = false;
            SetInterfaceParamVisible(true);
        }

        /// <summary>
        /// Validates the clone and shows a message box on errors. With no clone it returns true. It
        /// reads the clone, not the controls, so callers run UpdateData first.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneDevice == null) return true;
            bool dataValid = true;
            SscMessageContainer container = new SscMessageContainer(nameof(Model.Data.Device));

            // Starts with the connector's own validation of the device and adds the form-specific
            // checks to the same container.
            FormConnector.Validate(cloneDevice, container);
            // The hex values are checked only while at least one hex box is visible, because
            // hidden boxes do not apply to the protocol.
            if (edtNegativ.Visible || edtPositiv.Visible)
            {
                if (!Model.Data.Device.IsValidHexValue(edtNegativ.Text))
                    container.Add(MessageType.ERROR, Ausgabetexte.IsNoHexvalue.Replace("{0}", edtNegativ.Text));

                if (!Model.Data.Device.IsValidHexValue(edtPositiv.Text))
                    container.Add(MessageType.ERROR, Ausgabetexte.IsNoHexvalue.Replace("{0}", edtPositiv.Text));
            }
            // Each range is validated only when the protocol supports that field. This keeps a
            // hidden field from blocking the save.
            if (MuxDevice.SupportsDspiAddress(cloneDevice.Protocol))
                DspiAddress.Validate(container, Ausgabetexte.DspiAddress, MessageType.ERROR);
            if (MuxDevice.SupportsTimeout(cloneDevice.Protocol))
                TimeoutSeconds.Validate(container, Ausgabetexte.Timeout, MessageType.ERROR);
            if (MuxDevice.SupportsPolling(cloneDevice.Protocol))
                PollingIntervalMs.Validate(container, Ausgabetexte.PollingIntervalMs, MessageType.ERROR);

            // The header is updated with the collected messages before the result is known, so
            // warnings show even when the data is valid.
            ucHeader.SetHeaderInfo(container, cloneDevice, true);            
            if (container.HasError())
            {
                MessageBox.Show(container.GetMessageErrorWarning(false, 5),
                    Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Device), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return dataValid;
        }

        /// <summary>
        /// Opens a popup to create a display node. On OK, a LockDisplayLock created from the
        /// popup's CAN node is set on the clone.
        /// </summary>
        private void CmdAddKellnerschloss_Click(object sender, EventArgs e)
        {
            using (UcCanNode ucCanNode = new UcCanNode(CircuitBoardEnum.DISPLAY_MODULE))
            using (SscPopupForm sscPopupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, ucCanNode))
            {
                if (sscPopupForm.ShowDialog(this) == DialogResult.OK)
                {
                    cloneDevice.SetLockDisplayLock(
                            GetDataLoader().GetLockDisplayLockCtl().CreateLockDisplayLock(ucCanNode.SmartProductCompare as Model.Data.CanNode));
                }
            }
            // The list is refilled and the clone's assignment preselected even when the popup was
            // cancelled.
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneDevice.ModuleNr, drpDisplaysAndMainLocks, cloneDevice.LockDisplayLock, lockCtl, canDisplayCtl, false, false);
        }

        /// <summary>
        /// Only for new entries: choosing a display or lock preselects a matching entry in the
        /// serial interface drop-down.
        /// </summary>
        private void DrpDisplaysAndMainLocks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NewEntryMode && drpDisplaysAndMainLocks.SelectedItem != null)
            {
                LockDisplayLock lockDisplayLock = (LockDisplayLock)drpDisplaysAndMainLocks.SelectedItem;
                // A display lock selects interface value display index plus 100, but only when the
                // display has a CAN node with a lock. For display index 3 that is value 103.
                if (lockDisplayLock.IsDisplayLock())
                {
                    CanDisplay canDisplay = canDisplayCtl.GetCanDisplay(cloneDevice.ModuleNr, lockDisplayLock.GetDisplayIndex());
                    if (canDisplay != null)
                    {
                        if (canDisplay.CanNode != null && canDisplay.CanNode.LockDisplayLock != null)
                        {
                            int displayIndex = lockDisplayLock.GetDisplayIndex();
                            FormUtils.SetDrpValue(drpSerialInterface, displayIndex + 100);
                        }
                    }
                } else
                {
                    // Any other selection tries interface value 2 first. If no item has that
                    // value, it falls back to index 1 and then to index 0.
                    FormUtils.SetDrpValue(drpSerialInterface, 2);
                    if (drpSerialInterface.SelectedItem == null) drpSerialInterface.SelectedIndex = 1;
                    if (drpSerialInterface.SelectedItem == null) drpSerialInterface.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Allows only digits and control keys such as Backspace. Setting Handled drops every other
        /// key before it reaches the text box.
        /// </summary>
        private void EdtIntiger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// FormUtils decides which keys a decimal value accepts; every other key is dropped.
        /// </summary>
        private void EdtDouble_KeyPress(object sender, KeyPressEventArgs e)
        {            
            if (!FormUtils.CharIsNumericKey(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Opens a popup for a display module or device node. On OK, the interface and display
        /// lists are refilled and the interface list is opened so a port can be picked.
        /// </summary>
        private void CmdAddDisplay_Click(object sender, EventArgs e)
        {
            List<CircuitBoardEnum> circuitBoardEnums = new List<CircuitBoardEnum>();
            circuitBoardEnums.Add(CircuitBoardEnum.DISPLAY_MODULE);
            circuitBoardEnums.Add(CircuitBoardEnum.DEVICE_AP);
            using (UcCanNode ucCanNode = new UcCanNode(circuitBoardEnums))
            using (SscPopupForm sscPopupForm = new SscPopupForm(MyForm.Icon,
                    Ausgabetexte.Display + ", " + Ausgabetexte.CircuitBoardEnum_DEVICE_AP, ucCanNode))
            {
                if (sscPopupForm.ShowDialog(this) == DialogResult.OK)
                {
                    DropDownUtils.FillDrpSerialInterface(drpSerialInterface, cloneDevice);
                    DropDownUtils.FillDrpDisplaysAndMainLocks(cloneDevice.ModuleNr, drpDisplaysAndMainLocks, cloneDevice.LockDisplayLock, lockCtl, canDisplayCtl, false, false);
                    drpSerialInterface.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Records the load-time value of each tracked control as its baseline. It must run after
        /// both clones are set. When there is no serial interface, -1 and an empty string stand in
        /// for its parameters.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentString(drpSerialInterface, lblSerialInterface, Util.ToTechStringOrEmpty(cloneDevice.SerialInterface));
            formComponentTracker.InitComponentInt(drpDatabits, lblDatabits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Bits : -1);
            formComponentTracker.InitComponentInt(drpStopbits, lblStopbits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Stop : -1);
            formComponentTracker.InitComponentString(drpParity, lblParity, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Parity : "");
            formComponentTracker.InitComponentInt(drpBaudrate, lblBaudrate, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Baud : -1);
            formComponentTracker.InitComponentInt(nmTimeoutMs, lblTimeoutMs, cloneDevice.TimeoutMs);
            formComponentTracker.InitComponentInt(nmPollingIntervalMs, lblPollingIntervalMs, cloneDevice.PollingIntervalMs);
            formComponentTracker.InitComponentInt(nmDspiAddress, lblDspiAddress, GetDspiAddress(cloneDspiDevice));
            formComponentTracker.InitComponentInt(drpOperatingMode, lblOperatingMode, (int)cloneDevice.Mode);
            formComponentTracker.InitComponentInt(drpAntwortBytes, lblAntwortBytes, GetAntwortBytesIndex(cloneDevice));
            formComponentTracker.InitComponentString(edtPositiv, lblPositiv, cloneDevice.GetHexValuePositiv());
            formComponentTracker.InitComponentString(edtNegativ, lblNegativ, cloneDevice.GetHexValueNegativ());
            formComponentTracker.InitComponentBool(chkOfflineNotification, lblOfflineNotification, cloneDevice.OfflineNotification);
            formComponentTracker.InitComponentBool(chkBillingActive, lblBillingActive, GetBillingActive(cloneDspiDevice));
            formComponentTracker.InitComponentBool(chkCheckSum, lblCheckSum, cloneDevice.GetCheckSum());
            formComponentTracker.InitComponentBool(chkSendCreditsWithNumber, lblSendCreditsWithNumber, cloneDevice.GetSendCreditsWithNumber());
            formComponentTracker.InitComponentBool(chkReferenceAcknowledgement, lblReferenceAcknowledgement, cloneDevice.GetReferenceAcknowledgement());
            formComponentTracker.InitComponentInt(drpProtocol, lblProtocol, (int)cloneDevice.Protocol);
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneDevice.Description);
            formComponentTracker.InitComponentString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, Util.ToTechStringOrEmpty(cloneDevice.LockDisplayLock));
        }

        /// <summary>
        /// Compares the current clone values with the baselines and colours the labels of changed
        /// fields. It does nothing until a tracker and a clone exist.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if(formComponentTracker == null || cloneDevice == null) { return; }
            formComponentTracker.SetColorIfChangedString(drpSerialInterface, lblSerialInterface, Util.ToTechStringOrEmpty(cloneDevice.SerialInterface));
            formComponentTracker.SetColorIfChangedInt(drpDatabits, lblDatabits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Bits : -1);
            formComponentTracker.SetColorIfChangedInt(drpStopbits, lblStopbits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Stop : -1);
            formComponentTracker.SetColorIfChangedString(drpParity, lblParity, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Parity : "");
            formComponentTracker.SetColorIfChangedInt(drpBaudrate, lblBaudrate, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Baud : -1);
            formComponentTracker.SetColorIfChangedInt(nmTimeoutMs, lblTimeoutMs, cloneDevice.TimeoutMs);
            formComponentTracker.SetColorIfChangedInt(nmPollingIntervalMs, lblPollingIntervalMs, cloneDevice.PollingIntervalMs);
            formComponentTracker.SetColorIfChangedInt(nmDspiAddress, lblDspiAddress, GetDspiAddress(cloneDspiDevice));
            formComponentTracker.SetColorIfChangedInt(drpOperatingMode, lblOperatingMode, (int)cloneDevice.Mode);
            formComponentTracker.SetColorIfChangedInt(drpAntwortBytes, lblAntwortBytes, GetAntwortBytesIndex(cloneDevice));
            formComponentTracker.SetColorIfChangedString(edtPositiv, lblPositiv, edtPositiv.Text);
            formComponentTracker.SetColorIfChangedString(edtNegativ, lblNegativ, edtNegativ.Text);
            formComponentTracker.SetColorIfChangedBool(chkOfflineNotification, lblOfflineNotification, cloneDevice.OfflineNotification);
            formComponentTracker.SetColorIfChangedBool(chkBillingActive, lblBillingActive, GetBillingActive(cloneDspiDevice));
            formComponentTracker.SetColorIfChangedBool(chkCheckSum, lblCheckSum, cloneDevice.GetCheckSum());
            formComponentTracker.SetColorIfChangedBool(chkSendCreditsWithNumber, lblSendCreditsWithNumber, cloneDevice.GetSendCreditsWithNumber());
            formComponentTracker.SetColorIfChangedBool(chkReferenceAcknowledgement, lblReferenceAcknowledgement, cloneDevice.GetReferenceAcknowledgement());
            formComponentTracker.SetColorIfChangedInt(drpProtocol, lblProtocol, (int)cloneDevice.Protocol);
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneDevice.Description);
            formComponentTracker.SetColorIfChangedString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, Util.ToTechStringOrEmpty(cloneDevice.LockDisplayLock));
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. tblMain holds the general fields in columns 0 to 3 and, in
        /// column 5, the settings panel that spans 10 rows and hosts tlpDeviceSettings. Change,
        /// click and key handlers are wired here, so renaming a handler method means updating its
        /// line in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbTasteneinstellungen = new System.Windows.Forms.GroupBox();
            this.lblBezugsberechtigungen = new System.Windows.Forms.Label();
            this.lblZeitbegrenzung = new System.Windows.Forms.Label();
            this.grbTastennummer = new System.Windows.Forms.GroupBox();
            this.lblCanDisplay = new System.Windows.Forms.Label();
            this.lblKellnerschloss = new System.Windows.Forms.Label();
            this.drpStopbits = new System.Windows.Forms.ComboBox();
            this.drpDatabits = new System.Windows.Forms.ComboBox();
            this.drpParity = new System.Windows.Forms.ComboBox();
            this.drpBaudrate = new System.Windows.Forms.ComboBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lblDatabits = new System.Windows.Forms.Label();
            this.lblStopbits = new System.Windows.Forms.Label();
            this.lblParity = new System.Windows.Forms.Label();
            this.drpSerialInterface = new System.Windows.Forms.ComboBox();
            this.lblSerialInterface = new System.Windows.Forms.Label();
            this.tlpDeviceSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblTimeoutMs = new System.Windows.Forms.Label();
            this.nmTimeoutMs = new System.Windows.Forms.TextBox();
            this.lblPollingIntervalMs = new System.Windows.Forms.Label();
            this.nmPollingIntervalMs = new System.Windows.Forms.TextBox();
            this.nmDspiAddress = new System.Windows.Forms.TextBox();
            this.lblDspiAddress = new System.Windows.Forms.Label();
            this.lblOperatingMode = new System.Windows.Forms.Label();
            this.drpOperatingMode = new System.Windows.Forms.ComboBox();
            this.drpAntwortBytes = new System.Windows.Forms.ComboBox();
            this.lblAntwortBytes = new System.Windows.Forms.Label();
            this.edtPositiv = new System.Windows.Forms.TextBox();
            this.edtNegativ = new System.Windows.Forms.TextBox();
            this.lblPositiv = new System.Windows.Forms.Label();
            this.lblNegativ = new System.Windows.Forms.Label();
            this.lblHn = new System.Windows.Forms.Label();
            this.lblHp = new System.Windows.Forms.Label();
            this.chkOfflineNotification = new System.Windows.Forms.CheckBox();
            this.chkBillingActive = new System.Windows.Forms.CheckBox();
            this.chkCheckSum = new System.Windows.Forms.CheckBox();
            this.chkSendCreditsWithNumber = new System.Windows.Forms.CheckBox();
            this.chkReferenceAcknowledgement = new System.Windows.Forms.CheckBox();
            this.lblOfflineNotification = new System.Windows.Forms.Label();
            this.lblBillingActive = new System.Windows.Forms.Label();
            this.lblCheckSum = new System.Windows.Forms.Label();
            this.lblSendCreditsWithNumber = new System.Windows.Forms.Label();
            this.lblReferenceAcknowledgement = new System.Windows.Forms.Label();
            this.lblPollingIntervalMsMe = new System.Windows.Forms.Label();
            this.lblTimeoutMsMe = new System.Windows.Forms.Label();
            this.lblDspiAddressInfo = new System.Windows.Forms.Label();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisplaysAndMainLocks = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.drpDisplaysAndMainLocks = new System.Windows.Forms.ComboBox();
            this.drpProtocol = new System.Windows.Forms.ComboBox();
            this.cmdAddKellnerschloss = new System.Windows.Forms.Button();
            this.pnlDeviceSettings = new System.Windows.Forms.Panel();
            this.cmdAddDisplay = new System.Windows.Forms.Button();
            this.tlpDeviceSettings.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlDeviceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbTasteneinstellungen
            // 
            this.grbTasteneinstellungen.Location = new System.Drawing.Point(3, 334);
            this.grbTasteneinstellungen.Name = "grbTasteneinstellungen";
            this.grbTasteneinstellungen.Size = new System.Drawing.Size(277, 102);
            this.grbTasteneinstellungen.TabIndex = 43;
            this.grbTasteneinstellungen.TabStop = false;
            this.grbTasteneinstellungen.Text = "Tasteneinstellungen";
            // 
            // lblBezugsberechtigungen
            // 
            this.lblBezugsberechtigungen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBezugsberechtigungen.AutoSize = true;
            this.lblBezugsberechtigungen.Location = new System.Drawing.Point(3, 90);
            this.lblBezugsberechtigungen.Name = "lblBezugsberechtigungen";
            this.lblBezugsberechtigungen.Size = new System.Drawing.Size(119, 13);
            this.lblBezugsberechtigungen.TabIndex = 35;
            this.lblBezugsberechtigungen.Text = "Bezugsberechtigungen:";
            // 
            // lblZeitbegrenzung
            // 
            this.lblZeitbegrenzung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeitbegrenzung.AutoSize = true;
            this.lblZeitbegrenzung.Location = new System.Drawing.Point(3, 44);
            this.lblZeitbegrenzung.Name = "lblZeitbegrenzung";
            this.lblZeitbegrenzung.Size = new System.Drawing.Size(84, 13);
            this.lblZeitbegrenzung.TabIndex = 34;
            this.lblZeitbegrenzung.Text = "Zeitbegrenzung:";
            // 
            // grbTastennummer
            // 
            this.grbTastennummer.Location = new System.Drawing.Point(0, 0);
            this.grbTastennummer.Name = "grbTastennummer";
            this.grbTastennummer.Size = new System.Drawing.Size(200, 100);
            this.grbTastennummer.TabIndex = 0;
            this.grbTastennummer.TabStop = false;
            // 
            // lblCanDisplay
            // 
            this.lblCanDisplay.Location = new System.Drawing.Point(0, 0);
            this.lblCanDisplay.Name = "lblCanDisplay";
            this.lblCanDisplay.Size = new System.Drawing.Size(100, 23);
            this.lblCanDisplay.TabIndex = 0;
            // 
            // lblKellnerschloss
            // 
            this.lblKellnerschloss.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKellnerschloss.AutoSize = true;
            this.lblKellnerschloss.Location = new System.Drawing.Point(257, 179);
            this.lblKellnerschloss.Name = "lblKellnerschloss";
            this.lblKellnerschloss.Size = new System.Drawing.Size(74, 13);
            this.lblKellnerschloss.TabIndex = 7;
            this.lblKellnerschloss.Text = "Kellnerschloss";
            // 
            // drpStopbits
            // 
            this.drpStopbits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpStopbits.Location = new System.Drawing.Point(204, 195);
            this.drpStopbits.Name = "drpStopbits";
            this.drpStopbits.Size = new System.Drawing.Size(205, 21);
            this.drpStopbits.TabIndex = 9;
            // 
            // drpDatabits
            // 
            this.drpDatabits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpDatabits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDatabits.Location = new System.Drawing.Point(204, 168);
            this.drpDatabits.Name = "drpDatabits";
            this.drpDatabits.Size = new System.Drawing.Size(205, 21);
            this.drpDatabits.TabIndex = 8;
            // 
            // drpParity
            // 
            this.drpParity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpParity.Location = new System.Drawing.Point(204, 141);
            this.drpParity.Name = "drpParity";
            this.drpParity.Size = new System.Drawing.Size(205, 21);
            this.drpParity.TabIndex = 7;
            // 
            // drpBaudrate
            // 
            this.drpBaudrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpBaudrate.Location = new System.Drawing.Point(204, 114);
            this.drpBaudrate.Name = "drpBaudrate";
            this.drpBaudrate.Size = new System.Drawing.Size(205, 21);
            this.drpBaudrate.TabIndex = 6;
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(136, 118);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(60, 13);
            this.lblBaudrate.TabIndex = 1;
            this.lblBaudrate.Text = "lblBaudrate";
            // 
            // lblDatabits
            // 
            this.lblDatabits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDatabits.AutoSize = true;
            this.lblDatabits.Location = new System.Drawing.Point(136, 172);
            this.lblDatabits.Name = "lblDatabits";
            this.lblDatabits.Size = new System.Drawing.Size(62, 13);
            this.lblDatabits.TabIndex = 0;
            this.lblDatabits.Text = "lblDatenbits";
            // 
            // lblStopbits
            // 
            this.lblStopbits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStopbits.AutoSize = true;
            this.lblStopbits.Location = new System.Drawing.Point(136, 199);
            this.lblStopbits.Name = "lblStopbits";
            this.lblStopbits.Size = new System.Drawing.Size(56, 13);
            this.lblStopbits.TabIndex = 0;
            this.lblStopbits.Text = "lblStopBits";
            // 
            // lblParity
            // 
            this.lblParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(136, 145);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(43, 13);
            this.lblParity.TabIndex = 0;
            this.lblParity.Text = "lblParity";
            // 
            // drpSerialInterface
            // 
            this.tblMain.SetColumnSpan(this.drpSerialInterface, 2);
            this.drpSerialInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpSerialInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSerialInterface.DropDownWidth = 100;
            this.drpSerialInterface.Location = new System.Drawing.Point(136, 85);
            this.drpSerialInterface.Name = "drpSerialInterface";
            this.drpSerialInterface.Size = new System.Drawing.Size(273, 21);
            this.drpSerialInterface.TabIndex = 4;
            this.drpSerialInterface.SelectedIndexChanged += new System.EventHandler(this.DrpSerialInterface_SelectedIndexChanged);
            // 
            // lblSerialInterface
            // 
            this.lblSerialInterface.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSerialInterface.AutoSize = true;
            this.lblSerialInterface.Location = new System.Drawing.Point(3, 90);
            this.lblSerialInterface.Name = "lblSerialInterface";
            this.lblSerialInterface.Size = new System.Drawing.Size(85, 13);
            this.lblSerialInterface.TabIndex = 4;
            this.lblSerialInterface.Text = "lblSerialInterface";
            // 
            // tlpDeviceSettings
            // 
            this.tlpDeviceSettings.ColumnCount = 6;
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDeviceSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpDeviceSettings.Controls.Add(this.lblTimeoutMs, 0, 1);
            this.tlpDeviceSettings.Controls.Add(this.nmTimeoutMs, 1, 1);
            this.tlpDeviceSettings.Controls.Add(this.lblPollingIntervalMs, 0, 2);
            this.tlpDeviceSettings.Controls.Add(this.nmPollingIntervalMs, 1, 2);
            this.tlpDeviceSettings.Controls.Add(this.nmDspiAddress, 1, 3);
            this.tlpDeviceSettings.Controls.Add(this.lblDspiAddress, 0, 3);
            this.tlpDeviceSettings.Controls.Add(this.lblOperatingMode, 0, 8);
            this.tlpDeviceSettings.Controls.Add(this.drpOperatingMode, 1, 8);
            this.tlpDeviceSettings.Controls.Add(this.drpAntwortBytes, 1, 9);
            this.tlpDeviceSettings.Controls.Add(this.lblAntwortBytes, 0, 9);
            this.tlpDeviceSettings.Controls.Add(this.edtPositiv, 1, 10);
            this.tlpDeviceSettings.Controls.Add(this.edtNegativ, 1, 11);
            this.tlpDeviceSettings.Controls.Add(this.lblPositiv, 0, 10);
            this.tlpDeviceSettings.Controls.Add(this.lblNegativ, 0, 11);
            this.tlpDeviceSettings.Controls.Add(this.lblHn, 3, 11);
            this.tlpDeviceSettings.Controls.Add(this.lblHp, 3, 10);
            this.tlpDeviceSettings.Controls.Add(this.chkOfflineNotification, 1, 0);
            this.tlpDeviceSettings.Controls.Add(this.chkBillingActive, 1, 4);
            this.tlpDeviceSettings.Controls.Add(this.chkCheckSum, 1, 5);
            this.tlpDeviceSettings.Controls.Add(this.chkSendCreditsWithNumber, 1, 6);
            this.tlpDeviceSettings.Controls.Add(this.chkReferenceAcknowledgement, 1, 7);
            this.tlpDeviceSettings.Controls.Add(this.lblOfflineNotification, 0, 0);
            this.tlpDeviceSettings.Controls.Add(this.lblBillingActive, 0, 4);
            this.tlpDeviceSettings.Controls.Add(this.lblCheckSum, 0, 5);
            this.tlpDeviceSettings.Controls.Add(this.lblSendCreditsWithNumber, 0, 6);
            this.tlpDeviceSettings.Controls.Add(this.lblReferenceAcknowledgement, 0, 7);
            this.tlpDeviceSettings.Controls.Add(this.lblPollingIntervalMsMe, 4, 2);
            this.tlpDeviceSettings.Controls.Add(this.lblTimeoutMsMe, 4, 1);
            this.tlpDeviceSettings.Controls.Add(this.lblDspiAddressInfo, 4, 3);
            this.tlpDeviceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDeviceSettings.Location = new System.Drawing.Point(0, 0);
            this.tlpDeviceSettings.Name = "tlpDeviceSettings";
            this.tlpDeviceSettings.RowCount = 13;
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDeviceSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeviceSettings.Size = new System.Drawing.Size(364, 325);
            this.tlpDeviceSettings.TabIndex = 1;
            // 
            // lblTimeoutMs
            // 
            this.lblTimeoutMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeoutMs.AutoSize = true;
            this.lblTimeoutMs.Location = new System.Drawing.Point(3, 28);
            this.lblTimeoutMs.Name = "lblTimeoutMs";
            this.lblTimeoutMs.Size = new System.Drawing.Size(69, 13);
            this.lblTimeoutMs.TabIndex = 0;
            this.lblTimeoutMs.Text = "lblTimeoutMs";
            // 
            // nmTimeoutMs
            // 
            this.nmTimeoutMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDeviceSettings.SetColumnSpan(this.nmTimeoutMs, 3);
            this.nmTimeoutMs.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmTimeoutMs.Location = new System.Drawing.Point(164, 23);
            this.nmTimeoutMs.Name = "nmTimeoutMs";
            this.nmTimeoutMs.Size = new System.Drawing.Size(128, 24);
            this.nmTimeoutMs.TabIndex = 1;
            this.nmTimeoutMs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EdtDouble_KeyPress);
            // 
            // lblPollingIntervalMs
            // 
            this.lblPollingIntervalMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPollingIntervalMs.AutoSize = true;
            this.lblPollingIntervalMs.Location = new System.Drawing.Point(3, 56);
            this.lblPollingIntervalMs.Name = "lblPollingIntervalMs";
            this.lblPollingIntervalMs.Size = new System.Drawing.Size(97, 13);
            this.lblPollingIntervalMs.TabIndex = 0;
            this.lblPollingIntervalMs.Text = "lblPollingIntervalMs";
            // 
            // nmPollingIntervalMs
            // 
            this.nmPollingIntervalMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDeviceSettings.SetColumnSpan(this.nmPollingIntervalMs, 3);
            this.nmPollingIntervalMs.Location = new System.Drawing.Point(164, 53);
            this.nmPollingIntervalMs.Name = "nmPollingIntervalMs";
            this.nmPollingIntervalMs.Size = new System.Drawing.Size(128, 20);
            this.nmPollingIntervalMs.TabIndex = 2;
            this.nmPollingIntervalMs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EdtIntiger_KeyPress);
            // 
            // nmDspiAddress
            // 
            this.nmDspiAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDeviceSettings.SetColumnSpan(this.nmDspiAddress, 3);
            this.nmDspiAddress.Location = new System.Drawing.Point(164, 79);
            this.nmDspiAddress.Name = "nmDspiAddress";
            this.nmDspiAddress.Size = new System.Drawing.Size(128, 20);
            this.nmDspiAddress.TabIndex = 3;
            this.nmDspiAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EdtIntiger_KeyPress);
            // 
            // lblDspiAddress
            // 
            this.lblDspiAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDspiAddress.AutoSize = true;
            this.lblDspiAddress.Location = new System.Drawing.Point(3, 82);
            this.lblDspiAddress.Name = "lblDspiAddress";
            this.lblDspiAddress.Size = new System.Drawing.Size(76, 13);
            this.lblDspiAddress.TabIndex = 0;
            this.lblDspiAddress.Text = "lblDspiAddress";
            // 
            // lblOperatingMode
            // 
            this.lblOperatingMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOperatingMode.AutoSize = true;
            this.lblOperatingMode.Location = new System.Drawing.Point(3, 189);
            this.lblOperatingMode.Name = "lblOperatingMode";
            this.lblOperatingMode.Size = new System.Drawing.Size(90, 13);
            this.lblOperatingMode.TabIndex = 0;
            this.lblOperatingMode.Text = "lblOperatingMode";
            // 
            // drpOperatingMode
            // 
            this.drpOperatingMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDeviceSettings.SetColumnSpan(this.drpOperatingMode, 3);
            this.drpOperatingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpOperatingMode.FormattingEnabled = true;
            this.drpOperatingMode.Location = new System.Drawing.Point(164, 185);
            this.drpOperatingMode.Name = "drpOperatingMode";
            this.drpOperatingMode.Size = new System.Drawing.Size(128, 21);
            this.drpOperatingMode.TabIndex = 9;
            // 
            // drpAntwortBytes
            // 
            this.drpAntwortBytes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpDeviceSettings.SetColumnSpan(this.drpAntwortBytes, 3);
            this.drpAntwortBytes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpAntwortBytes.FormattingEnabled = true;
            this.drpAntwortBytes.Location = new System.Drawing.Point(164, 212);
            this.drpAntwortBytes.Name = "drpAntwortBytes";
            this.drpAntwortBytes.Size = new System.Drawing.Size(128, 21);
            this.drpAntwortBytes.TabIndex = 10;
            // 
            // lblAntwortBytes
            // 
            this.lblAntwortBytes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAntwortBytes.AutoSize = true;
            this.lblAntwortBytes.Location = new System.Drawing.Point(3, 216);
            this.lblAntwortBytes.Name = "lblAntwortBytes";
            this.lblAntwortBytes.Size = new System.Drawing.Size(79, 13);
            this.lblAntwortBytes.TabIndex = 0;
            this.lblAntwortBytes.Text = "lblAntwortBytes";
            // 
            // edtPositiv
            // 
            this.tlpDeviceSettings.SetColumnSpan(this.edtPositiv, 2);
            this.edtPositiv.Location = new System.Drawing.Point(164, 239);
            this.edtPositiv.Name = "edtPositiv";
            this.edtPositiv.Size = new System.Drawing.Size(42, 20);
            this.edtPositiv.TabIndex = 11;
            // 
            // edtNegativ
            // 
            this.tlpDeviceSettings.SetColumnSpan(this.edtNegativ, 2);
            this.edtNegativ.Location = new System.Drawing.Point(164, 265);
            this.edtNegativ.Name = "edtNegativ";
            this.edtNegativ.Size = new System.Drawing.Size(42, 20);
            this.edtNegativ.TabIndex = 13;
            // 
            // lblPositiv
            // 
            this.lblPositiv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPositiv.AutoSize = true;
            this.lblPositiv.Location = new System.Drawing.Point(3, 242);
            this.lblPositiv.Name = "lblPositiv";
            this.lblPositiv.Size = new System.Drawing.Size(48, 13);
            this.lblPositiv.TabIndex = 0;
            this.lblPositiv.Text = "lblPositiv";
            // 
            // lblNegativ
            // 
            this.lblNegativ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNegativ.AutoSize = true;
            this.lblNegativ.Location = new System.Drawing.Point(3, 268);
            this.lblNegativ.Name = "lblNegativ";
            this.lblNegativ.Size = new System.Drawing.Size(54, 13);
            this.lblNegativ.TabIndex = 0;
            this.lblNegativ.Text = "lblNegativ";
            // 
            // lblHn
            // 
            this.lblHn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHn.AutoSize = true;
            this.lblHn.Location = new System.Drawing.Point(212, 268);
            this.lblHn.Name = "lblHn";
            this.lblHn.Size = new System.Drawing.Size(13, 13);
            this.lblHn.TabIndex = 14;
            this.lblHn.Text = "h";
            // 
            // lblHp
            // 
            this.lblHp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHp.AutoSize = true;
            this.lblHp.Location = new System.Drawing.Point(212, 242);
            this.lblHp.Name = "lblHp";
            this.lblHp.Size = new System.Drawing.Size(13, 13);
            this.lblHp.TabIndex = 12;
            this.lblHp.Text = "h";
            // 
            // chkOfflineNotification
            // 
            this.chkOfflineNotification.AutoSize = true;
            this.chkOfflineNotification.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOfflineNotification.Location = new System.Drawing.Point(164, 3);
            this.chkOfflineNotification.Name = "chkOfflineNotification";
            this.chkOfflineNotification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOfflineNotification.Size = new System.Drawing.Size(15, 14);
            this.chkOfflineNotification.TabIndex = 0;
            this.chkOfflineNotification.UseVisualStyleBackColor = true;
            // 
            // chkBillingActive
            // 
            this.chkBillingActive.AutoSize = true;
            this.chkBillingActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBillingActive.Location = new System.Drawing.Point(164, 105);
            this.chkBillingActive.Name = "chkBillingActive";
            this.chkBillingActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBillingActive.Size = new System.Drawing.Size(15, 14);
            this.chkBillingActive.TabIndex = 4;
            this.chkBillingActive.UseVisualStyleBackColor = true;
            // 
            // chkCheckSum
            // 
            this.chkCheckSum.AutoSize = true;
            this.chkCheckSum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCheckSum.Location = new System.Drawing.Point(164, 125);
            this.chkCheckSum.Name = "chkCheckSum";
            this.chkCheckSum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkCheckSum.Size = new System.Drawing.Size(15, 14);
            this.chkCheckSum.TabIndex = 5;
            this.chkCheckSum.UseVisualStyleBackColor = true;
            // 
            // chkSendCreditsWithNumber
            // 
            this.chkSendCreditsWithNumber.AutoSize = true;
            this.chkSendCreditsWithNumber.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSendCreditsWithNumber.Location = new System.Drawing.Point(164, 145);
            this.chkSendCreditsWithNumber.Name = "chkSendCreditsWithNumber";
            this.chkSendCreditsWithNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSendCreditsWithNumber.Size = new System.Drawing.Size(15, 14);
            this.chkSendCreditsWithNumber.TabIndex = 6;
            this.chkSendCreditsWithNumber.UseVisualStyleBackColor = true;
            // 
            // chkReferenceAcknowledgement
            // 
            this.chkReferenceAcknowledgement.AutoSize = true;
            this.chkReferenceAcknowledgement.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkReferenceAcknowledgement.Location = new System.Drawing.Point(164, 165);
            this.chkReferenceAcknowledgement.Name = "chkReferenceAcknowledgement";
            this.chkReferenceAcknowledgement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkReferenceAcknowledgement.Size = new System.Drawing.Size(15, 14);
            this.chkReferenceAcknowledgement.TabIndex = 7;
            this.chkReferenceAcknowledgement.UseVisualStyleBackColor = true;
            // 
            // lblOfflineNotification
            // 
            this.lblOfflineNotification.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOfflineNotification.AutoSize = true;
            this.lblOfflineNotification.Location = new System.Drawing.Point(3, 3);
            this.lblOfflineNotification.Name = "lblOfflineNotification";
            this.lblOfflineNotification.Size = new System.Drawing.Size(100, 13);
            this.lblOfflineNotification.TabIndex = 14;
            this.lblOfflineNotification.Text = "lblOfflineNotification";
            // 
            // lblBillingActive
            // 
            this.lblBillingActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBillingActive.AutoSize = true;
            this.lblBillingActive.Location = new System.Drawing.Point(3, 105);
            this.lblBillingActive.Name = "lblBillingActive";
            this.lblBillingActive.Size = new System.Drawing.Size(74, 13);
            this.lblBillingActive.TabIndex = 15;
            this.lblBillingActive.Text = "lblBillingActive";
            // 
            // lblCheckSum
            // 
            this.lblCheckSum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCheckSum.AutoSize = true;
            this.lblCheckSum.Location = new System.Drawing.Point(3, 125);
            this.lblCheckSum.Name = "lblCheckSum";
            this.lblCheckSum.Size = new System.Drawing.Size(69, 13);
            this.lblCheckSum.TabIndex = 16;
            this.lblCheckSum.Text = "lblCheckSum";
            // 
            // lblSendCreditsWithNumber
            // 
            this.lblSendCreditsWithNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSendCreditsWithNumber.AutoSize = true;
            this.lblSendCreditsWithNumber.Location = new System.Drawing.Point(3, 145);
            this.lblSendCreditsWithNumber.Name = "lblSendCreditsWithNumber";
            this.lblSendCreditsWithNumber.Size = new System.Drawing.Size(133, 13);
            this.lblSendCreditsWithNumber.TabIndex = 17;
            this.lblSendCreditsWithNumber.Text = "lblSendCreditsWithNumber";
            // 
            // lblReferenceAcknowledgement
            // 
            this.lblReferenceAcknowledgement.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReferenceAcknowledgement.AutoSize = true;
            this.lblReferenceAcknowledgement.Location = new System.Drawing.Point(3, 165);
            this.lblReferenceAcknowledgement.Name = "lblReferenceAcknowledgement";
            this.lblReferenceAcknowledgement.Size = new System.Drawing.Size(155, 13);
            this.lblReferenceAcknowledgement.TabIndex = 18;
            this.lblReferenceAcknowledgement.Text = "lblReferenceAcknowledgement";
            // 
            // lblPollingIntervalMsMe
            // 
            this.lblPollingIntervalMsMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPollingIntervalMsMe.AutoSize = true;
            this.lblPollingIntervalMsMe.Location = new System.Drawing.Point(298, 56);
            this.lblPollingIntervalMsMe.Name = "lblPollingIntervalMsMe";
            this.lblPollingIntervalMsMe.Size = new System.Drawing.Size(20, 13);
            this.lblPollingIntervalMsMe.TabIndex = 19;
            this.lblPollingIntervalMsMe.Text = "ms";
            // 
            // lblTimeoutMsMe
            // 
            this.lblTimeoutMsMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeoutMsMe.AutoSize = true;
            this.lblTimeoutMsMe.Location = new System.Drawing.Point(298, 28);
            this.lblTimeoutMsMe.Name = "lblTimeoutMsMe";
            this.lblTimeoutMsMe.Size = new System.Drawing.Size(20, 13);
            this.lblTimeoutMsMe.TabIndex = 20;
            this.lblTimeoutMsMe.Text = "ms";
            // 
            // lblDspiAddressInfo
            // 
            this.lblDspiAddressInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDspiAddressInfo.AutoSize = true;
            this.lblDspiAddressInfo.Location = new System.Drawing.Point(298, 82);
            this.lblDspiAddressInfo.Name = "lblDspiAddressInfo";
            this.lblDspiAddressInfo.Size = new System.Drawing.Size(94, 13);
            this.lblDspiAddressInfo.TabIndex = 21;
            this.lblDspiAddressInfo.Text = "lblDspiAddressInfo";
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 7;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tblMain.Controls.Add(this.drpStopbits, 2, 7);
            this.tblMain.Controls.Add(this.lblDisplaysAndMainLocks, 0, 2);
            this.tblMain.Controls.Add(this.drpDatabits, 2, 6);
            this.tblMain.Controls.Add(this.lblProtocol, 0, 0);
            this.tblMain.Controls.Add(this.drpParity, 2, 5);
            this.tblMain.Controls.Add(this.drpSerialInterface, 1, 3);
            this.tblMain.Controls.Add(this.drpBaudrate, 2, 4);
            this.tblMain.Controls.Add(this.edtDescription, 1, 1);
            this.tblMain.Controls.Add(this.lblDescription, 0, 1);
            this.tblMain.Controls.Add(this.drpDisplaysAndMainLocks, 1, 2);
            this.tblMain.Controls.Add(this.drpProtocol, 1, 0);
            this.tblMain.Controls.Add(this.lblSerialInterface, 0, 3);
            this.tblMain.Controls.Add(this.cmdAddKellnerschloss, 3, 2);
            this.tblMain.Controls.Add(this.pnlDeviceSettings, 5, 0);
            this.tblMain.Controls.Add(this.lblBaudrate, 1, 4);
            this.tblMain.Controls.Add(this.lblParity, 1, 5);
            this.tblMain.Controls.Add(this.lblDatabits, 1, 6);
            this.tblMain.Controls.Add(this.lblStopbits, 1, 7);
            this.tblMain.Controls.Add(this.cmdAddDisplay, 3, 3);
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 12;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(905, 371);
            this.tblMain.TabIndex = 11;
            // 
            // lblDisplaysAndMainLocks
            // 
            this.lblDisplaysAndMainLocks.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisplaysAndMainLocks.AutoSize = true;
            this.lblDisplaysAndMainLocks.Location = new System.Drawing.Point(3, 61);
            this.lblDisplaysAndMainLocks.Name = "lblDisplaysAndMainLocks";
            this.lblDisplaysAndMainLocks.Size = new System.Drawing.Size(127, 13);
            this.lblDisplaysAndMainLocks.TabIndex = 10;
            this.lblDisplaysAndMainLocks.Text = "lblDisplaysAndMainLocks";
            // 
            // lblProtocol
            // 
            this.lblProtocol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.Location = new System.Drawing.Point(3, 7);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(56, 13);
            this.lblProtocol.TabIndex = 2;
            this.lblProtocol.Text = "lblProtocol";
            // 
            // edtDescription
            // 
            this.tblMain.SetColumnSpan(this.edtDescription, 2);
            this.edtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDescription.Location = new System.Drawing.Point(136, 30);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(273, 20);
            this.edtDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 33);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "lblDescription";
            // 
            // drpDisplaysAndMainLocks
            // 
            this.drpDisplaysAndMainLocks.BackColor = System.Drawing.SystemColors.Window;
            this.tblMain.SetColumnSpan(this.drpDisplaysAndMainLocks, 2);
            this.drpDisplaysAndMainLocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpDisplaysAndMainLocks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDisplaysAndMainLocks.FormattingEnabled = true;
            this.drpDisplaysAndMainLocks.Location = new System.Drawing.Point(136, 56);
            this.drpDisplaysAndMainLocks.Name = "drpDisplaysAndMainLocks";
            this.drpDisplaysAndMainLocks.Size = new System.Drawing.Size(273, 21);
            this.drpDisplaysAndMainLocks.TabIndex = 2;
            this.drpDisplaysAndMainLocks.SelectedIndexChanged += new System.EventHandler(this.DrpDisplaysAndMainLocks_SelectedIndexChanged);
            // 
            // drpProtocol
            // 
            this.tblMain.SetColumnSpan(this.drpProtocol, 2);
            this.drpProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpProtocol.FormattingEnabled = true;
            this.drpProtocol.Location = new System.Drawing.Point(136, 3);
            this.drpProtocol.Name = "drpProtocol";
            this.drpProtocol.Size = new System.Drawing.Size(273, 21);
            this.drpProtocol.TabIndex = 0;
            this.drpProtocol.SelectedIndexChanged += new System.EventHandler(this.DrpProtocol_SelectedIndexChanged);
            // 
            // cmdAddKellnerschloss
            // 
            this.cmdAddKellnerschloss.BackgroundImage = Properties.Resources.Add_On_16px;
            this.cmdAddKellnerschloss.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdAddKellnerschloss.Location = new System.Drawing.Point(415, 56);
            this.cmdAddKellnerschloss.Name = "cmdAddKellnerschloss";
            this.cmdAddKellnerschloss.Size = new System.Drawing.Size(44, 23);
            this.cmdAddKellnerschloss.TabIndex = 3;
            this.cmdAddKellnerschloss.UseVisualStyleBackColor = true;
            this.cmdAddKellnerschloss.Click += new System.EventHandler(this.CmdAddKellnerschloss_Click);
            // 
            // pnlDeviceSettings
            // 
            this.pnlDeviceSettings.Controls.Add(this.tlpDeviceSettings);
            this.pnlDeviceSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDeviceSettings.Location = new System.Drawing.Point(495, 3);
            this.pnlDeviceSettings.Name = "pnlDeviceSettings";
            this.tblMain.SetRowSpan(this.pnlDeviceSettings, 10);
            this.pnlDeviceSettings.Size = new System.Drawing.Size(364, 325);
            this.pnlDeviceSettings.TabIndex = 11;
            // 
            // cmdAddDisplay
            // 
            this.cmdAddDisplay.BackgroundImage = Properties.Resources.Add_On_16px;
            this.cmdAddDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdAddDisplay.Location = new System.Drawing.Point(415, 85);
            this.cmdAddDisplay.Name = "cmdAddDisplay";
            this.cmdAddDisplay.Size = new System.Drawing.Size(44, 23);
            this.cmdAddDisplay.TabIndex = 5;
            this.cmdAddDisplay.UseVisualStyleBackColor = true;
            this.cmdAddDisplay.Click += new System.EventHandler(this.CmdAddDisplay_Click);
            // 
            // UcDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tblMain);
            this.Name = "UcDevice";
            this.Size = new System.Drawing.Size(916, 381);
            this.tlpDeviceSettings.ResumeLayout(false);
            this.tlpDeviceSettings.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlDeviceSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbTasteneinstellungen;
        private System.Windows.Forms.GroupBox grbTastennummer;
        private System.Windows.Forms.Label lblCanDisplay;
        private System.Windows.Forms.Label lblBezugsberechtigungen;
        private System.Windows.Forms.Label lblZeitbegrenzung;
        private System.Windows.Forms.Label lblKellnerschloss;
        private System.Windows.Forms.ComboBox drpStopbits;
        private System.Windows.Forms.ComboBox drpDatabits;
        private System.Windows.Forms.ComboBox drpParity;
        /// <summary>
        /// Values are port numbers from FormUtils.GetDrpValue, with -1 meaning no interface; the
        /// change handler uses the same values.
        /// </summary>
        private System.Windows.Forms.ComboBox drpSerialInterface;
        private System.Windows.Forms.ComboBox drpBaudrate;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblDatabits;
        private System.Windows.Forms.Label lblStopbits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblSerialInterface;
        private System.Windows.Forms.TableLayoutPanel tlpDeviceSettings;
        private System.Windows.Forms.Label lblTimeoutMs;
        /// <summary>
        /// Plain text box. TimeoutSeconds.SetValue parses its text, and its key filter accepts
        /// decimal input.
        /// </summary>
        private System.Windows.Forms.TextBox nmTimeoutMs;
        private System.Windows.Forms.Label lblPollingIntervalMs;
        private System.Windows.Forms.TextBox nmPollingIntervalMs;
        private System.Windows.Forms.TextBox nmDspiAddress;
        private System.Windows.Forms.Label lblDspiAddress;
        private System.Windows.Forms.Label lblOperatingMode;
        private System.Windows.Forms.ComboBox drpOperatingMode;
        /// <summary>
        /// Its item order is the preset order followed by the custom entry, and UpdateData relies
        /// on that order.
        /// </summary>
        private System.Windows.Forms.ComboBox drpAntwortBytes;
        private System.Windows.Forms.Label lblAntwortBytes;
        /// <summary>
        /// Hex text boxes. They are locked while a preset is chosen and editable for the custom
        /// entry.
        /// </summary>
        private System.Windows.Forms.TextBox edtPositiv;
        private System.Windows.Forms.TextBox edtNegativ;
        private System.Windows.Forms.Label lblPositiv;
        private System.Windows.Forms.CheckBox chkOfflineNotification;
        private System.Windows.Forms.CheckBox chkBillingActive;
        private System.Windows.Forms.CheckBox chkCheckSum;
        private System.Windows.Forms.CheckBox chkSendCreditsWithNumber;
        private System.Windows.Forms.CheckBox chkReferenceAcknowledgement;
        private System.Windows.Forms.Label lblNegativ;
        private System.Windows.Forms.Label lblDisplaysAndMainLocks;
        private System.Windows.Forms.Button cmdAddKellnerschloss;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.ComboBox drpProtocol;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Items are LockDisplayLock objects; UpdateData and the change handler cast the selected
        /// item to that type.
        /// </summary>
        private System.Windows.Forms.ComboBox drpDisplaysAndMainLocks;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlDeviceSettings;
        private System.Windows.Forms.Button cmdAddDisplay;
        private System.Windows.Forms.Label lblHn;
        private System.Windows.Forms.Label lblHp;
        private System.Windows.Forms.Label lblOfflineNotification;
        private System.Windows.Forms.Label lblBillingActive;
        private System.Windows.Forms.Label lblCheckSum;
        private System.Windows.Forms.Label lblSendCreditsWithNumber;
        private System.Windows.Forms.Label lblReferenceAcknowledgement;
        private System.Windows.Forms.Label lblPollingIntervalMsMe;
        private System.Windows.Forms.Label lblTimeoutMsMe;
        private System.Windows.Forms.Label lblDspiAddressInfo;
    }
}
