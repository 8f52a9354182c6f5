/*
 * A WinForms editor for a single scale door. It covers the door's description, lock or display
 * assignment, valve, sensor, work mode and user mappings, and it shows a read-only grid of the
 * scales linked to the door. Edits go into a working copy, cloneScaleDoor, which is compared
 * against oldScaleDoor, the copy fetched from the reservoir, to detect changes. User mappings are
 * kept in a separate list with their own change flag. Both constructors run InitForm, then
 * LoadData, SetEditable, DisplayData and SetFooter in that order. UpdateData copies the controls
 * back into the working copy before it is compared, validated or saved.
 */
using ObsaTra.DataManager;
using ObsaTra.EthernetCan;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.IndividualTech.Default;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.MessageEnumerations;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    public class UcScaleDoor : SmartUserControl
    {
        #region Properties: privat
        private FlowCounterTemplateCtl flowCounterTemplateCtl;
        /// <summary>
        /// Working copy that the controls edit. It is null when no record is selected or after a
        /// delete, and most methods return early on that.
        /// </summary>
        private ScaleDoor cloneScaleDoor;
        /// <summary>
        /// In-memory user mappings for the door. A removed mapping stays in the list with
        /// DeleteMeFlag set, and the whole list, flagged entries included, is passed to
        /// SaveWithSensorAndUsers.
        /// </summary>
        private List<ScaleDoorUser> scaleDoorUsers;
        /// <summary>
        /// Only the navigation constructor sets this, so it stays null in popup mode; the
        /// null-conditional calls below depend on that.
        /// </summary>
        private readonly UcHeader ucHeader;
        private ScaleDoorCtl scaleDoorCtl;
        private LockCtl lockCtl;
        private CanDisplayCtl canDisplayCtl;
        private ValveCtl valveCtl;
        private ScaleDoorSensorCtl scaleDoorSensorCtl;
        private ScaleCtl scaleCtl;
        /// <summary>
        /// Like ucHeader, this is only created by the navigation constructor and is null in popup
        /// mode.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        /// <summary>
        /// Baseline for DataChanged. It is fetched from the reservoir by key without
        /// ScaleDoor.Clone, unlike cloneScaleDoor.
        /// </summary>
        private ScaleDoor oldScaleDoor;
        private ScaleDoorUserCtl scaleDoorUserCtl;
        /// <summary>
        /// Entry picked in the user list. It keeps its value when the list loses its selection, so
        /// the remove button can still act on it.
        /// </summary>
        private ScaleDoorUser selectedScaleDoorUser;
        /// <summary>
        /// Set when a user mapping is added or flagged for removal, because DataChanged otherwise
        /// compares only the ScaleDoor objects. LoadData resets it.
        /// </summary>
        private bool dataChanged_ScaleDoorUser;
        /// <summary>
        /// Only the popup constructor sets this; it is null when the control is built from the
        /// navigation tree. LoadData and CmdNewVentil_Click pass it on to the init helpers.
        /// </summary>
        private Scale ActScale { get; set; }

        private System.ComponentModel.IContainer components = null;
        private Label lblDisplaysAndMainLocks;
        private Label lblValve;
        private Label lblSensor;
        private Label lblWorkMode;
        private ComboBox drpWorkMode;
        private ComboBox drpSensor;
        private ComboBox drpValve;
        private ComboBox drpDisplaysAndMainLocks;
        private Label lblDescription;
        private TextBox edtDescription;
        private TableLayoutPanel tlpGlobal;
        private Button cmdNewVentil;
        private DataGridView dgvScales;
        private Button cmdAddKellnerschloss;
        private Label lblUser;
        private Button btnAddScaleDoorUser;
        private ListBox lstbxUser;
        private Button btnRemoveScaleDoorUser;
        private Button cmdNewScaleDoorSensor;
        #endregion
        #region Constructor
        /// <summary>
        /// Navigation-mode constructor. It creates the footer and header, wires the footer buttons
        /// to this control's save, cancel, delete and new handlers, then loads and shows the record
        /// the connector points to.
        /// </summary>
        public UcScaleDoor(FormConnector formConnector)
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
            // Docking is turned off so that the explicit Top offset on the next line takes effect.
            tlpGlobal.Dock = DockStyle.None;

            tlpGlobal.Top = 2;
            InitForm(formConnector);
            SetEditable(LoadData());
            DisplayData();
            SetFooter();
        }
        /// <summary>
        /// Popup-mode constructor. It has no header or footer, and it builds its own connector for
        /// scale doors with a ScaleDoorValidator attached.
        /// </summary>
        public UcScaleDoor(Scale scale, ScaleDoor scaleDoor = null)
        {
            ActScale = scale;
            InitializeComponent();
            InitFirstFocused(edtDescription);
            PopupMode = true;
            FormConnector formConnector = new FormConnector(FormConnectorEnum.SCALE_DOORS, null, null)
            {
                SscValidator = new ScaleDoorValidator()
            };
            if (scaleDoor == null)
            {
                // This object is used only for its DBKey. In NewEntryMode, LoadData builds the
                // real working object through InitScaleDoor.
                ScaleDoor scaleDoorClone = new ScaleDoor(scale.ModuleNr);
                formConnector.DBKey = scaleDoorClone.DBKey;
                NewEntryMode = true;
            }
            else
            {
                // Only the key is taken from this clone. LoadData later fetches the door from the
                // reservoir by that key and clones it again, so the object passed in is not
                // edited.
                ScaleDoor scaleDoorClone = ScaleDoor.Clone(scaleDoor);
                formConnector.DBKey = scaleDoorClone.DBKey;
                NewEntryMode = false;
            }
            InitForm(formConnector);
            SetEditable(LoadData());
            DisplayData();
            SetFooter();
        }


        /// <summary>
        /// Must run before LoadData. It stores the connector, fetches every controller the form
        /// uses and translates the labels. When scaleDoorUserCtl is null, the user list, its label
        /// and the remove button are hidden.
        /// </summary>
        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            flowCounterTemplateCtl = GetDataLoader().GetFlowCounterTemplateCtl();
            scaleCtl = GetDataLoader().GetScaleCtl();
            scaleDoorCtl = GetDataLoader().GetScaleDoorCtl();
            lockCtl = GetDataLoader().GetLockCtl();
            canDisplayCtl = GetDataLoader().GetCanDisplayCtl();
            valveCtl = GetDataLoader().GetValveCtl();
            scaleDoorSensorCtl = GetDataLoader().GetScaleDoorSensorCtl();
            scaleDoorUserCtl = GetDataLoader().GetScaleDoorUserCtl();
            scaleDoorUsers = new List<ScaleDoorUser>();
            // Caps the description text box at the length set in the basic settings.
            edtDescription.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            TranslateComponent();
            btnRemoveScaleDoorUser.Visible = scaleDoorUserCtl != null;
            lstbxUser.Visible = scaleDoorUserCtl != null;
            lblUser.Visible = scaleDoorUserCtl != null;
        }

        /// <summary>
        /// Switches to new-entry mode, then reloads so that LoadData creates a freshly initialised
        /// door. It redisplays the form and puts focus on the description box.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFooter();
            SetFirstFocused(edtDescription);
        }

        /// <summary>
        /// ucHeader is null in popup mode, hence the null-conditional call.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
            SetFooter();
        }
        /// <summary>
        /// The first argument tells the footer whether a record is loaded, and the second whether
        /// it is a new entry.
        /// </summary>
        private void SetFooter()
        {
            ucSaveCancelDelete?.SetButtonFooter(cloneScaleDoor != null, NewEntryMode);
        }
        /// <summary>
        /// Copies the controls into the clone first, so validation and saving see the current
        /// input. When validation fails, nothing is saved, the form is left unchanged and false is
        /// returned. On success, the door, its sensor and its user mappings are stored in one call.
        /// </summary>
        public override bool SaveData()
        {
            bool result = false;
            UpdateData();
            if (DataValid())
            {
                result = scaleDoorCtl.SaveWithSensorAndUsers(cloneScaleDoor, scaleDoorUsers, GetActModuleNr(), NewEntryMode);
                if (PopupMode)
                {
                    // The caller of the popup reads the saved result from SmartProductCompare.
                    // Here it is re-read from the reservoir by key, rather than the clone being
                    // handed back.
                    SmartProductCompare = scaleDoorCtl.GetReservoir().GetSmartProduct(cloneScaleDoor.DBKey, true);
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return result;
                }
                ScaleDoor scaleDoor = scaleDoorCtl.GetReservoir().GetSmartProduct(cloneScaleDoor.DBKey, true);
                if (!PopupMode && FormConnector.SscButton != null)
                {
                    if (NewEntryMode)
                    {
                        cloneScaleDoor = null;
                        // A new record gets a new navigation button, which is then sorted into the
                        // menu and focused. An existing record only has its button refreshed.
                        SmartButton.SscButton newButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), scaleDoor);
                        FormConnector.SortAndDisplayButtonMenue();
                        FormConnector.SetFocusedButton(newButton);
                    }
                    else
                    {
                        FormConnector.Update(scaleDoor);
                    }
                }
                // Runs only after a successful validation, whether or not the record was new.
                ResetData();
            }
            return result;
        }

        /// <summary>
        /// Writes each control back into the clone and then recolours the labels of changed fields.
        /// A dropdown with no selection leaves its property untouched.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneScaleDoor == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneScaleDoor == null wurde versucht.");
                return;
            }
            cloneScaleDoor.Description = edtDescription.Text;
            if (drpDisplaysAndMainLocks.SelectedItem != null)
            {
                LockDisplayLock lockDisplayLock = (LockDisplayLock)drpDisplaysAndMainLocks.SelectedItem;
                cloneScaleDoor.SetLockDisplayLock(lockDisplayLock);
            }
            if (drpValve.SelectedItem != null)
            {
                SelectorItem item = (SelectorItem)drpValve.SelectedItem;
                // int.MinValue marks the "not assigned" entry that FillValves adds. Any other id
                // is looked up with the active module number, not the door's: active module 3 and
                // id 12 give DBKey(3, 12).
                if (item.Id != int.MinValue)
                {
                    cloneScaleDoor.SetValve(valveCtl.GetReservoir().GetSmartProduct(new DBKey(DataLoaderFactory.Instance.GetActiveModuleNr(), item.Id), true));
                }
                else
                {
                    cloneScaleDoor.SetValve(null);
                }
            }
            if (drpSensor.SelectedItem != null)
            {
                SelectorItem item = (SelectorItem)drpSensor.SelectedItem;
                // The Tag holds the sensor object that FillScaleDooreSensor stored. It is null for
                // the "not used" entry, and ResolveForModule receives both the id and that object.
                ScaleDoorSensor sensor = (ScaleDoorSensor)item.Tag;
                cloneScaleDoor.SetScaleDoorSensor(scaleDoorSensorCtl.ResolveForModule(item.Id, sensor, DataLoaderFactory.Instance.GetActiveModuleNr(), cloneScaleDoor.ModuleNr));
            }
            // The selected item's id is cast straight to the enum, which relies on the ids
            // assigned in FillMode.
            cloneScaleDoor.Mode = (ScaleDoorWorkModeEnum)FormUtils.GetDrpValue(drpWorkMode);
            CheckFormComponendTracker();
        }
        /// <summary>
        /// Reports unsaved changes. It returns false with no connector (the ERROR_SERIOUS log
        /// lines), with no key outside new-entry mode, or with no clone. Otherwise it calls
        /// UpdateData, which also recolours labels, and then compares.
        /// </summary>
        internal override bool DataChanged()
        {
            if (FormConnector == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl ohne FormConnector !");
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartUserControl :" + ToString());
                return false;
            }

            if (FormConnector.DBKey == null)
            {
                if (!NewEntryMode)
                {
                    return false;
                }
            }
            if (cloneScaleDoor == null)
            {
                return false;
            }
            UpdateData();
            // A user-mapping change counts as a change even when the door itself equals the
            // baseline.
            if (dataChanged_ScaleDoorUser || !cloneScaleDoor.Equals(oldScaleDoor))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the working copy and returns it to SetEditable. In new-entry mode it comes from
        /// InitScaleDoor for the active module and ActScale. Otherwise it is a clone of the
        /// reservoir entry. With an empty key the panel and delete button are hidden and null is
        /// returned.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneScaleDoor = InitDataManager.Instance.InitScaleDoor(GetActModuleNr(), ActScale);
                scaleDoorUsers.Clear();
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetDeleteVisible(false);
                    cloneScaleDoor = null;
                    return null;
                }
                cloneScaleDoor = ScaleDoor.Clone(scaleDoorCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
                if (scaleDoorUserCtl != null)
                {
                    scaleDoorUsers.Clear();
                    List<ScaleDoorUser> loadedUsers = scaleDoorUserCtl.GetScaleDoorUsers(cloneScaleDoor);
                    // Entries are copied one by one into the field's own list object, so adding or
                    // flagging users works on that list, not on the one the controller returned.
                    foreach (ScaleDoorUser scaleDoorUser in loadedUsers)
                    {
                        scaleDoorUsers.Add(scaleDoorUser);
                    }
                }

            }
            // The user flag is reset on every load, so a fresh load never reports stale user
            // changes.
            dataChanged_ScaleDoorUser = false;
            if (cloneScaleDoor == null)
            {
                return null;
            }
            SetHeaderInfos(cloneScaleDoor, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);
            // The tracker records the loaded values as baseline. It must be built after the clone
            // is set, because CheckFormComponendTracker compares against it on every UpdateData.
            InitFormComponendTracker();
            oldScaleDoor = scaleDoorCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            SetFooter();
            return cloneScaleDoor;
        }
        /// <summary>
        /// Fills every control from the clone. In navigation mode, for existing records, it also
        /// runs the connector's validation and the optional SscValidator and shows the messages in
        /// the header.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneScaleDoor == null)
            {
                return;
            }
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneScaleDoor.ModuleNr, drpDisplaysAndMainLocks, cloneScaleDoor.LockDisplayLock, lockCtl, canDisplayCtl, false, false);
            FillValves();
            FillScaleDooreSensor();
            // Setting the work-mode selection raises DrpWorkMode_SelectedIndexChanged, which
            // refreshes the user controls before the explicit calls below run.
            FillMode();
            FillGridScales();
            // FillScaleDoorUser reads lstbxUser.Enabled for its background colour. That state was
            // last set by the mode-change handler, and SetVisibleScaleDoorUser runs again
            // afterwards.
            FillScaleDoorUser(cloneScaleDoor.Mode);
            edtDescription.Text = cloneScaleDoor.Description;
            SetVisible();
            if (cloneScaleDoor != null)
            {
                SetVisibleScaleDoorUser(cloneScaleDoor.Mode);
            }
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer sscMessageContainer = new SscMessageContainer("Scale Door");
                FormConnector.Validate(cloneScaleDoor, sscMessageContainer);
                FormConnector.SscValidator?.Validate(cloneScaleDoor, sscMessageContainer);
                ucHeader.SetHeaderInfo(sscMessageContainer, cloneScaleDoor, true);
            }
        }
        /// <summary>
        /// Offers the valves that the controller reports as usable for the door's module, with the
        /// current valve passed in, plus a "not assigned" entry with id int.MinValue. It selects
        /// the current valve by id and falls back to the sentinel. Setting the selection raises
        /// DrpValve_SelectedIndexChanged.
        /// </summary>
        private void FillValves()
        {
            Selector selector = new Selector();
            foreach (Valve valve in scaleDoorCtl.GetPowerLockedValvesAvailableToUse(cloneScaleDoor.ModuleNr, cloneScaleDoor.Valve))
            {
                selector.Add(new SelectorItem(GetValveDescription(valve), valve.Id, null));
            }
            selector.Add(new SelectorItem(GetValveDescription(null), int.MinValue, null));

            drpValve.Items.Clear();
            drpValve.Items.AddRange(selector.GetSelectors());
            drpValve.DisplayMember = selector.DisplayMember;
            if (cloneScaleDoor.Valve != null)
            {
                drpValve.SelectedItem = selector.GetSelectorItem(cloneScaleDoor.Valve.Id);
            }
            if (drpValve.SelectedItem == null)
            {
                drpValve.SelectedItem = selector.GetSelectorItem(int.MinValue);
            }
        }

        /// <summary>
        /// Does nothing without a user controller. The list is filled only when the given mode
        /// supports user mapping, and entries flagged for deletion are skipped, so the list shows
        /// empty for other modes.
        /// </summary>
        private void FillScaleDoorUser(ScaleDoorWorkModeEnum scaleDoorWorkModeEnum)
        {
            if (scaleDoorUserCtl == null)
            {
                return;
            }
            //Eigentlich versuchte ich lstbx_User disabled zu machen, die Farbe ist aber die gleiche wie enabled, also besser in Disabled ändern.
            if (lstbxUser.Enabled)
            {
                lstbxUser.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                lstbxUser.BackColor = System.Drawing.SystemColors.ControlLight;
            }

            lstbxUser.Items.Clear();
            if (MuxScaleDoor.SupportsUserMapping(scaleDoorWorkModeEnum))
            {
                foreach (ScaleDoorUser scaleDoorUser in scaleDoorUsers)
                {
                    if (!scaleDoorUser.DeleteMeFlag)
                    {
                        lstbxUser.Items.Add(scaleDoorUser);
                    }
                }

            }
            lstbxUser.DisplayMember = nameof(ScaleDoorUser.DisplayUser);
        }

        private string GetValveDescription(Valve valve)
        {
            if (valve == null)
            {
                return Ausgabetexte.NotAssigned;
            }
            return valve.DisplayMember;
        }

        /// <summary>
        /// Lists the sensors that the circuit board controller reports as usable for the door's
        /// module, plus a "not used" entry with id int.MinValue and a null Tag. The current sensor
        /// is selected by id, falling back to that entry.
        /// </summary>
        private void FillScaleDooreSensor()
        {
            Selector selector = new Selector();
            SelectorItem notUsed;

            foreach (ScaleDoorSensor scaleDoorSensor in GetDataLoader().GetCircuitBoardCtl().GetScaleDoorSensorsAvailableToUse(cloneScaleDoor.ModuleNr, cloneScaleDoor.ScaleDoorSensor))
            {

                selector.Add(new SelectorItem(GetSensorDescription(scaleDoorSensor), scaleDoorSensor.Id, scaleDoorSensor));
            }
            notUsed = new SelectorItem(Ausgabetexte.NotUsed, int.MinValue, null);
            selector.Add(notUsed);

            drpSensor.Items.Clear();
            drpSensor.Items.AddRange(selector.GetSelectors());
            drpSensor.DisplayMember = selector.DisplayMember;
            if (cloneScaleDoor.ScaleDoorSensor != null)
            {
                drpSensor.SelectedItem = selector.GetSelectorItem(cloneScaleDoor.ScaleDoorSensor.Id);
            }
            if (drpSensor.SelectedItem == null)
            {
                drpSensor.SelectedItem = notUsed;
            }
        }
        /// <summary>
        /// Labels a sensor as bus id dot number, so bus 2 and number 5 give "2.5". A sensor without
        /// a CanNode is logged and gets an error-prefixed "not used" text. A null sensor gets the
        /// plain "not used" text.
        /// </summary>
        private string GetSensorDescription(ScaleDoorSensor scaleDoorSensor)
        {
            if (scaleDoorSensor != null && scaleDoorSensor.CanNode == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ScaleDoorSensor hat keinen gültigen CanNode: ", scaleDoorSensor);
                return "Error CanNode -> " + Ausgabetexte.NotUsed;
            }
            if (scaleDoorSensor == null)
            {
                return Ausgabetexte.NotUsed;
            }
            return scaleDoorSensor.BusId.ToString() + "." + scaleDoorSensor.Number.ToString();
        }
        private void FillMode()
        {
            drpWorkMode.Items.Clear();
            Selector selector = new Selector();
            // The ids 1, 2 and 3 must match the enum's integer values, because both the selection
            // on the last line and UpdateData cast between them directly.
            selector.Add(new SelectorItem(Util.EnumTranslate(ScaleDoorWorkModeEnum.AUTHORIZATION), 1, null));
            selector.Add(new SelectorItem(Util.EnumTranslate(ScaleDoorWorkModeEnum.IMMEDIATELY), 2, null));
            // The third mode is offered only when GetMajorVersion returns 51 or more.
            if (DataLoaderFactory.Instance.GetMajorVersion() >= 51)
            {
                selector.Add(new SelectorItem(Util.EnumTranslate(ScaleDoorWorkModeEnum.USER_MAPPING), 3, null));
            }

            drpWorkMode.Items.AddRange(selector.GetSelectors());
            drpWorkMode.DisplayMember = selector.DisplayMember;
            drpWorkMode.SelectedItem = selector.GetSelectorItem((int)cloneScaleDoor.Mode);
        }

        /// <summary>
        /// Rebuilds the read-only grid of scales linked to the door. The first column holds the
        /// scale Id and is hidden. The second shows bus id and number, for example "4.1".
        /// </summary>
        private void FillGridScales()
        {
            DataTable table = new DataTable();
            table.Columns.Add(Ausgabetexte.Identifier, typeof(string));
            table.Columns.Add(Ausgabetexte.CanNode, typeof(string));
            table.Columns.Add(Ausgabetexte.Name, typeof(string));
            table.Columns.Add(Ausgabetexte.OperatingMode, typeof(string));
            foreach (Scale scale in scaleCtl.GetScales(cloneScaleDoor))
            {
                string id = scale.BusId.ToString() + "." + scale.Number.ToString();
                table.Rows.Add(scale.Id, id, scale.Name, Util.EnumTranslate(scale.Mode));
            }
            // The data source is cleared first, so the grid rebinds to the new table and its
            // columns.
            dgvScales.DataSource = null;
            dgvScales.DataSource = table;
            dgvScales.Columns[0].Visible = false;
            dgvScales.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        private void SetVisible()
        {
            tlpGlobal.Visible = true;
            SetComponentVisible();
        }

        /// <summary>
        /// The user controls are visible whenever a user controller exists. They are enabled only
        /// when the chosen mode supports user mapping.
        /// </summary>
        private void SetVisibleScaleDoorUser(ScaleDoorWorkModeEnum mode)
        {
            bool hasScaleDoorUserCtl = scaleDoorUserCtl != null;
            bool hasScaleDoorUserMapping = hasScaleDoorUserCtl && MuxScaleDoor.SupportsUserMapping(mode);

            btnAddScaleDoorUser.Visible = hasScaleDoorUserCtl;
            btnRemoveScaleDoorUser.Visible = hasScaleDoorUserCtl;
            lblUser.Visible = hasScaleDoorUserCtl;
            lstbxUser.Visible = hasScaleDoorUserCtl;

            btnAddScaleDoorUser.Enabled = hasScaleDoorUserMapping;
            btnRemoveScaleDoorUser.Enabled = hasScaleDoorUserMapping;
            lstbxUser.Enabled = hasScaleDoorUserMapping;
        }
        /// <summary>
        /// Runs only when the connector has a non-default type, and only after the user confirms.
        /// After a successful delete it removes the record's button and moves to a neighbouring
        /// one. When there is none, it hides the panel and the footer buttons.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum != default(FormConnectorEnum))
            {
                if (FormUtils.AskDelete(Ausgabetexte.ScaleDoor, scaleDoorCtl, cloneScaleDoor))
                {
                    if (scaleDoorCtl.Delete(cloneScaleDoor))
                    {
                        cloneScaleDoor = null;
                        FormConnector.RemoveSscButton(FormConnector.SscButton);
                        if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton))
                        {
                            tlpGlobal.Visible = false;
                            ucSaveCancelDelete.SetButtonFooter(false, false);
                        }
                    }
                }
            }
        }

        private void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblDisplaysAndMainLocks.Text = Ausgabetexte.Assignment;
            lblWorkMode.Text = Ausgabetexte.WorkingMode;
            lblSensor.Text = Ausgabetexte.Sensor;
            lblUser.Text = Ausgabetexte.User;
            lblValve.Text = Ausgabetexte.Valve;
        }

        protected override bool DataValid()
        {
            if (cloneScaleDoor == null)
            {
                return true;
            }
            return DataValid(cloneScaleDoor, ucHeader, false, PopupMode);
        }

        /// <summary>
        /// Opens a CanNode popup for a display module. On OK, it builds a lock display lock from
        /// the returned node and assigns it to the clone. The dropdown is refilled in every case,
        /// so a new entry shows up as the selection.
        /// </summary>
        private void CmdAddKellnerschloss_Click(object sender, EventArgs e)
        {
            using (UcCanNode ucCanNode = new UcCanNode(CircuitBoardEnum.DISPLAY_MODULE))
            {
                using (SscPopupForm dialog = new SscPopupForm(MyForm.Icon, Ausgabetexte.Display, ucCanNode))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        cloneScaleDoor.SetLockDisplayLock(GetDataLoader().GetLockDisplayLockCtl().CreateLockDisplayLock(ucCanNode.SmartProductCompare as CanNode));
                    }
                }
            }
            DropDownUtils.FillDrpDisplaysAndMainLocks(cloneScaleDoor.ModuleNr, drpDisplaysAndMainLocks, cloneScaleDoor.LockDisplayLock, lockCtl, canDisplayCtl, false, false);

        }


        /// <summary>
        /// Opens a valve popup pre-filled by InitNextDoorValve with the door's module, ActScale and
        /// the current description text. On OK, a returned valve is assigned and a matching sensor
        /// is ensured. The valve list is refilled even when no valve came back.
        /// </summary>
        private void CmdNewVentil_Click(object sender, EventArgs e)
        {
            using (UcValves ucValves = new UcValves(InitDataManager.Instance.InitNextDoorValve(cloneScaleDoor.ModuleNr, ActScale, edtDescription.Text), true))
            {
                using (SscPopupForm dialog = new SscPopupForm(MyForm.Icon, Ausgabetexte.Valve, ucValves))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if (ucValves.SmartProductCompare != null)
                        {
                            Valve newValve = (Valve)ucValves.SmartProductCompare;
                            cloneScaleDoor.SetValve(newValve);
                            CrtScaleDoorSensor(newValve);
                        }
                        FillValves();
                    }
                }
            }
        }

        /// <summary>
        /// When EnsureForValve returns null, the door's sensor and the sensor list stay as they
        /// are.
        /// </summary>
        private void CrtScaleDoorSensor(Valve newValve)
        {
            ScaleDoorSensor scaleDoorSensor = scaleDoorSensorCtl.EnsureForValve(newValve);
            if (scaleDoorSensor != null)
            {
                cloneScaleDoor.SetScaleDoorSensor(scaleDoorSensor);
                FillScaleDooreSensor();
            }
        }

        /// <summary>
        /// Pre-selects a sensor only when the stored door has none. It looks up the chosen valve
        /// with the active module number and, if the valve has a CanNode, selects the sensor at
        /// that node and valve number.
        /// </summary>
        private void DrpValve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (oldScaleDoor != null && oldScaleDoor.ScaleDoorSensor == null)
            {
                SelectorItem item = (SelectorItem)drpValve.SelectedItem;
                Valve v = valveCtl.GetReservoir().GetSmartProduct(new DBKey(DataLoaderFactory.Instance.GetActiveModuleNr(), item.Id), true);
                if (v != null && v.CanNode != null)
                {
                    ScaleDoorSensor scaleDoorSensor = scaleDoorSensorCtl.GetScaleDoorSensor(v.CanNode, v.Number);
                    if (scaleDoorSensor != null)
                    {
                        FormUtils.SetDrpValue(drpSensor, scaleDoorSensor.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Offers only users for which GetScaleDoorUser finds no entry in the in-memory list. On OK
        /// it adds a new mapping in the door's module and sets the change flag. The list is
        /// refreshed with the mode currently selected in the dropdown, not the clone's saved mode.
        /// </summary>
        private void BtnAddUser_Click(object sender, EventArgs e)
        {
            List<SmartProduct> users = new List<SmartProduct>();
            foreach (User user in GetDataLoader().GetUserCtl().GetUserToEdit())
            {
                if (scaleDoorUserCtl.GetScaleDoorUser(cloneScaleDoor, user, scaleDoorUsers) == null)
                {
                    users.Add(user);
                }
            }

            FrmSelectSmartProduct selectFrm = new FrmSelectSmartProduct(users, Ausgabetexte.User, false, null);
            if (selectFrm.ShowDialog() == DialogResult.OK && selectFrm.GetCurrentSmartProduct() != null)
            {
                ScaleDoorUser scaleDoorUser = new ScaleDoorUser(cloneScaleDoor.ModuleNr);
                scaleDoorUser.SetScaleDoor(cloneScaleDoor);
                scaleDoorUser.SetUser(selectFrm.GetCurrentSmartProduct() as User);
                scaleDoorUsers.Add(scaleDoorUser);
                dataChanged_ScaleDoorUser = true;
            }
            FillScaleDoorUser(GetSelectedScaleDoorWorkMode());
        }

        /// <summary>
        /// A null selection is ignored, so clearing the selection does not reset
        /// selectedScaleDoorUser or disable the remove button.
        /// </summary>
        private void LstbxUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstbxUser.SelectedItem != null)
            {
                selectedScaleDoorUser = lstbxUser.SelectedItem as ScaleDoorUser;
                btnRemoveScaleDoorUser.Enabled = true;
            }
        }

        /// <summary>
        /// With nothing selected, the button is only disabled. Otherwise the matching entry is
        /// flagged rather than removed from the list, and the change flag is set only when a match
        /// is found.
        /// </summary>
        private void BtnRemoveScaleDoorUser_Click(object sender, EventArgs e)
        {
            if (selectedScaleDoorUser == null)
            {
                btnRemoveScaleDoorUser.Enabled = false;
            }
            else
            {
                ScaleDoorUser scaleDoorUser = scaleDoorUserCtl.GetScaleDoorUser(selectedScaleDoorUser.ScaleDoor, selectedScaleDoorUser.User, scaleDoorUsers);
                // Unter #169 markiert, nicht löschen
                if (scaleDoorUser != null)
                {
                    scaleDoorUser.DeleteMeFlag = true;
                    dataChanged_ScaleDoorUser = true;
                }

                selectedScaleDoorUser = null;
                FillScaleDoorUser(GetSelectedScaleDoorWorkMode());
            }
        }

        /// <summary>
        /// Clearing the selection raises SelectedIndexChanged with null, which
        /// LstbxUser_SelectedIndexChanged ignores. So the remove button, which takes focus when
        /// clicked, still sees the chosen entry.
        /// </summary>
        private void LstbxUser_Leave(object sender, EventArgs e)
        {
            lstbxUser.SelectedItem = null;
        }
        private ScaleDoorWorkModeEnum GetSelectedScaleDoorWorkMode()
        {
            return (ScaleDoorWorkModeEnum)FormUtils.GetDrpValue(drpWorkMode);
        }

        /// <summary>
        /// Enabled state is set before the list is refilled, because FillScaleDoorUser picks the
        /// list background from lstbxUser.Enabled.
        /// </summary>
        private void DrpWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVisibleScaleDoorUser(GetSelectedScaleDoorWorkMode());
            FillScaleDoorUser(GetSelectedScaleDoorWorkMode());
        }

        /// <summary>
        /// Opens a sensor popup. On OK, a returned sensor becomes the door's sensor, and the sensor
        /// list is refilled even when nothing came back.
        /// </summary>
        private void CmdNewScaleDoorSensor_Click(object sender, EventArgs e)
        {
            using (UcScaleDoorSensor ucScaleDoorSensor = new UcScaleDoorSensor())
            {
                using (SscPopupForm dialog = new SscPopupForm(MyForm.Icon, Ausgabetexte.Valve, ucScaleDoorSensor))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if (ucScaleDoorSensor.SmartProductCompare != null)
                        {
                            ScaleDoorSensor scaleDoorSensor = (ScaleDoorSensor)ucScaleDoorSensor.SmartProductCompare;
                            cloneScaleDoor.SetScaleDoorSensor(scaleDoorSensor);
                        }

                        FillScaleDooreSensor();
                    }
                }
            }
        }
        /// <summary>
        /// Joins the RowIDs of all entries, flagged ones included, with no separator. RowIDs 12 and
        /// 7 give "127". The tracker uses this string to see whether the user list changed.
        /// </summary>
        private string GetScaleDoorUsersIds()
        {

            string result = "";
            foreach (ScaleDoorUser scaleDoorUser in scaleDoorUsers)
            {
                result += scaleDoorUser.RowID.ToString();
            }
            return result;
        }

        /// <summary>
        /// Records the loaded value of each tracked control next to its label. The user list is
        /// tracked under the remove button control with the RowID string.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            // Mode
            formComponentTracker.InitComponentInt(drpWorkMode, lblWorkMode, (int)cloneScaleDoor.Mode);
            formComponentTracker.InitComponentString(drpSensor, lblSensor, cloneScaleDoor.ScaleDoorSensor.ToTechStringOrEmpty());
            // Ventil
            formComponentTracker.InitComponentString(drpValve, lblValve, cloneScaleDoor.Valve.ToTechStringOrEmpty());
            formComponentTracker.InitComponentString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, cloneScaleDoor.LockDisplayLock.ToTechStringOrEmpty());
            // Description
            formComponentTracker.InitComponentString(edtDescription, lblDescription, cloneScaleDoor.Description);
            // Scale User
            formComponentTracker.InitComponentString(btnRemoveScaleDoorUser, lblUser, GetScaleDoorUsersIds());

        }

        /// <summary>
        /// Compares the same control and label pairs against the clone's current values and
        /// recolours changed labels. It does nothing before the tracker exists or without a clone.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneScaleDoor == null)
            {
                return;
            }
            // Mode
            formComponentTracker.SetColorIfChangedInt(drpWorkMode, lblWorkMode, (int)cloneScaleDoor.Mode);
            formComponentTracker.SetColorIfChangedString(drpSensor, lblSensor, cloneScaleDoor.ScaleDoorSensor.ToTechStringOrEmpty());
            // Ventil
            formComponentTracker.SetColorIfChangedString(drpValve, lblValve, cloneScaleDoor.Valve.ToTechStringOrEmpty());
            formComponentTracker.SetColorIfChangedString(drpDisplaysAndMainLocks, lblDisplaysAndMainLocks, cloneScaleDoor.LockDisplayLock.ToTechStringOrEmpty());
            // Description
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, cloneScaleDoor.Description);
            // Scale User Ids
            formComponentTracker.SetColorIfChangedString(btnRemoveScaleDoorUser, lblUser, GetScaleDoorUsersIds());
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout table with five columns, the last fixed at 34 pixels, and ten rows.
        /// Row 7 is an 8-pixel spacer and row 8 a 90-pixel row. The scale grid spans three columns
        /// in row 8, and the user list spans rows 5 and 6. The value-changed, click and leave
        /// handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpGlobal = new TableLayoutPanel();
            this.btnAddScaleDoorUser = new Button();
            this.lblDisplaysAndMainLocks = new Label();
            this.lblValve = new Label();
            this.lblSensor = new Label();
            this.lblWorkMode = new Label();
            this.drpWorkMode = new ComboBox();
            this.drpSensor = new ComboBox();
            this.drpValve = new ComboBox();
            this.drpDisplaysAndMainLocks = new ComboBox();
            this.edtDescription = new TextBox();
            this.cmdNewVentil = new Button();
            this.dgvScales = new DataGridView();
            this.cmdAddKellnerschloss = new Button();
            this.lblDescription = new Label();
            this.lblUser = new Label();
            this.lstbxUser = new ListBox();
            this.btnRemoveScaleDoorUser = new Button();
            this.cmdNewScaleDoorSensor = new Button();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScales)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.ColumnCount = 5;
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            this.tlpGlobal.Controls.Add(this.btnAddScaleDoorUser, 2, 5);
            this.tlpGlobal.Controls.Add(this.lblDisplaysAndMainLocks, 0, 1);
            this.tlpGlobal.Controls.Add(this.lblValve, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblSensor, 0, 3);
            this.tlpGlobal.Controls.Add(this.lblWorkMode, 0, 4);
            this.tlpGlobal.Controls.Add(this.drpWorkMode, 1, 4);
            this.tlpGlobal.Controls.Add(this.drpSensor, 1, 3);
            this.tlpGlobal.Controls.Add(this.drpValve, 1, 2);
            this.tlpGlobal.Controls.Add(this.drpDisplaysAndMainLocks, 1, 1);
            this.tlpGlobal.Controls.Add(this.edtDescription, 1, 0);
            this.tlpGlobal.Controls.Add(this.cmdNewVentil, 2, 2);
            this.tlpGlobal.Controls.Add(this.dgvScales, 0, 8);
            this.tlpGlobal.Controls.Add(this.cmdAddKellnerschloss, 2, 1);
            this.tlpGlobal.Controls.Add(this.lblDescription, 0, 0);
            this.tlpGlobal.Controls.Add(this.lblUser, 0, 5);
            this.tlpGlobal.Controls.Add(this.lstbxUser, 1, 5);
            this.tlpGlobal.Controls.Add(this.btnRemoveScaleDoorUser, 2, 6);
            this.tlpGlobal.Controls.Add(this.cmdNewScaleDoorSensor, 2, 3);
            this.tlpGlobal.Location = new System.Drawing.Point(3, 12);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 10;
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.tlpGlobal.RowStyles.Add(new RowStyle());
            this.tlpGlobal.Size = new System.Drawing.Size(655, 442);
            this.tlpGlobal.TabIndex = 0;
            // 
            // btnAddScaleDoorUser
            // 
            this.btnAddScaleDoorUser.BackgroundImage = Resources.Add_On_16px;
            this.btnAddScaleDoorUser.BackgroundImageLayout = ImageLayout.Center;
            this.btnAddScaleDoorUser.Location = new System.Drawing.Point(444, 143);
            this.btnAddScaleDoorUser.Name = "btnAddScaleDoorUser";
            this.btnAddScaleDoorUser.Size = new System.Drawing.Size(44, 23);
            this.btnAddScaleDoorUser.TabIndex = 9;
            this.btnAddScaleDoorUser.UseVisualStyleBackColor = true;
            this.btnAddScaleDoorUser.Click += new EventHandler(this.BtnAddUser_Click);
            // 
            // lblDisplaysAndMainLocks
            // 
            this.lblDisplaysAndMainLocks.Anchor = AnchorStyles.Left;
            this.lblDisplaysAndMainLocks.AutoSize = true;
            this.lblDisplaysAndMainLocks.Location = new System.Drawing.Point(3, 34);
            this.lblDisplaysAndMainLocks.Name = "lblDisplaysAndMainLocks";
            this.lblDisplaysAndMainLocks.Size = new System.Drawing.Size(127, 13);
            this.lblDisplaysAndMainLocks.TabIndex = 0;
            this.lblDisplaysAndMainLocks.Text = "lblDisplaysAndMainLocks";
            // 
            // lblValve
            // 
            this.lblValve.Anchor = AnchorStyles.Left;
            this.lblValve.AutoSize = true;
            this.lblValve.Location = new System.Drawing.Point(3, 63);
            this.lblValve.Name = "lblValve";
            this.lblValve.Size = new System.Drawing.Size(44, 13);
            this.lblValve.TabIndex = 0;
            this.lblValve.Text = "lblValve";
            // 
            // lblSensor
            // 
            this.lblSensor.Anchor = AnchorStyles.Left;
            this.lblSensor.AutoSize = true;
            this.lblSensor.Location = new System.Drawing.Point(3, 92);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(50, 13);
            this.lblSensor.TabIndex = 0;
            this.lblSensor.Text = "lblSensor";
            // 
            // lblWorkMode
            // 
            this.lblWorkMode.Anchor = AnchorStyles.Left;
            this.lblWorkMode.AutoSize = true;
            this.lblWorkMode.Location = new System.Drawing.Point(3, 120);
            this.lblWorkMode.Name = "lblWorkMode";
            this.lblWorkMode.Size = new System.Drawing.Size(70, 13);
            this.lblWorkMode.TabIndex = 0;
            this.lblWorkMode.Text = "lblWorkMode";
            // 
            // drpWorkMode
            // 
            this.drpWorkMode.Dock = DockStyle.Fill;
            this.drpWorkMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpWorkMode.FormattingEnabled = true;
            this.drpWorkMode.Location = new System.Drawing.Point(136, 116);
            this.drpWorkMode.Name = "drpWorkMode";
            this.drpWorkMode.Size = new System.Drawing.Size(302, 21);
            this.drpWorkMode.TabIndex = 7;
            this.drpWorkMode.SelectedIndexChanged += new EventHandler(this.DrpWorkMode_SelectedIndexChanged);
            // 
            // drpSensor
            // 
            this.drpSensor.Dock = DockStyle.Fill;
            this.drpSensor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpSensor.FormattingEnabled = true;
            this.drpSensor.Location = new System.Drawing.Point(136, 87);
            this.drpSensor.Name = "drpSensor";
            this.drpSensor.Size = new System.Drawing.Size(302, 21);
            this.drpSensor.TabIndex = 5;
            // 
            // drpValve
            // 
            this.drpValve.Dock = DockStyle.Fill;
            this.drpValve.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpValve.FormattingEnabled = true;
            this.drpValve.Location = new System.Drawing.Point(136, 58);
            this.drpValve.Name = "drpValve";
            this.drpValve.Size = new System.Drawing.Size(302, 21);
            this.drpValve.TabIndex = 3;
            this.drpValve.SelectedIndexChanged += new EventHandler(this.DrpValve_SelectedIndexChanged);
            // 
            // drpDisplaysAndMainLocks
            // 
            this.drpDisplaysAndMainLocks.Dock = DockStyle.Fill;
            this.drpDisplaysAndMainLocks.DropDownStyle = ComboBoxStyle.DropDownList;
            this.drpDisplaysAndMainLocks.FormattingEnabled = true;
            this.drpDisplaysAndMainLocks.Location = new System.Drawing.Point(136, 29);
            this.drpDisplaysAndMainLocks.Name = "drpDisplaysAndMainLocks";
            this.drpDisplaysAndMainLocks.Size = new System.Drawing.Size(302, 21);
            this.drpDisplaysAndMainLocks.TabIndex = 1;
            // 
            // edtDescription
            // 
            this.edtDescription.Location = new System.Drawing.Point(136, 3);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(302, 20);
            this.edtDescription.TabIndex = 0;
            // 
            // cmdNewVentil
            // 
            this.cmdNewVentil.BackgroundImage = Resources.Add_On_16px;
            this.cmdNewVentil.BackgroundImageLayout = ImageLayout.Center;
            this.cmdNewVentil.Location = new System.Drawing.Point(444, 58);
            this.cmdNewVentil.Name = "cmdNewVentil";
            this.cmdNewVentil.Size = new System.Drawing.Size(48, 23);
            this.cmdNewVentil.TabIndex = 4;
            this.cmdNewVentil.UseVisualStyleBackColor = true;
            this.cmdNewVentil.Click += new EventHandler(this.CmdNewVentil_Click);
            // 
            // dgvScales
            // 
            this.dgvScales.AllowUserToAddRows = false;
            this.dgvScales.AllowUserToDeleteRows = false;
            this.dgvScales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlpGlobal.SetColumnSpan(this.dgvScales, 3);
            this.dgvScales.Dock = DockStyle.Fill;
            this.dgvScales.Location = new System.Drawing.Point(3, 278);
            this.dgvScales.MinimumSize = new System.Drawing.Size(0, 150);
            this.dgvScales.Name = "dgvScales";
            this.dgvScales.ReadOnly = true;
            this.dgvScales.Size = new System.Drawing.Size(615, 150);
            this.dgvScales.TabIndex = 11;
            // 
            // cmdAddKellnerschloss
            // 
            this.cmdAddKellnerschloss.BackgroundImage = Resources.Add_On_16px;
            this.cmdAddKellnerschloss.BackgroundImageLayout = ImageLayout.Center;
            this.cmdAddKellnerschloss.Location = new System.Drawing.Point(444, 29);
            this.cmdAddKellnerschloss.Name = "cmdAddKellnerschloss";
            this.cmdAddKellnerschloss.Size = new System.Drawing.Size(48, 23);
            this.cmdAddKellnerschloss.TabIndex = 2;
            this.cmdAddKellnerschloss.UseVisualStyleBackColor = true;
            this.cmdAddKellnerschloss.Click += new EventHandler(this.CmdAddKellnerschloss_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // lblUser
            // 
            this.lblUser.Anchor = AnchorStyles.Left;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(3, 148);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(39, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "lblUser";
            // 
            // lstbxUser
            // 
            this.lstbxUser.BackColor = System.Drawing.SystemColors.Window;
            this.lstbxUser.Dock = DockStyle.Fill;
            this.lstbxUser.FormattingEnabled = true;
            this.lstbxUser.Items.AddRange(new object[] {
            "serfwerf",
            "wefrwrf",
            "werfwef"});
            this.lstbxUser.Location = new System.Drawing.Point(136, 143);
            this.lstbxUser.Name = "lstbxUser";
            this.tlpGlobal.SetRowSpan(this.lstbxUser, 2);
            this.lstbxUser.Size = new System.Drawing.Size(302, 121);
            this.lstbxUser.TabIndex = 8;
            this.lstbxUser.SelectedIndexChanged += new EventHandler(this.LstbxUser_SelectedIndexChanged);
            this.lstbxUser.Leave += new EventHandler(this.LstbxUser_Leave);
            // 
            // btnRemoveScaleDoorUser
            // 
            this.btnRemoveScaleDoorUser.BackgroundImage = Resources.Delete_On_16px;
            this.btnRemoveScaleDoorUser.BackgroundImageLayout = ImageLayout.Center;
            this.btnRemoveScaleDoorUser.Location = new System.Drawing.Point(444, 172);
            this.btnRemoveScaleDoorUser.Name = "btnRemoveScaleDoorUser";
            this.btnRemoveScaleDoorUser.Size = new System.Drawing.Size(44, 23);
            this.btnRemoveScaleDoorUser.TabIndex = 10;
            this.btnRemoveScaleDoorUser.UseVisualStyleBackColor = true;
            this.btnRemoveScaleDoorUser.Click += new EventHandler(this.BtnRemoveScaleDoorUser_Click);
            // 
            // cmdNewScaleDoorSensor
            // 
            this.cmdNewScaleDoorSensor.BackgroundImage = Resources.Add_On_16px;
            this.cmdNewScaleDoorSensor.BackgroundImageLayout = ImageLayout.Center;
            this.cmdNewScaleDoorSensor.Location = new System.Drawing.Point(444, 87);
            this.cmdNewScaleDoorSensor.Name = "cmdNewScaleDoorSensor";
            this.cmdNewScaleDoorSensor.Size = new System.Drawing.Size(48, 23);
            this.cmdNewScaleDoorSensor.TabIndex = 6;
            this.cmdNewScaleDoorSensor.UseVisualStyleBackColor = true;
            this.cmdNewScaleDoorSensor.Click += new EventHandler(this.CmdNewScaleDoorSensor_Click);
            // 
            // UcScaleDoor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcScaleDoor";
            this.Size = new System.Drawing.Size(691, 476);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
