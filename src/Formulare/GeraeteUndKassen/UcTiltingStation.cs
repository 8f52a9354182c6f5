/*
 * A WinForms user control that edits one tilting station: its description, start delay,
 * deactivation percentage, valve, optional descent valve and state. LoadData builds a working
 * clone from the reservoir (or a fresh record in new mode) plus a snapshot in SmartProductCompare,
 * and fills the combo boxes. DisplayData then pushes the clone into the controls, and UpdateData
 * pulls the edits back. SaveData validates and either inserts or updates through
 * tiltingStationCtl, then refreshes the button menu. The two valve combos exclude each other's
 * selection, and the fillingLists and syncingLists flags keep their SelectedIndexChanged handlers
 * from rebuilding the lists recursively.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.GeraeteUndKassen
{
    /// <summary>
    /// Control zur Konfiguration einer Kippfass-Station.
    /// </summary>
    public class UcTiltingStation : SmartUserControl
    {
        /// <summary>
        /// Das Modul-Control zur Darstellung des SmartProducts.
        /// </summary>
        private readonly UcHeader ucHeader;

        /// <summary>
        /// Referenz auf die TiltingStationCtl.
        /// </summary>
        private TiltingStationCtl tiltingStationCtl;

        /// <summary>
        /// Die aktuelle Kippfass-Station.
        /// </summary>
        private TiltingStation cloneTiltingStation;

        /// <summary>
        /// Das SaveCancel-Control.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Platzhalter fuer die Senke-Ventil-Auswahl, wenn keine Senke gesetzt ist.
        /// </summary>
        private readonly Model.Data.Valve NoDescentValve;

        /// <summary>
        /// Unterdrueckt die automatische Synchronisation, solange die Listen befuellt werden.
        /// </summary>
        private bool fillingLists;

        /// <summary>
        /// Gegenseitiger Ausschluss bei der Anpassung der Kippfass-Ventil- und Senke-Ventil-Auswahl.
        /// </summary>
        private bool syncingLists;

        private System.ComponentModel.IContainer components = null;
        private Label lblDescription;
        private ComboBox drpValve;
        private Label lblValve;
        private TextBox edtDescription;
        private TableLayoutPanel tlpGlobal;
        private Label lblStartDelayMs;
        private TextBox nmStartDelayMs;
        private Label lblStartDelayMsInfo;
        private Label lblDeactivationPercent;
        private TextBox nmDeactivationPercent;
        private Label lblDeactivationPercentInfo;
        private Label lblState;
        private ComboBox drpState;
        private Button cmdAddValve;
        private Label lblDescentValve;
        private ComboBox drpDescentValve;
        private Button cmdAddDescentValve;

        /// <summary>
        /// Konstruktor für Punkte in der Struktur.
        /// </summary>
        public UcTiltingStation(FormConnector formConnector)
        {
            // Both numeric fields take their limits from the system parameter ranges under these
            // keys; RangeValue later parses the text boxes and formats the range hint labels.
            this.StartDelayMs = new RangeValue(SysParams.GetRange<Range>("TiltingStation.StartDelayMs"));
            this.DeactivationPercent = new RangeValue(SysParams.GetRange<Range>("TiltingStation.DeactivationPercent"));

            // Must run before anything below touches tlpGlobal, edtDescription or the combos,
            // which are only created here.
            InitializeComponent();

            // The footer's save, cancel, delete and new buttons are routed to this control's
            // overrides; only this constructor creates the footer, so in popup mode it stays null.
            this.ucSaveCancelDelete = new UcSaveCancelDelete(false);
            this.ucSaveCancelDelete.btnSave.Click += this.SaveData;
            this.ucSaveCancelDelete.btnCancel.Click += this.Cancel;
            this.ucSaveCancelDelete.btnDelete.Click += this.DeleteData;
            this.ucSaveCancelDelete.btnNewEntry.Click += this.AddNewEntry;
            this.ucSaveCancelDelete.Dock = DockStyle.Top;
            this.SetButtomControl(this.ucSaveCancelDelete);

            // Like the footer, the header exists only in this constructor, which is why
            // SetButtons, SetVisible and DisplayData guard against a null ucHeader.
            this.ucHeader = new UcHeader(formConnector);
            this.ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            this.ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(this.ucHeader);

            // Overrides the designer's Fill docking so the auto-sized table keeps its own size and
            // sits 2 pixels below the top edge.
            this.tlpGlobal.Dock = DockStyle.None;
            this.tlpGlobal.Top = 2;

            // The placeholder shown as "not assigned" in the descent combo; SaveData recognises it
            // by reference, not by key, so every use must hand over this exact instance.
            this.NoDescentValve = new Model.Data.Valve(DataLoaderFactory.Instance.GetActiveModuleNr());
            this.NoDescentValve.Name = Ausgabetexte.NotAssigned;

            // Called last because LoadData already needs the placeholder and the wired-up header
            // and footer.
            this.InitForm(formConnector);
        }

        /// <summary>
        /// Wertebereich der Startverzoegerung.
        /// </summary>
        private readonly RangeValue StartDelayMs = new RangeValue(SysParams.GetRange<Range>("TiltingStation.StartDelayMs"));

        /// <summary>
        /// Wertebereich der Abschaltung in Prozent.
        /// </summary>
        private readonly RangeValue DeactivationPercent = new RangeValue(SysParams.GetRange<Range>("TiltingStation.DeactivationPercent"));

        /// <summary>
        /// Konstruktor fuer Popup-Verwendung.
        /// </summary>
        public UcTiltingStation()
        {
            InitializeComponent();
            // Popup variant: always opens in new mode with the description box focused, and has no
            // header or footer controls.
            this.InitFirstFocused(this.edtDescription);
            this.NewEntryMode = true;
            this.PopupMode = true;
            // The connector starts without a key and then gets the key of a throwaway station with
            // id int.MinValue, so that LoadData's empty-key branch is not taken.
            FormConnector formConnector = new FormConnector(FormConnectorEnum.TILTING_STATION, (DBKey)null, (SmartProductCtl)null);
            TiltingStation struktur = new TiltingStation(this.GetActModuleNr(), int.MinValue);
            formConnector.DBKey = struktur.DBKey;
            this.NoDescentValve = new Model.Data.Valve(DataLoaderFactory.Instance.GetActiveModuleNr());
            this.NoDescentValve.Name = Ausgabetexte.NotAssigned;
            this.InitForm(formConnector);
        }

        /// <summary>
        /// Das Formular initialisieren.
        /// </summary>
        /// <param name="formConnector">FormConnector.</param>
        private void InitForm(FormConnector formConnector)
        {
            // The connector is set first because LoadData and DisplayData read FormConnector.DBKey
            // and its validator.
            this.SetFormConnector(formConnector);
            this.tiltingStationCtl = this.GetDataLoader().GetTiltingStationCtl();

            this.edtDescription.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            // Senke ist erst ab Major-Version >= 65 unterstuetzt.
            bool hasDescentValve = DataLoaderFactory.Instance.GetMajorVersion() >= 65;
            // Only visibility changes: the hidden descent combo is still filled and read by
            // UpdateData, so a loaded descent valve travels through an edit unchanged.
            this.lblDescentValve.Visible = hasDescentValve;
            this.drpDescentValve.Visible = hasDescentValve;
            this.cmdAddDescentValve.Visible = hasDescentValve;

            // Runs before LoadData, so the range hint labels come from the RangeValue objects
            // created by the constructor.
            this.TranslateComponent();
            // LoadData returns null when there is no record to show, and that result decides
            // whether the form is editable.
            this.SetEditable(this.LoadData());
            this.DisplayData();
        }

        /// <summary>
        /// Event-Handler fuer den Button Add.
        /// </summary>
        /// <param name="sender">Absender.</param>
        /// <param name="e">Event-Parameter.</param>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            // In new mode LoadData replaces the current clone with a freshly initialised station,
            // so the form shows defaults before focus goes to the description.
            this.SetNewEditMode(true);
            this.SetEditable(this.LoadData());
            this.DisplayData();
            this.SetFirstFocused(this.edtDescription);
            this.SetButtons();
        }

        /// <summary>
        /// Setzt den Neu-Modus.
        /// </summary>
        /// <param name="state">Ein/Aus.</param>
        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;
        }

        /// <summary>
        /// Setzt die DataState=>Control-Abhaengigkeit.
        /// </summary>
        private void SetButtons()
        {
            // The footer is told whether a record is loaded and whether the form is in new mode;
            // the null-conditional calls cover popup mode, where header and footer don't exist.
            this.ucHeader?.SetNewEditMode(this.NewEntryMode);
            this.ucSaveCancelDelete?.SetButtonFooter(this.cloneTiltingStation != null, this.NewEntryMode);
        }

        /// <summary>
        /// Sichert die Daten.
        /// </summary>
        /// <returns>Ob Aenderungen gespeichert wurden.</returns>
        public override bool SaveData()
        {
            bool changes = false;

            // Form values must be in the clone before validation, or DataValid would check stale
            // data.
            this.UpdateData();
            if (this.DataValid())
            {
                // Kein Senken-Ventil bedeutet NULL in der Datenbank.
                if (ReferenceEquals(this.cloneTiltingStation.DescentValve, this.NoDescentValve))
                {
                    // Reference comparison works because LoadData and SetDrpDescentValve put this
                    // exact placeholder instance into the clone and the combo.
                    this.cloneTiltingStation.DescentValve = null;
                }

                // On a successful insert the stored product becomes the comparison copy, the clone
                // is dropped, and a new button is added under the connector's parent, sorted in
                // and focused.
                if (this.NewEntryMode && this.tiltingStationCtl.Insert(this.cloneTiltingStation))
                {
                    this.SmartProductCompare = this.tiltingStationCtl.GetReservoir().GetSmartProduct(this.cloneTiltingStation.DBKey, true);
                    this.cloneTiltingStation = null;
                    SscButton newButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), this.SmartProductCompare);
                    this.FormConnector.SortAndDisplayButtonMenue();
                    this.FormConnector.SetFocusedButton(newButton);
                }
                else
                {
                    // Updates by the clone's own key; changes is set only when Update reports
                    // success, but the connector's product and the menu are refreshed either way.
                    if (this.tiltingStationCtl.Update(this.cloneTiltingStation, this.cloneTiltingStation.DBKey))
                    {
                        changes = true;
                    }

                    this.FormConnector.Update(this.tiltingStationCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
                    this.FormConnector.SortAndDisplayButtonMenue();
                }

                if (this.PopupMode)
                {
                    // In popup mode the dialog closes with OK, and the caller can read
                    // SmartProductCompare, which the insert path has just set.
                    this.MyForm.DialogResult = DialogResult.OK;
                    this.MyForm.Close();
                    return changes;
                }

                // Outside popup mode the form is reset through the override below, which also
                // refreshes the header and footer buttons.
                this.ResetData();
            }

            return changes;
        }

        /// <summary>
        /// Verwirft die Aenderungen.
        /// </summary>
        internal override void ResetData()
        {
            // The base reset runs first, so SetButtons sees the state after it.
            base.ResetData();
            this.SetButtons();
        }

        /// <summary>
        /// Die Daten von der Maske holen.
        /// </summary>
        protected override void UpdateData()
        {
            // Without a loaded record there is nothing to write into, so the call is only logged.
            if (this.cloneTiltingStation == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneTiltingStation == null wurde versucht.");
                return;
            }

            this.cloneTiltingStation.Description = this.edtDescription.Text;
            // RangeValue.SetValue converts the text box content, and its return value becomes the
            // stored start delay; the deactivation field works the same way.
            this.cloneTiltingStation.StartDelayMs = this.StartDelayMs.SetValue(this.nmStartDelayMs.Text);
            this.cloneTiltingStation.DeactivationPercent = this.DeactivationPercent.SetValue(this.nmDeactivationPercent.Text);
            this.cloneTiltingStation.Valve = this.drpValve.SelectedItem as Model.Data.Valve;
            // This may store the placeholder in the clone; SaveData turns it into null just before
            // writing.
            this.cloneTiltingStation.DescentValve = this.drpDescentValve.SelectedItem as Model.Data.Valve;
            // The state is kept as the combo index, matching SetState, so the order of the
            // Selector items has to line up with the state values.
            this.cloneTiltingStation.State = this.drpState.SelectedIndex;
            // Recolours the labels of tracked fields whose values differ from the loaded baseline.
            this.CheckFormComponendTracker();
        }

        /// <summary>
        /// Ob die Daten geaendert wurden.
        /// </summary>
        /// <returns>Ob die Daten geaendert wurden.</returns>
        internal override bool DataChanged()
        {
            if (this.FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + this.ToString());
                return false;
            }

            // Without a key outside new mode, or without a loaded clone, there is nothing to
            // compare, so the form reports no changes.
            if (this.FormConnector.DBKey == null && !this.NewEntryMode)
            {
                return false;
            }

            if (this.cloneTiltingStation == null)
            {
                return false;
            }

            // Side effect: the current form values are written into the clone and the labels
            // recoloured before the clone is compared with the snapshot.
            this.UpdateData();
            return !this.cloneTiltingStation.Equals(this.SmartProductCompare);
        }

        /// <summary>
        /// Die Daten holen/laden.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (this.NewEntryMode)
            {
                // A new station gets id int.MinValue and its default values from the
                // InitDataManager.
                this.cloneTiltingStation = new TiltingStation(this.GetActModuleNr(), int.MinValue);
                InitDataManager.Instance.InitSmartProduct(this.cloneTiltingStation);
            }
            else
            {
                if (this.FormConnector.DBKeyIsEmpty())
                {
                    // An empty key hides the form and leaves no clone, so DisplayData will only
                    // log.
                    this.SetVisible(false);
                    this.cloneTiltingStation = null;
                    return null;
                }

                // Edits go to a clone, so the cached reservoir object stays untouched until
                // SaveData.
                this.cloneTiltingStation = TiltingStation.Clone(this.tiltingStationCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey, true));
            }

            if (this.cloneTiltingStation == null)
            {
                return null;
            }

            // Kein Senken-Ventil eingetragen = Platzhalter "Nicht zugeordnet" anzeigen.
            if (this.cloneTiltingStation.DescentValve == null || this.cloneTiltingStation.DescentValve.DBKeyIsEmpty())
            {
                this.cloneTiltingStation.DescentValve = this.NoDescentValve;
            }

            // The snapshot is taken after the placeholder is put in, so an untouched "not
            // assigned" choice is on both sides of DataChanged's comparison.
            this.SmartProductCompare = TiltingStation.Clone(this.cloneTiltingStation);

            // The RangeValue objects hold the loaded numbers so that DisplayData can format them
            // into the text boxes.
            this.StartDelayMs.Value = this.cloneTiltingStation.StartDelayMs;
            this.DeactivationPercent.Value = this.cloneTiltingStation.DeactivationPercent;

            // Sind Kippfass- und Senken-Ventil dasselbe Ventil, wird in keiner Liste ein Ventil ausgeblendet.
            bool hasDescentValve = IsRealValve(this.cloneTiltingStation.DescentValve) && DBUtilities.DBKeyEquals(this.cloneTiltingStation.Valve, this.cloneTiltingStation.DescentValve);
            // Example with available valves V1, V2, V3, valve V1 and descent V2: the valve list
            // becomes V1, V3 and the descent list becomes the placeholder, V2, V3. If both are V1,
            // neither list filters anything.
            this.FillDrpValve(hasDescentValve ? null : this.cloneTiltingStation.DescentValve);
            this.FillDrpDescentValve(hasDescentValve ? null : this.cloneTiltingStation.Valve);
            this.FillDrpState();

            // HeaderInfo
            this.SetHeaderInfos(this.cloneTiltingStation, this.ucHeader, true);

            // The tracker's baseline is taken from the freshly loaded clone, so later recolouring
            // compares against these values.
            this.HighlightInvalidControls(this.SscMessageContainer);
            this.InitFormComponendTracker();
            return this.cloneTiltingStation;
        }

        /// <summary>
        /// Die Daten in der Maske darstellen.
        /// </summary>
        protected override void DisplayData()
        {
            if (this.cloneTiltingStation == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Keinen TiltingStation gefunden für " + this.FormConnector.ToString());
                return;
            }

            // Unhides the form, since an earlier load with an empty key or a delete may have
            // hidden it.
            this.SetVisible(true);

            this.edtDescription.Text = this.cloneTiltingStation.Description;
            this.nmStartDelayMs.Text = this.StartDelayMs.ToString();
            this.nmDeactivationPercent.Text = this.DeactivationPercent.ToString();

            // Set while both combos are assigned, so that their SelectedIndexChanged handlers
            // return early and don't rebuild each other's lists.
            this.syncingLists = true;
            try
            {
                this.drpValve.SelectedItem = this.cloneTiltingStation.Valve;
                this.drpDescentValve.SelectedItem = this.cloneTiltingStation.DescentValve;
                // If the clone's valve is not among the items, for instance a new station without
                // a valve, the first listed valve is chosen.
                if (this.drpValve.SelectedItem == null && this.drpValve.Items.Count > 0)
                {
                    this.drpValve.SelectedIndex = 0;
                }

                this.SetDrpValve(this.drpValve.SelectedItem as Model.Data.Valve);
                // If the descent valve is not among the items, SetDrpDescentValve falls back to
                // the placeholder.
                this.SetDrpDescentValve(this.cloneTiltingStation.DescentValve);
            }
            finally
            {
                this.syncingLists = false;
            }

            // SelectedIndex throws ArgumentOutOfRangeException for an index outside the filled
            // state list.
            this.SetState(this.cloneTiltingStation.State);

            // Validation messages go into the header only for existing records, and only when a
            // header exists.
            if (this.ucHeader != null && !this.NewEntryMode)
            {
                SscMessageContainer smc = new SscMessageContainer("TiltingStation");
                this.FormConnector.SscValidator?.Validate(this.cloneTiltingStation, smc);
                this.ucHeader.SetHeaderInfo(smc, this.cloneTiltingStation, true);
            }
        }

        /// <summary>
        /// Setzt die Sichtbarkeit der Controls.
        /// </summary>
        /// <param name="visible">Ob die Controls sichtbar sind.</param>
        private void SetVisible(bool visible)
        {
            this.tlpGlobal.Visible = visible;
            this.ucSaveCancelDelete?.SetButtonFooter(this.cloneTiltingStation != null, this.NewEntryMode);
            this.SetComponentVisible(false);
        }

        /// <summary>
        /// Loescht den DatenSatz der angezeigt wird.
        /// </summary>
        /// <param name="sender">Absender.</param>
        /// <param name="e">Event-Parameter.</param>
        internal override void DeleteData(object sender, EventArgs e)
        {
            // Nothing is deleted on the root stack or when no record is loaded.
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.ROOT_STACK || this.cloneTiltingStation == null)
            {
                return;
            }

            // Deletion happens only after the user confirms. On success the button is removed and
            // focus moves to a neighbouring button; if there is none, the form is hidden.
            if (FormUtils.AskDelete(Ausgabetexte.TiltingStation, this.tiltingStationCtl, this.cloneTiltingStation) &&
                this.tiltingStationCtl.Delete(this.cloneTiltingStation, null))
            {
                this.cloneTiltingStation = null;
                this.FormConnector.RemoveSscButton(this.FormConnector.SscButton);
                if (!this.FormConnector.SetNextOrPrevButton(this.FormConnector.SscButton, true))
                {
                    this.SetVisible(false);
                }
            }
        }

        /// <summary>
        /// Die Kippfass-Ventil-ComboBox befuellen.
        /// </summary>
        /// <param name="exclude">Das in der Senke-ComboBox gesetzte Ventil, wird ausgeblendet.</param>
        private void FillDrpValve(Model.Data.Valve exclude)
        {
            // Set while the items are replaced, so that any SelectedIndexChanged raised by Clear
            // or AddRange is ignored; the refill also loses the selection, so callers restore it
            // afterwards.
            this.fillingLists = true;
            try
            {
                this.drpValve.Items.Clear();
                this.drpValve.Items.AddRange(this.GetSelectableValves(exclude).ToArray());
                this.drpValve.DisplayMember = "DisplayMember";
            }
            finally
            {
                this.fillingLists = false;
            }
        }

        /// <summary>
        /// Die Senke-Ventil-ComboBox befuellen.
        /// </summary>
        /// <param name="exclude">Das in der Kippfass-ComboBox gesetzte Ventil, wird ausgeblendet.</param>
        private void FillDrpDescentValve(Model.Data.Valve exclude)
        {
            this.fillingLists = true;
            try
            {
                this.drpDescentValve.Items.Clear();
                // The placeholder is always the first entry, ahead of the real valves.
                this.drpDescentValve.Items.Add(this.NoDescentValve);
                this.drpDescentValve.Items.AddRange(this.GetSelectableValves(exclude).ToArray());
                this.drpDescentValve.DisplayMember = "DisplayMember";
            }
            finally
            {
                this.fillingLists = false;
            }
        }

        /// <summary>
        /// Liefert die waehlbaren Ventile ohne das in der anderen ComboBox gesetzte.
        /// </summary>
        /// <param name="exclude">Das auszuschliessende Ventil.</param>
        /// <returns>Die verfuegbaren Ventile (ohne das Platzhalter-Ventil).</returns>
        private List<Model.Data.Valve> GetSelectableValves(Model.Data.Valve exclude)
        {
            // Starts from the valves the control reports as usable for this station. Example:
            // available V1, V2, V3 with exclude V2 gives V1, V3.
            List<Model.Data.Valve> valves = this.tiltingStationCtl.GetValvesAvailableToUse(this.cloneTiltingStation);

            // A null or placeholder exclude filters nothing.
            if (IsRealValve(exclude))
            {
                valves.RemoveAll(x => x.DBKey.Equals(exclude.DBKey));
            }

            return valves;
        }

        /// <summary>
        /// Prueft, ob es ein realer Ventil in der Datenbank ist (kein Platzhalter-Ventil).
        /// </summary>
        /// <param name="valve">Das Ventil.</param>
        /// <returns>Ob das Ventil real ist.</returns>
        private static bool IsRealValve(Model.Data.Valve valve)
        {
            // A valve counts as real only when it is non-null and has a non-empty key.
            return valve != null && !valve.DBKeyIsEmpty();
        }

        /// <summary>
        /// Den Wert in der drpValve setzen.
        /// </summary>
        /// <param name="valve">Das Ventil.</param>
        private void SetDrpValve(Model.Data.Valve valve)
        {
            this.drpValve.SelectedItem = valve;
        }

        /// <summary>
        /// Den Wert in der drpDescentValve setzen.
        /// </summary>
        /// <param name="valve">Das Ventil.</param>
        private void SetDrpDescentValve(Model.Data.Valve valve)
        {
            // SelectedItem stays null when the valve is not in the list, for example when it has
            // just been excluded.
            this.drpDescentValve.SelectedItem = valve;

            // Fallback, falls im drpDescentValve kein Valve ausgewaehlt wurde, auf die Option "None" switchen.
            if (this.drpDescentValve.SelectedItem == null)
            {
                this.drpDescentValve.SelectedItem = this.NoDescentValve;
            }
        }

        /// <summary>
        /// Befuellt die DropDownBox mit Daten.
        /// </summary>
        private void FillDrpState()
        {
            // The state options come from the State type through a Selector, in its order, which
            // SetState and UpdateData treat as indices.
            Selector selector = new Selector(typeof(State));

            this.drpState.Items.Clear();
            this.drpState.Items.AddRange(selector.GetSelectors());
            this.drpState.DisplayMember = selector.DisplayMember;
        }

        /// <summary>
        /// Den Wert in der drpState setzen.
        /// </summary>
        /// <param name="state">Der Wert.</param>
        private void SetState(int state)
        {
            this.drpState.SelectedIndex = state;
        }

        /// <summary>
        /// Die Komponenten uebersetzen.
        /// </summary>
        private void TranslateComponent()
        {
            this.lblDescription.Text = Ausgabetexte.Description;
            this.lblValve.Text = Ausgabetexte.Valve;
            this.lblDescentValve.Text = Ausgabetexte.DescentValve;

            // Infos zum Wertebereich.
            this.lblStartDelayMsInfo.Text = this.StartDelayMs.GetNumericRangeText(Ausgabetexte.msek);
            this.lblDeactivationPercentInfo.Text = this.DeactivationPercent.GetNumericRangeText(Ausgabetexte.PercentMe);

            this.lblState.Text = Ausgabetexte.State;
            this.lblDeactivationPercent.Text = Ausgabetexte.Deactivation;
            this.lblStartDelayMs.Text = Ausgabetexte.StartDelay;
        }

        /// <summary>
        /// Prueft die Daten.
        /// </summary>
        /// <returns>Das Ergebnis, die Steuerung ist ok!</returns>
        protected override bool DataValid()
        {
            if (this.cloneTiltingStation == null)
            {
                return true;
            }

            // With no loaded record the data counts as valid; otherwise the check is delegated
            // along with the header that shows its messages.
            return this.DataValid(this.cloneTiltingStation, this.ucHeader, true, false, false);
        }

        /// <summary>
        /// Initialisiertder ComponendTracker.
        /// </summary>
        private void InitFormComponendTracker()
        {
            // Only the description and the two valve selections are tracked; the numeric fields
            // and the state get no change colouring.
            this.formComponentTracker = new FormComponentTracker();
            this.formComponentTracker.InitComponentString(this.edtDescription, this.lblDescription, this.cloneTiltingStation.Description);
            this.formComponentTracker.InitComponentString(this.drpValve, this.lblValve, Util.ToTechStringOrEmpty(this.cloneTiltingStation.Valve));
            this.formComponentTracker.InitComponentString(this.drpDescentValve, this.lblDescentValve, Util.ToTechStringOrEmpty(this.cloneTiltingStation.DescentValve));
        }

        /// <summary>
        /// Prueft ob sich was an den Daten geaendert hat.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            // The tracker does not exist before the first successful load.
            if (this.formComponentTracker == null)
            {
                return;
            }

            this.formComponentTracker.SetColorIfChangedString(this.edtDescription, this.lblDescription, this.cloneTiltingStation.Description);
            this.formComponentTracker.SetColorIfChangedString(this.drpValve, this.lblValve, Util.ToTechStringOrEmpty(this.cloneTiltingStation.Valve));
            this.formComponentTracker.SetColorIfChangedString(this.drpDescentValve, this.lblDescentValve, Util.ToTechStringOrEmpty(this.cloneTiltingStation.DescentValve));
        }

        /// <summary>
        /// Oeffnet das Formular zum Eintragen eines neues Ventils und fuegt das neue Ventil in die Kippfass-ComboBox ein.
        /// </summary>
        /// <param name="sender">Der Absender.</param>
        /// <param name="e">Ereignis-Parameter.</param>
        private void CmdAddValve_Click(object sender, EventArgs e)
        {
            // The new valve is prefilled with the station's module, the ACTUATOR type and the
            // current description. Selecting it afterwards fires drpValve_SelectedIndexChanged,
            // which rebuilds the descent list without it.
            Model.Data.Valve newValve = this.AskNewValve(InitDataManager.Instance.InitNextValve(this.cloneTiltingStation.ModuleNr, ValveTypeEnum.ACTUATOR, this.edtDescription.Text));

            if (newValve != null)
            {
                this.cloneTiltingStation.Valve = newValve;
                this.FillDrpValve(this.drpDescentValve.SelectedItem as Model.Data.Valve);
                this.SetDrpValve(newValve);
            }
        }

        /// <summary>
        /// Oeffnet das Formular zum Eintragen eines neues Ventils und fuegt das neue Ventil in die Senke-ComboBox ein.
        /// </summary>
        /// <param name="sender">Der Absender.</param>
        /// <param name="e">Ereignis-Parameter.</param>
        private void CmdAddDescentValve_Click(object sender, EventArgs e)
        {
            // Mirrors CmdAddValve_Click: the valve list is rebuilt without the new descent valve,
            // through drpDescentValve_SelectedIndexChanged, once it is selected.
            Model.Data.Valve newDescentValve = this.AskNewValve(InitDataManager.Instance.InitNextValve(this.cloneTiltingStation.ModuleNr, ValveTypeEnum.ACTUATOR, this.edtDescription.Text));

            if (newDescentValve != null)
            {
                this.cloneTiltingStation.DescentValve = newDescentValve;
                this.FillDrpDescentValve(this.drpValve.SelectedItem as Model.Data.Valve);
                this.SetDrpDescentValve(newDescentValve);
            }
        }

        /// <summary>
        /// Nutzt den gezeigten Dialog.
        /// </summary>
        /// <param name="valve">Das Ventil.</param>
        /// <returns>Das Ventil aus der Datenbank.</returns>
        private Model.Data.Valve AskNewValve(Model.Data.Valve valve)
        {
            // Shows the valve form as a modal popup. On OK, the stored valve is looked up by the
            // key the dialog saved; on cancel, or if nothing was saved, null is returned.
            using (UcValves ucValves = new UcValves(valve, true))
            {
                using (SscPopupForm popupForm = new SscPopupForm(this.MyForm.Icon, Ausgabetexte.Valve, ucValves))
                {
                    if (popupForm.ShowDialog(this) == DialogResult.OK && ucValves.SmartProductCompare != null)
                    {
                        return this.GetDataLoader().GetValveCtl().GetReservoir().GetSmartProduct(ucValves.SmartProductCompare.DBKey, true);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Wird das in drpValve gesetzte Kippfass-Ventil geaendert, haelt sich nachgelagerte drpDescentValve synchron, damit nie das gleiche Ventil in beiden gesetzt ist.
        /// </summary>
        /// <param name="sender">Das Ereignis-Objekt.</param>
        /// <param name="e">Die EventArgs.</param>
        private void drpValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes caused by list refills or by a synchronisation that is already
            // running.
            if (this.fillingLists || this.syncingLists)
            {
                return;
            }

            this.syncingLists = true;
            try
            {
                // The selection is remembered because the refill clears it. Example: valve changes
                // from V1 to V3 while descent shows V2, so the descent list becomes the
                // placeholder, V1, V2 and V2 is selected again; had descent been V3, the
                // placeholder would be selected.
                Model.Data.Valve selectedDescentValve = this.drpDescentValve.SelectedItem as Model.Data.Valve;
                this.FillDrpDescentValve(this.drpValve.SelectedItem as Model.Data.Valve);
                this.SetDrpDescentValve(selectedDescentValve);
            }
            finally
            {
                this.syncingLists = false;
            }
        }

        /// <summary>
        /// Wird das in drpDescentValve gesetzte Senke-Ventil geaendert, haelt sich nachgelagerte drpValve synchron, damit nie das gleiche Ventil in beiden gesetzt ist.
        /// </summary>
        /// <param name="sender">Das Ereignis-Objekt.</param>
        /// <param name="e">Die EventArgs.</param>
        private void drpDescentValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.fillingLists || this.syncingLists)
            {
                return;
            }

            this.syncingLists = true;
            try
            {
                // Mirrors the valve handler, but SetDrpValve has no placeholder fallback, so a
                // previous valve that was removed from the list leaves drpValve without a
                // selection.
                Model.Data.Valve selectedValve = this.drpValve.SelectedItem as Model.Data.Valve;
                this.FillDrpValve(this.drpDescentValve.SelectedItem as Model.Data.Valve);
                this.SetDrpValve(selectedValve);
            }
            finally
            {
                this.syncingLists = false;
            }
        }

        private void lblValve_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen geloescht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists, then lets the base class release the
            // rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a five-column, eight-row table with labels in column 0, inputs in
        /// column 1 (the valve combos span two columns) and the add buttons in column 3; the tab
        /// order runs description, valve, add, descent valve, add, start delay, deactivation,
        /// state, and both combo change handlers and add-button clicks are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.drpValve = new System.Windows.Forms.ComboBox();
            this.lblValve = new System.Windows.Forms.Label();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.nmStartDelayMs = new System.Windows.Forms.TextBox();
            this.drpState = new System.Windows.Forms.ComboBox();
            this.cmdAddValve = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.lblDeactivationPercent = new System.Windows.Forms.Label();
            this.nmDeactivationPercent = new System.Windows.Forms.TextBox();
            this.lblStartDelayMs = new System.Windows.Forms.Label();
            this.lblDescentValve = new System.Windows.Forms.Label();
            this.lblDeactivationPercentInfo = new System.Windows.Forms.Label();
            this.lblStartDelayMsInfo = new System.Windows.Forms.Label();
            this.drpDescentValve = new System.Windows.Forms.ComboBox();
            this.cmdAddDescentValve = new System.Windows.Forms.Button();
            this.tlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // drpValve
            // 
            this.tlpGlobal.SetColumnSpan(this.drpValve, 2);
            this.drpValve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpValve.FormattingEnabled = true;
            this.drpValve.Location = new System.Drawing.Point(123, 29);
            this.drpValve.Name = "drpValve";
            this.drpValve.Size = new System.Drawing.Size(276, 21);
            this.drpValve.TabIndex = 1;
            this.drpValve.SelectedIndexChanged += new System.EventHandler(this.drpValve_SelectedIndexChanged);
            // 
            // lblValve
            // 
            this.lblValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValve.AutoSize = true;
            this.lblValve.Location = new System.Drawing.Point(3, 34);
            this.lblValve.Name = "lblValve";
            this.lblValve.Size = new System.Drawing.Size(44, 13);
            this.lblValve.TabIndex = 0;
            this.lblValve.Text = "lblValve";
            this.lblValve.Click += new System.EventHandler(this.lblValve_Click);
            // 
            // edtDescription
            // 
            this.tlpGlobal.SetColumnSpan(this.edtDescription, 2);
            this.edtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDescription.Location = new System.Drawing.Point(123, 3);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(276, 20);
            this.edtDescription.TabIndex = 0;
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 5;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpGlobal.Controls.Add(this.edtDescription, 1, 1);
            this.tlpGlobal.Controls.Add(this.lblDescription, 0, 1);
            this.tlpGlobal.Controls.Add(this.nmStartDelayMs, 1, 4);
            this.tlpGlobal.Controls.Add(this.drpValve, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblValve, 0, 2);
            this.tlpGlobal.Controls.Add(this.drpState, 1, 6);
            this.tlpGlobal.Controls.Add(this.cmdAddValve, 3, 2);
            this.tlpGlobal.Controls.Add(this.lblState, 0, 6);
            this.tlpGlobal.Controls.Add(this.lblDeactivationPercent, 0, 5);
            this.tlpGlobal.Controls.Add(this.nmDeactivationPercent, 1, 5);
            this.tlpGlobal.Controls.Add(this.lblStartDelayMs, 0, 4);
            this.tlpGlobal.Controls.Add(this.lblDescentValve, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblDeactivationPercentInfo, 2, 6);
            this.tlpGlobal.Controls.Add(this.lblStartDelayMsInfo, 2, 4);
            this.tlpGlobal.Controls.Add(this.drpDescentValve, 1, 3);
            this.tlpGlobal.Controls.Add(this.cmdAddDescentValve, 3, 3);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 8;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(479, 328);
            this.tlpGlobal.TabIndex = 0;
            // 
            // nmStartDelayMs
            // 
            this.nmStartDelayMs.Location = new System.Drawing.Point(123, 87);
            this.nmStartDelayMs.Name = "nmStartDelayMs";
            this.nmStartDelayMs.Size = new System.Drawing.Size(99, 20);
            this.nmStartDelayMs.TabIndex = 5;
            // 
            // drpState
            // 
            this.drpState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpState.FormattingEnabled = true;
            this.drpState.Location = new System.Drawing.Point(123, 139);
            this.drpState.Name = "drpState";
            this.drpState.Size = new System.Drawing.Size(99, 21);
            this.drpState.TabIndex = 7;
            // 
            // cmdAddValve
            // 
            this.cmdAddValve.BackgroundImage = Properties.Resources.Add_On_16px;
            this.cmdAddValve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdAddValve.Location = new System.Drawing.Point(405, 29);
            this.cmdAddValve.Name = "cmdAddValve";
            this.cmdAddValve.Size = new System.Drawing.Size(38, 23);
            this.cmdAddValve.TabIndex = 2;
            this.cmdAddValve.UseVisualStyleBackColor = true;
            this.cmdAddValve.Click += new System.EventHandler(this.CmdAddValve_Click);
            // 
            // lblState
            // 
            this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(3, 139);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(42, 13);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "lblState";
            // 
            // lblDeactivationPercent
            // 
            this.lblDeactivationPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeactivationPercent.AutoSize = true;
            this.lblDeactivationPercent.Location = new System.Drawing.Point(3, 116);
            this.lblDeactivationPercent.Name = "lblDeactivationPercent";
            this.lblDeactivationPercent.Size = new System.Drawing.Size(114, 13);
            this.lblDeactivationPercent.TabIndex = 0;
            this.lblDeactivationPercent.Text = "lblDeactivationPercent";
            // 
            // nmDeactivationPercent
            // 
            this.nmDeactivationPercent.Location = new System.Drawing.Point(123, 113);
            this.nmDeactivationPercent.Name = "nmDeactivationPercent";
            this.nmDeactivationPercent.Size = new System.Drawing.Size(99, 20);
            this.nmDeactivationPercent.TabIndex = 6;
            // 
            // lblStartDelayMs
            // 
            this.lblStartDelayMs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartDelayMs.AutoSize = true;
            this.lblStartDelayMs.Location = new System.Drawing.Point(3, 90);
            this.lblStartDelayMs.Name = "lblStartDelayMs";
            this.lblStartDelayMs.Size = new System.Drawing.Size(80, 13);
            this.lblStartDelayMs.TabIndex = 0;
            this.lblStartDelayMs.Text = "lblStartDelayMs";
            // 
            // lblDescentValve
            // 
            this.lblDescentValve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescentValve.AutoSize = true;
            this.lblDescentValve.Location = new System.Drawing.Point(3, 63);
            this.lblDescentValve.Name = "lblDescentValve";
            this.lblDescentValve.Size = new System.Drawing.Size(84, 13);
            this.lblDescentValve.TabIndex = 0;
            this.lblDescentValve.Text = "lblDescentValve";
            // 
            // lblDeactivationPercentInfo
            // 
            this.lblDeactivationPercentInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeactivationPercentInfo.AutoSize = true;
            this.lblDeactivationPercentInfo.Location = new System.Drawing.Point(228, 139);
            this.lblDeactivationPercentInfo.Name = "lblDeactivationPercentInfo";
            this.lblDeactivationPercentInfo.Size = new System.Drawing.Size(132, 13);
            this.lblDeactivationPercentInfo.TabIndex = 0;
            this.lblDeactivationPercentInfo.Text = "lblDeactivationPercentInfo";
            // 
            // lblStartDelayMsInfo
            // 
            this.lblStartDelayMsInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartDelayMsInfo.AutoSize = true;
            this.lblStartDelayMsInfo.Location = new System.Drawing.Point(228, 90);
            this.lblStartDelayMsInfo.Name = "lblStartDelayMsInfo";
            this.lblStartDelayMsInfo.Size = new System.Drawing.Size(98, 13);
            this.lblStartDelayMsInfo.TabIndex = 0;
            this.lblStartDelayMsInfo.Text = "lblStartDelayMsInfo";
            // 
            // drpDescentValve
            // 
            this.tlpGlobal.SetColumnSpan(this.drpDescentValve, 2);
            this.drpDescentValve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpDescentValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDescentValve.FormattingEnabled = true;
            this.drpDescentValve.Location = new System.Drawing.Point(123, 58);
            this.drpDescentValve.Name = "drpDescentValve";
            this.drpDescentValve.Size = new System.Drawing.Size(276, 21);
            this.drpDescentValve.TabIndex = 3;
            this.drpDescentValve.SelectedIndexChanged += new System.EventHandler(this.drpDescentValve_SelectedIndexChanged);
            // 
            // cmdAddDescentValve
            // 
            this.cmdAddDescentValve.BackgroundImage = Properties.Resources.Add_On_16px;
            this.cmdAddDescentValve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdAddDescentValve.Location = new System.Drawing.Point(405, 58);
            this.cmdAddDescentValve.Name = "cmdAddDescentValve";
            this.cmdAddDescentValve.Size = new System.Drawing.Size(38, 23);
            this.cmdAddDescentValve.TabIndex = 4;
            this.cmdAddDescentValve.UseVisualStyleBackColor = true;
            this.cmdAddDescentValve.Click += new System.EventHandler(this.CmdAddDescentValve_Click);
            // 
            // UcTiltingStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcTiltingStation";
            this.Size = new System.Drawing.Size(479, 328);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
