/*
 * Edits one scale record: a working copy called cloneScale is filled either from a freshly
 * initialised scale or from a clone of the stored one, shown in the controls, written back from
 * them in UpdateData, and stored through scaleCtl by Insert or Update. Embedded use gets a header
 * and a save/cancel/delete/new footer. The parameterless popup form instead closes its dialog with
 * OK after saving and hands the saved product back through SmartProductCompare. Range-limited
 * numbers pass through RangeValue fields, which hold the value between load, display and update. A
 * FormComponentTracker stores the loaded values and colours the fields that differ after each
 * update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Stammdaten.Scales;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;
using ObsaTra.Properties;

namespace ObsaTra.Formulare.SystemComponents
{
	/// <summary>
	/// Fills the SmartUserControl hooks (LoadData, DisplayData, UpdateData, SaveData, DeleteData,
	/// DataChanged) for scales. Nearly every method depends on cloneScale and returns early or does
	/// nothing when it is null.
	/// </summary>
	public class UcScales_Old : SmartUserControl
	{
        private UcHeader ucHeader;
        /// <summary>
        /// The controllers in these fields are fetched in InitForm and stay null until it runs, so
        /// nothing that loads or fills lists may run before it.
        /// </summary>
        private ScaleCtl scaleCtl;
        private ScaleDoorCtl scaleDoorCtl;

        /// <summary>
        /// Working copy of the edited scale. It is null when the connector has no record key, after
        /// a delete, and after a new entry has been inserted.
        /// </summary>
        private Scale cloneScale;
        private CanNodeCtl canNodeCtl;
        private CircuitBoardCtl circuitBoardCtl;
        private ContainerScalePoolCtl containerScalePoolCtl;

        private IContainer components = null;
        private Label lblName;
        private TextBox edtName;
        private Label lblMode;
        private ComboBox drpMode;
        private Label lblScaleDoor;
        private ComboBox drpScaleDoor;
        private Label lblAdjust;
        private GroupBox grbJustierung;
        private Label lblDigitsPerContentUnit;
        private Label lblAdjustedTara;
        private TextBox nmDigitsPerContentUnit;
        private TextBox edtAdjustedTara;
        private Label lblCanMember;
        private ComboBox drpCanMember;
        private ComboBox drpCircuitBoardNo;
        private Label lblContainerScalePool;
        private ComboBox drpContainerScalePool;
        private Label lblArticle;
        private TableLayoutPanel tlpGlobal;
        private TableLayoutPanel tlpJustierung;
        private Button cmdNewDoor;
        private Button cmdNewCanNode;
        private Button cmdNewContainerScalePool;
        private TextBox edtArtikel;
        private Label lblActive;
        private CheckBox chkbxActive;
        private GroupBox gbSpezialeinstellungen;
        private TableLayoutPanel tlpSpezialeinstellungen;
        private TextBox nmRelevanceTimeoutSeconds;
        private Label lblRelevanceTimeoutSeconds;
        private Label lblRelevanceThresholdDigits;
        private Label lblDriftLimitMl;
        private TextBox nmDriftLimitMl;
        private Label lblDriftThresholdDigits;
        private Label lblValidityThresholdDigits;
        private TextBox nmDriftThresholdDigits;
        private Label lblRelevanceThresholdDigitsInfo;
        private Label lblRelevanceTimeoutSecondsInfo;
        private Label lblValidityThresholdDigitsInfo;
        private Label lblDriftThresholdDigitsInfo;
        private Label lblDriftLimitMlInfo;
        private Label lblCapacity;
        private TextBox nmCapacity;
        private Label lblCapacityInfo;
        private TextBox nmValidityThresholdDigits;
        private Label lblParams;
        private TextBox nmRelevanceThresholdDigits;

        #region Methoden
        /// <summary>
        /// Each RangeValue is built from the SysParams range of the same name. LoadData sets Value,
        /// DisplayData shows ToString, UpdateData parses the text back with SetValue, and
        /// TranslateComponent prints Min and Max.
        /// </summary>
        private RangeValue RelevanceThresholdDigits = new RangeValue(SysParams.GetRange<Range>("RelevanceThresholdDigits"));
        private RangeValue RelevanceTimeoutSeconds = new RangeValue(SysParams.GetRange<Range>("RelevanceTimeoutSeconds"));
        private RangeValue ValidityThresholdDigits = new RangeValue(SysParams.GetRange<Range>("ValidityThresholdDigits"));
        private RangeValue DriftThresholdDigits = new RangeValue(SysParams.GetRange<Range>("DriftThresholdDigits"));
        private RangeValue DriftLimitMl = new RangeValue(SysParams.GetRange<Range>("DriftLimitMl"));
        private RangeValue DigitsPerContentUnit = new RangeValue(SysParams.GetRange<Range>("DigitsPerContentUnit"));
        private RangeValue Capacity = new RangeValue(SysParams.GetRange<Range>("Capacity"));

        private UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Embedded mode. The footer and header are created before InitForm because InitForm's
        /// LoadData and DisplayData pass ucHeader on and set up the footer buttons.
        /// </summary>
        public UcScales_Old(FormConnector formConnector)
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

        /// <summary>
        /// Popup-Mode
        /// </summary>
        public UcScales_Old()
        {
            InitializeComponent();
            // A local connector for the scales form stands in for the one a host would pass in.
            FormConnector formConnector = new FormConnector(FormConnectorEnum.SCALES);
            PopupMode = true;
            // Setting both modes before InitForm makes LoadData create a new scale instead of
            // cloning a stored one, and makes SaveData close the popup.
            NewEntryMode = true;

            InitForm(formConnector);

            InitFirstFocused(edtName);
        }

        /// <summary>
        /// Order matters here: the connector is set first and the controllers are fetched next,
        /// because LoadData and DisplayData read both.
        /// </summary>
        private void InitForm(FormConnector argFormConnector)
        {
            SetFormConnector(argFormConnector);

            WikiPage = "Waagen";

            circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            scaleCtl = GetDataLoader().GetScaleCtl();
            scaleDoorCtl = GetDataLoader().GetScaleDoorCtl();
            canNodeCtl = GetDataLoader().GetCanNodeCtl();

            containerScalePoolCtl = GetDataLoader().GetContainerScalePoolCtl();

            // The name box takes its length limit from the global basic settings.
            edtName.MaxLength = DataManager.DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;

            // SetEditable gets the loaded scale, or null when nothing could be loaded.
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// Switches to new-entry mode before reloading, so LoadData creates an initialised scale
        /// for the current module instead of reloading the selected one.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtName);
        }

        /// <summary>
        /// The footer is told whether a working copy exists and whether this is a new entry.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;

            ucHeader.SetNewEditMode(state);
            ucSaveCancelDelete.SetButtonFooter(cloneScale != null, state);
        }

        /// <summary>
        /// Flow: copy the controls into cloneScale, validate, then insert or update. A failed
        /// insert returns false at once and skips every step below. After a failed update the steps
        /// below still run, and the return value alone shows the failure. An invalid record falls
        /// through to SetStateSaveData with false.
        /// </summary>
        public override bool SaveData()
        {
            bool saved = false;
            bool isResetDataNeeded = false;
            UpdateData();

            if (DataValid())
            {
                if (NewEntryMode)
                {
                    if (scaleCtl.Insert(cloneScale))
                    {
                        saved = true;
                    }
                    else
                    {
                        SetStateSaveData(saved);
                        return saved;
                    }
                }
                else
                {
                    if (scaleCtl.Update(cloneScale, cloneScale.DBKey))
                        saved = true;
                }

                // In popup mode the stored product is handed back through SmartProductCompare. The
                // opener reads it after DialogResult.OK, as the CmdNew..._Click handlers here do
                // for their own popups.
                if (PopupMode)
                {
                    SmartProductCompare = scaleCtl.GetReservoir().GetSmartProduct(cloneScale.DBKey);
                    MyForm.DialogResult = DialogResult.OK;
                    MyForm.Close();
                    return saved;
                }
                else
                {
                    // The product is fetched again from the reservoir, so the menu button shows
                    // the stored state and not the working copy.
                    var currentScale = scaleCtl.GetReservoir().GetSmartProduct(cloneScale.DBKey);

                    FormConnector.SetSmartProductPreset(currentScale); // Scale muss im FormConnector gesetzt sein, wenn AddNewSscButton() ausgerufen wird.

                    if (NewEntryMode)
                    {
                        // Once the working copy is cleared, DataChanged and DeleteData treat the
                        // control as empty until a reload.
                        cloneScale = null;
                        var currentSscButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), currentScale);
                        FormConnector.SortAndDisplayButtonMenue();
                        FormConnector.SetFocusedButton(currentSscButton);
                    }
                    else
                    {
                        // For an existing scale only its button is refreshed. No new button is
                        // added.
                        FormConnector.Update(currentScale);
                    }

                    if (isResetDataNeeded)
                        ResetData();
                }
            }
            SetStateSaveData(saved);
            return saved;
        }

        /// <summary>
        /// Leaves new-entry mode, reloads from the stored scale, redraws, then recolours the
        /// fields. LoadData has already reset the tracker, so no field is marked.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Copies every control back into cloneScale. A null working copy is only logged, so
        /// callers can call this without checking.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneScale == null)
            {
                LogWriter.Instance.Log(MessageType.WARNING, Convert.ToString(@"Update auf cloneScale == null wurde versucht."));
                return;
            }

            // The CAN member list holds CircuitBoard objects, and the scale stores only the
            // board's CAN node. With no board selected, a new CanNode built from the scale's
            // module number is set instead.
            CircuitBoard canNode = (CircuitBoard)drpCanMember.SelectedItem;

            cloneScale.Name = edtName.Text;

            if (canNode != null)
            {
                cloneScale.SetCanNode(canNode.CanNode);
            }
            else
            {
                cloneScale.SetCanNode(new CanNode(cloneScale.ModuleNr));
            }

            // The number comes from the list that FillNo filled with the numbers still free on the
            // selected board.
            cloneScale.Number = FormUtils.GetDrpValue(drpCircuitBoardNo);
            cloneScale.Mode = (ScaleModeEnum)FormUtils.GetDrpValue(drpMode);
            cloneScale.SetScaleDoor((ScaleDoor)drpScaleDoor.SelectedItem);

            // The pool is cleared whenever nothing is selected. This happens, for example, when
            // the module has no pools at all.
            if (drpContainerScalePool.SelectedItem != null)
            {
                cloneScale.SetContainerScalePool((ContainerScalePool)drpContainerScalePool.SelectedItem);
            }
            else
            {
                cloneScale.SetContainerScalePool(null);
            }

            // The text boxes are plain TextBoxes, so RangeValue.SetValue does the parsing of each
            // typed value.
            cloneScale.RelevanceTimeoutSeconds = RelevanceTimeoutSeconds.SetValue(nmRelevanceTimeoutSeconds.Text);
            cloneScale.RelevanceThresholdDigits = RelevanceThresholdDigits.SetValue(nmRelevanceThresholdDigits.Text);
            cloneScale.ValidityThresholdDigits = ValidityThresholdDigits.SetValue(nmValidityThresholdDigits.Text);
            cloneScale.DriftThresholdDigits = DriftThresholdDigits.SetValue(nmDriftThresholdDigits.Text);
            cloneScale.DriftLimitMl = DriftLimitMl.SetValue(nmDriftLimitMl.Text);
            cloneScale.DigitsPerContentUnit = DigitsPerContentUnit.SetValue(nmDigitsPerContentUnit.Text);
            cloneScale.Capacity = Capacity.SetValue(nmCapacity.Text);

            // Active is stored as an integer flag: 1 when ticked, 0 when not.
            if (chkbxActive.Checked)
                cloneScale.Active = 1;
            else
                cloneScale.Active = 0;

            // Running the change check here recolours the labels every time the data is read back
            // from the controls.
            CheckFormComponendTracker();
        }

        /// <summary>
        /// Returns false when there is no connector, when there is no record key outside new-entry
        /// mode, or when the working copy is gone. Otherwise it reads the controls back and
        /// compares the result with the stored scale.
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

            if (cloneScale == null)
            {
                LogWriter.Instance.Log(MessageType.INFO, Convert.ToString("Datensatz bereits gelöscht oder Focus nach Neuanlage gewechselt? --> Exit"));
                return false;
            }

            UpdateData();

            if (!cloneScale.Equals(GetOldScale()))
            {
                // A field delta is logged only for existing scales, because in new-entry mode
                // GetOldScale returns null and there is nothing to compare against.
                if (!NewEntryMode)
                    LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(GetOldScale(), cloneScale, true));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the working copy. New entries get an initialised scale for the active module.
        /// With an empty record key the layout and the delete button are hidden and null is
        /// returned. Otherwise the stored scale is cloned, so edits do not touch the reservoir
        /// object until a save.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneScale = InitDataManager.Instance.InitScale(GetActModuleNr());
            }
            else
            {
                if (FormConnector.DBKeyIsEmpty())
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetDeleteVisible(false);
                    cloneScale = null;
                    return null;
                }

                cloneScale = Scale.Clone(GetOldScale());
            }

            // Covers the case where initialisation or cloning produced no scale.
            if (cloneScale == null)
            {
                return null;
            }

            // The range holders are loaded here so that DisplayData can print them and UpdateData
            // can parse against the same ranges.
            RelevanceThresholdDigits.Value = cloneScale.RelevanceThresholdDigits;
            RelevanceTimeoutSeconds.Value = cloneScale.RelevanceTimeoutSeconds;
            ValidityThresholdDigits.Value = cloneScale.ValidityThresholdDigits;
            DriftThresholdDigits.Value = cloneScale.DriftThresholdDigits;
            DriftLimitMl.Value = cloneScale.DriftLimitMl;
            DigitsPerContentUnit.Value = cloneScale.DigitsPerContentUnit;
            Capacity.Value = cloneScale.Capacity;

            SetHeaderInfos(cloneScale, ucHeader);
            HighlightInvalidControls(SscMessageContainer);
            // The tracker is reset on every load, so change colouring always compares against the
            // values just loaded.
            InitFormComponendTracker();

            return cloneScale;
        }

        /// <summary>
        /// Fills the lists before setting any selection text. FillCanNodes runs before FillNo
        /// because FillNo needs the board of the scale's CAN node. Selecting a board can raise
        /// drpCanMember's SelectedIndexChanged, and that handler refills the numbers as well.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneScale == null)
                return;

            FillCanNodes();
            FillNo(circuitBoardCtl.GetCircuitBoard(cloneScale.CanNode));
            FillBetriebsart();
            FillScaleDoors();
            FillContainerScalePool();

            edtName.Text = cloneScale.Name;
            chkbxActive.Checked = cloneScale.Active != 0;

            nmRelevanceTimeoutSeconds.Text = RelevanceTimeoutSeconds.ToString();
            nmRelevanceThresholdDigits.Text = RelevanceThresholdDigits.ToString();
            nmValidityThresholdDigits.Text = ValidityThresholdDigits.ToString();
            nmDriftThresholdDigits.Text = DriftThresholdDigits.ToString();
            nmDriftLimitMl.Text = DriftLimitMl.ToString();
            nmDigitsPerContentUnit.Text = DigitsPerContentUnit.ToString();
            nmCapacity.Text = Capacity.ToString();

            // The adjusted tare is worked out by MuxScale from the working copy and shown in a
            // disabled box.
            edtAdjustedTara.Text = new MuxScale(cloneScale).GetAdjustedTara();
            edtArtikel.Text = GetArticleText();

            // The mode sets which rows are visible, and TranslateComponent picks the label for the
            // adjustment value.
            SetVisibleOpenCargo(cloneScale.Mode == ScaleModeEnum.OPEN_CARGO);

            SetVisible();
            // Validation messages are shown only for existing records in embedded mode, since only
            // then is there a header to show them in.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer validation = new SscMessageContainer("Scale");
                FormConnector.Validate(cloneScale, validation);
                ucHeader.SetHeaderInfo(validation, cloneScale);
                HighlightInvalidControls(validation);
            }

            TranslateComponent(cloneScale.Mode == ScaleModeEnum.OPEN_CARGO);
        }

        /// <summary>
        /// Builds the article text from the scale's key: the key's drink article first, then each
        /// dedicated article that has one. For example, "A, B, C" for article A with dedicated
        /// articles B and C. Without a key, or a key without a drink article, the not-assigned text
        /// is returned, even if dedicated articles exist.
        /// </summary>
        private string GetArticleText()
        {
            string artikel = string.Empty;
            Key key = GetDataLoader().GetKeyCtl().GetKey(cloneScale);
            List<DedicatedArticle> dedicatedArticles = GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(key);
            if (key != null && key.DrinkArticle != null)
            {
                artikel = key.DrinkArticle.DisplayMember;
                foreach (DedicatedArticle dedicatedArticle in dedicatedArticles)
                {
                    if (dedicatedArticle.DrinkArticle != null)
                    {
                        artikel += ", " + dedicatedArticle.DrinkArticle.DisplayMember;
                    }
                }
            }
            else
            {
                artikel = Ausgabetexte.NotAssigned;
            }

            return artikel;
        }

        /// <summary>
        /// Guesses a board for a new scale from the last product that was edited. For a scale it
        /// picks that scale's board. For anything else it picks the first 6610 scale board of that
        /// product's module. When there is no such board, the selection is left unchanged.
        /// </summary>
        private void ForecastCanNode(SmartProduct lastEditSmartProduct)
        {
            if (lastEditSmartProduct is Scale == false)
            {
                List<CircuitBoard> circuitBoards = circuitBoardCtl.GetCircuitBoards(lastEditSmartProduct.ModuleNr, CircuitBoardEnum.SCALE_MODULE_6610);
                if (circuitBoards.Count != 0)
                {
                    drpCanMember.SelectedItem = circuitBoards.First();
                }

                return;
            }

            drpCanMember.SelectedItem = circuitBoardCtl.GetCircuitBoard(((Scale)lastEditSmartProduct).CanNode);
        }

        private void FillContainerScalePool()
        {
            drpContainerScalePool.Items.Clear();

            if (cloneScale.ContainerScalePool == null)
            {
                drpContainerScalePool.Items.Add(Ausgabetexte.NotAssigned);
            }

            drpContainerScalePool.Items.Clear();
            // The list offers only pools of the scale's own module, and the pool already set on
            // the scale is then selected.
            drpContainerScalePool.Items.AddRange(containerScalePoolCtl.GetReservoir().GetSmartProducts(cloneScale.ModuleNr).ToArray());
            drpContainerScalePool.DisplayMember = "DisplayMember";

            drpContainerScalePool.SelectedItem = cloneScale.ContainerScalePool;
        }

        /// <summary>
        /// Offers the doors of the scale's module and selects the one already set on the scale. A
        /// door created in the popup shows up here after the refill.
        /// </summary>
        private void FillScaleDoors()
        {
            drpScaleDoor.Items.Clear();
            drpScaleDoor.Items.AddRange(scaleDoorCtl.GetReservoir().GetSmartProducts(cloneScale.ModuleNr).ToArray());
            drpScaleDoor.DisplayMember = "DisplayMember";

            drpScaleDoor.SelectedItem = cloneScale.ScaleDoor;
        }

        /// <summary>
        /// New entries may pick any scale mode. An existing scale gets a list holding only its
        /// current mode, so the mode cannot be changed here once the scale exists.
        /// </summary>
        private void FillBetriebsart()
        {
            Selector seletor = new Selector(typeof(ScaleModeEnum));

            drpMode.Items.Clear();
            foreach (SelectorItem item in seletor.GetSelectors())
            {
                if (NewEntryMode || item.Id == (int)cloneScale.Mode)
                    drpMode.Items.Add(item);
            }
            drpMode.DisplayMember = seletor.DisplayMember;

            drpMode.SelectedItem = seletor.GetSelectorItem((int)cloneScale.Mode);
        }

        /// <summary>
        /// Lists the 6610, 6612 and fallback scale boards of the module, in that order. A new scale
        /// without a CAN node gets its board suggested by ForecastCanNode instead of a lookup.
        /// </summary>
        private void FillCanNodes()
        {
            drpCanMember.Items.Clear();

            drpCanMember.Items.AddRange(circuitBoardCtl.GetCircuitBoards(cloneScale.ModuleNr, CircuitBoardEnum.SCALE_MODULE_6610).ToArray());
            drpCanMember.Items.AddRange(circuitBoardCtl.GetCircuitBoards(cloneScale.ModuleNr, CircuitBoardEnum.SCALE_MODULE_6612).ToArray());
            drpCanMember.Items.AddRange(circuitBoardCtl.GetCircuitBoards(cloneScale.ModuleNr, CircuitBoardEnum.SCALE_MODULE_FALBACK).ToArray());
            drpCanMember.DisplayMember = "DisplayMember";

            if (NewEntryMode && cloneScale.CanNode == null)
            {
                ForecastCanNode(FormConnector.GetSmartProductPreset());
                return;
            }

            drpCanMember.SelectedItem = circuitBoardCtl.GetCircuitBoard(cloneScale.CanNode);
        }

        /// <summary>
        /// Offers the scale numbers that are still free on the board for this scale. The scale's
        /// own number is selected; if it is not offered, the first free number is selected. A null
        /// board leaves the list as it was.
        /// </summary>
        private void FillNo(CircuitBoard circuitBoard)
        {
            if (circuitBoard != null)
            {
                Selector tempSelector = new Selector(circuitBoard.GetScaleNumbersAvailable(cloneScale));

                drpCircuitBoardNo.Items.Clear();
                drpCircuitBoardNo.Items.AddRange(tempSelector.GetSelectors());
                drpCircuitBoardNo.DisplayMember = tempSelector.DisplayMember;

                drpCircuitBoardNo.SelectedItem = tempSelector.GetSelectorItem(cloneScale.Number);

                if (drpCircuitBoardNo.SelectedItem == null && tempSelector.GetSelectors().Count() != 0)
                {
                    drpCircuitBoardNo.SelectedItem = tempSelector.GetSelectors().First();
                }
            }
        }

        /// <summary>
        /// Shows the layout again, since LoadData or DeleteData may have hidden it, and refreshes
        /// the footer for the current mode.
        /// </summary>
        private void SetVisible()
        {
            tlpGlobal.Visible = true;

            if (ucSaveCancelDelete != null)
                ucSaveCancelDelete.SetButtonFooter(cloneScale != null, NewEntryMode);

            SetComponentVisible(false);
        }

        /// <summary>
        /// Does nothing for an undefined connector, when no record is loaded, or when the user
        /// declines the prompt. After the delete it removes the menu button and moves to a
        /// neighbouring one. If there is none, it hides the layout and the footer buttons.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if ((int)FormConnector.FormConnectorEnum == (int)FormConnectorEnum.UNDEFINED)
                return;

            if (cloneScale == null) return;

            if (!FormUtils.AskDelete(Ausgabetexte.Device, scaleCtl, cloneScale)) return;

            if (scaleCtl.Delete(cloneScale))
            {
                cloneScale = null;

                FormConnector.RemoveSscButton(FormConnector.SscButton);

                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    tlpGlobal.Visible = false;
                    ucSaveCancelDelete.SetButtonFooter(false, false);
                }
            }
        }

        /// <summary>
        /// Sets every label text. The info labels show a unit and the allowed range; for example, a
        /// range of 10 to 500 gives the Digits text followed by " (10 - 500)". The relevance
        /// threshold info also gets the computed threshold.
        /// </summary>
        private void TranslateComponent(bool chkOpenCargo)
        {
            lblRelevanceThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + RelevanceThresholdDigits.Min + " - " + RelevanceThresholdDigits.Max + ")" + GetCalcRelevanzschwelle(cloneScale);
            lblRelevanceTimeoutSecondsInfo.Text = Ausgabetexte.Seconds + " (" + RelevanceTimeoutSeconds.Min + " - " + RelevanceTimeoutSeconds.Max + ")";
            lblValidityThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + ValidityThresholdDigits.Min + " - " + ValidityThresholdDigits.Max + ")";
            lblDriftThresholdDigitsInfo.Text = Ausgabetexte.Digits + " (" + DriftThresholdDigits.Min + " - " + DriftThresholdDigits.Max + ")";
            lblDriftLimitMlInfo.Text = Ausgabetexte.ml + " (" + DriftLimitMl.Min + " - " + DriftLimitMl.Max + ")";
            lblCapacityInfo.Text = Ausgabetexte.Piece + " (" + Capacity.Min + " - " + Capacity.Max + ")";

            lblParams.Text = Ausgabetexte.DeviceParams;
            lblCapacity.Text = Ausgabetexte.ScaleCapacity;
            lblActive.Text = Ausgabetexte.Active;
            lblName.Text = Ausgabetexte.Description;
            lblMode.Text = Ausgabetexte.OperatingMode;
            lblCanMember.Text = Ausgabetexte.CanMember;
            lblRelevanceThresholdDigits.Text = Ausgabetexte.RelevanceThresholdDigits;
            lblRelevanceTimeoutSeconds.Text = Ausgabetexte.RelevanceTimeoutSeconds;
            lblValidityThresholdDigits.Text = Ausgabetexte.ValidityThresholdDigits;
            lblDriftThresholdDigits.Text = Ausgabetexte.DriftThresholdDigits;
            lblDriftLimitMl.Text = Ausgabetexte.DriftLimitMl;

            // In open-cargo mode the adjustment value gets the per-litre label; otherwise it gets
            // the per-content-unit label.
            if (chkOpenCargo)
                lblDigitsPerContentUnit.Text = Ausgabetexte.DigitsPerContentL;
            else
                lblDigitsPerContentUnit.Text = Ausgabetexte.DigitsPerContentUnit;

            lblAdjustedTara.Text = Ausgabetexte.AdjustedTara;
            lblContainerScalePool.Text = Ausgabetexte.ContainerScalePool;
            lblScaleDoor.Text = Ausgabetexte.ScaleDoor;
            // The checkbox text is cleared because lblActive already names the field.
            chkbxActive.Text = "";
        }

        /// <summary>
        /// Asks scaleCtl for the computed threshold of the current working copy. A value of -1 or
        /// below gives an empty suffix. For example, 0.5 gives " rechnerische Relevanzschwelle:
        /// 0.5", with the float formatted by ToString.
        /// </summary>
        private string GetCalcRelevanzschwelle(Scale cloneScale)
        {
            float kgPerSecond = scaleCtl.GetRelevanzschwelle(cloneScale);

            if (kgPerSecond > -1)
                return " rechnerische Relevanzschwelle: " + kgPerSecond.ToString();
            else
                return "";
        }


        /// <summary>
        /// When no record is loaded this counts as valid. Otherwise the base check runs, with the
        /// header for reporting.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneScale == null)
                return true;

            return DataValid(cloneScale, ucHeader);
        }

        /// <summary>
        /// Moves the working copy to the chosen board's CAN node at once, so that FillNo can offer
        /// the numbers free on that board.
        /// </summary>
        private void DrpCanTeilnehmer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CircuitBoard circuitBoard = (CircuitBoard)drpCanMember.SelectedItem;

            cloneScale.SetCanNode(circuitBoard.CanNode);
            //zugeordnete Waagen-Nr. in das Drop-Down hinzufügen
            FillNo(circuitBoard);
        }

        /// <summary>
        /// Looks up the stored scale again on every call. It returns null in new-entry mode,
        /// because no stored scale exists yet.
        /// </summary>
        private Scale GetOldScale()
        {
            if (NewEntryMode)
                return null;

            return scaleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey);
        }

        /// <summary>
        /// A mode drop-down value of 1 is treated here as open cargo.
        /// </summary>
        private void DrpBetriebsart_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVisibleOpenCargo(FormUtils.GetDrpValue(drpMode) == 1 ? true : false);
        }

        /// <summary>
        /// Open cargo shows the pool row, its new button and the drift limit. Otherwise the
        /// capacity row is shown. The labels are then redone because the adjustment label depends
        /// on the mode.
        /// </summary>
        private void SetVisibleOpenCargo(bool chkOpenCargo)
        {
            lblContainerScalePool.Visible = chkOpenCargo;
            drpContainerScalePool.Visible = chkOpenCargo;
            cmdNewContainerScalePool.Visible = chkOpenCargo;

            lblDriftLimitMl.Visible = chkOpenCargo;
            nmDriftLimitMl.Visible = chkOpenCargo;
            lblDriftLimitMlInfo.Visible = chkOpenCargo;

            lblCapacity.Visible = !chkOpenCargo;
            lblCapacityInfo.Visible = !chkOpenCargo;
            nmCapacity.Visible = !chkOpenCargo;

            TranslateComponent(chkOpenCargo);
        }

        /// <summary>
        /// Opens the door editor for this scale. On OK the new door, if one was returned, is set on
        /// the working copy, and the list is refilled so that it appears and is selected.
        /// </summary>
        private void CmdNewDoor_Click(object sender, EventArgs e)
        {
            using (SmartUserControl userControl = new UcScaleDoor(cloneScale))
            {
                using (SscPopupForm popupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.ScaleDoor, userControl))
                {
                    if (popupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (userControl.SmartProductCompare != null)
                        {
                            cloneScale.SetScaleDoor((ScaleDoor)userControl.SmartProductCompare);
                        }
                        FillScaleDoors();
                    }
                }
            }
        }

        /// <summary>
        /// The CAN node popup offers only 6610 and 6612 boards. On OK the returned node is set on
        /// the working copy before the refill, so FillCanNodes selects its board.
        /// </summary>
        private void CmdNewCanNode_Click(object sender, EventArgs e)
        {
            List<CircuitBoardEnum> circuitBoardVisible = new List<CircuitBoardEnum>();
            circuitBoardVisible.Add(CircuitBoardEnum.SCALE_MODULE_6610);
            circuitBoardVisible.Add(CircuitBoardEnum.SCALE_MODULE_6612);
            using (SmartUserControl userControl = new UcCanNode(circuitBoardVisible))
            {
                using (SscPopupForm popupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, userControl))
                {
                    if (popupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (userControl.SmartProductCompare != null)
                        {
                            cloneScale.SetCanNode((CanNode)userControl.SmartProductCompare);
                        }
                        FillCanNodes();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for pools: on OK the returned pool is set on the working copy, and the
        /// refill selects it.
        /// </summary>
        private void CmdNewContainerScalePool_Click(object sender, EventArgs e)
        {
            using (SmartUserControl userControl = new UcScaleOpenCargo())
            {
                using (SscPopupForm popupForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.Scales, userControl))
                {
                    if (popupForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (userControl.SmartProductCompare != null)
                        {
                            cloneScale.SetContainerScalePool((ContainerScalePool)userControl.SmartProductCompare);
                        }
                        FillContainerScalePool();
                    }
                }
            }
        }

        /// <summary>
        /// Records the loaded values as the baseline for each field. The CAN member field is
        /// tracked as the CAN node text plus the scale number, so a change to either marks that
        /// field.
        /// </summary>
        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();

            formComponentTracker.InitComponentString(edtName, lblName, cloneScale.Name);
            formComponentTracker.InitComponentInt(drpMode, lblMode, (int)cloneScale.Mode);
            formComponentTracker.InitComponentString(drpScaleDoor, lblScaleDoor, Util.ToTechStringOrEmpty(cloneScale.ScaleDoor));
            formComponentTracker.InitComponentString(drpCanMember, lblCanMember, Util.ToTechStringOrEmpty(cloneScale.CanNode) + Convert.ToString(cloneScale.Number));
            formComponentTracker.InitComponentString(drpContainerScalePool, lblContainerScalePool, Util.ToTechStringOrEmpty(cloneScale.ContainerScalePool));
            formComponentTracker.InitComponentInt(chkbxActive, lblActive, cloneScale.Active);
            formComponentTracker.InitComponentInt(nmRelevanceThresholdDigits, lblRelevanceThresholdDigits, cloneScale.RelevanceThresholdDigits);
            formComponentTracker.InitComponentInt(nmRelevanceTimeoutSeconds, lblRelevanceTimeoutSeconds, cloneScale.RelevanceTimeoutSeconds);
            formComponentTracker.InitComponentInt(nmDriftLimitMl, lblDriftLimitMl, cloneScale.DriftLimitMl);
            formComponentTracker.InitComponentInt(nmDriftThresholdDigits, lblDriftThresholdDigits, cloneScale.DriftThresholdDigits);
            formComponentTracker.InitComponentInt(nmCapacity, lblCapacity, cloneScale.Capacity);
            formComponentTracker.InitComponentInt(nmValidityThresholdDigits, lblValidityThresholdDigits, cloneScale.ValidityThresholdDigits);
        }

        /// <summary>
        /// Compares the current working copy with the baseline and colours the changed fields. It
        /// does nothing before a load or when no record is loaded.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneScale == null)
            {
                return;
            }

            formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneScale.Name);
            formComponentTracker.SetColorIfChangedInt(drpMode, lblMode, (int)cloneScale.Mode);
            formComponentTracker.SetColorIfChangedString(drpScaleDoor, lblScaleDoor, Util.ToTechStringOrEmpty(cloneScale.ScaleDoor));
            formComponentTracker.SetColorIfChangedString(drpCanMember, lblCanMember, Util.ToTechStringOrEmpty(cloneScale.CanNode) + Convert.ToString(cloneScale.Number));
            formComponentTracker.SetColorIfChangedString(drpContainerScalePool, lblContainerScalePool, Util.ToTechStringOrEmpty(cloneScale.ContainerScalePool));
            formComponentTracker.SetColorIfChangedInt(chkbxActive, lblActive, cloneScale.Active);
            formComponentTracker.SetColorIfChangedInt(nmRelevanceTimeoutSeconds, lblRelevanceTimeoutSeconds, cloneScale.RelevanceTimeoutSeconds);
            formComponentTracker.SetColorIfChangedInt(nmRelevanceThresholdDigits, lblRelevanceThresholdDigits, cloneScale.RelevanceThresholdDigits);
            formComponentTracker.SetColorIfChangedInt(nmDriftLimitMl, lblDriftLimitMl, cloneScale.DriftLimitMl);
            formComponentTracker.SetColorIfChangedInt(nmDriftThresholdDigits, lblDriftThresholdDigits, cloneScale.DriftThresholdDigits);
            formComponentTracker.SetColorIfChangedInt(nmCapacity, lblCapacity, cloneScale.Capacity);
            formComponentTracker.SetColorIfChangedInt(nmValidityThresholdDigits, lblValidityThresholdDigits, cloneScale.ValidityThresholdDigits);

        }

        private void PbInfo_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }
        private void PbInfo_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the info page named by the Tag of the clicked picture box.
        /// </summary>
        private void PbInfo_Click(object sender, EventArgs e)
        {
            FormUtils.CalInfoPage((sender as PictureBox).Tag.ToString());
        }

        #endregion

        /// <summary>
        /// Disposes the container of non-control components along with the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The global table holds name, mode, CAN member with number and new
        /// button, pool, door, active flag, parameters group, adjustment group and article. Label
        /// texts are placeholders that TranslateComponent overwrites. The adjustment and article
        /// boxes are disabled, so they only display values. The mode and CAN member lists and the
        /// three new buttons get their handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel();
            lblName = new Label();
            edtName = new TextBox();
            lblMode = new Label();
            drpMode = new ComboBox();
            lblContainerScalePool = new Label();
            drpContainerScalePool = new ComboBox();
            cmdNewContainerScalePool = new Button();
            lblActive = new Label();
            chkbxActive = new CheckBox();
            gbSpezialeinstellungen = new GroupBox();
            tlpSpezialeinstellungen = new TableLayoutPanel();
            nmRelevanceTimeoutSeconds = new TextBox();
            nmRelevanceThresholdDigits = new TextBox();
            lblRelevanceTimeoutSeconds = new Label();
            lblRelevanceThresholdDigits = new Label();
            lblDriftLimitMl = new Label();
            nmDriftLimitMl = new TextBox();
            lblDriftThresholdDigits = new Label();
            lblValidityThresholdDigits = new Label();
            nmDriftThresholdDigits = new TextBox();
            lblRelevanceThresholdDigitsInfo = new Label();
            lblRelevanceTimeoutSecondsInfo = new Label();
            lblValidityThresholdDigitsInfo = new Label();
            lblDriftThresholdDigitsInfo = new Label();
            lblDriftLimitMlInfo = new Label();
            lblCapacity = new Label();
            nmCapacity = new TextBox();
            lblCapacityInfo = new Label();
            nmValidityThresholdDigits = new TextBox();
            lblAdjust = new Label();
            grbJustierung = new GroupBox();
            tlpJustierung = new TableLayoutPanel();
            lblDigitsPerContentUnit = new Label();
            lblAdjustedTara = new Label();
            nmDigitsPerContentUnit = new TextBox();
            edtAdjustedTara = new TextBox();
            lblArticle = new Label();
            edtArtikel = new TextBox();
            drpScaleDoor = new ComboBox();
            drpCircuitBoardNo = new ComboBox();
            cmdNewDoor = new Button();
            cmdNewCanNode = new Button();
            drpCanMember = new ComboBox();
            lblScaleDoor = new Label();
            lblCanMember = new Label();
            lblParams = new Label();
            tlpGlobal.SuspendLayout();
            gbSpezialeinstellungen.SuspendLayout();
            tlpSpezialeinstellungen.SuspendLayout();
            grbJustierung.SuspendLayout();
            tlpJustierung.SuspendLayout();
            SuspendLayout();
            // 
            // tlpGlobal
            // 
            tlpGlobal.ColumnCount = 6;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 57F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpGlobal.Controls.Add(lblName, 0, 0);
            tlpGlobal.Controls.Add(edtName, 1, 0);
            tlpGlobal.Controls.Add(lblMode, 0, 1);
            tlpGlobal.Controls.Add(drpMode, 1, 1);
            tlpGlobal.Controls.Add(lblContainerScalePool, 0, 3);
            tlpGlobal.Controls.Add(drpContainerScalePool, 1, 3);
            tlpGlobal.Controls.Add(cmdNewContainerScalePool, 3, 3);
            tlpGlobal.Controls.Add(lblActive, 0, 5);
            tlpGlobal.Controls.Add(chkbxActive, 1, 5);
            tlpGlobal.Controls.Add(gbSpezialeinstellungen, 1, 6);
            tlpGlobal.Controls.Add(lblAdjust, 0, 7);
            tlpGlobal.Controls.Add(grbJustierung, 1, 7);
            tlpGlobal.Controls.Add(lblArticle, 0, 8);
            tlpGlobal.Controls.Add(edtArtikel, 1, 8);
            tlpGlobal.Controls.Add(drpScaleDoor, 1, 4);
            tlpGlobal.Controls.Add(drpCircuitBoardNo, 2, 2);
            tlpGlobal.Controls.Add(cmdNewDoor, 3, 4);
            tlpGlobal.Controls.Add(cmdNewCanNode, 3, 2);
            tlpGlobal.Controls.Add(drpCanMember, 1, 2);
            tlpGlobal.Controls.Add(lblScaleDoor, 0, 4);
            tlpGlobal.Controls.Add(lblCanMember, 0, 2);
            tlpGlobal.Controls.Add(lblParams, 0, 6);
            tlpGlobal.Location = new Point(10, 10);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 11;
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.RowStyles.Add(new RowStyle());
            tlpGlobal.Size = new Size(671, 498);
            tlpGlobal.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Location = new Point(3, 6);
            lblName.Name = "lblName";
            lblName.Size = new Size(45, 13);
            lblName.TabIndex = 0;
            lblName.Text = "lblName";
            // 
            // edtName
            // 
            tlpGlobal.SetColumnSpan(edtName, 3);
            edtName.Dock = DockStyle.Fill;
            edtName.Location = new Point(119, 3);
            edtName.Name = "edtName";
            edtName.Size = new Size(327, 20);
            edtName.TabIndex = 0;
            // 
            // lblMode
            // 
            lblMode.Anchor = AnchorStyles.Left;
            lblMode.AutoSize = true;
            lblMode.Location = new Point(3, 33);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(44, 13);
            lblMode.TabIndex = 0;
            lblMode.Text = "lblMode";
            // 
            // drpMode
            // 
            tlpGlobal.SetColumnSpan(drpMode, 3);
            drpMode.Dock = DockStyle.Fill;
            drpMode.DropDownStyle = ComboBoxStyle.DropDownList;
            drpMode.FormattingEnabled = true;
            drpMode.Location = new Point(119, 29);
            drpMode.Name = "drpMode";
            drpMode.Size = new Size(327, 21);
            drpMode.TabIndex = 1;
            drpMode.SelectedIndexChanged += DrpBetriebsart_SelectedIndexChanged;
            // 
            // lblContainerScalePool
            // 
            lblContainerScalePool.Anchor = AnchorStyles.Left;
            lblContainerScalePool.AutoSize = true;
            lblContainerScalePool.Location = new Point(3, 90);
            lblContainerScalePool.Name = "lblContainerScalePool";
            lblContainerScalePool.Size = new Size(110, 13);
            lblContainerScalePool.TabIndex = 0;
            lblContainerScalePool.Text = "lblContainerScalePool";
            // 
            // drpContainerScalePool
            // 
            tlpGlobal.SetColumnSpan(drpContainerScalePool, 2);
            drpContainerScalePool.Dock = DockStyle.Fill;
            drpContainerScalePool.DropDownStyle = ComboBoxStyle.DropDownList;
            drpContainerScalePool.FormattingEnabled = true;
            drpContainerScalePool.Location = new Point(119, 85);
            drpContainerScalePool.Name = "drpContainerScalePool";
            drpContainerScalePool.Size = new Size(270, 21);
            drpContainerScalePool.TabIndex = 5;
            // 
            // cmdNewContainerScalePool
            // 
            cmdNewContainerScalePool.BackgroundImage = Resources.Add_On_16px;
            cmdNewContainerScalePool.BackgroundImageLayout = ImageLayout.Center;
            cmdNewContainerScalePool.Dock = DockStyle.Fill;
            cmdNewContainerScalePool.Location = new Point(395, 85);
            cmdNewContainerScalePool.Name = "cmdNewContainerScalePool";
            cmdNewContainerScalePool.Size = new Size(51, 23);
            cmdNewContainerScalePool.TabIndex = 6;
            cmdNewContainerScalePool.UseVisualStyleBackColor = true;
            cmdNewContainerScalePool.Click += CmdNewContainerScalePool_Click;
            // 
            // lblActive
            // 
            lblActive.Anchor = AnchorStyles.Left;
            lblActive.AutoSize = true;
            lblActive.Location = new Point(3, 145);
            lblActive.Name = "lblActive";
            lblActive.Size = new Size(47, 13);
            lblActive.TabIndex = 11;
            lblActive.Text = "lblActive";
            // 
            // chkbxActive
            // 
            chkbxActive.AutoSize = true;
            chkbxActive.Location = new Point(119, 143);
            chkbxActive.Name = "chkbxActive";
            chkbxActive.Size = new Size(86, 17);
            chkbxActive.TabIndex = 9;
            chkbxActive.Text = "ChkbxActive";
            chkbxActive.UseVisualStyleBackColor = true;
            // 
            // gbSpezialeinstellungen
            // 
            tlpGlobal.SetColumnSpan(gbSpezialeinstellungen, 5);
            gbSpezialeinstellungen.Controls.Add(tlpSpezialeinstellungen);
            gbSpezialeinstellungen.Dock = DockStyle.Fill;
            gbSpezialeinstellungen.Location = new Point(119, 166);
            gbSpezialeinstellungen.Name = "gbSpezialeinstellungen";
            gbSpezialeinstellungen.Size = new Size(549, 200);
            gbSpezialeinstellungen.TabIndex = 17;
            gbSpezialeinstellungen.TabStop = false;
            // 
            // tlpSpezialeinstellungen
            // 
            tlpSpezialeinstellungen.ColumnCount = 4;
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpSpezialeinstellungen.Controls.Add(nmRelevanceTimeoutSeconds, 1, 1);
            tlpSpezialeinstellungen.Controls.Add(nmRelevanceThresholdDigits, 1, 0);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceTimeoutSeconds, 0, 1);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceThresholdDigits, 0, 0);
            tlpSpezialeinstellungen.Controls.Add(lblDriftLimitMl, 0, 4);
            tlpSpezialeinstellungen.Controls.Add(nmDriftLimitMl, 1, 4);
            tlpSpezialeinstellungen.Controls.Add(lblDriftThresholdDigits, 0, 3);
            tlpSpezialeinstellungen.Controls.Add(lblValidityThresholdDigits, 0, 2);
            tlpSpezialeinstellungen.Controls.Add(nmDriftThresholdDigits, 1, 3);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceThresholdDigitsInfo, 2, 0);
            tlpSpezialeinstellungen.Controls.Add(lblRelevanceTimeoutSecondsInfo, 2, 1);
            tlpSpezialeinstellungen.Controls.Add(lblValidityThresholdDigitsInfo, 2, 2);
            tlpSpezialeinstellungen.Controls.Add(lblDriftThresholdDigitsInfo, 2, 3);
            tlpSpezialeinstellungen.Controls.Add(lblDriftLimitMlInfo, 2, 4);
            tlpSpezialeinstellungen.Controls.Add(lblCapacity, 0, 5);
            tlpSpezialeinstellungen.Controls.Add(nmCapacity, 1, 5);
            tlpSpezialeinstellungen.Controls.Add(lblCapacityInfo, 2, 5);
            tlpSpezialeinstellungen.Controls.Add(nmValidityThresholdDigits, 1, 2);
            tlpSpezialeinstellungen.Dock = DockStyle.Fill;
            tlpSpezialeinstellungen.Location = new Point(3, 16);
            tlpSpezialeinstellungen.Name = "tlpSpezialeinstellungen";
            tlpSpezialeinstellungen.RowCount = 8;
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle());
            tlpSpezialeinstellungen.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpSpezialeinstellungen.Size = new Size(543, 181);
            tlpSpezialeinstellungen.TabIndex = 0;
            // 
            // nmRelevanceTimeoutSeconds
            // 
            nmRelevanceTimeoutSeconds.Location = new Point(158, 29);
            nmRelevanceTimeoutSeconds.Name = "nmRelevanceTimeoutSeconds";
            nmRelevanceTimeoutSeconds.Size = new Size(62, 20);
            nmRelevanceTimeoutSeconds.TabIndex = 1;
            // 
            // nmRelevanceThresholdDigits
            // 
            nmRelevanceThresholdDigits.CausesValidation = false;
            nmRelevanceThresholdDigits.Location = new Point(158, 3);
            nmRelevanceThresholdDigits.Name = "nmRelevanceThresholdDigits";
            nmRelevanceThresholdDigits.Size = new Size(62, 20);
            nmRelevanceThresholdDigits.TabIndex = 0;
            // 
            // lblRelevanceTimeoutSeconds
            // 
            lblRelevanceTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblRelevanceTimeoutSeconds.AutoSize = true;
            lblRelevanceTimeoutSeconds.Location = new Point(3, 32);
            lblRelevanceTimeoutSeconds.Name = "lblRelevanceTimeoutSeconds";
            lblRelevanceTimeoutSeconds.Size = new Size(149, 13);
            lblRelevanceTimeoutSeconds.TabIndex = 0;
            lblRelevanceTimeoutSeconds.Text = "lblRelevanceTimeoutSeconds";
            // 
            // lblRelevanceThresholdDigits
            // 
            lblRelevanceThresholdDigits.Anchor = AnchorStyles.Left;
            lblRelevanceThresholdDigits.AutoSize = true;
            lblRelevanceThresholdDigits.Location = new Point(3, 6);
            lblRelevanceThresholdDigits.Name = "lblRelevanceThresholdDigits";
            lblRelevanceThresholdDigits.Size = new Size(142, 13);
            lblRelevanceThresholdDigits.TabIndex = 0;
            lblRelevanceThresholdDigits.Text = "lblRelevanceThresholdDigits";
            // 
            // lblDriftLimitMl
            // 
            lblDriftLimitMl.Anchor = AnchorStyles.Left;
            lblDriftLimitMl.AutoSize = true;
            lblDriftLimitMl.Location = new Point(3, 110);
            lblDriftLimitMl.Name = "lblDriftLimitMl";
            lblDriftLimitMl.Size = new Size(68, 13);
            lblDriftLimitMl.TabIndex = 0;
            lblDriftLimitMl.Text = "lblDriftLimitMl";
            // 
            // nmDriftLimitMl
            // 
            nmDriftLimitMl.Location = new Point(158, 107);
            nmDriftLimitMl.Name = "nmDriftLimitMl";
            nmDriftLimitMl.Size = new Size(62, 20);
            nmDriftLimitMl.TabIndex = 4;
            // 
            // lblDriftThresholdDigits
            // 
            lblDriftThresholdDigits.Anchor = AnchorStyles.Left;
            lblDriftThresholdDigits.AutoSize = true;
            lblDriftThresholdDigits.Location = new Point(3, 84);
            lblDriftThresholdDigits.Name = "lblDriftThresholdDigits";
            lblDriftThresholdDigits.Size = new Size(109, 13);
            lblDriftThresholdDigits.TabIndex = 0;
            lblDriftThresholdDigits.Text = "lblDriftThresholdDigits";
            // 
            // lblValidityThresholdDigits
            // 
            lblValidityThresholdDigits.Anchor = AnchorStyles.Left;
            lblValidityThresholdDigits.AutoSize = true;
            lblValidityThresholdDigits.Location = new Point(3, 58);
            lblValidityThresholdDigits.Name = "lblValidityThresholdDigits";
            lblValidityThresholdDigits.Size = new Size(123, 13);
            lblValidityThresholdDigits.TabIndex = 0;
            lblValidityThresholdDigits.Text = "lblValidityThresholdDigits";
            // 
            // nmDriftThresholdDigits
            // 
            nmDriftThresholdDigits.Location = new Point(158, 81);
            nmDriftThresholdDigits.Name = "nmDriftThresholdDigits";
            nmDriftThresholdDigits.Size = new Size(62, 20);
            nmDriftThresholdDigits.TabIndex = 3;
            // 
            // lblRelevanceThresholdDigitsInfo
            // 
            lblRelevanceThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblRelevanceThresholdDigitsInfo.AutoSize = true;
            tlpSpezialeinstellungen.SetColumnSpan(lblRelevanceThresholdDigitsInfo, 2);
            lblRelevanceThresholdDigitsInfo.Location = new Point(226, 6);
            lblRelevanceThresholdDigitsInfo.Name = "lblRelevanceThresholdDigitsInfo";
            lblRelevanceThresholdDigitsInfo.Size = new Size(160, 13);
            lblRelevanceThresholdDigitsInfo.TabIndex = 0;
            lblRelevanceThresholdDigitsInfo.Text = "lblRelevanceThresholdDigitsInfo";
            // 
            // lblRelevanceTimeoutSecondsInfo
            // 
            lblRelevanceTimeoutSecondsInfo.Anchor = AnchorStyles.Left;
            lblRelevanceTimeoutSecondsInfo.AutoSize = true;
            lblRelevanceTimeoutSecondsInfo.Location = new Point(226, 32);
            lblRelevanceTimeoutSecondsInfo.Name = "lblRelevanceTimeoutSecondsInfo";
            lblRelevanceTimeoutSecondsInfo.Size = new Size(167, 13);
            lblRelevanceTimeoutSecondsInfo.TabIndex = 0;
            lblRelevanceTimeoutSecondsInfo.Text = "lblRelevanceTimeoutSecondsInfo";
            // 
            // lblValidityThresholdDigitsInfo
            // 
            lblValidityThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblValidityThresholdDigitsInfo.AutoSize = true;
            lblValidityThresholdDigitsInfo.Location = new Point(226, 58);
            lblValidityThresholdDigitsInfo.Name = "lblValidityThresholdDigitsInfo";
            lblValidityThresholdDigitsInfo.Size = new Size(141, 13);
            lblValidityThresholdDigitsInfo.TabIndex = 0;
            lblValidityThresholdDigitsInfo.Text = "lblValidityThresholdDigitsInfo";
            // 
            // lblDriftThresholdDigitsInfo
            // 
            lblDriftThresholdDigitsInfo.Anchor = AnchorStyles.Left;
            lblDriftThresholdDigitsInfo.AutoSize = true;
            lblDriftThresholdDigitsInfo.Location = new Point(226, 84);
            lblDriftThresholdDigitsInfo.Name = "lblDriftThresholdDigitsInfo";
            lblDriftThresholdDigitsInfo.Size = new Size(141, 13);
            lblDriftThresholdDigitsInfo.TabIndex = 0;
            lblDriftThresholdDigitsInfo.Text = "lblValidityThresholdDigitsInfo";
            // 
            // lblDriftLimitMlInfo
            // 
            lblDriftLimitMlInfo.Anchor = AnchorStyles.Left;
            lblDriftLimitMlInfo.AutoSize = true;
            lblDriftLimitMlInfo.Location = new Point(226, 110);
            lblDriftLimitMlInfo.Name = "lblDriftLimitMlInfo";
            lblDriftLimitMlInfo.Size = new Size(86, 13);
            lblDriftLimitMlInfo.TabIndex = 0;
            lblDriftLimitMlInfo.Text = "lblDriftLimitMlInfo";
            // 
            // lblCapacity
            // 
            lblCapacity.Anchor = AnchorStyles.Left;
            lblCapacity.AutoSize = true;
            lblCapacity.Location = new Point(3, 136);
            lblCapacity.Name = "lblCapacity";
            lblCapacity.Size = new Size(58, 13);
            lblCapacity.TabIndex = 10;
            lblCapacity.Text = "lblCapacity";
            // 
            // nmCapacity
            // 
            nmCapacity.Location = new Point(158, 133);
            nmCapacity.Name = "nmCapacity";
            nmCapacity.Size = new Size(62, 20);
            nmCapacity.TabIndex = 5;
            // 
            // lblCapacityInfo
            // 
            lblCapacityInfo.Anchor = AnchorStyles.Left;
            lblCapacityInfo.AutoSize = true;
            lblCapacityInfo.Location = new Point(226, 136);
            lblCapacityInfo.Name = "lblCapacityInfo";
            lblCapacityInfo.Size = new Size(76, 13);
            lblCapacityInfo.TabIndex = 13;
            lblCapacityInfo.Text = "lblCapacityInfo";
            // 
            // nmValidityThresholdDigits
            // 
            nmValidityThresholdDigits.Location = new Point(158, 55);
            nmValidityThresholdDigits.Name = "nmValidityThresholdDigits";
            nmValidityThresholdDigits.Size = new Size(62, 20);
            nmValidityThresholdDigits.TabIndex = 2;
            // 
            // lblAdjust
            // 
            lblAdjust.Anchor = AnchorStyles.Left;
            lblAdjust.AutoSize = true;
            lblAdjust.Location = new Point(3, 402);
            lblAdjust.Name = "lblAdjust";
            lblAdjust.Size = new Size(46, 13);
            lblAdjust.TabIndex = 0;
            lblAdjust.Text = "lblAdjust";
            // 
            // grbJustierung
            // 
            grbJustierung.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpGlobal.SetColumnSpan(grbJustierung, 3);
            grbJustierung.Controls.Add(tlpJustierung);
            grbJustierung.Location = new Point(119, 372);
            grbJustierung.Name = "grbJustierung";
            grbJustierung.Size = new Size(327, 73);
            grbJustierung.TabIndex = 5;
            grbJustierung.TabStop = false;
            // 
            // tlpJustierung
            // 
            tlpJustierung.ColumnCount = 2;
            tlpJustierung.ColumnStyles.Add(new ColumnStyle());
            tlpJustierung.ColumnStyles.Add(new ColumnStyle());
            tlpJustierung.Controls.Add(lblDigitsPerContentUnit, 0, 0);
            tlpJustierung.Controls.Add(lblAdjustedTara, 0, 1);
            tlpJustierung.Controls.Add(nmDigitsPerContentUnit, 1, 0);
            tlpJustierung.Controls.Add(edtAdjustedTara, 1, 1);
            tlpJustierung.Dock = DockStyle.Fill;
            tlpJustierung.Location = new Point(3, 16);
            tlpJustierung.Name = "tlpJustierung";
            tlpJustierung.RowCount = 3;
            tlpJustierung.RowStyles.Add(new RowStyle());
            tlpJustierung.RowStyles.Add(new RowStyle());
            tlpJustierung.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpJustierung.Size = new Size(321, 54);
            tlpJustierung.TabIndex = 0;
            // 
            // lblDigitsPerContentUnit
            // 
            lblDigitsPerContentUnit.Anchor = AnchorStyles.Left;
            lblDigitsPerContentUnit.AutoSize = true;
            lblDigitsPerContentUnit.Location = new Point(3, 6);
            lblDigitsPerContentUnit.Name = "lblDigitsPerContentUnit";
            lblDigitsPerContentUnit.Size = new Size(115, 13);
            lblDigitsPerContentUnit.TabIndex = 0;
            lblDigitsPerContentUnit.Text = "lblDigitsPerContentUnit";
            // 
            // lblAdjustedTara
            // 
            lblAdjustedTara.Anchor = AnchorStyles.Left;
            lblAdjustedTara.AutoSize = true;
            lblAdjustedTara.Location = new Point(3, 32);
            lblAdjustedTara.Name = "lblAdjustedTara";
            lblAdjustedTara.Size = new Size(80, 13);
            lblAdjustedTara.TabIndex = 0;
            lblAdjustedTara.Text = "lblAdjustedTara";
            // 
            // nmDigitsPerContentUnit
            // 
            nmDigitsPerContentUnit.Dock = DockStyle.Fill;
            nmDigitsPerContentUnit.Enabled = false;
            nmDigitsPerContentUnit.Location = new Point(124, 3);
            nmDigitsPerContentUnit.Name = "nmDigitsPerContentUnit";
            nmDigitsPerContentUnit.Size = new Size(229, 20);
            nmDigitsPerContentUnit.TabIndex = 0;
            // 
            // edtAdjustedTara
            // 
            edtAdjustedTara.BorderStyle = BorderStyle.FixedSingle;
            edtAdjustedTara.Dock = DockStyle.Fill;
            edtAdjustedTara.Enabled = false;
            edtAdjustedTara.Location = new Point(124, 29);
            edtAdjustedTara.Name = "edtAdjustedTara";
            edtAdjustedTara.Size = new Size(229, 20);
            edtAdjustedTara.TabIndex = 1;
            // 
            // lblArticle
            // 
            lblArticle.Anchor = AnchorStyles.Left;
            lblArticle.AutoSize = true;
            lblArticle.Location = new Point(3, 454);
            lblArticle.Name = "lblArticle";
            lblArticle.Size = new Size(46, 13);
            lblArticle.TabIndex = 0;
            lblArticle.Text = "lblArticle";
            // 
            // edtArtikel
            // 
            tlpGlobal.SetColumnSpan(edtArtikel, 3);
            edtArtikel.Dock = DockStyle.Fill;
            edtArtikel.Enabled = false;
            edtArtikel.Location = new Point(119, 451);
            edtArtikel.Name = "edtArtikel";
            edtArtikel.ReadOnly = true;
            edtArtikel.Size = new Size(327, 20);
            edtArtikel.TabIndex = 10;
            // 
            // drpScaleDoor
            // 
            tlpGlobal.SetColumnSpan(drpScaleDoor, 2);
            drpScaleDoor.Dock = DockStyle.Fill;
            drpScaleDoor.DropDownStyle = ComboBoxStyle.DropDownList;
            drpScaleDoor.FormattingEnabled = true;
            drpScaleDoor.Location = new Point(119, 114);
            drpScaleDoor.Name = "drpScaleDoor";
            drpScaleDoor.Size = new Size(270, 21);
            drpScaleDoor.TabIndex = 7;
            // 
            // drpCircuitBoardNo
            // 
            drpCircuitBoardNo.Dock = DockStyle.Fill;
            drpCircuitBoardNo.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCircuitBoardNo.FormattingEnabled = true;
            drpCircuitBoardNo.Location = new Point(326, 56);
            drpCircuitBoardNo.Name = "drpCircuitBoardNo";
            drpCircuitBoardNo.Size = new Size(63, 21);
            drpCircuitBoardNo.TabIndex = 3;
            // 
            // cmdNewDoor
            // 
            cmdNewDoor.BackgroundImage = Resources.Add_On_16px;
            cmdNewDoor.BackgroundImageLayout = ImageLayout.Center;
            cmdNewDoor.Dock = DockStyle.Fill;
            cmdNewDoor.Location = new Point(395, 114);
            cmdNewDoor.Name = "cmdNewDoor";
            cmdNewDoor.Size = new Size(51, 23);
            cmdNewDoor.TabIndex = 8;
            cmdNewDoor.UseVisualStyleBackColor = true;
            cmdNewDoor.Click += CmdNewDoor_Click;
            // 
            // cmdNewCanNode
            // 
            cmdNewCanNode.BackgroundImage = Resources.Add_On_16px;
            cmdNewCanNode.BackgroundImageLayout = ImageLayout.Center;
            cmdNewCanNode.Dock = DockStyle.Fill;
            cmdNewCanNode.Location = new Point(395, 56);
            cmdNewCanNode.Name = "cmdNewCanNode";
            cmdNewCanNode.Size = new Size(51, 23);
            cmdNewCanNode.TabIndex = 4;
            cmdNewCanNode.UseVisualStyleBackColor = true;
            cmdNewCanNode.Click += CmdNewCanNode_Click;
            // 
            // drpCanMember
            // 
            drpCanMember.Dock = DockStyle.Fill;
            drpCanMember.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCanMember.FormattingEnabled = true;
            drpCanMember.Location = new Point(119, 56);
            drpCanMember.Name = "drpCanMember";
            drpCanMember.Size = new Size(201, 21);
            drpCanMember.TabIndex = 2;
            drpCanMember.SelectedIndexChanged += DrpCanTeilnehmer_SelectedIndexChanged;
            // 
            // lblScaleDoor
            // 
            lblScaleDoor.Anchor = AnchorStyles.Left;
            lblScaleDoor.AutoSize = true;
            lblScaleDoor.Location = new Point(3, 119);
            lblScaleDoor.Name = "lblScaleDoor";
            lblScaleDoor.Size = new Size(67, 13);
            lblScaleDoor.TabIndex = 0;
            lblScaleDoor.Text = "lblScaleDoor";
            // 
            // lblCanMember
            // 
            lblCanMember.Anchor = AnchorStyles.Left;
            lblCanMember.AutoSize = true;
            lblCanMember.Location = new Point(3, 61);
            lblCanMember.Name = "lblCanMember";
            lblCanMember.Size = new Size(74, 13);
            lblCanMember.TabIndex = 0;
            lblCanMember.Text = "lblCanMember";
            // 
            // lblParams
            // 
            lblParams.Anchor = AnchorStyles.Left;
            lblParams.AutoSize = true;
            lblParams.Location = new Point(3, 259);
            lblParams.Name = "lblParams";
            lblParams.Size = new Size(52, 13);
            lblParams.TabIndex = 18;
            lblParams.Text = "lblParams";
            // 
            // UcScales_Old
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcScales_Old";
            Size = new Size(833, 520);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            gbSpezialeinstellungen.ResumeLayout(false);
            tlpSpezialeinstellungen.ResumeLayout(false);
            tlpSpezialeinstellungen.PerformLayout();
            grbJustierung.ResumeLayout(false);
            tlpJustierung.ResumeLayout(false);
            tlpJustierung.PerformLayout();
            ResumeLayout(false);
        }
    }
}
