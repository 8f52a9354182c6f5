/*
 * Shows, edits, creates and deletes one pouring device in a WinForms panel, together with its
 * device record and three pouring defaults for the 20, 40 and 100 ml cups. The constructor wires
 * the footer buttons and fetches the data controllers, then runs LoadData and DisplayData.
 * LoadData fills the clone fields, or leaves clonePouringDevice null when nothing is selected, and
 * every later method checks that field first. UpdateData copies the form into the clones, and
 * SaveData, DataChanged and CheckFormComponendTracker all depend on it running first. SaveData
 * then validates and hands all five objects to PouringDeviceCtl.SaveComplete in one call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;
using Label = System.Windows.Forms.Label;

namespace ObsaTra.Formulare {
    /// <summary>
    /// Stellt das UserControl für das Anzeigen, Bearbeiten, Anlegen und Löschen eines Portioniergeräts dar.
    /// </summary>
    public class UcPouringDevice : SmartUserControl {
        /// <summary>
        /// Das UserControl zur Darstellung des Headers.
        /// </summary>
        private readonly UcHeader ucHeader;

        /// <summary>
        /// Die Datenobjekte der Portioniervorgaben des hier zu bearbeitenden Portioniergeräts.
        /// </summary>
        private PouringDefault clonePouringDefault20;
        /// <summary>
        /// Together with the 20 ml field above, these hold one default per cup size for the
        /// device's module number. InitPouringDefaults sets them, UpdateData writes the typed
        /// milliseconds into them, and SaveData passes all three on in the order 20, 40, 100.
        /// </summary>
        private PouringDefault clonePouringDefault40;
        private PouringDefault clonePouringDefault100;

        /// <summary>
        /// Das SAP-DatenObjekt zum laden und speichern von Portioniergeräteinformationen
        /// </summary>
        private readonly PouringDefaultsCtl pouringDefaultCtl;

        /// <summary>
        /// Das SAP-DatenObjekt zum laden und speichern von Gerätedaten
        /// </summary>
        private readonly DeviceCtl deviceCtl;

        /// <summary>
        /// Das SAP-DatenObjekt zum laden und speichern von Portioniergeräten
        /// </summary>
        private readonly PouringDeviceCtl pouringDeviceCtl;

        /// <summary>
        /// Das SAP-Datenobjekt des hier zu bearbeitenden Portioniergeräts
        /// </summary>
        private PouringDevice clonePouringDevice;

        /// <summary>
        /// Das SAP-Datenobjekt des Geräts zum hier zu bearbeitenden Portioniergerät.
        /// </summary>
        private Device cloneDevice;

        /// <summary>
        /// Schnittstellenobjekt für den Datenzugriff auf Klasse LOCK.
        /// </summary>
        private readonly LockCtl lockCtl;

        /// <summary>
        /// Objekt Datenzugriff auf Klasse CanDisplayCtl.
        /// </summary>
        private readonly CanDisplayCtl canDisplayCtl;

        /// <summary>
        /// Schnittstellenobjekt für den Datenzugriff auf Klasse SERIALINTERFACE.
        /// </summary>
        private readonly SerialInterfaceCtl serialInterfaceCtl;

        /// <summary>
        /// Das UserControl mit den Schaltflächen Speichern, Abbrechen, Löschen und Neu.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        #region Selectoren

        /// <summary>
        /// Der Baudrate-Selector.
        /// </summary>
        private readonly SelectorBaudrate selBaudrate = new SelectorBaudrate();

        /// <summary>
        /// Der Datenbits-Selector.
        /// </summary>
        private readonly SelectorDatabits selDatabits = new SelectorDatabits();

        /// <summary>
        /// Der Parity-Selector.
        /// </summary>
        private readonly SelectorParity selParity = new SelectorParity();

        /// <summary>
        /// Der Stopbits-Selector.
        /// </summary>
        private readonly SelectorStopBits selStopBits = new SelectorStopBits();

        #endregion

        #region InputRanges

        /// <summary>
        /// Vorvalidierung Portioniervorgabe (Messbecher: 20 ml)
        /// </summary>
        private readonly RangeValue PouringDefault20 = new RangeValue(SysParams.GetRange<Range>("Pouring.Default20"));

        /// <summary>
        /// Vorvalidierung Portioniervorgabe (Messbecher: 40 ml)
        /// </summary>
        private readonly RangeValue PouringDefault40 = new RangeValue(SysParams.GetRange<Range>("Pouring.Default40"));

        /// <summary>
        /// Vorvalidierung Portioniervorgabe (Messbecher: 100 ml)
        /// </summary>
        private readonly RangeValue PouringDefault100 = new RangeValue(SysParams.GetRange<Range>("Pouring.Default100"));

        /// <summary>
        /// Vorvalidierung Wartezeit vor dem Start in ms
        /// </summary>
        private readonly RangeValue StartDelayMs = new RangeValue(SysParams.GetRange<Range>("Pouring.StartDelayMs"));

        /// <summary>
        /// Vorvalidierung Verzögerung zum Boden (Neigungswechsel in ms)
        /// </summary>
        private readonly RangeValue HeelCorrectionMs = new RangeValue(SysParams.GetRange<Range>("Pouring.HeelCorrectionMs"));

        /// <summary>
        /// Vorvalidierung Verzögerung Zwischen Bechern in ms.
        /// </summary>
        private readonly RangeValue PauseMs = new RangeValue(SysParams.GetRange<Range>("Pouring.PauseMs"));

        #endregion

        /// <summary>
        /// Konstruktor.
        /// Instanziiert die UserControleinheiten und setzt zustätzlich einige Variable.
        /// </summary>
        /// <param name="formConnector"></param>
        public UcPouringDevice(FormConnector formConnector) {
            // Has to run first, because every later statement, including LoadData and DisplayData,
            // reads or writes controls that are created here.
            InitializeComponent();
            // The footer is built and its button handlers are attached before LoadData runs. The
            // empty-key branch of LoadData calls ucSaveCancelDelete.SetButtonFooter without a null
            // check.
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            // Footer and header are docked at the top of their regions, so tlpGlobal is undocked
            // and pinned 2 pixels down to sit between them.
            SetButtomControl(ucSaveCancelDelete);
            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);
            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;
            // Comes before LoadData, which reads FormConnector.DBKey, DBKeyIsEmpty and
            // FormConnectorEnum through the FormConnector property.
            SetFormConnector(formConnector);
            // The controllers are readonly and fetched once here. All later loading, saving and
            // deleting goes through these same instances.
            pouringDefaultCtl = GetDataLoader().GetPouringDefaultsCtl();
            pouringDeviceCtl = GetDataLoader().GetPouringDeviceCtl();
            deviceCtl = GetDataLoader().GetDeviceCtl();
            canDisplayCtl = GetDataLoader().GetCanDisplayCtl();
            lockCtl = GetDataLoader().GetLockCtl();
            serialInterfaceCtl = GetDataLoader().GetSerialInterfaceCtl();

            // Begrenzung der Textlänge von Beschreibung aus SSC_BASIC_SETTINGS
            edtDescription.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            // Translation does not depend on loaded data. The range texts next to the inputs come
            // from the RangeValue fields, which are built from SysParams when the instance is
            // created.
            TranslateComponent();
            // LoadData returns the loaded pouring device, or null when no entry is selected, and
            // SetEditable receives that result.
            SetEditable(LoadData());
            // Returns at once when LoadData produced no device, so the hidden panel stays
            // untouched.
            DisplayData();
        }

        #region ISscForm Members

        /// <summary>
        /// Legt ein neues Datenobjekt Device/Gerat an.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal override void AddNewEntry(Object sender, EventArgs e) {
            // Neuer Datensatz: Felder freigeben und tracker zurücksetzen
            SetNewEditMode(true);

            // SetNewEditMode(true) above has to come first, because it makes LoadData take its
            // new-entry branch and build a fresh device instead of cloning the selected one.
            SetEditable(LoadData());
            DisplayData();
            // After a new blank record is shown, the cursor is placed in the description field.
            SetFirstFocused(edtDescription);
        }

        /// <summary>
        /// Die Funktion setzt das Form in den Edit-Zustand
        /// </summary>
        /// <instance>UcPouringDevice</instance>
        /// <param name="state">Der neue Zustand von NewEntryMode</param>
        internal override void SetNewEditMode(bool state) {
            NewEntryMode = state;
            ucHeader.SetNewEditMode(state);
            // The first argument tells whether a device is currently loaded. When AddNewEntry
            // calls this, the old clone is still in place, and LoadData sets the footer again once
            // the new device exists.
            ucSaveCancelDelete.SetButtonFooter(clonePouringDevice != null, state);
        }

        /// <summary>
        /// Die Funktion speichert die geänderten Daten des Portioniergeräts in die Datenbank.
        /// </summary>
        /// <returns>Gibt zurück, ob die Funktion erfolgreich durchgeführt wurde.</returns>
        public override bool SaveData() {
            // Stays false on the two early exits, when validation fails or SaveComplete reports
            // failure.
            var result = false;

            // Datenobjekte aus den Formulardaten upDaten
            UpdateData();

            // Validieren
            if (!DataValid()) {
                // The form keeps the edited values, and DataValid has already shown its message
                // box or filled the header with the range errors.
                return result;
            }

            // SAP-Datenobjekte sichern
            result = pouringDeviceCtl.SaveComplete(cloneDevice, clonePouringDevice, new List<PouringDefault>() { clonePouringDefault20, clonePouringDefault40, clonePouringDefault100 }, NewEntryMode);
            // When the save fails, no button is created and the data is not reset, so the user can
            // correct the input and try again.
            if (!result) {
                return result;
            }

            // For a new device the saved record is read back from the reservoir by its DBKey, and
            // a menu button is made for it. The clone is dropped because the button now points to
            // the stored object. This branch is reached only after a successful save.
            if (NewEntryMode) {
                // Reads the stored entry with the clone's DBKey, so the button refers to the
                // reservoir object and not to the edited clone.
                PouringDevice pouringDev = pouringDeviceCtl.GetReservoir().GetSmartProduct(clonePouringDevice.DBKey, true);
                clonePouringDevice = null;

                SscButton button = FormConnector.AddNewSscButton(FormConnector.GetParent(), pouringDev);
                // The button list is re-sorted so the new entry appears at its place, and the new
                // button gets the focus.
                FormConnector.SortAndDisplayButtonMenue();
                FormConnector.SetFocusedButton(button);
                return true;
            }

            // Only reached for an existing device. FormConnector is updated with the edited clone
            // before ResetData runs.
            FormConnector.Update(clonePouringDevice);
            ResetData();
            return result;
        }

        /// <summary>
        /// Die Funktion prüft die geänderten Daten auf Gleiciheit mit den gespeicherten Daten.
        /// </summary>
        /// <returns>Die Funktion gibt dann TRUE zurück, wenn Änderungen vorhanden sind.</returns>
        internal override bool DataChanged() {
            // With no device loaded there is nothing to compare, so the form never reports unsaved
            // changes.
            if (clonePouringDevice == null) {
                return false;
            }
            // Brings the clones up to date with the current input before the comparisons. It also
            // recolours the labels through CheckFormComponendTracker.
            UpdateData();

            // The pouring device is compared deeply with its stored entry at FormConnector.DBKey.
            // The first difference is logged as an INFO delta and returns true, and the later
            // checks are skipped.
            if (!clonePouringDevice.EqualsDeep(pouringDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true))) {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(pouringDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true), clonePouringDevice, true, true));
                return true;
            }
            // Stored defaults are looked up by DBKey(module number, cup size). For module 3 the
            // keys are (3,20), (3,40) and (3,100). These use Equals rather than EqualsDeep.
            if (!clonePouringDefault20.Equals(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 20), true))) {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 20), true), clonePouringDefault20, true, true));
                return true;
            }
            if (!clonePouringDefault40.Equals(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 40), true))) {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 40), true), clonePouringDefault40, true, true));
                return true;
            }
            if (!clonePouringDefault100.Equals(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 100), true))) {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(pouringDefaultCtl.GetReservoir().GetSmartProduct(new DBKey(clonePouringDevice.ModuleNr, 100), true), clonePouringDefault100, true, true));
                return true;
            }
            // The device is compared with the Device held by the stored pouring device, not looked
            // up by a key of its own.
            if (!cloneDevice.Equals(pouringDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true).Device)) {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(pouringDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true).Device, cloneDevice, true, true));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Die Funktion aktualisiert die SAP-Datenobjekte in Abhängigkeit von den Formulardaten.
        /// </summary>
        protected override void UpdateData() {
            // Can happen when no entry is selected. The call is then logged as a warning and
            // nothing is written.
            if (clonePouringDevice == null) {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf clonePouringDevice == null wurde versucht.");
                return;
            }

            cloneDevice.Description = edtDescription.Text;
            // The protocol dropdown's value is cast straight to DeviceProtocolEnum.
            cloneDevice.Protocol = (DeviceProtocolEnum)FormUtils.GetDrpValue(drpProtocol);

            // DataValid later calls Validate on these RangeValue objects without passing any text,
            // so this SetValue call supplies what they check. That is why SaveData runs UpdateData
            // before DataValid.
            clonePouringDefault20.Milliseconds = PouringDefault20.SetValue(nmPouringDefault20.Text);
            clonePouringDefault40.Milliseconds = PouringDefault40.SetValue(nmPouringDefault40.Text);
            clonePouringDefault100.Milliseconds = PouringDefault100.SetValue(nmPouringDefault100.Text);

            clonePouringDevice.StartDelayMs = StartDelayMs.SetValue(nmStartDelayMs.Text);
            clonePouringDevice.HeelCorrectionMs = HeelCorrectionMs.SetValue(nmHeelCorrectionMs.Text);
            clonePouringDevice.PauseMs = PauseMs.SetValue(nmPauseMs.Text);

            // Holds false when SetChkAeration has unchecked and disabled the box for a protocol
            // without aeration.
            clonePouringDevice.Aeration = chkAeration.Checked;

            // Without a selection the device keeps its previous lock. If that lock is null,
            // DataValid rejects the save.
            if (drpDisplaysAndMainLocks.SelectedItem != null) {
                var lockDisplayLock = (LockDisplayLock)drpDisplaysAndMainLocks.SelectedItem;
                cloneDevice.SetLockDisplayLock(lockDisplayLock);
            }

            // Serial settings are written only while the device has an interface.
            // DrpSerialInterface_SelectedIndexChanged creates or clears that interface as soon as
            // the port selection changes.
            if (cloneDevice.SerialInterface != null) {
                // -1 is the fallback port, the same value the port dropdown handler treats as no
                // interface.
                var port = FormUtils.GetDrpValue(drpSerialInterface, -1);
                InterfaceBaseTypeEnum type = MuxDevice.GetSerialInterfaceBaseType((SerialInterfacePortEnum)port);
                cloneDevice.SerialInterface.SetTypeAndPort(type, port);
                // The current value of each setting is passed as the fallback argument, in the
                // same way -1 is passed for the port above.
                cloneDevice.SerialInterface.Baud = FormUtils.GetDrpValue(drpBaudrate, cloneDevice.SerialInterface.Baud);
                cloneDevice.SerialInterface.Parity = FormUtils.GetDrpValue(drpParity, cloneDevice.SerialInterface.Parity);
                cloneDevice.SerialInterface.Bits = FormUtils.GetDrpValue(drpDatenbits, cloneDevice.SerialInterface.Bits);
                cloneDevice.SerialInterface.Stop = FormUtils.GetDrpValue(drpStopBits, cloneDevice.SerialInterface.Stop);
            }

            // Runs after all clone fields are written, because the label colouring compares
            // against them.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Fetches one default per cup size, 20, 40 and 100, for the given module. It then seeds
        /// the RangeValue objects with their milliseconds so DisplayData can show them as text.
        /// </summary>
        private void InitPouringDefaults(short moduleNr) {
            clonePouringDefault20 = pouringDefaultCtl.GetOrCreateDefault(moduleNr, 20);
            clonePouringDefault40 = pouringDefaultCtl.GetOrCreateDefault(moduleNr, 40);
            clonePouringDefault100 = pouringDefaultCtl.GetOrCreateDefault(moduleNr, 100);
            PouringDefault20.Value = clonePouringDefault20.Milliseconds;
            PouringDefault40.Value = clonePouringDefault40.Milliseconds;
            PouringDefault100.Value = clonePouringDefault100.Milliseconds;
        }

        /// <summary>
        /// Die Funktion ladet die Datenobjekte PouringDevice und PouringDevice.device.
        /// </summary>
        /// <returns>Gibt das geladene Datenobjekt Device zurück.</returns>
        protected override SmartProduct LoadData() {
            // New-entry branch: a fresh device is created for the active module number and
            // initialised through InitDataManager.
            if (NewEntryMode) {
                clonePouringDevice = new PouringDevice(GetActModuleNr());
                InitDataManager.Instance.InitSmartProduct(clonePouringDevice);
            }
            else {
                // Wenn DBK-key für das Datenobjekt nicht vorhanden, graut es Info Bereich aus.
                if (FormConnector.DBKeyIsEmpty()) {
                    // No entry is selected. The panel is hidden, the footer buttons are set off,
                    // and the clone is cleared so every other method returns early.
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false);
                    clonePouringDevice = null;
                    return null;
                }
                // The form edits the object returned by PouringDevice.Clone. DataChanged later
                // compares it with the reservoir entry at the same key.
                clonePouringDevice = PouringDevice.Clone(pouringDeviceCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            }

            if (clonePouringDevice == null) {
                return null;
            }

            // Called only after a device exists, because the defaults are keyed by its ModuleNr.
            InitPouringDefaults(clonePouringDevice.ModuleNr);

            // The null check on ucSaveCancelDelete makes this call safe before the footer is
            // built. By this point clonePouringDevice is never null, so the first argument is
            // always true.
            ucSaveCancelDelete?.SetButtonFooter(clonePouringDevice != null, NewEntryMode);

            SetHeaderInfos(clonePouringDevice, ucHeader);
            HighlightInvalidControls(SscMessageContainer);

            // cloneDevice has to be set before InitFormComponendTracker, which reads the
            // description, protocol, serial interface and lock from it.
            cloneDevice = clonePouringDevice.Device;
            InitFormComponendTracker();

            // Seeds the three timing RangeValue objects, which DisplayData turns into the text of
            // the input boxes.
            StartDelayMs.Value = clonePouringDevice.StartDelayMs;
            HeelCorrectionMs.Value = clonePouringDevice.HeelCorrectionMs;
            PauseMs.Value = clonePouringDevice.PauseMs;

            return clonePouringDevice;
        }

        /// <summary>
        /// Die Funktion zeigt die geladene Datenobjekten an.
        /// </summary>
        protected override void DisplayData() {
            // Nothing is loaded, either no entry was selected or LoadData returned early, so the
            // controls keep their state.
            if (clonePouringDevice == null) {
                return;
            }
            // The protocol, port and lock dropdowns are refilled from the current device on every
            // call, and the lock list uses the device's module number.
            DropDownUtils.FillDrpProtocoll(drpProtocol, cloneDevice, deviceCtl, FormConnector.FormConnectorEnum);
            DropDownUtils.FillDrpSerialInterface(drpSerialInterface, cloneDevice);
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneDevice.ModuleNr, drpDisplaysAndMainLocks, cloneDevice.LockDisplayLock, lockCtl, canDisplayCtl);

            // Each serial dropdown is cleared before refilling. DisplayData also runs after
            // AddNewEntry, so without the clear the items would pile up.
            drpBaudrate.Items.Clear();
            drpBaudrate.Items.AddRange(selBaudrate.GetSelectors());
            drpBaudrate.DisplayMember = selBaudrate.DisplayMember;

            drpDatenbits.Items.Clear();
            drpDatenbits.Items.AddRange(selDatabits.GetSelectors());
            drpDatenbits.DisplayMember = selDatabits.DisplayMember;

            drpParity.Items.Clear();
            drpParity.Items.AddRange(selParity.GetSelectors());
            drpParity.DisplayMember = selParity.DisplayMember;

            drpStopBits.Items.Clear();
            drpStopBits.Items.AddRange(selStopBits.GetSelectors());
            drpStopBits.DisplayMember = selStopBits.DisplayMember;

            // Runs after the four serial dropdowns have their items, so the matching items for
            // baud, data bits, parity and stop bits can be selected.
            SetSerialInterfaceFields(cloneDevice.SerialInterface);

            edtDescription.Text = cloneDevice.Description;
            // Each text comes from its RangeValue, which LoadData and InitPouringDefaults seeded
            // from the clones.
            nmPouringDefault20.Text = PouringDefault20.ToString();
            nmPouringDefault40.Text = PouringDefault40.ToString();
            nmPouringDefault100.Text = PouringDefault100.ToString();
            nmStartDelayMs.Text = StartDelayMs.ToString();
            nmHeelCorrectionMs.Text = HeelCorrectionMs.ToString();
            nmPauseMs.Text = PauseMs.ToString();
            // SetVisible below may overwrite this state when the protocol does not support
            // aeration.
            chkAeration.Checked = clonePouringDevice.Aeration;

            // Runs after drpProtocol is filled and the checkbox is set, because SetChkAeration
            // reads the selected protocol and may change the box.
            SetVisible();

            // Only an existing device is checked through FormConnector.Validate, and the header
            // shows the result. A new entry has not been saved yet.
            if (ucHeader != null && !NewEntryMode) {
                var container = new SscMessageContainer("Pouring");
                FormConnector.Validate(clonePouringDevice, container);
                ucHeader.SetHeaderInfo(container, clonePouringDevice);
            }
        }

        /// <summary>
        /// Die Funktion setzt die Formularkomponenten auf sicht- und unsichtbar.
        /// </summary>
        private void SetVisible() {
            // LoadData hides the panel when no entry is selected, so showing data makes it visible
            // again.
            tlpGlobal.Visible = true;
            SetChkAeration();
            SetComponentVisible(false);
        }

        /// <summary>
        /// Die Funktion setzt chkAeration auf Sichtbar in Abhängigkeit des Protokolls
        /// </summary>
        private void SetChkAeration() {
            // With no protocol selected the value is -1, and MuxDevice.SupportsAeration decides
            // about that value as well.
            var protocol = (DeviceProtocolEnum)FormUtils.GetDrpValue(drpProtocol, -1);
            // If the protocol cannot aerate, the box is forced unchecked and locked. Otherwise it
            // is enabled, and a new entry starts checked. If cloneDevice is null, the else branch
            // is always taken.
            if (cloneDevice != null && !MuxDevice.SupportsAeration(protocol)) {
                chkAeration.Checked = false;
                chkAeration.Enabled = false;
            }
            else {
                if (NewEntryMode) {
                    chkAeration.Checked = true;
                }
                chkAeration.Enabled = true;
            }
        }

        /// <summary>
        /// Die Funktion löscht das Gerät mit den Datenobjekten Device und PouringDevice.
        /// </summary>
        /// <param name="sender">Wird vom System gesetzt.</param>
        /// <param name="e">Wird vom System gesetzt.</param>
        internal override void DeleteData(Object sender, EventArgs e) {
            // Without a form connection there is no entry to delete, so the button does nothing.
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NoForm) {
                return;
            }
            // Because of && short-circuiting, Delete runs only after the user confirms in
            // AskDelete. Any later step runs only if Delete also reports success.
            if (FormUtils.AskDelete(Ausgabetexte.Device, pouringDeviceCtl, clonePouringDevice) &&
                pouringDeviceCtl.Delete(clonePouringDevice)) {
                clonePouringDevice = null;
                // The deleted entry's button is removed, and a neighbouring button is selected.
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                // If there is no neighbour, the list is empty, so the panel is hidden and the
                // footer switched off, as LoadData does for an empty key.
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton)) {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Die Funktion übersetzt alle Formularkomponenten und zeigt den entsprechenden Sprachtext an.
        /// </summary>
        private void TranslateComponent() {
            lblDescription.Text = Ausgabetexte.Description;
            lblProtocol.Text = Ausgabetexte.Protocoll;
            lblDisplaysAndMainLocks.Text = Ausgabetexte.Assignment;
            lblSerialInterface.Text = Ausgabetexte.Interface;
            lblBaudrate.Text = Ausgabetexte.Baudrate;
            lblParity.Text = Ausgabetexte.Parität;
            lblDatenbits.Text = Ausgabetexte.Databits;
            lblStopBits.Text = Ausgabetexte.Stoppbits;
            lblDeviceParams.Text = Ausgabetexte.DeviceParams;
            lblStartDelayMs.Text = Ausgabetexte.StartDelay;
            lblPauseMs.Text = Ausgabetexte.Pause;
            lblAeration.Text = Ausgabetexte.Aeration;
            lblHeelCorrectionMs.Text = Ausgabetexte.HeelCorrection;

            // The unit labels show the allowed range together with the ms unit, taken from the
            // same RangeValue objects that DataValid checks.
            lblStartDelayMsMe.Text = StartDelayMs.GetNumericRangeText(Ausgabetexte.msek);
            lblPauseMsMe.Text = PauseMs.GetNumericRangeText(Ausgabetexte.msek);
            lblHeelCorrectionMsMe.Text = HeelCorrectionMs.GetNumericRangeText(Ausgabetexte.msek);

            // The PouringDefaultX text has a {0} placeholder, which is filled with the cup size
            // plus the ml unit, for example "20 " followed by Ausgabetexte.ml. DataValid uses only
            // the bare number in its messages.
            lblPouringDefault20.Text = Ausgabetexte.PouringDefaultX.Replace("{0}", "20 " + Ausgabetexte.ml);
            lblPouringDefault40.Text = Ausgabetexte.PouringDefaultX.Replace("{0}", "40 " + Ausgabetexte.ml);
            lblPouringDefault100.Text = Ausgabetexte.PouringDefaultX.Replace("{0}", "100 " + Ausgabetexte.ml);
            lblPouringDefault20Me.Text = PouringDefault20.GetNumericRangeText(Ausgabetexte.msek);
            lblPouringDefault40Me.Text = PouringDefault40.GetNumericRangeText(Ausgabetexte.msek);
            lblPouringDefault100Me.Text = PouringDefault100.GetNumericRangeText(Ausgabetexte.msek);
        }

        /// <summary>
        /// Die Funktion prüft die geänderten Device- und PouringDevice-Daten.
        /// </summary>
        /// <returns></returns>
        protected override bool DataValid() {
            // With no device loaded the data counts as valid, so callers do not block on an empty
            // form.
            if (clonePouringDevice == null) {
                return true;
            }

            // Shows an error box and blocks the save when the device object is missing.
            if (cloneDevice == null) {
                MessageBox.Show(Ausgabetexte.Device, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Device),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A lock has to be assigned. A null lock and a lock of type LOCK_TYPE_UNKNOWN are both
            // rejected before the range checks run.
            if (cloneDevice.LockDisplayLock == null || cloneDevice.LockDisplayLock.Type == LockTypeEnum.LOCK_TYPE_UNKNOWN) {
                MessageBox.Show(Ausgabetexte.NoLockSelected, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Collects every range error in one container instead of stopping at the first one, so
            // the header can list them all.
            var expressionsContainer = new SscMessageContainer("Pouring");

            // Each field is checked against its SysParams range using the values stored by
            // UpdateData. The field's label names it in the message.
            PouringDefault20.Validate(expressionsContainer, Ausgabetexte.PouringDefaultX.Replace("{0}", "20"));
            PouringDefault40.Validate(expressionsContainer, Ausgabetexte.PouringDefaultX.Replace("{0}", "40"));
            PouringDefault100.Validate(expressionsContainer, Ausgabetexte.PouringDefaultX.Replace("{0}", "100"));
            StartDelayMs.Validate(expressionsContainer, Ausgabetexte.StartDelay);
            HeelCorrectionMs.Validate(expressionsContainer, Ausgabetexte.HeelCorrection);
            PauseMs.Validate(expressionsContainer, Ausgabetexte.Pause);

            // The header shows the collected messages, or an empty result when all fields are in
            // range.
            ucHeader?.SetHeaderInfo(expressionsContainer, cloneDevice);

            // Any error in the container makes DataValid return false, and SaveData then returns
            // before saving.
            return !expressionsContainer.HasError();
        }

        /// <summary>
        /// Die Funktion setzt bei Änderung Serial_Interface neue Devicewerte.
        /// </summary>
        /// <param name="sender">Wird vom System gesetzt.</param>
        /// <param name="e">Wird vom System gesetzt.</param>
        private void DrpSerialInterface_SelectedIndexChanged(object sender, EventArgs e) {
            // A port value of -1 means no serial interface. The baud, parity, data-bit and
            // stop-bit fields are hidden, and the device's interface is removed.
            if (FormUtils.GetDrpValue(sender, 0) == -1) {
                SetSerialVisible(false);
                cloneDevice.SetSerialInterface(null);
                return;
            }
            SetSerialVisible(true);
            // For a real port the serial fields are shown, and the device gets an interface from
            // NewSerialInterface.
            cloneDevice.SetSerialInterface(NewSerialInterface(FormUtils.GetDrpValue(sender, -1)));
            // The dropdowns are set to the values of that interface, so a newly created default
            // shows its own settings.
            SetSerialInterfaceFields(cloneDevice.SerialInterface);
        }

        /// <summary>
        /// Die Funktion zeigt die serielle Schnittstelle an.
        /// </summary>
        /// <param name="serialVisible">Die serielle Schnittstelle wird für true angezeigt</param>
        private void SetSerialVisible(bool serialVisible) {
            // Switches the four serial setting dropdowns and their labels together. The port
            // dropdown itself stays visible.
            drpBaudrate.Visible = serialVisible;
            lblBaudrate.Visible = serialVisible;
            drpDatenbits.Visible = serialVisible;
            lblDatenbits.Visible = serialVisible;
            drpParity.Visible = serialVisible;
            lblParity.Visible = serialVisible;
            drpStopBits.Visible = serialVisible;
            lblStopBits.Visible = serialVisible;
        }

        /// <summary>
        /// Die Funktion fügt die Dropdownlisten SerialInterfaceBaud, SerialInterfaceParity,
        /// SerialInterfaceDatabits und SerialInterfaceStaopbits werte hinzu.
        /// </summary>
        /// <param name="serialInterface"></param>
        private void SetSerialInterfaceFields(SerialInterface serialInterface) {
            // With no interface the dropdowns keep their current selection.
            if (serialInterface != null) {
                // GetSelectorItem maps each stored value to the matching dropdown item, because
                // the dropdowns hold selector objects rather than raw numbers.
                drpBaudrate.SelectedItem = selBaudrate.GetSelectorItem(serialInterface.Baud);
                drpDatenbits.SelectedItem = selDatabits.GetSelectorItem(serialInterface.Bits);
                drpParity.SelectedItem = selParity.GetSelectorItem(serialInterface.Parity);
                drpStopBits.SelectedItem = selStopBits.GetSelectorItem(serialInterface.Stop);
            }
        }

        /// <summary>
        /// Die Funktion gibt die aktuelle oder neue serielle Schnittstelle zurück.
        /// </summary>
        /// <param name="port">Welcher Port von der seriellen Schnittstelle des Bedienfelds.</param>
        /// <returns></returns>
        private SerialInterface NewSerialInterface(int port) {
            // The base type is derived from the port and used only on the fallback path below.
            InterfaceBaseTypeEnum type = MuxDevice.GetSerialInterfaceBaseType((SerialInterfacePortEnum)port);

            // If the device already has an interface, the clone keeps its old type and port, and
            // UpdateData later sets both from the dropdown through SetTypeAndPort. If Clone
            // returns null, a default for the module, type and port comes from serialInterfaceCtl.
            return SerialInterface.Clone(cloneDevice.SerialInterface) ?? serialInterfaceCtl.GetOrCreateDefault(cloneDevice.ModuleNr, type, port);
        }

        /// <summary>
        /// Die Funktion passt chkAeration an das gewählte Protokoll an.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrpProtokoll_SelectedIndexChanged(object sender, EventArgs e) {
            // A protocol change can add or remove aeration support, so the checkbox state is
            // evaluated again.
            SetChkAeration();
        }

        /// <summary>
        /// Die Funktion zeigt einen Dialog zur Auswahl eines Displays an und weist es dem Gerät zu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdAddKellnerschloss_Click(object sender, EventArgs e) {
            // Both the CAN node control and the popup are disposed by the using blocks, whatever
            // the dialog result.
            using (SmartUserControl ucBoardNode = new SystemComponents.UcCanNode(CircuitBoardEnum.DISPLAY_MODULE)) {
                using (var popupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, ucBoardNode)) {
                    // das ausgewählte Display am Smartp. in den Drop Down setzen
                    if (popupForm.ShowDialog(this) == DialogResult.OK) {
                        // Only an OK result assigns a new lock. It is created from the CAN node
                        // selected in the popup.
                        cloneDevice.SetLockDisplayLock(GetDataLoader().GetLockDisplayLockCtl().CreateLockDisplayLock(ucBoardNode.SmartProductCompare as CanNode));
                    }
                }
            }
            // The lock list is refilled after the dialog in every case, so a newly created lock
            // appears and is selected.
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneDevice.ModuleNr, drpDisplaysAndMainLocks, cloneDevice.LockDisplayLock, lockCtl, canDisplayCtl);
        }

        /// <summary>
        /// Die Funktion prüft auf ungültige Zeichen in den eingegebenen Feldern.
        /// </summary>
        /// <param name="sender">wird vom system gesetzt.</param>
        /// <param name="e">wird vom system gesetzt.</param>
        private void EdtIntiger_KeyPress(object sender, KeyPressEventArgs e) {
            // Rejects every typed character that is neither a digit nor a control key such as
            // Backspace. A minus sign therefore cannot be typed into the numeric fields.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Die Funktion initialisiert den variablen formComponentTracker zum ersten mal und färbt die labels schwarz.
        /// </summary>
        private void InitFormComponendTracker() {
            // ComponendTracker initialisieren
            formComponentTracker = new FormComponentTracker();

            // Labels initialisieren
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneDevice.Description);
            // Each control is registered with its label and the clone value it starts from, so
            // CheckFormComponendTracker can mark later edits.
            formComponentTracker.InitComponentInt(nmPauseMs, lblPauseMs, clonePouringDevice.PauseMs);
            formComponentTracker.InitComponentInt(nmStartDelayMs, lblStartDelayMs, clonePouringDevice.StartDelayMs);
            formComponentTracker.InitComponentBool(chkAeration, lblAeration, clonePouringDevice.Aeration);
            formComponentTracker.InitComponentInt(nmHeelCorrectionMs, lblHeelCorrectionMs, clonePouringDevice.HeelCorrectionMs);

            formComponentTracker.InitComponentInt(nmPouringDefault20, lblPouringDefault20, clonePouringDefault20.Milliseconds);
            formComponentTracker.InitComponentInt(nmPouringDefault40, lblPouringDefault40, clonePouringDefault40.Milliseconds);
            formComponentTracker.InitComponentInt(nmPouringDefault100, lblPouringDefault100, clonePouringDefault100.Milliseconds);

            formComponentTracker.InitComponentInt(drpProtocol, lblProtocol, (int)cloneDevice.Protocol);
            // The serial interface and the lock are tracked through their technical string.
            // ToTechStringOrEmpty gives the empty text when none is assigned.
            formComponentTracker.InitComponentString(drpSerialInterface, lblSerialInterface, cloneDevice.SerialInterface.ToTechStringOrEmpty());
            // With no serial interface, -1 stands in for each numeric setting and an empty string
            // for parity, so the value is never null.
            formComponentTracker.SetColorIfChangedInt(drpDatenbits, lblDatenbits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Bits : -1);
            formComponentTracker.SetColorIfChangedInt(drpStopBits, lblStopBits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Stop : -1);
            formComponentTracker.SetColorIfChangedString(drpParity, lblParity, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Parity : "");
            formComponentTracker.SetColorIfChangedInt(drpBaudrate, lblBaudrate, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Baud : -1);
            formComponentTracker.InitComponentString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, cloneDevice.LockDisplayLock.ToTechStringOrEmpty());
        }

        /// <summary>
        /// Die Funktion prüft ob Änderungen von Label vorgenommen wurden und zeigt die Labels in rot an.
        /// </summary>
        private void CheckFormComponendTracker() {
            // Returns if the tracker or either clone is missing, as before the first LoadData or
            // when no entry is selected.
            if (formComponentTracker == null || clonePouringDevice == null || cloneDevice == null) {
                return;
            }

            // These calls use the same control, label and clone value triples as
            // InitFormComponendTracker, so each field is compared against its own starting point.
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneDevice.Description);
            formComponentTracker.SetColorIfChangedInt(nmPauseMs, lblPauseMs, clonePouringDevice.PauseMs);
            formComponentTracker.SetColorIfChangedInt(nmStartDelayMs, lblStartDelayMs, clonePouringDevice.StartDelayMs);
            formComponentTracker.SetColorIfChangedBool(chkAeration, lblAeration, clonePouringDevice.Aeration);
            formComponentTracker.SetColorIfChangedInt(nmHeelCorrectionMs, lblHeelCorrectionMs, clonePouringDevice.HeelCorrectionMs);

            formComponentTracker.SetColorIfChangedInt(nmPouringDefault20, lblPouringDefault20, clonePouringDefault20.Milliseconds);
            formComponentTracker.SetColorIfChangedInt(nmPouringDefault40, lblPouringDefault40, clonePouringDefault40.Milliseconds);
            formComponentTracker.SetColorIfChangedInt(nmPouringDefault100, lblPouringDefault100, clonePouringDefault100.Milliseconds);

            formComponentTracker.SetColorIfChangedInt(drpProtocol, lblProtocol, (int)cloneDevice.Protocol);
            // The serial interface and the lock use the same null handling as in
            // InitFormComponendTracker, so the compared values match in type.
            formComponentTracker.SetColorIfChangedString(drpSerialInterface, lblSerialInterface, cloneDevice.SerialInterface.ToTechStringOrEmpty());
            formComponentTracker.SetColorIfChangedInt(drpDatenbits, lblDatenbits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Bits : -1);
            formComponentTracker.SetColorIfChangedInt(drpStopBits, lblStopBits, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Stop : -1);
            formComponentTracker.SetColorIfChangedString(drpParity, lblParity, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Parity : "");
            formComponentTracker.SetColorIfChangedInt(drpBaudrate, lblBaudrate, cloneDevice.SerialInterface != null ? cloneDevice.SerialInterface.Baud : -1);
            formComponentTracker.SetColorIfChangedString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, cloneDevice.LockDisplayLock.ToTechStringOrEmpty());
        }

        /// <summary>
        /// Die Funktion disposed alle im UserControl verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalisation. The base class always gets its call.
            if (disposing) {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erstellt und positioniert die Formularkomponenten.
        /// </summary>
        private void InitializeComponent() {
            tlpGlobal = new TableLayoutPanel();
            grbProtokollParameter = new GroupBox();
            tlpProtokollParameter = new TableLayoutPanel();
            drpStopBits = new ComboBox();
            drpDatenbits = new ComboBox();
            drpParity = new ComboBox();
            drpBaudrate = new ComboBox();
            lblStopBits = new Label();
            lblDatenbits = new Label();
            lblParity = new Label();
            lblBaudrate = new Label();
            lblDescription = new Label();
            edtDescription = new TextBox();
            lblDisplaysAndMainLocks = new Label();
            lblProtocol = new Label();
            drpDisplaysAndMainLocks = new ComboBox();
            drpProtocol = new ComboBox();
            cmdAddKellnerschloss = new Button();
            lblSerialInterface = new Label();
            drpSerialInterface = new ComboBox();
            grbGeräteparameter = new GroupBox();
            tlpGeräteparameter = new TableLayoutPanel();
            lblDeviceParams = new Label();
            nmHeelCorrectionMs = new TextBox();
            lblHeelCorrectionMsMe = new Label();
            lblHeelCorrectionMs = new Label();
            chkAeration = new CheckBox();
            lblPauseMsMe = new Label();
            lblAeration = new Label();
            nmPauseMs = new TextBox();
            lblStartDelayMsMe = new Label();
            nmStartDelayMs = new TextBox();
            lblPauseMs = new Label();
            lblStartDelayMs = new Label();
            grbPortioniervorgaben = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblPouringDefault20 = new Label();
            lblPortioniervorgabeDescription = new Label();
            lblPouringDefault100Me = new Label();
            nmPouringDefault100 = new TextBox();
            lblPouringDefault40Me = new Label();
            lblPouringDefault20Me = new Label();
            nmPouringDefault40 = new TextBox();
            nmPouringDefault20 = new TextBox();
            lblPouringDefault100 = new Label();
            lblPouringDefault40 = new Label();
            tlpGlobal.SuspendLayout();
            grbProtokollParameter.SuspendLayout();
            tlpProtokollParameter.SuspendLayout();
            grbGeräteparameter.SuspendLayout();
            tlpGeräteparameter.SuspendLayout();
            grbPortioniervorgaben.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            // tlpGlobal
            tlpGlobal.AutoSize = true;
            tlpGlobal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpGlobal.Controls.Add(grbProtokollParameter, 0, 2);
            tlpGlobal.Controls.Add(grbGeräteparameter, 0, 3);
            tlpGlobal.Controls.Add(grbPortioniervorgaben, 0, 4);
            tlpGlobal.Location = new Point(0, 0);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 6;
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpGlobal.Size = new Size(590, 558);
            tlpGlobal.TabIndex = 1;

            // grbProtokollParameter
            grbProtokollParameter.AutoSize = true;
            grbProtokollParameter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grbProtokollParameter.Controls.Add(tlpProtokollParameter);
            grbProtokollParameter.Dock = DockStyle.Fill;
            grbProtokollParameter.Location = new Point(3, 3);
            grbProtokollParameter.Name = "grbProtokollParameter";
            grbProtokollParameter.Size = new Size(564, 236);
            grbProtokollParameter.TabIndex = 1;
            grbProtokollParameter.TabStop = false;

            // tlpProtokollParameter
            tlpProtokollParameter.AutoSize = true;
            tlpProtokollParameter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpProtokollParameter.ColumnCount = 4;
            tlpProtokollParameter.ColumnStyles.Add(new ColumnStyle());
            tlpProtokollParameter.ColumnStyles.Add(new ColumnStyle());
            tlpProtokollParameter.ColumnStyles.Add(new ColumnStyle());
            tlpProtokollParameter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 131F));
            tlpProtokollParameter.Controls.Add(drpStopBits, 2, 7);
            tlpProtokollParameter.Controls.Add(drpDatenbits, 2, 6);
            tlpProtokollParameter.Controls.Add(drpParity, 2, 5);
            tlpProtokollParameter.Controls.Add(drpBaudrate, 2, 4);
            tlpProtokollParameter.Controls.Add(lblStopBits, 1, 7);
            tlpProtokollParameter.Controls.Add(lblDatenbits, 1, 6);
            tlpProtokollParameter.Controls.Add(lblParity, 1, 5);
            tlpProtokollParameter.Controls.Add(lblBaudrate, 1, 4);
            tlpProtokollParameter.Controls.Add(lblDescription, 0, 0);
            tlpProtokollParameter.Controls.Add(edtDescription, 1, 0);
            tlpProtokollParameter.Controls.Add(lblDisplaysAndMainLocks, 0, 2);
            tlpProtokollParameter.Controls.Add(lblProtocol, 0, 1);
            tlpProtokollParameter.Controls.Add(drpDisplaysAndMainLocks, 1, 2);
            tlpProtokollParameter.Controls.Add(drpProtocol, 1, 1);
            tlpProtokollParameter.Controls.Add(cmdAddKellnerschloss, 3, 2);
            tlpProtokollParameter.Controls.Add(lblSerialInterface, 0, 3);
            tlpProtokollParameter.Controls.Add(drpSerialInterface, 1, 3);
            tlpProtokollParameter.Dock = DockStyle.Fill;
            tlpProtokollParameter.Location = new Point(3, 16);
            tlpProtokollParameter.Name = "tlpProtokollParameter";
            tlpProtokollParameter.RowCount = 8;
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.RowStyles.Add(new RowStyle());
            tlpProtokollParameter.Size = new Size(558, 217);
            tlpProtokollParameter.TabIndex = 1;

            // drpStopBits
            drpStopBits.Dock = DockStyle.Fill;
            drpStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            drpStopBits.DropDownWidth = 100;
            drpStopBits.FormattingEnabled = true;
            drpStopBits.Location = new Point(204, 193);
            drpStopBits.Name = "drpStopBits";
            drpStopBits.Size = new Size(220, 21);
            drpStopBits.TabIndex = 8;

            // drpDatenbits
            drpDatenbits.Dock = DockStyle.Fill;
            drpDatenbits.DropDownStyle = ComboBoxStyle.DropDownList;
            drpDatenbits.DropDownWidth = 100;
            drpDatenbits.FormattingEnabled = true;
            drpDatenbits.Location = new Point(204, 166);
            drpDatenbits.Name = "drpDatenbits";
            drpDatenbits.Size = new Size(220, 21);
            drpDatenbits.TabIndex = 7;

            // drpParity
            drpParity.Dock = DockStyle.Fill;
            drpParity.DropDownStyle = ComboBoxStyle.DropDownList;
            drpParity.DropDownWidth = 100;
            drpParity.FormattingEnabled = true;
            drpParity.Location = new Point(204, 139);
            drpParity.Name = "drpParity";
            drpParity.Size = new Size(220, 21);
            drpParity.TabIndex = 6;

            // drpBaudrate
            drpBaudrate.Dock = DockStyle.Fill;
            drpBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            drpBaudrate.DropDownWidth = 100;
            drpBaudrate.FormattingEnabled = true;
            drpBaudrate.Location = new Point(204, 112);
            drpBaudrate.Name = "drpBaudrate";
            drpBaudrate.Size = new Size(220, 21);
            drpBaudrate.TabIndex = 5;

            // lblStopBits
            lblStopBits.Anchor = AnchorStyles.Left;
            lblStopBits.AutoSize = true;
            lblStopBits.Location = new Point(136, 197);
            lblStopBits.Name = "lblStopBits";
            lblStopBits.Size = new Size(56, 13);
            lblStopBits.TabIndex = 0;
            lblStopBits.Text = "lblStopBits";

            // lblDatenbits
            lblDatenbits.Anchor = AnchorStyles.Left;
            lblDatenbits.AutoSize = true;
            lblDatenbits.Location = new Point(136, 170);
            lblDatenbits.Name = "lblDatenbits";
            lblDatenbits.Size = new Size(62, 13);
            lblDatenbits.TabIndex = 0;
            lblDatenbits.Text = "lblDatenbits";

            // lblParity
            lblParity.Anchor = AnchorStyles.Left;
            lblParity.AutoSize = true;
            lblParity.Location = new Point(136, 143);
            lblParity.Name = "lblParity";
            lblParity.Size = new Size(43, 13);
            lblParity.TabIndex = 0;
            lblParity.Text = "lblParity";

            // lblBaudrate
            lblBaudrate.Anchor = AnchorStyles.Left;
            lblBaudrate.AutoSize = true;
            lblBaudrate.Location = new Point(136, 116);
            lblBaudrate.Name = "lblBaudrate";
            lblBaudrate.Size = new Size(60, 13);
            lblBaudrate.TabIndex = 0;
            lblBaudrate.Text = "lblBaudrate";

            // lblDescription
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(3, 6);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(70, 13);
            lblDescription.TabIndex = 0;
            lblDescription.Text = "lblDescription";

            // edtDescription
            tlpProtokollParameter.SetColumnSpan(edtDescription, 2);
            edtDescription.Dock = DockStyle.Fill;
            edtDescription.Location = new Point(136, 3);
            edtDescription.Name = "edtDescription";
            edtDescription.Size = new Size(288, 20);
            edtDescription.TabIndex = 0;

            // lblDisplaysAndMainLocks
            lblDisplaysAndMainLocks.Anchor = AnchorStyles.Left;
            lblDisplaysAndMainLocks.AutoSize = true;
            lblDisplaysAndMainLocks.Location = new Point(3, 61);
            lblDisplaysAndMainLocks.Name = "lblDisplaysAndMainLocks";
            lblDisplaysAndMainLocks.Size = new Size(127, 13);
            lblDisplaysAndMainLocks.TabIndex = 0;
            lblDisplaysAndMainLocks.Text = "lblDisplaysAndMainLocks";

            // lblProtocol
            lblProtocol.Anchor = AnchorStyles.Left;
            lblProtocol.AutoSize = true;
            lblProtocol.Location = new Point(3, 33);
            lblProtocol.Name = "lblProtocol";
            lblProtocol.Size = new Size(56, 13);
            lblProtocol.TabIndex = 0;
            lblProtocol.Text = "lblProtocol";

            // drpDisplaysAndMainLocks
            tlpProtokollParameter.SetColumnSpan(drpDisplaysAndMainLocks, 2);
            drpDisplaysAndMainLocks.Dock = DockStyle.Fill;
            drpDisplaysAndMainLocks.DropDownStyle = ComboBoxStyle.DropDownList;
            drpDisplaysAndMainLocks.FormattingEnabled = true;
            drpDisplaysAndMainLocks.Location = new Point(136, 56);
            drpDisplaysAndMainLocks.Name = "drpDisplaysAndMainLocks";
            drpDisplaysAndMainLocks.Size = new Size(288, 21);
            drpDisplaysAndMainLocks.TabIndex = 2;

            // drpProtocol
            tlpProtokollParameter.SetColumnSpan(drpProtocol, 2);
            drpProtocol.Dock = DockStyle.Fill;
            drpProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            drpProtocol.FormattingEnabled = true;
            drpProtocol.Location = new Point(136, 29);
            drpProtocol.Name = "drpProtocol";
            drpProtocol.Size = new Size(288, 21);
            drpProtocol.TabIndex = 1;
            drpProtocol.SelectedIndexChanged += DrpProtokoll_SelectedIndexChanged;

            // cmdAddKellnerschloss
            cmdAddKellnerschloss.BackgroundImage = Properties.Resources.Add_On_16px;
            cmdAddKellnerschloss.BackgroundImageLayout = ImageLayout.Center;
            cmdAddKellnerschloss.Location = new Point(430, 56);
            cmdAddKellnerschloss.Name = "cmdAddKellnerschloss";
            cmdAddKellnerschloss.Size = new Size(41, 23);
            cmdAddKellnerschloss.TabIndex = 3;
            cmdAddKellnerschloss.UseVisualStyleBackColor = true;
            cmdAddKellnerschloss.Click += CmdAddKellnerschloss_Click;

            // lblSerialInterface
            lblSerialInterface.Anchor = AnchorStyles.Left;
            lblSerialInterface.AutoSize = true;
            lblSerialInterface.Location = new Point(3, 89);
            lblSerialInterface.Name = "lblSerialInterface";
            lblSerialInterface.Size = new Size(85, 13);
            lblSerialInterface.TabIndex = 4;
            lblSerialInterface.Text = "lblSerialInterface";

            // drpSerialInterface
            tlpProtokollParameter.SetColumnSpan(drpSerialInterface, 2);
            drpSerialInterface.Dock = DockStyle.Fill;
            drpSerialInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            drpSerialInterface.Location = new Point(136, 85);
            drpSerialInterface.Name = "drpSerialInterface";
            drpSerialInterface.Size = new Size(288, 21);
            drpSerialInterface.TabIndex = 4;
            drpSerialInterface.SelectedIndexChanged += DrpSerialInterface_SelectedIndexChanged;

            // grbGeräteparameter
            grbGeräteparameter.AutoSize = true;
            grbGeräteparameter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grbGeräteparameter.Controls.Add(tlpGeräteparameter);
            grbGeräteparameter.Dock = DockStyle.Fill;
            grbGeräteparameter.Location = new Point(3, 245);
            grbGeräteparameter.Name = "grbGeräteparameter";
            grbGeräteparameter.Size = new Size(564, 142);
            grbGeräteparameter.TabIndex = 3;
            grbGeräteparameter.TabStop = false;

            // tlpGeräteparameter
            tlpGeräteparameter.AutoSize = true;
            tlpGeräteparameter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGeräteparameter.ColumnCount = 3;
            tlpGeräteparameter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpGeräteparameter.ColumnStyles.Add(new ColumnStyle());
            tlpGeräteparameter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 329F));
            tlpGeräteparameter.Controls.Add(lblDeviceParams, 0, 0);
            tlpGeräteparameter.Controls.Add(nmHeelCorrectionMs, 1, 4);
            tlpGeräteparameter.Controls.Add(lblHeelCorrectionMsMe, 2, 4);
            tlpGeräteparameter.Controls.Add(lblHeelCorrectionMs, 0, 4);
            tlpGeräteparameter.Controls.Add(chkAeration, 1, 3);
            tlpGeräteparameter.Controls.Add(lblPauseMsMe, 2, 2);
            tlpGeräteparameter.Controls.Add(lblAeration, 0, 3);
            tlpGeräteparameter.Controls.Add(nmPauseMs, 1, 2);
            tlpGeräteparameter.Controls.Add(lblStartDelayMsMe, 2, 1);
            tlpGeräteparameter.Controls.Add(nmStartDelayMs, 1, 1);
            tlpGeräteparameter.Controls.Add(lblPauseMs, 0, 2);
            tlpGeräteparameter.Controls.Add(lblStartDelayMs, 0, 1);
            tlpGeräteparameter.Dock = DockStyle.Fill;
            tlpGeräteparameter.Location = new Point(3, 16);
            tlpGeräteparameter.Name = "tlpGeräteparameter";
            tlpGeräteparameter.RowCount = 5;
            tlpGeräteparameter.RowStyles.Add(new RowStyle());
            tlpGeräteparameter.RowStyles.Add(new RowStyle());
            tlpGeräteparameter.RowStyles.Add(new RowStyle());
            tlpGeräteparameter.RowStyles.Add(new RowStyle());
            tlpGeräteparameter.RowStyles.Add(new RowStyle());
            tlpGeräteparameter.Size = new Size(558, 123);
            tlpGeräteparameter.TabIndex = 0;

            // lblDeviceParams
            lblDeviceParams.BorderStyle = BorderStyle.Fixed3D;
            tlpGeräteparameter.SetColumnSpan(lblDeviceParams, 2);
            lblDeviceParams.Location = new Point(6, 6);
            lblDeviceParams.Margin = new Padding(6);
            lblDeviceParams.Name = "lblDeviceParams";
            lblDeviceParams.Size = new Size(217, 13);
            lblDeviceParams.TabIndex = 8;
            lblDeviceParams.Text = "lblDeviceParams";
            lblDeviceParams.TextAlign = ContentAlignment.TopCenter;

            // nmHeelCorrectionMs
            nmHeelCorrectionMs.Location = new Point(143, 100);
            nmHeelCorrectionMs.Name = "nmHeelCorrectionMs";
            nmHeelCorrectionMs.Size = new Size(80, 20);
            nmHeelCorrectionMs.TabIndex = 3;
            nmHeelCorrectionMs.KeyPress += EdtIntiger_KeyPress;

            // lblHeelCorrectionMsMe
            lblHeelCorrectionMsMe.Anchor = AnchorStyles.Left;
            lblHeelCorrectionMsMe.AutoSize = true;
            lblHeelCorrectionMsMe.Location = new Point(232, 103);
            lblHeelCorrectionMsMe.Name = "lblHeelCorrectionMsMe";
            lblHeelCorrectionMsMe.Size = new Size(20, 13);
            lblHeelCorrectionMsMe.TabIndex = 7;
            lblHeelCorrectionMsMe.Text = "ms";

            // lblHeelCorrectionMs
            lblHeelCorrectionMs.Anchor = AnchorStyles.Left;
            lblHeelCorrectionMs.AutoSize = true;
            lblHeelCorrectionMs.Location = new Point(3, 103);
            lblHeelCorrectionMs.Name = "lblHeelCorrectionMs";
            lblHeelCorrectionMs.Size = new Size(101, 13);
            lblHeelCorrectionMs.TabIndex = 0;
            lblHeelCorrectionMs.Text = "lblHeelCorrectionMs";

            // chkAeration
            chkAeration.AutoSize = true;
            chkAeration.Location = new Point(143, 80);
            chkAeration.Name = "chkAeration";
            chkAeration.Size = new Size(15, 14);
            chkAeration.TabIndex = 2;
            chkAeration.UseVisualStyleBackColor = true;

            // lblPauseMsMe
            lblPauseMsMe.Anchor = AnchorStyles.Left;
            lblPauseMsMe.AutoSize = true;
            lblPauseMsMe.Location = new Point(232, 57);
            lblPauseMsMe.Name = "lblPauseMsMe";
            lblPauseMsMe.Size = new Size(20, 13);
            lblPauseMsMe.TabIndex = 5;
            lblPauseMsMe.Text = "ms";

            // lblAeration
            lblAeration.Anchor = AnchorStyles.Left;
            lblAeration.AutoSize = true;
            lblAeration.Location = new Point(3, 80);
            lblAeration.Name = "lblAeration";
            lblAeration.Size = new Size(56, 13);
            lblAeration.TabIndex = 0;
            lblAeration.Text = "lblAeration";

            // nmPauseMs
            nmPauseMs.Location = new Point(143, 54);
            nmPauseMs.Name = "nmPauseMs";
            nmPauseMs.Size = new Size(80, 20);
            nmPauseMs.TabIndex = 1;
            nmPauseMs.KeyPress += EdtIntiger_KeyPress;

            // lblStartDelayMsMe
            lblStartDelayMsMe.Anchor = AnchorStyles.Left;
            lblStartDelayMsMe.AutoSize = true;
            lblStartDelayMsMe.Location = new Point(232, 31);
            lblStartDelayMsMe.Name = "lblStartDelayMsMe";
            lblStartDelayMsMe.Size = new Size(20, 13);
            lblStartDelayMsMe.TabIndex = 4;
            lblStartDelayMsMe.Text = "ms";

            // nmStartDelayMs
            nmStartDelayMs.Location = new Point(143, 28);
            nmStartDelayMs.Name = "nmStartDelayMs";
            nmStartDelayMs.Size = new Size(80, 20);
            nmStartDelayMs.TabIndex = 0;
            nmStartDelayMs.KeyPress += EdtIntiger_KeyPress;

            // lblPauseMs
            lblPauseMs.Anchor = AnchorStyles.Left;
            lblPauseMs.AutoSize = true;
            lblPauseMs.Location = new Point(3, 57);
            lblPauseMs.Name = "lblPauseMs";
            lblPauseMs.Size = new Size(61, 13);
            lblPauseMs.TabIndex = 0;
            lblPauseMs.Text = "lblPauseMs";

            // lblStartDelayMs
            lblStartDelayMs.Anchor = AnchorStyles.Left;
            lblStartDelayMs.AutoSize = true;
            lblStartDelayMs.Location = new Point(3, 31);
            lblStartDelayMs.Name = "lblStartDelayMs";
            lblStartDelayMs.Size = new Size(80, 13);
            lblStartDelayMs.TabIndex = 0;
            lblStartDelayMs.Text = "lblStartDelayMs";

            // grbPortioniervorgaben
            grbPortioniervorgaben.AutoSize = true;
            grbPortioniervorgaben.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grbPortioniervorgaben.Controls.Add(tableLayoutPanel1);
            grbPortioniervorgaben.Dock = DockStyle.Fill;
            grbPortioniervorgaben.Location = new Point(3, 393);
            grbPortioniervorgaben.Name = "grbPortioniervorgaben";
            grbPortioniervorgaben.Size = new Size(564, 142);
            grbPortioniervorgaben.TabIndex = 4;
            grbPortioniervorgaben.TabStop = false;

            // tableLayoutPanel1
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 329F));
            tableLayoutPanel1.Controls.Add(lblPouringDefault20, 0, 1);
            tableLayoutPanel1.Controls.Add(lblPortioniervorgabeDescription, 0, 0);
            tableLayoutPanel1.Controls.Add(lblPouringDefault100Me, 2, 3);
            tableLayoutPanel1.Controls.Add(nmPouringDefault100, 1, 3);
            tableLayoutPanel1.Controls.Add(lblPouringDefault40Me, 2, 2);
            tableLayoutPanel1.Controls.Add(lblPouringDefault20Me, 2, 1);
            tableLayoutPanel1.Controls.Add(nmPouringDefault40, 1, 2);
            tableLayoutPanel1.Controls.Add(nmPouringDefault20, 1, 1);
            tableLayoutPanel1.Controls.Add(lblPouringDefault100, 0, 3);
            tableLayoutPanel1.Controls.Add(lblPouringDefault40, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(558, 123);
            tableLayoutPanel1.TabIndex = 0;

            // lblPouringDefault20
            lblPouringDefault20.Anchor = AnchorStyles.Left;
            lblPouringDefault20.AutoSize = true;
            lblPouringDefault20.Location = new Point(3, 31);
            lblPouringDefault20.Name = "lblPouringDefault20";
            lblPouringDefault20.Size = new Size(99, 13);
            lblPouringDefault20.TabIndex = 6;
            lblPouringDefault20.Text = "lblPouringDefault20";

            // lblPortioniervorgabeDescription
            lblPortioniervorgabeDescription.BorderStyle = BorderStyle.Fixed3D;
            tableLayoutPanel1.SetColumnSpan(lblPortioniervorgabeDescription, 2);
            lblPortioniervorgabeDescription.Dock = DockStyle.Fill;
            lblPortioniervorgabeDescription.Location = new Point(6, 6);
            lblPortioniervorgabeDescription.Margin = new Padding(6);
            lblPortioniervorgabeDescription.Name = "lblPortioniervorgabeDescription";
            lblPortioniervorgabeDescription.Size = new Size(217, 13);
            lblPortioniervorgabeDescription.TabIndex = 0;
            lblPortioniervorgabeDescription.Text = "lblPortioniervorgabeDescription";
            lblPortioniervorgabeDescription.TextAlign = ContentAlignment.TopCenter;

            // lblPouringDefault100Me
            lblPouringDefault100Me.Anchor = AnchorStyles.Left;
            lblPouringDefault100Me.AutoSize = true;
            lblPouringDefault100Me.Location = new Point(232, 83);
            lblPouringDefault100Me.Name = "lblPouringDefault100Me";
            lblPouringDefault100Me.Size = new Size(20, 13);
            lblPouringDefault100Me.TabIndex = 5;
            lblPouringDefault100Me.Text = "ms";

            // nmPouringDefault100
            nmPouringDefault100.Location = new Point(143, 80);
            nmPouringDefault100.Name = "nmPouringDefault100";
            nmPouringDefault100.Size = new Size(77, 20);
            nmPouringDefault100.TabIndex = 2;
            nmPouringDefault100.KeyPress += EdtIntiger_KeyPress;

            // lblPouringDefault40Me
            lblPouringDefault40Me.Anchor = AnchorStyles.Left;
            lblPouringDefault40Me.AutoSize = true;
            lblPouringDefault40Me.Location = new Point(232, 57);
            lblPouringDefault40Me.Name = "lblPouringDefault40Me";
            lblPouringDefault40Me.Size = new Size(20, 13);
            lblPouringDefault40Me.TabIndex = 4;
            lblPouringDefault40Me.Text = "ms";

            // lblPouringDefault20Me
            lblPouringDefault20Me.Anchor = AnchorStyles.Left;
            lblPouringDefault20Me.AutoSize = true;
            lblPouringDefault20Me.Location = new Point(232, 31);
            lblPouringDefault20Me.Name = "lblPouringDefault20Me";
            lblPouringDefault20Me.Size = new Size(20, 13);
            lblPouringDefault20Me.TabIndex = 3;
            lblPouringDefault20Me.Text = "ms";

            // nmPouringDefault40
            nmPouringDefault40.Location = new Point(143, 54);
            nmPouringDefault40.Name = "nmPouringDefault40";
            nmPouringDefault40.Size = new Size(77, 20);
            nmPouringDefault40.TabIndex = 1;
            nmPouringDefault40.KeyPress += EdtIntiger_KeyPress;

            // nmPouringDefault20
            nmPouringDefault20.Location = new Point(143, 28);
            nmPouringDefault20.Name = "nmPouringDefault20";
            nmPouringDefault20.Size = new Size(77, 20);
            nmPouringDefault20.TabIndex = 0;
            nmPouringDefault20.KeyPress += EdtIntiger_KeyPress;

            // lblPouringDefault100
            lblPouringDefault100.Anchor = AnchorStyles.Left;
            lblPouringDefault100.AutoSize = true;
            lblPouringDefault100.Location = new Point(3, 83);
            lblPouringDefault100.Name = "lblPouringDefault100";
            lblPouringDefault100.Size = new Size(105, 13);
            lblPouringDefault100.TabIndex = 0;
            lblPouringDefault100.Text = "lblPouringDefault100";

            // lblPouringDefault40
            lblPouringDefault40.Anchor = AnchorStyles.Left;
            lblPouringDefault40.AutoSize = true;
            lblPouringDefault40.Location = new Point(3, 57);
            lblPouringDefault40.Name = "lblPouringDefault40";
            lblPouringDefault40.Size = new Size(99, 13);
            lblPouringDefault40.TabIndex = 0;
            lblPouringDefault40.Text = "lblPouringDefault40";

            // UcPouringDevice
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcPouringDevice";
            Size = new Size(608, 575);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            grbProtokollParameter.ResumeLayout(false);
            grbProtokollParameter.PerformLayout();
            tlpProtokollParameter.ResumeLayout(false);
            tlpProtokollParameter.PerformLayout();
            grbGeräteparameter.ResumeLayout(false);
            grbGeräteparameter.PerformLayout();
            tlpGeräteparameter.ResumeLayout(false);
            tlpGeräteparameter.PerformLayout();
            grbPortioniervorgaben.ResumeLayout(false);
            grbPortioniervorgaben.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Controls created and laid out in InitializeComponent. The names match the fields used in
        /// the data methods above.
        /// </summary>
        private TextBox edtDescription;

        private GroupBox grbGeräteparameter;
        private TextBox nmPauseMs;
        private TextBox nmStartDelayMs;
        private Label lblStartDelayMs;
        private Label lblPauseMs;
        private Label lblAeration;
        private CheckBox chkAeration;
        private Label lblHeelCorrectionMs;
        private TextBox nmHeelCorrectionMs;

        private GroupBox grbPortioniervorgaben;
        private Label lblPortioniervorgabeDescription;
        /// <summary>
        /// The numeric inputs are plain TextBoxes. Typing is limited to digits by
        /// EdtIntiger_KeyPress, and RangeValue.SetValue turns the text into the stored number.
        /// </summary>
        private TextBox nmPouringDefault20;
        private Label lblPouringDefault40;
        private TextBox nmPouringDefault40;
        private Label lblPouringDefault100;
        private TextBox nmPouringDefault100;
        private GroupBox grbProtokollParameter;
        private ComboBox drpProtocol;
        private Label lblProtocol;
        private Label lblDisplaysAndMainLocks;
        private TableLayoutPanel tlpGlobal;
        private TableLayoutPanel tlpGeräteparameter;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tlpProtokollParameter;
        /// <summary>
        /// Its SelectedIndexChanged handler creates or removes the device's serial interface and
        /// shows or hides the four serial setting dropdowns.
        /// </summary>
        private ComboBox drpSerialInterface;
        private Label lblSerialInterface;
        private Label lblDescription;
        private ComboBox drpDisplaysAndMainLocks;
        /// <summary>
        /// Opens the display selection popup and assigns the chosen display as the device's lock.
        /// </summary>
        private Button cmdAddKellnerschloss;
        private Label lblStartDelayMsMe;
        private Label lblPauseMsMe;
        private Label lblHeelCorrectionMsMe;
        private Label lblPouringDefault20Me;
        private Label lblPouringDefault40Me;
        private Label lblPouringDefault100Me;
        private Label lblBaudrate;
        private Label lblParity;
        private Label lblDatenbits;
        private Label lblStopBits;
        private ComboBox drpBaudrate;
        private ComboBox drpParity;
        private ComboBox drpDatenbits;
        private ComboBox drpStopBits;
        private Label lblPouringDefault20;
        private Label lblDeviceParams;
    }
}
