/*
 * Edits one ScaleDoorSensor record, either embedded with a header and save/cancel/delete footer,
 * or as a popup that always starts a new entry. All edits go to a clone: LoadData builds it, fresh
 * from InitDataManager in new-entry mode or cloned from the reservoir product kept in
 * SmartProductCompare. FillScaleDoorSensorCanNode then lists the boards for the clone's module,
 * and DisplayData selects the clone's board and number. UpdateData copies the drop-downs back into
 * the clone, which DataChanged compares with SmartProductCompare and SaveData validates and
 * writes. InitForm, AddNewEntry and ResetData all repeat LoadData, fill, display in that order,
 * since the list needs the clone's module and display needs the list.
 */
using ObsaTra.DataManager;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.InitData;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{

    public partial class UcScaleDoorSensor : SmartUserControl
    {

        /// <summary>
        /// Stays null in the popup constructor, so every use is guarded by a null check.
        /// </summary>
        private readonly UcHeader ucHeader;          // Kopfzeile
        private ScaleDoorSensorCtl scaleDoorSensorCtl;
        /// <summary>
        /// Working copy bound to the controls; null when no record is selected or after a delete,
        /// and most methods then return early.
        /// </summary>
        private ScaleDoorSensor cloneScaleDoorSensor;
        private CanNodeCtl canNodeCtl;
        private CircuitBoardCtl circuitBoardCtl;
        /// <summary>
        /// Like ucHeader, only created by the embedded constructor.
        /// </summary>
        private readonly UcSaveCancelDelete ucSaveCancelDelete; // Footer


        /// <summary>
        /// Konstruktor
        /// </summary>
        public UcScaleDoorSensor(FormConnector formConnector)
        {
            InitializeComponent();

            // The footer buttons are wired straight to this control's save, cancel, delete and
            // new-entry handlers.
            this.ucSaveCancelDelete = new UcSaveCancelDelete(false);
            this.ucSaveCancelDelete.btnSave.Click += SaveData;
            this.ucSaveCancelDelete.btnCancel.Click += Cancel;
            this.ucSaveCancelDelete.btnDelete.Click += DeleteData;
            this.ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            this.ucSaveCancelDelete.Dock = DockStyle.Top;
            this.SetButtomControl(ucSaveCancelDelete);

            this.ucHeader = new UcHeader(formConnector);
            this.ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            this.ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(ucHeader);

            // The table keeps its designer size and sits two pixels below the top instead of
            // docking.
            this.tlpGlobal.Dock = DockStyle.None;
            this.tlpGlobal.Top = 2;
            this.PopupMode = false;

            InitForm(formConnector);
        }

        public UcScaleDoorSensor()
        {
            InitializeComponent();

            this.InitFirstFocused(this.drpScaleDoorSensorCanNode);

            // The popup builds its own connector for SCALE_DOOR_SENSORS, keyed to the current
            // module's ScaleDoor.
            FormConnector formConnector = new FormConnector(FormConnectorEnum.SCALE_DOOR_SENSORS);
            ScaleDoor scaleDoor = new ScaleDoor(GetActModuleNr());
            formConnector.DBKey = scaleDoor.DBKey;

            // Both flags must be set before InitForm, because LoadData and DoSaveData branch on
            // them.
            this.PopupMode = true;
            this.NewEntryMode = true;
            InitForm(formConnector);
        }

        private void InitForm(FormConnector formConnector)
        {
            this.SetFormConnector(formConnector);

            // The controllers are fetched before LoadData and FillScaleDoorSensorCanNode, which
            // read scaleDoorSensorCtl and circuitBoardCtl.
            this.circuitBoardCtl = this.GetDataLoader().GetCircuitBoardCtl();
            this.scaleDoorSensorCtl = this.GetDataLoader().GetScaleDoorSensorCtl();
            this.canNodeCtl = this.GetDataLoader().GetCanNodeCtl();

            TranslateComponent();
            SetEditable(LoadData());
            FillScaleDoorSensorCanNode();

            DisplayData();
        }

        #region public

        /// <summary>
        /// Neuen Smart-Eintrag anlegen.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            // Switching to new-entry mode first makes LoadData create a fresh sensor instead of
            // reloading the selected one.
            this.SetNewEditMode(true);
            SetEditable(LoadData());
            FillScaleDoorSensorCanNode();
            DisplayData();
            this.SetFirstFocused(this.drpScaleDoorSensorCanNode);
        }

        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;

            if (ucHeader != null)
                this.ucHeader.SetNewEditMode(state);

            if (ucSaveCancelDelete != null)
            {
                // The first argument reflects the clone present at call time, which from
                // AddNewEntry is still the previously loaded record.
                this.ucSaveCancelDelete.SetButtonFooter((this.cloneScaleDoorSensor != null), state);

                // The duplicate button shows only in new-entry mode, when the domain manager uses
                // domains for the current module and a CanDomainName controller is loaded.
                if (GetDataLoader().GetCanDomainNameCtl() != null)
                    this.ucSaveCancelDelete.SetNewDuplicateVisible(
                        NewEntryMode && GetDomainManager().UseDomain(GetActModuleNr()));
            }
        }

        /// <summary>
        /// Die aktuellen Formulardaten in die Datenbank speichern.
        /// </summary>
        public override bool SaveData()
        {
            bool saveComplete = false;

            // The drop-down values reach the clone before validation. A failed check or write
            // returns false and leaves the edits on screen. On success the connector is updated
            // and ResetData reloads, leaving new-entry mode.
            this.UpdateData();
            if (this.DataValid())
            {
                saveComplete = this.DoSaveData(this.cloneScaleDoorSensor);
                if (saveComplete)
                {
                    this.FormConnector.Update(this.cloneScaleDoorSensor);
                    this.ResetData();
                }
            }

            return saveComplete;
        }

        /// <summary>
        /// Inserts or updates depending on NewEntryMode. After a successful write it refreshes the
        /// GUI, and that refresh depends on whether the control runs as a popup.
        /// </summary>
        private bool DoSaveData(ScaleDoorSensor cloneScaleDoorSensor)
        {
            // Inserts in new-entry mode, otherwise updates the row found by the clone's DBKey.
            bool saveComplete = false;

            // save to database
            if (NewEntryMode)
            {
                saveComplete = this.scaleDoorSensorCtl.Insert(cloneScaleDoorSensor);
            }
            else
            {
                saveComplete = this.scaleDoorSensorCtl.Update(cloneScaleDoorSensor, cloneScaleDoorSensor.DBKey);
            }
            if (!saveComplete) return false;
            // The preset is re-read from the reservoir by the clone's DBKey before any GUI branch
            // runs.
            this.FormConnector.SetSmartProductPreset(
                scaleDoorSensorCtl.GetReservoir().GetSmartProduct(cloneScaleDoorSensor.DBKey, true));

            // ab hier werden die Objekte im GUI angepasst
            if (PopupMode)
            {
                // The stored product is exposed through SmartProductCompare so the opener can read
                // it after OK, as CmdNewCanTeilnehmer_Click does with UcCanNode; the picture-box
                // refresh below is skipped.
                this.SmartProductCompare = scaleDoorSensorCtl.GetReservoir().GetSmartProduct(cloneScaleDoorSensor.DBKey,true);
                MyForm.DialogResult = DialogResult.OK;
                MyForm.Close();
                return saveComplete;
            }
            else
            {
                if (NewEntryMode)
                {
                    // A new embedded entry gets its own menu button under the connector's parent;
                    // the menu is re-sorted and the new button focused.
                    this.SmartProductCompare = scaleDoorSensorCtl.GetReservoir().GetSmartProduct(cloneScaleDoorSensor.DBKey,true);
                    SscButton sscButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), this.SmartProductCompare);
                    this.FormConnector.SortAndDisplayButtonMenue();
                    this.FormConnector.SetFocusedButton(sscButton);
                    this.FormConnector.SetSmartProductPreset(this.SmartProductCompare);
                }
                else
                {
                    this.FormConnector.Update(cloneScaleDoorSensor);
                }
            }

            this.FormConnector.SscButtonMenue.UpdatePictureBoxes();

            return saveComplete;
        }

        /// <summary>
        /// Leaves new-entry mode and reloads the record the connector points to.
        /// </summary>
        internal override void ResetData()
        {
            this.SetNewEditMode(false);
            this.SetEditable(LoadData());
            this.FillScaleDoorSensorCanNode();
            this.DisplayData();
        }

        internal override bool DataChanged()
        {
            // With no clone there is nothing to compare, which counts as unchanged.
            if (cloneScaleDoorSensor == null)
            {
                return false;
            }
            else
            {
                // Equals then compares the refreshed clone with SmartProductCompare, and any
                // difference is logged as a delta string.
                this.UpdateData(); // hier werden die Daten in den Dto übertragen!

                if (cloneScaleDoorSensor == null && SmartProductCompare != null) return true;
                if (cloneScaleDoorSensor != null && !cloneScaleDoorSensor.Equals(SmartProductCompare))
                {
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneScaleDoorSensor));
                    return true;
                }
                return false;
            }
        }

        #endregion

        protected override void UpdateData()
        {
            if (this.cloneScaleDoorSensor == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Update auf cloneScaleDoorSensor == null wurde versucht.");
                return;
            }
            // With no board selected, the clone gets a new CanNode built from its own module
            // number instead of keeping its previous node.
            CircuitBoard circuitBoard = GetSelectedCircuitBoard();
            if (circuitBoard != null)
                this.cloneScaleDoorSensor.SetCanNode(circuitBoard.CanNode);
            else
                this.cloneScaleDoorSensor.SetCanNode(new CanNode(this.cloneScaleDoorSensor.ModuleNr));
            // int.MinValue is passed as the fallback for the number drop-down.
            this.cloneScaleDoorSensor.Number = FormUtils.GetDrpValue(this.drpScaleDoorSensorCanNodeNumber, int.MinValue);

            // Marks controls whose values now differ from those recorded when the record was
            // loaded.
            CheckFormComponendTracker();
        }

        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                // A new sensor for the current module; SmartProductCompare is left untouched here.
                this.cloneScaleDoorSensor = InitDataManager.Instance.InitScaleDoorSensor(GetActModuleNr());
            }
            else
            {
                // With no key, the table is hidden, the footer buttons are switched off and there
                // is no clone.
                if (this.FormConnector.DBKeyIsEmpty())
                {
                    this.tlpGlobal.Visible = false;
                    if (this.ucSaveCancelDelete != null)
                        this.ucSaveCancelDelete.SetButtonFooter(false, false);

                    this.cloneScaleDoorSensor = null;
                    return null;
                }

                this.SmartProductCompare = scaleDoorSensorCtl.GetReservoir().GetSmartProduct(this.FormConnector.DBKey,true);
                // The reservoir product stays in SmartProductCompare as the baseline for
                // DataChanged, while the form edits only its clone.
                cloneScaleDoorSensor = ScaleDoorSensor.Clone(this.SmartProductCompare as ScaleDoorSensor);
            }
            // Reached when either branch produced no sensor; the connector text goes into the
            // error log.
            if (cloneScaleDoorSensor == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR,
                      "Keinen ScaleDoorSensor gefunden für " + FormConnector.ToString());
                return null;
            }

            // The tracker baseline is taken from the freshly loaded clone, so later UpdateData
            // calls mark edits relative to it.
            SetHeaderInfos(cloneScaleDoorSensor, ucHeader, true);
            HighlightInvalidControls(SscMessageContainer);
            this.InitFormComponendTracker();

            return cloneScaleDoorSensor;
        }


        private void SetVisible()
        {
            SetComponentVisible(false);
        }

        /// <summary>
        /// Liste der Platinen für Waagentürsensoren zum aktuellen Modul zuweisen
        /// </summary>
        private void FillScaleDoorSensorCanNode()
        {
            // The board list depends on the clone's module number. Clearing first keeps repeated
            // calls from duplicating entries.
            if (this.cloneScaleDoorSensor == null) return;
            this.drpScaleDoorSensorCanNode.Items.Clear();
            this.drpScaleDoorSensorCanNode.Items.AddRange(
                circuitBoardCtl.GetScaleDoorSensorCircuitBoards(this.cloneScaleDoorSensor.ModuleNr).ToArray());
            // Items are shown through their DisplayMember property.
            this.drpScaleDoorSensorCanNode.DisplayMember = "DisplayMember";
        }


        private void SettScaleDoorSensorCanNode(CanNode canNode)
        {
            // Assigning SelectedItem raises SelectedIndexChanged when the selection changes, which
            // refills the number list.
            drpScaleDoorSensorCanNode.SelectedItem =  circuitBoardCtl.GetCircuitBoard(canNode,true);
        }

        private void FillScaleDoorSensorCanNodeNumber(CircuitBoard circuitBoard)
        {
            // A null board leaves the previous number list in place.
            if (circuitBoard == null) return;
            drpScaleDoorSensorCanNodeNumber.Items.Clear();
            // Offers only the numbers the board reports as available for this clone, then
            // preselects the clone's current number.
            Selector selector = new Selector(circuitBoard.GetScaleDoorSensorCanNodeNumbersAvailable(cloneScaleDoorSensor));
            drpScaleDoorSensorCanNodeNumber.Items.AddRange(selector.GetSelectors());
            drpScaleDoorSensorCanNodeNumber.DisplayMember = selector.DisplayMember;
            drpScaleDoorSensorCanNodeNumber.SelectedItem =  selector.GetSelectorItem(cloneScaleDoorSensor.Number);

        }

        /// <summary>
        /// Daten löschen, wird nur aufgrund des Click-Events aufgerufen!
        /// </summary>
        internal override void DeleteData(object sender, System.EventArgs e)
        {
            // Deleting does nothing when the connector is in CONFIGURATION mode.
            if (this.FormConnector.FormConnectorEnum == FormConnectorEnum.CONFIGURATION)
            {
                return;
            }
            // Deletes only after the user confirms and the controller succeeds; a refusal or
            // failed delete leaves the form unchanged.
            if (FormUtils.AskDelete(Ausgabetexte.ScaleDoorSensor, scaleDoorSensorCtl, cloneScaleDoorSensor)
                    && scaleDoorSensorCtl.Delete(cloneScaleDoorSensor))
            {
                cloneScaleDoorSensor = null;
                this.FormConnector.RemoveSscButton(FormConnector.SscButton);

                // Moves to a neighbouring button. If none exists, the table and footer are hidden,
                // since no record remains to show.
                if (!this.FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    this.tlpGlobal.Visible = false;
                    if (this.ucSaveCancelDelete != null)
                        this.ucSaveCancelDelete.SetButtonFooter(false, false);
                }
            }
        }

        private void TranslateComponent()
        {
            this.lblScaleDoorSensorCanNode.Text = Ausgabetexte.CanNode;
            this.lblScaleDoorSensorCanNodeNumber.Text = Ausgabetexte.Number;
        }

        /// <summary>
        /// A missing clone counts as valid, so saving with nothing loaded passes this check.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneScaleDoorSensor == null) return true;
            SscMessageContainer smc = new SscMessageContainer("Scale Door Sensor");
            FormConnector.Validate(cloneScaleDoorSensor, smc);
            // The header is refreshed with the validation result even when there are no errors.
            if (ucHeader != null) ucHeader.SetHeaderInfo(smc, cloneScaleDoorSensor, true);
            if (smc.HasError())
            {
                MessageBox.Show(
                    smc.GetMessageErrorWarning(false, 5),
                    Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.ScaleDoorSensor), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #region Events
        private void DrpCircuitBoard_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast relies on the list holding only CircuitBoard items, as
            // FillScaleDoorSensorCanNode adds them.
            CircuitBoard circuitBoard = (CircuitBoard)this.drpScaleDoorSensorCanNode.SelectedItem;
            if (circuitBoard != null)
            {
                // Picking a board moves the clone to that board's CanNode at once and offers that
                // board's free numbers.
                cloneScaleDoorSensor.SetCanNode(circuitBoard.CanNode);
                FillScaleDoorSensorCanNodeNumber(circuitBoard);
            }
        }


        #endregion

        protected override void DisplayData()
        {
            if (cloneScaleDoorSensor == null) return;

            this.tlpGlobal.Visible = true;
            if (this.ucSaveCancelDelete != null)
                this.ucSaveCancelDelete.SetButtonFooter((this.SmartProductCompare != null), this.NewEntryMode);

            // Header validation runs only for stored records, so a blank new entry shows no errors
            // yet.
            if (this.ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer smc = new SscMessageContainer("Scale Door Sensor");
                FormConnector.Validate(cloneScaleDoorSensor, smc);
                this.ucHeader.SetHeaderInfo(smc, cloneScaleDoorSensor, true);
            }

            // The module-numbers panel shows the domain state description only when the loader's
            // major version is above 51.
            if (DataLoaderFactory.Instance.GetMajorVersion() > 51)
            {
                this.pnlModulNumbers.Visible = true;
                this.lblModulNumbers.Text =
                       GetDataLoader().GetDomainManager().GetDomainStateDescription(cloneScaleDoorSensor);
            }
            else
            {
                this.pnlModulNumbers.Visible = false;
            }

            SettScaleDoorSensorCanNode(cloneScaleDoorSensor.CanNode);
            // The number list is filled explicitly, since the selection step above raises the
            // change event only when the index actually changes.
            FillScaleDoorSensorCanNodeNumber(circuitBoardCtl.GetCircuitBoard(cloneScaleDoorSensor.CanNode,true));

            this.tlpGlobal.Visible = true;
            if (this.ucSaveCancelDelete != null)
            {
                // This overrides the earlier footer setting, now keyed on the clone instead of
                // SmartProductCompare.
                this.ucSaveCancelDelete.SetButtonFooter((cloneScaleDoorSensor != null), NewEntryMode);
            }

            // For stored records this can pop up the error box as soon as an invalid record is
            // displayed.
            if (!this.NewEntryMode) this.DataValid();
            SetVisible();
        }

        private CircuitBoard GetSelectedCircuitBoard()
        {
            if (this.drpScaleDoorSensorCanNode.SelectedItem != null)
                return (CircuitBoard)this.drpScaleDoorSensorCanNode.SelectedItem;
            return null;
        }

        private void CmdNewCanTeilnehmer_Click(object sender, EventArgs e)
        {

            // The popup offers the boards the factory reports as available for scale door sensors.
            UcCanNode ucCanNode = new UcCanNode(
            ((this.GetDataLoader().GetCircuitBoardCtl().GetFactory()) as CircuitBoardFactory)
                .GetCircuitBoardAvailableScaleDoorSensors());

            // Both the popup control and its form are disposed when the dialog closes.
            using (SmartUserControl ucPopupCanNode = ucCanNode)
            {
                using (SscPopupForm popupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.CanNode, ucPopupCanNode))
                {
                    if (popupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // After OK, a node saved in the popup replaces the clone's node; the list
                        // is refilled and the selection restored either way.
                        if (ucCanNode.SmartProductCompare != null)
                        {
                            this.cloneScaleDoorSensor.SetCanNode((CanNode)ucCanNode.SmartProductCompare);
                        }
                        FillScaleDoorSensorCanNode();
                        SettScaleDoorSensorCanNode(this.cloneScaleDoorSensor.CanNode);
                    }
                }
            }
        }

        private void InitFormComponendTracker()
        {
            this.formComponentTracker = new FormComponentTracker();
            // Records the starting node text and number against their drop-downs and labels for
            // later change marking.
            this.formComponentTracker.InitComponentString(this.drpScaleDoorSensorCanNode, this.lblScaleDoorSensorCanNode, this.cloneScaleDoorSensor.CanNode.ToTechStringOrEmpty());
            this.formComponentTracker.InitComponentInt(this.drpScaleDoorSensorCanNodeNumber, this.lblScaleDoorSensorCanNodeNumber, this.cloneScaleDoorSensor.Number);
        }

        private void CheckFormComponendTracker()
        {
            // Returns when no baseline has been recorded yet or no record is loaded.
            if (this.formComponentTracker == null || cloneScaleDoorSensor == null) return;
            formComponentTracker.SetColorIfChangedString(this.drpScaleDoorSensorCanNode, this.lblScaleDoorSensorCanNode, cloneScaleDoorSensor.CanNode.ToTechStringOrEmpty());
            formComponentTracker.SetColorIfChangedInt(this.drpScaleDoorSensorCanNodeNumber, this.lblScaleDoorSensorCanNodeNumber, cloneScaleDoorSensor.Number);
        }
    }
}
