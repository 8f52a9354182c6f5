/*
 * Edits one flow counter record in a form that is either embedded in the tree editor or shown as a
 * popup for a beverage line. LoadData picks the working object, DisplayData pushes it into the
 * controls, UpdateData reads the controls back into it, and DataValid checks it. SaveData then
 * either hands a new object back to the beverage line or stores it through flowCounterCtl, and
 * reloads. cloneFlowCounter is the working object and SmartProductCompare the reference for change
 * detection, and most methods return early when cloneFlowCounter is null. LoadData must run before
 * DisplayData, because DisplayData reads the range values and the tracker baseline that LoadData
 * sets.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;
using ObsaTra.Model.Components;
using ObsaTra.Properties;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObsaTra.Formulare.SystemComponents {

    /// <summary>
    /// The tree constructor builds ucHeader and the save/cancel/delete footer. The beverage-line
    /// constructor builds neither, so every use of those two fields is null-checked.
    /// </summary>
    public class UcFlowCounter : SmartUserControl {

        private readonly UcHeader ucHeader;
        /// <summary>
        /// The object being edited, or null when there is nothing to show. For a new entry on a
        /// beverage line it is the line's own FlowCounter instance, so edits land directly on that
        /// line.
        /// </summary>
        private FlowCounter cloneFlowCounter;
        private FlowCounterCtl flowCounterCtl;
        private CanNodeCtl canNodeCtl;
        private FlowCounterTemplateCtl flowCounterTemplateCtl;
        private CircuitBoardCtl circuitBoardCtl;
        private TapPoolCtl tapPoolCtl;
        private EmptyIndicatorCtl emptyIndicatorCtl;
        private ValveCtl valveCtl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;

        /// <summary>
        /// Null in tree mode. In beverage mode it is the line whose flow counter is edited, and
        /// SaveData writes the result back onto it.
        /// </summary>
        private readonly BeverageLine BeverageLine;
        private readonly bool beverageMode;
        /// <summary>
        /// The CanNode of the board used in the previous FillDrpCircuitBoardNo call. It lets that
        /// method notice a board switch for an unsaved counter and preselect the first free number.
        /// </summary>
        private CanNode lastSelectedCanNode;
        private CanNodeValidator canNodeValidator;
        /// <summary>
        /// Each of the three RangeValue fields holds the system range for one numeric text box. The
        /// range feeds the info labels, Value feeds the displayed text, and SetValue turns the
        /// typed text back into the stored number.
        /// </summary>
        private readonly RangeValue ImpulsesPerLiter = new RangeValue(SysParams.GetRange<ObsaTra.Model.Range>("ImpulsesPerLiter"));
        private readonly RangeValue ThresholdLowImpPerSec = new RangeValue(SysParams.GetRange<ObsaTra.Model.Range>("ThresholdLowImpPerSec"));
        private readonly RangeValue StopCorrectionImpulses = new RangeValue(SysParams.GetRange<ObsaTra.Model.Range>("StopCorrectionImpulses"));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox edtName;
        private System.Windows.Forms.GroupBox grbTypParameter;
        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.Label lblImpulsesPerLiter;
        private System.Windows.Forms.Label lblStatusAktiv;
        private System.Windows.Forms.CheckBox chkStatusAktiv;
        private System.Windows.Forms.Label lblThresholdLowImpPerSec;
        private System.Windows.Forms.Label lblStopCorrectionImpulses;
        private System.Windows.Forms.ComboBox drpTyp;
        private System.Windows.Forms.Label lblCircuitBoard;
        private System.Windows.Forms.ComboBox drpCircuitBoard;
        private System.Windows.Forms.ComboBox drpCircuitBoardNo;
        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.TableLayoutPanel tlpTypParameter;
        private System.Windows.Forms.Button cmdNewCanTeilnehmer;
        private System.Windows.Forms.TextBox nmImpulsesPerLiter;
        private System.Windows.Forms.TextBox nmThresholdLowImpPerSec;
        private System.Windows.Forms.TextBox nmStopCorrectionImpulses;
        private System.Windows.Forms.Label lblStopCorrectionImpulsesInfo;
        private System.Windows.Forms.Label lblTresholdLowImpPerSecInfo;
        private System.Windows.Forms.Label lblImpulsesPerLiterInfo;
        private System.Windows.Forms.Button btnCrtTemplate;
        private System.Windows.Forms.Panel pnlModulNumbers;
        private System.Windows.Forms.Label lblModulNumbers;
        private System.Windows.Forms.Panel pnlTapLayoutInfo;

        /// <summary>
        /// Tree-mode constructor. The footer and header are created before InitForm, because
        /// LoadData and DisplayData already call SetHeaderInfos and SetButtonFooter on them.
        /// </summary>
        public UcFlowCounter(FormConnector formConnector)
        {
            InitializeComponent();
            BeverageLine = null;
            beverageMode = false;

            // The footer buttons are routed to the overridden save, cancel, delete and new-entry
            // handlers of this control.
            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnSave.Click += SaveData;
            ucSaveCancelDelete.btnCancel.Click += Cancel;
            ucSaveCancelDelete.btnDelete.Click += DeleteData;
            ucSaveCancelDelete.btnNewEntry.Click += AddNewEntry;
            ucSaveCancelDelete.Dock = DockStyle.Top;
            this.SetButtomControl(ucSaveCancelDelete);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.GetTreeNodeText());
            ucHeader.Dock = DockStyle.Top;
            this.SetTopControl(ucHeader);

            // The main table is undocked and placed 2 pixels below the top of its parent, so its
            // size comes from its AutoSize content rather than from the parent.
            tlpGlobal.Dock = DockStyle.None;
            this.tlpGlobal.Top = 2;
            PopupMode = false;
            // The button menu may be absent, hence the null-conditional call. When it is there, it
            // is told that this editor handles multiselect, which DeleteData and
            // ApplyMultiselectState rely on.
            formConnector.SscButtonMenue?.SetSupportMultiselect(true);
            InitForm(formConnector);
        }

        /// <summary>
        /// Popup constructor for a beverage line. For a new entry the connector carries no key and
        /// LoadData uses the line's FlowCounter. Otherwise the connector is keyed by that counter's
        /// DBKey, so the stored record is loaded.
        /// </summary>
        public UcFlowCounter(BeverageLine beverageLine, bool newEntryMode)
        {
            InitializeComponent();
            InitFirstFocused(edtName);
            this.ucSaveCancelDelete = null;
            BeverageLine = beverageLine;
            beverageMode = true;
            PopupMode = true;
            NewEntryMode = newEntryMode;

            FormConnector formConnector = new FormConnector(FormConnectorEnum.FLOW_COUNTER, null);
            if (!NewEntryMode)
            {
                formConnector = new FormConnector(FormConnectorEnum.FLOW_COUNTER, BeverageLine.FlowCounter.DBKey);
            }

            // A line that already has a valve but an unnamed counter gets the line's default
            // element name before loading. LoadData then shows that name in a new entry.
            if (beverageLine.Valve != null && string.IsNullOrEmpty(beverageLine.FlowCounter.Name))
            {
                beverageLine.FlowCounter.Name = beverageLine.GetDefaultElementName();
            }
            InitForm(formConnector);
        }

        /// <summary>
        /// Shared start-up for both constructors. SetFormConnector runs first, then the controllers
        /// are fetched from the data loader, because LoadData, DisplayData and the dropdown fillers
        /// call flowCounterCtl, circuitBoardCtl and flowCounterTemplateCtl.
        /// </summary>
        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);

            this.valveCtl = this.GetDataLoader().GetValveCtl();
            this.circuitBoardCtl = this.GetDataLoader().GetCircuitBoardCtl();
            this.flowCounterCtl = this.GetDataLoader().GetFlowCounterCtl();
            this.canNodeCtl = this.GetDataLoader().GetCanNodeCtl();
            this.flowCounterTemplateCtl = this.GetDataLoader().GetFlowCounterTemplateCtl();

            this.tapPoolCtl = this.GetDataLoader().GetTapPoolCtl(null);
            this.emptyIndicatorCtl = this.GetDataLoader().GetEmptyIndicatorCtl();
            // The name box is capped at the description length from the basic settings.
            edtName.MaxLength = DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength;
            // Labels are translated before loading because the numeric info labels use the
            // RangeValue minimums and maximums. DrpTyp_SelectedIndexChanged may later overwrite
            // the impulses-per-liter info text.
            this.TranslateComponent();
            // SetEditable receives the loaded object, or null when there is nothing to edit.
            SetEditable(LoadData());
            DisplayData();
        }

        /// <summary>
        /// While multiselect is active, new entries are ignored. Otherwise new mode is switched on
        /// first, so LoadData creates a fresh counter instead of reading the connector's key.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            if (IsMultiselectActive()) return;
            SetNewEditMode(true);
            SetEditable(LoadData());
            DisplayData();
            SetFirstFocused(edtName);
        }

        /// <summary>
        /// The header offers template creation only for a new entry and only when the login level
        /// may use templates. The footer is told whether a working object exists and whether this
        /// is a new entry.
        /// </summary>
        internal override void SetNewEditMode(bool state)
        {
            this.NewEntryMode = state;
            if (ucHeader != null)
            {
                ucHeader.SetNewEditMode(state);
                ucHeader.SetTemplateMode(UcHeader.TemplateMode.CREATE, NewEntryMode && MuxSscUser.MayUseTemplates(ObsaTraConfig.Instance.GetLoginLevel()));
            }
            ucSaveCancelDelete?.SetButtonFooter(cloneFlowCounter != null, state);
        }

        /// <summary>
        /// Returns true only when the data was valid and, outside the beverage new-entry case, when
        /// the controller accepted the insert or update. A popup closes with DialogResult.OK on
        /// success. Tree mode adds or refreshes the menu button and then reloads through ResetData.
        /// </summary>
        public override bool SaveData()
        {
            // With no working object there is nothing to save, and the call reports failure
            // without touching the controls.
            if (cloneFlowCounter == null) return false;
            // The controls are read into the object before validation, so DataValid checks what
            // the user typed.
            UpdateData();
            bool isSaved = false;

            if (DataValid())
            {
                // A new counter for a beverage line is not stored here. It is assigned to the line
                // and the dialog closes, so storing is left to whoever owns the line.
                if (beverageMode && NewEntryMode && DataValid())
                {
                    this.BeverageLine.FlowCounter = cloneFlowCounter;
                    this.MyForm.DialogResult = DialogResult.OK;
                    this.MyForm.Close();
                    return true;
                }
                else
                {
                    isSaved = DoSaveData(cloneFlowCounter);
                    if (!isSaved) return false;

                    // After a successful store, the record is read back from the reservoir by
                    // DBKey. That copy becomes the connector's preset, and a second read supplies
                    // the object for the beverage line and the menu button.
                    this.FormConnector.SetSmartProductPreset(
                        flowCounterCtl.GetReservoir().GetSmartProduct(
                            cloneFlowCounter.DBKey, true));

                    FlowCounter clone = flowCounterCtl.GetReservoir().GetSmartProduct(
                        cloneFlowCounter.DBKey, true);

                    if (beverageMode)
                    {
                        BeverageLine.FlowCounter = clone;
                    }

                    if (PopupMode)
                    {
                        // In popup mode SmartProductCompare is set to the stored record before
                        // closing, so the caller can read the saved counter from this control.
                        SmartProductCompare = flowCounterCtl.GetReservoir().GetSmartProduct(
                            cloneFlowCounter.DBKey, true);
                        this.MyForm.DialogResult = DialogResult.OK;
                        this.MyForm.Close();
                        return isSaved;
                    }
                    // A new record gets its own menu button under the connector's parent. The menu
                    // is re-sorted and that button focused, so the form follows the new record.
                    if (NewEntryMode)
                    {
                        cloneFlowCounter = null;
                        SmartButton.SscButton sscButton = this.FormConnector.AddNewSscButton(this.FormConnector.GetParent(), clone);
                        this.FormConnector.SortAndDisplayButtonMenue();
                        this.FormConnector.SetFocusedButton(sscButton);
                    }
                    else
                    {
                        this.FormConnector.Update(this.cloneFlowCounter);
                    }
                    this.FormConnector.SscButtonMenue.UpdatePictureBoxes();
                    this.FormConnector.Update(this.cloneFlowCounter);
                    // ResetData leaves new mode and reloads from the connector, so after saving
                    // the form shows the stored state and a fresh tracker baseline.
                    ResetData();
                }
            }
            return isSaved;
        }

        /// <summary>
        /// Works on the field cloneFlowCounter. It calls Insert in new mode and otherwise Update
        /// keyed by the object's DBKey, and returns the controller's success flag.
        /// </summary>
        private bool DoSaveData(FlowCounter cloneFlowCounter)
        {
            if (NewEntryMode)
            {
                return this.flowCounterCtl.Insert(this.cloneFlowCounter);
            }
            else
            {
                return this.flowCounterCtl.Update(this.cloneFlowCounter, this.cloneFlowCounter.DBKey);
            }
        }

        /// <summary>
        /// Order matters here: new mode is cleared before LoadData so the stored record is read.
        /// Validation runs after DisplayData so the header shows current messages, and the
        /// multiselect lock is applied last.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            DataValid();
            ApplyMultiselectState();
        }

        /// <summary>
        /// Reads the controls into the working object and compares it with SmartProductCompare
        /// through FlowCounter.Equals. When they differ, the delta is written to the log at info
        /// level and true is returned.
        /// </summary>
        internal override bool DataChanged()
        {
            if (cloneFlowCounter == null) return false;
            UpdateData();
            if (cloneFlowCounter == null && SmartProductCompare != null) return true;
            if (cloneFlowCounter != null && !cloneFlowCounter.Equals(SmartProductCompare))
            {
                LogWriter.Instance.Log(MessageType.INFO, DBUtilities.DeltaString(SmartProductCompare, cloneFlowCounter, true, true));

                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies every edited control into the working object, then recolors the labels of changed
        /// fields. The CAN node and number are not read here, because the dropdown handlers write
        /// them as soon as the selection changes.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneFlowCounter == null) return;
            // With no board selected, the counter gets a new CanNode built from its module number
            // in place of whatever node it had.
            if (drpCircuitBoard.SelectedItem == null)
            {
                cloneFlowCounter.SetCanNode(new CanNode(cloneFlowCounter.ModuleNr));
            }

            cloneFlowCounter.Name = edtName.Text;
            cloneFlowCounter.ImpulsesPerLiter = this.ImpulsesPerLiter.SetValue(this.nmImpulsesPerLiter.Text);
            cloneFlowCounter.ThresholdLowImpPerSec = this.ThresholdLowImpPerSec.SetValue(this.nmThresholdLowImpPerSec.Text);
            cloneFlowCounter.StopCorrectionImpulses = this.StopCorrectionImpulses.SetValue(this.nmStopCorrectionImpulses.Text);
            // The checkbox is stored as an integer state, 1 when checked and 0 when unchecked.
            cloneFlowCounter.State = Convert.ToInt32(chkStatusAktiv.Checked);

            CheckFormComponendTracker();
        }

        /// <summary>
        /// Chooses the working object in one of three ways. A new entry on a beverage line uses the
        /// line's own counter. A new entry in the tree uses a fresh counter initialised for the
        /// active module and named "New". An existing record is fetched from the reservoir by the
        /// connector's key. It returns null, leaving the form empty, when the key is empty.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                if (BeverageLine != null)
                {
                    cloneFlowCounter = BeverageLine.FlowCounter;
                }
                else
                {
                    cloneFlowCounter = InitDataManager.Instance.InitFlowCounter(GetActModuleNr(), null);
                    cloneFlowCounter.Name = "New";
                }
            }
            else
            {
                // An empty key, for example after the last record was deleted, clears the working
                // object, so DisplayData hides the form.
                if (FormConnector.DBKeyIsEmpty())
                {
                    this.cloneFlowCounter = null;
                    return null;
                }
                // SmartProductCompare keeps the reservoir's object for DataChanged, while the
                // editable object is produced by FlowCounter.Clone of the same record.
                this.SmartProductCompare = flowCounterCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey,true);
                this.cloneFlowCounter = FlowCounter.Clone(flowCounterCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            }
            if (cloneFlowCounter == null) return null;

            SetHeaderInfos(cloneFlowCounter, ucHeader, true);

            this.HighlightInvalidControls(SscMessageContainer);
            // The range values take the stored numbers here, because DisplayData formats the three
            // text boxes from them and not from the counter itself.
            ImpulsesPerLiter.Value = cloneFlowCounter.ImpulsesPerLiter;
            ThresholdLowImpPerSec.Value = cloneFlowCounter.ThresholdLowImpPerSec;
            StopCorrectionImpulses.Value = cloneFlowCounter.StopCorrectionImpulses;

            // The tracker baseline is captured last, from the freshly loaded values, so
            // CheckFormComponendTracker colors only the later edits.
            InitFormComponendTracker();

            return cloneFlowCounter;
        }

        /// <summary>
        /// With no working object, the table is hidden and the footer buttons switched off.
        /// Otherwise the dropdowns are filled in dependency order: boards, then numbers for the
        /// counter's board, then templates. After that the fields, the header validation, the
        /// enabled state and the tap layout panel are set.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneFlowCounter == null)
            {
                tlpGlobal.Visible = false;
                SetComponentVisible(false);
                ucSaveCancelDelete?.SetButtonFooter(false, false);
                return;
            }
            tlpGlobal.Visible = true;
            SetComponentVisible(false);
            ucSaveCancelDelete?.SetButtonFooter(SmartProductCompare != null, this.NewEntryMode);

            // Setting SelectedItem inside these fillers raises the SelectedIndexChanged handlers.
            // Those handlers write the CAN node, number and template into the working object while
            // it is being displayed.
            FillDrpCircuitBoard();
            FillDrpCircuitBoardNo(circuitBoardCtl.GetCircuitBoard(cloneFlowCounter.CanNode, true));

            FillDrpFlowCounterTemplate();

            edtName.Text = cloneFlowCounter.Name;
            this.nmImpulsesPerLiter.Text = ImpulsesPerLiter.ToString();
            this.nmThresholdLowImpPerSec.Text = ThresholdLowImpPerSec.ToString();
            this.nmStopCorrectionImpulses.Text = StopCorrectionImpulses.ToString();
            chkStatusAktiv.Checked = Convert.ToBoolean(cloneFlowCounter.State);

            // Validation messages go into the header only for stored records, so a new entry does
            // not show errors before the user has filled it in.
            if (ucHeader != null && !NewEntryMode)
            {
                SscMessageContainer errorMessage = new SscMessageContainer("Flowcounter");
                FormConnector.Validate(cloneFlowCounter, errorMessage);
                this.ucHeader.SetHeaderInfo(errorMessage, cloneFlowCounter, true);
            }
            SetVisible();
            // A counter that is fixed by Holzfass cannot change its type or parameters, so the
            // whole parameter table is disabled.
            if (flowCounterCtl.IsFixedByHolzfass(cloneFlowCounter))
            {
                tlpTypParameter.Enabled = false;
            }
            else
            {
                tlpTypParameter.Enabled = true;
            }
            // The module number panel only appears when the major version is above 51. For
            // example, 52 shows the domain state description and 51 hides the panel.
            if (DataLoaderFactory.Instance.GetMajorVersion()> 51)
            {
                pnlModulNumbers.Visible = true;
                lblModulNumbers.Text = GetDataLoader().GetDomainManager().GetDomainStateDescription(cloneFlowCounter);
            }
            else
            {
                pnlModulNumbers.Visible = false;
            }
            this.FillTapLayoutInfo(cloneFlowCounter);
        }

        /// <summary>
        /// Rebuilds the read-only panel of tap layouts that use this counter, with one label and
        /// one single-item combo per row in two columns. The first layout adds mode, tap pool,
        /// empty indicator and valve rows. Each later layout adds only a valve row, whose control
        /// names carry the loop count so they stay unique. For example, two layouts with valves
        /// give a mode row, valve rows named "lblValveValue" and "lblValveValue1", and one trailing
        /// blank row.
        /// </summary>
        private void FillTapLayoutInfo(FlowCounter flowCounter)
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.Dock = DockStyle.Top;

            int count = 0;
            foreach (TapLayout tap in GetDataLoader().GetTapLayoutCtl().GetTapLayouts(flowCounter))
            {
                if (count == 0)
                {
                    tableLayoutPanel.Controls.Add(CrtLabel(Ausgabetexte.FlowCounterMode, Ausgabetexte.FlowCounterMode));
                    tableLayoutPanel.Controls.Add(CrtComboBoxLabel("TapLayoutValue", Util.EnumTranslate(tap.Type)));
                    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));

                    if (tap.TapPool != null)
                    {
                        tableLayoutPanel.Controls.Add(CrtLabel(Ausgabetexte.TapPool, Ausgabetexte.TapPool));
                        tableLayoutPanel.Controls.Add(CrtComboBoxLabel("TapPoolValue", tap.TapPool.DisplayMember));
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));

                    }

                    if (tap.EmptyIndicator != null)
                    {
                        tableLayoutPanel.Controls.Add(CrtLabel(Ausgabetexte.EmptyIndicator, Ausgabetexte.EmptyIndicator));
                        // The empty indicator is shown by its CAN node display text, or by its bus
                        // id in parentheses when it has no node, followed by its number.
                        tableLayoutPanel.Controls.Add(CrtComboBoxLabel("EmptyIndicatorValue",(tap.EmptyIndicator.CanNode!=null? tap.EmptyIndicator.CanNode.DisplayMember: "(" + tap.EmptyIndicator.BusId.ToString() + ")") +"    "+ Ausgabetexte.Number+  " " + tap.EmptyIndicator.Number.ToString()));
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                    }

                    if (tap.Valve!=null)
                    {
                        tableLayoutPanel.Controls.Add(CrtLabel(Ausgabetexte.Valve, Ausgabetexte.Valve));
                        tableLayoutPanel.Controls.Add(CrtComboBoxLabel("lblValveValue", tap.Valve.DisplayMember + " ," + Util.EnumTranslate(tap.Valve.Type)));
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                    }
                }
                else
                {
                    if (tap.Valve != null)
                    {
                        tableLayoutPanel.Controls.Add(CrtLabel(Ausgabetexte.Valve + count.ToString(), Ausgabetexte.Valve));
                        tableLayoutPanel.Controls.Add(CrtComboBoxLabel("lblValveValue" + count.ToString(), tap.Valve.DisplayMember + " ," + Util.EnumTranslate(tap.Valve.Type)));
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
                    }

                }
                count++;
            }
            // A blank trailing row is always appended. The panel is still hidden when the loop
            // found no layouts, since count stays 0.
            tableLayoutPanel.Controls.Add(CrtLabel("Nix", ""));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            tableLayoutPanel.ColumnCount = 2;
            this.pnlTapLayoutInfo.Controls.Clear();
            this.pnlTapLayoutInfo.Controls.Add(tableLayoutPanel);
            this.pnlTapLayoutInfo.Visible = count > 0;
            // The popup host is notified because the panel's size may have changed.
            RaisePopupContentChanged();
        }

        private Label CrtLabel(string name, string wert)
        {
            return new Label
            {
                Name = name,
                Text = wert,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
            };
        }
        /// <summary>
        /// A DropDownList combo holding exactly one item, with that item selected. The value is
        /// displayed in combo style but offers no other choice.
        /// </summary>
        private ComboBox CrtComboBoxLabel(string name, string wert)
        {
            return new ComboBox
            {
                Name = name,
                Items = { wert },
                SelectedIndex = 0,
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };
        }

        /// <summary>
        /// Lists only the boards of the counter's module whose Holzfass flag matches whether the
        /// counter is fixed by Holzfass. It selects the board of the counter's current CAN node, or
        /// the first flow counter board of the module when the node has no board.
        /// </summary>
        private void FillDrpCircuitBoard()
        {
            drpCircuitBoard.Items.Clear();
            if (flowCounterCtl.IsFixedByHolzfass(cloneFlowCounter))
            {
                drpCircuitBoard.Items.AddRange(circuitBoardCtl.GetFlowCounterCircuitBoards(cloneFlowCounter.ModuleNr).Where(x => x.IsHolzfass()).ToArray());
            }
            else
            {
                drpCircuitBoard.Items.AddRange(circuitBoardCtl.GetFlowCounterCircuitBoards(cloneFlowCounter.ModuleNr).Where(x => !x.IsHolzfass()).ToArray());
            }
            drpCircuitBoard.DisplayMember = "DisplayMember";

            CircuitBoard circuitBoard = circuitBoardCtl.GetCircuitBoard(cloneFlowCounter.CanNode, true);
            if (circuitBoard == null && circuitBoardCtl.GetFlowCounterCircuitBoards(cloneFlowCounter.ModuleNr).Count > 0)
            {
                circuitBoard = circuitBoardCtl.GetFlowCounterCircuitBoards(cloneFlowCounter.ModuleNr)[0];
            }
            // Assigning SelectedItem fires DrpCircuitBoard_SelectedIndexChanged, which attaches
            // the board's node and refills the number list.
            drpCircuitBoard.SelectedItem = circuitBoard;
        }

        /// <summary>
        /// Fills the number dropdown with the numbers the board still has free for this counter and
        /// selects the counter's current number. Nothing changes when no board is given.
        /// </summary>
        private void FillDrpCircuitBoardNo(CircuitBoard circuitBoard)
        {
            if (circuitBoard != null)
            {
                Selector selector = new Selector(
                    circuitBoard.GetFlowCounterCanNodeNumbersAvailable(cloneFlowCounter, null));

                drpCircuitBoardNo.Items.Clear();
                drpCircuitBoardNo.Items.AddRange(selector.GetSelectors());
                drpCircuitBoardNo.DisplayMember = selector.DisplayMember;
                drpCircuitBoardNo.SelectedItem = selector.GetSelectorItem(cloneFlowCounter.Number);

                // Only an unsaved counter, with Id equal to Int32.MinValue, falls back to the
                // first free number. That happens when its number is not offered, or when the
                // board differs from the one used in the previous call. A stored counter keeps an
                // empty selection instead.
                if ((drpCircuitBoardNo.SelectedItem == null && cloneFlowCounter.Id == Int32.MinValue)
                    || (cloneFlowCounter.Id == Int32.MinValue && this.lastSelectedCanNode != null
                    && (lastSelectedCanNode.Id != circuitBoard.CanNode.Id)))
                {
                    FormUtils.SetCmbxSelectedIndex(drpCircuitBoardNo, 0);
                }
                lastSelectedCanNode = circuitBoard.CanNode;
            }
        }

        /// <summary>
        /// Lists all templates in the reservoir and selects the counter's own template. The
        /// selection change runs DrpTyp_SelectedIndexChanged.
        /// </summary>
        private void FillDrpFlowCounterTemplate()
        {
            drpTyp.Items.Clear();
            drpTyp.Items.AddRange(flowCounterTemplateCtl.GetReservoir().GetSmartProducts().ToArray());
            drpTyp.DisplayMember = "Name";
            drpTyp.SelectedItem = cloneFlowCounter.FlowCounterTemplate;
        }

        /// <summary>
        /// The button for creating a new CAN node is hidden for counters fixed by Holzfass,
        /// matching the restricted board list.
        /// </summary>
        private void SetVisible()
        {
            cmdNewCanTeilnehmer.Visible = (!flowCounterCtl.IsFixedByHolzfass(cloneFlowCounter));
            SetComponentVisible(false);
        }

        /// <summary>
        /// The template button sits outside tlpGlobal, so its width and horizontal margins are
        /// added to the table's preferred size plus padding.
        /// </summary>
        internal override Size GetPopupContentSize()
        {
            Size size = tlpGlobal.PreferredSize + Padding.Size;
            size.Width += btnCrtTemplate.Width + btnCrtTemplate.Margin.Horizontal;
            return size;
        }

        /// <summary>
        /// Deletion is skipped entirely for the COMMON connector, and multiselect takes its own
        /// path. A single counter is deleted only if the controller allows it and the user
        /// confirms. Its menu button is then removed, and the form moves to a neighbouring button
        /// or hides when there is none.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.COMMON) return;

            if (IsMultiselectActive())
            {
                DeleteMultiselectFlowCounters();
                return;
            }

            if (cloneFlowCounter == null) return;
            if (!this.flowCounterCtl.CanDelete(cloneFlowCounter))
            {
                FormUtils.ShowDeleteBlocked(
                    Ausgabetexte.FlowCounter,
                    cloneFlowCounter.DisplayMember,
                    Ausgabetexte.DeleteBlockedHolzfass);
                return;
            }
            if (FormUtils.AskDelete(Ausgabetexte.FlowCounter, flowCounterCtl, cloneFlowCounter))
            {
                if (this.flowCounterCtl.Delete(cloneFlowCounter, null))
                {
                    cloneFlowCounter = null;
                    FormConnector.RemoveSscButton(FormConnector.SscButton);
                    if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                    {
                        tlpGlobal.Visible = false;
                        ucSaveCancelDelete?.SetButtonFooter(false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one delete entry per selected flow counter button. A counter the controller
        /// refuses in multiselect carries the Holzfass blocker text, and one it accepts carries
        /// null.
        /// </summary>
        private System.Collections.Generic.List<MultiselectDeleteEntry> GetMultiselectDeleteEntries()
        {
            System.Collections.Generic.List<MultiselectDeleteEntry> entries =
                new System.Collections.Generic.List<MultiselectDeleteEntry>();

            foreach (ObsaTra.Formulare.SmartButton.SscButton button in GetMultiselectButtons<FlowCounter>())
            {
                FlowCounter flowCounter = (FlowCounter)button.SscButtonData.SmartProduct;
                string blocker = flowCounterCtl.CanDeleteInMultiselect(flowCounter)
                    ? null
                    : Ausgabetexte.DeleteBlockedHolzfass;
                entries.Add(new MultiselectDeleteEntry(button, flowCounterCtl, flowCounter, blocker));
            }

            return entries;
        }

        /// <summary>
        /// The dialog title shows the number of selected entries. A null result from
        /// DeleteMultiselect means nothing was deleted and the form stays as it was.
        /// </summary>
        private void DeleteMultiselectFlowCounters()
        {
            System.Collections.Generic.List<MultiselectDeleteEntry> entries = GetMultiselectDeleteEntries();
            bool deleted = DeleteMultiselect(
                Ausgabetexte.FlowCounter + " - " + string.Format(Ausgabetexte.EntriesSelected, entries.Count),
                entries) != null;

            if (!deleted)
            {
                return;
            }

            // After deleting, the form tries to select another button. If none can be selected,
            // the table, footer and header are cleared and the multiselect lock is reapplied.
            cloneFlowCounter = null;
            if (!SelectAfterMultiselectDelete())
            {
                tlpGlobal.Visible = false;
                ucSaveCancelDelete?.SetButtonFooter(false, false);
                ucHeader?.SetHeaderInfo(null, null, true);
                ApplyMultiselectState();
            }
        }

        /// <summary>
        /// The editor is locked while multiselect is active and at least one selected counter could
        /// be deleted.
        /// </summary>
        protected override void ApplyMultiselectState()
        {
            ApplyMultiselectLock(
                tlpGlobal,
                ucHeader,
                ucSaveCancelDelete,
                IsMultiselectActive() && GetMultiselectDeleteEntries().Any(x => x.IsDeletable));
        }

        /// <summary>
        /// Range info labels combine each RangeValue's minimum and maximum with its unit suffix.
        /// </summary>
        private void TranslateComponent()
        {
            lblName.Text = Ausgabetexte.Description;
            lblCircuitBoard.Text = Ausgabetexte.CanNode;
            lblTyp.Text = Ausgabetexte.Typ;
            lblStatusAktiv.Text = Ausgabetexte.StatusAktiv;
            lblImpulsesPerLiter.Text = ImpulsesPerLiter.Description;
            lblStopCorrectionImpulses.Text = StopCorrectionImpulses.Description;
            lblThresholdLowImpPerSec.Text = ThresholdLowImpPerSec.Description;
            lblTresholdLowImpPerSecInfo.Text = FormUtils.GetNumericRangeText(ThresholdLowImpPerSec.Min, ThresholdLowImpPerSec.Max, " Imp./sec");
            lblImpulsesPerLiterInfo.Text = FormUtils.GetNumericRangeText(ImpulsesPerLiter.Min, ImpulsesPerLiter.Max, " Imp./l");
            lblStopCorrectionImpulsesInfo.Text = FormUtils.GetNumericRangeText(StopCorrectionImpulses.Min, StopCorrectionImpulses.Max, " Impulse");
        }

        /// <summary>
        /// A null working object counts as valid. One message container is reused and cleared on
        /// each call, the CAN address check adds its messages first, and the base validation then
        /// evaluates them together with the header.
        /// </summary>
        protected override bool DataValid()
        {
            if (cloneFlowCounter == null) return true;
            if (this.SscMessageContainer == null)
            {
                this.SscMessageContainer = new SscMessageContainer("Flowcounter");
            }
            else
            {
                this.SscMessageContainer.Clear();
            }
            if (canNodeValidator == null)
            {
                canNodeValidator = new CanNodeValidator();
            }
            canNodeValidator.ValidateSmartCanAddress(this.cloneFlowCounter, this.SscMessageContainer);
            return this.DataValid(cloneFlowCounter, this.ucHeader, true, false, true);
        }

        /// <summary>
        /// When the new board is on a different bus, the number is reset to Int32.MinValue before
        /// the node is attached. FillDrpCircuitBoardNo then finds no match and, for an unsaved
        /// counter, falls back to the first free number.
        /// </summary>
        private void DrpCircuitBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpCircuitBoard.SelectedItem is CircuitBoard circuitBoard)
            {
                if (!cloneFlowCounter.BusId.Equals(circuitBoard.CanNode.BusId))
                {
                    cloneFlowCounter.Number = Int32.MinValue;
                }
                cloneFlowCounter.SetCanNode(circuitBoard.CanNode);
                FillDrpCircuitBoardNo(circuitBoard);
            }
        }

        /// <summary>
        /// The chosen number is written to the counter immediately, not in UpdateData.
        /// </summary>
        private void DrpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cloneFlowCounter.Number = FormUtils.GetDrpValue(drpCircuitBoardNo);
        }

        /// <summary>
        /// In new mode, choosing a different template (compared by Id) applies its defaults to the
        /// counter and shows them in the three boxes. Stored counters keep their values. In both
        /// modes the template is assigned and the impulses-per-liter info switches to the
        /// template's own range.
        /// </summary>
        private void DrpTyp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FlowCounterTemplate newTemplate = (FlowCounterTemplate)drpTyp.SelectedItem;
            if (this.NewEntryMode && newTemplate.Id != cloneFlowCounter.FlowCounterTemplate?.Id)
            {
                new InitializerFlowCounter().ApplyTemplateDefaults(cloneFlowCounter, newTemplate);
                this.nmImpulsesPerLiter.Text = cloneFlowCounter.ImpulsesPerLiter.ToString();
                this.nmThresholdLowImpPerSec.Text = cloneFlowCounter.ThresholdLowImpPerSec.ToString();
                this.nmStopCorrectionImpulses.Text = cloneFlowCounter.StopCorrectionImpulses.ToString();
            }
            cloneFlowCounter.FlowCounterTemplate = newTemplate;

            this.lblImpulsesPerLiterInfo.Text = FormUtils.GetNumericRangeText(
                cloneFlowCounter.FlowCounterTemplate.GetMinImpulsesPerLiter(),
                cloneFlowCounter.FlowCounterTemplate.GetMaxImpulsesPerLiter(),
                " Imp./l");
        }

        /// <summary>
        /// Offers a new CAN node with the board quantities allowed for the beverage line's layout
        /// type, or for INVALD in tree mode.
        /// </summary>
        private void CmdNewCanTeilnehmer_Click(object sender, EventArgs e)
        {
            CircuitBoardFactory circuitBoardFactory = GetDataLoader().GetCircuitBoardCtl().GetFactory() as CircuitBoardFactory;
            TapLayoutTypeEnum preselectedLayout = BeverageLine?.TapLayoutType ?? TapLayoutTypeEnum.INVALD;
            // A board another module of the bus domain provides may be taken over instead.
            DialogResult dialogResult = FormUtils.AskNewDomainCircuitBoard(this, circuitBoardFactory.GetEnumsFlowCounterQuantity(preselectedLayout), out CircuitBoard takenOver);
            // A board that was taken over is attached even when the dialog result is not OK. Only
            // OK goes on to the node editor.
            if (takenOver != null)
            {
                cloneFlowCounter.SetCanNode(takenOver.CanNode);
                FillDrpCircuitBoard();
            }
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            // The node editor runs in a modal popup. Only when it closes with OK and has saved a
            // node is that node attached, and the board list is refilled to include it.
            using (SmartUserControl canNodeEditor = new UcCanNode(circuitBoardFactory.GetEnumsFlowCounterQuantity(preselectedLayout)))
            {
                using (SscPopupForm form = new SscPopupForm(MyForm.Icon, Ausgabetexte.CanNode, canNodeEditor))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        if (canNodeEditor.SmartProductCompare != null)
                        {
                            cloneFlowCounter.SetCanNode((CanNode)canNodeEditor.SmartProductCompare);
                        }
                        FillDrpCircuitBoard();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one tap layout uses this counter. That layout is serialized to
        /// JSON with Newtonsoft and opened in a non-modal 800x800 template editor window.
        /// </summary>
        private void BtnCrtTemplate_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<TapLayout> taps = this.GetDataLoader().GetTapLayoutCtl().GetTapLayouts(cloneFlowCounter);
            if (taps != null && taps.Count == 1)
            {
                Form form = new Form();
                form.Size = new Size(800, 800);
                UcTemplateEdit ucTemplateEdit = new UcTemplateEdit(form, this.FormConnector, this);
                ucTemplateEdit.Dock = DockStyle.Fill;

                ucTemplateEdit.SetJSon(JsonConvert.SerializeObject(taps[0]));
                ucTemplateEdit.SetDataType(TemplateDataType.TAPLAYOUT_FLOWCOUNTER);

                form.Controls.Add(ucTemplateEdit);
                form.Show();
            }
        }

        /// <summary>
        /// Records the loaded values as the tracker baseline for each field. The board entry
        /// combines the node's technical string with the number, so changing either one marks the
        /// CAN node label.
        /// </summary>
        private void InitFormComponendTracker()
        {
            this.formComponentTracker = new FormComponentTracker();
            this.formComponentTracker.InitComponentString(edtName, lblName, cloneFlowCounter.Name);
            this.formComponentTracker.InitComponentBool(chkStatusAktiv, lblStatusAktiv, cloneFlowCounter.State == 1);
            this.formComponentTracker.InitComponentString(drpTyp, lblTyp, Util.ToTechStringOrEmpty(cloneFlowCounter.FlowCounterTemplate));
            this.formComponentTracker.InitComponentString(drpCircuitBoard, lblCircuitBoard, Util.ToTechStringOrEmpty(cloneFlowCounter.CanNode) + cloneFlowCounter.Number.ToString());
            this.formComponentTracker.InitComponentInt(nmImpulsesPerLiter, lblImpulsesPerLiter, cloneFlowCounter.ImpulsesPerLiter);
            this.formComponentTracker.InitComponentInt(nmThresholdLowImpPerSec, lblThresholdLowImpPerSec, cloneFlowCounter.ThresholdLowImpPerSec);
            this.formComponentTracker.InitComponentInt(nmStopCorrectionImpulses, lblStopCorrectionImpulses, cloneFlowCounter.StopCorrectionImpulses);
        }

        /// <summary>
        /// Compares the current object values with the baseline and recolors the labels. It does
        /// nothing before a baseline exists or when no object is loaded.
        /// </summary>
        private void CheckFormComponendTracker()
        {
            if (this.formComponentTracker == null || cloneFlowCounter == null) return;

            this.formComponentTracker.SetColorIfChangedString(edtName, lblName, cloneFlowCounter.Name);
            this.formComponentTracker.SetColorIfChangedBool(chkStatusAktiv, lblStatusAktiv, cloneFlowCounter.State == 1);
            this.formComponentTracker.SetColorIfChangedString(drpTyp, lblTyp, Util.ToTechStringOrEmpty(cloneFlowCounter.FlowCounterTemplate));
            this.formComponentTracker.SetColorIfChangedString(drpCircuitBoard, lblCircuitBoard, Util.ToTechStringOrEmpty(cloneFlowCounter.CanNode) + cloneFlowCounter.Number.ToString());
            this.formComponentTracker.SetColorIfChangedInt(nmImpulsesPerLiter, lblImpulsesPerLiter, cloneFlowCounter.ImpulsesPerLiter);
            this.formComponentTracker.SetColorIfChangedInt(nmThresholdLowImpPerSec, lblThresholdLowImpPerSec, cloneFlowCounter.ThresholdLowImpPerSec);
            this.formComponentTracker.SetColorIfChangedInt(nmStopCorrectionImpulses, lblStopCorrectionImpulses, cloneFlowCounter.StopCorrectionImpulses);
        }

        /// <summary>
        /// Disposes the designer component container when disposing. The base class then handles
        /// the rest.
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
        /// Designer layout: tlpGlobal holds name, board row, parameter group, module panel and tap
        /// layout panel, while btnCrtTemplate is anchored top-right outside it. The
        /// SelectedIndexChanged and Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcFlowCounter));
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.pnlModulNumbers = new System.Windows.Forms.Panel();
            this.lblModulNumbers = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.grbTypParameter = new System.Windows.Forms.GroupBox();
            this.tlpTypParameter = new System.Windows.Forms.TableLayoutPanel();
            this.lblTyp = new System.Windows.Forms.Label();
            this.nmImpulsesPerLiter = new System.Windows.Forms.TextBox();
            this.lblImpulsesPerLiter = new System.Windows.Forms.Label();
            this.lblStatusAktiv = new System.Windows.Forms.Label();
            this.chkStatusAktiv = new System.Windows.Forms.CheckBox();
            this.lblThresholdLowImpPerSec = new System.Windows.Forms.Label();
            this.nmThresholdLowImpPerSec = new System.Windows.Forms.TextBox();
            this.lblStopCorrectionImpulses = new System.Windows.Forms.Label();
            this.drpTyp = new System.Windows.Forms.ComboBox();
            this.nmStopCorrectionImpulses = new System.Windows.Forms.TextBox();
            this.lblTresholdLowImpPerSecInfo = new System.Windows.Forms.Label();
            this.lblImpulsesPerLiterInfo = new System.Windows.Forms.Label();
            this.lblStopCorrectionImpulsesInfo = new System.Windows.Forms.Label();
            this.lblCircuitBoard = new System.Windows.Forms.Label();
            this.cmdNewCanTeilnehmer = new System.Windows.Forms.Button();
            this.drpCircuitBoardNo = new System.Windows.Forms.ComboBox();
            this.drpCircuitBoard = new System.Windows.Forms.ComboBox();
            this.pnlTapLayoutInfo = new System.Windows.Forms.Panel();
            this.btnCrtTemplate = new System.Windows.Forms.Button();
            this.tlpGlobal.SuspendLayout();
            this.pnlModulNumbers.SuspendLayout();
            this.grbTypParameter.SuspendLayout();
            this.tlpTypParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlobal.ColumnCount = 7;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpGlobal.Controls.Add(this.pnlModulNumbers, 5, 0);
            this.tlpGlobal.Controls.Add(this.lblName, 0, 0);
            this.tlpGlobal.Controls.Add(this.edtName, 1, 0);
            this.tlpGlobal.Controls.Add(this.grbTypParameter, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblCircuitBoard, 0, 1);
            this.tlpGlobal.Controls.Add(this.cmdNewCanTeilnehmer, 3, 1);
            this.tlpGlobal.Controls.Add(this.drpCircuitBoardNo, 2, 1);
            this.tlpGlobal.Controls.Add(this.drpCircuitBoard, 1, 1);
            this.tlpGlobal.Controls.Add(this.pnlTapLayoutInfo, 0, 6);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.RowCount = 6;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.Size = new System.Drawing.Size(655, 374);
            this.tlpGlobal.TabIndex = 1;
            // 
            // pnlModulNumbers
            // 
            this.tlpGlobal.SetColumnSpan(this.pnlModulNumbers, 2);
            this.pnlModulNumbers.Controls.Add(this.lblModulNumbers);
            this.pnlModulNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModulNumbers.Location = new System.Drawing.Point(519, 3);
            this.pnlModulNumbers.Name = "pnlModulNumbers";
            this.tlpGlobal.SetRowSpan(this.pnlModulNumbers, 2);
            this.pnlModulNumbers.Size = new System.Drawing.Size(133, 49);
            this.pnlModulNumbers.TabIndex = 128;
            // 
            // lblModulNumbers
            // 
            this.lblModulNumbers.AutoSize = true;
            this.lblModulNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModulNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModulNumbers.Location = new System.Drawing.Point(0, 0);
            this.lblModulNumbers.Name = "lblModulNumbers";
            this.lblModulNumbers.Size = new System.Drawing.Size(73, 20);
            this.lblModulNumbers.TabIndex = 0;
            this.lblModulNumbers.Text = "1, 2, 10...";
            this.lblModulNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "lblName";
            // 
            // edtName
            // 
            this.tlpGlobal.SetColumnSpan(this.edtName, 2);
            this.edtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtName.Location = new System.Drawing.Point(83, 3);
            this.edtName.Name = "edtName";
            this.edtName.Size = new System.Drawing.Size(329, 20);
            this.edtName.TabIndex = 0;
            // 
            // grbTypParameter
            // 
            this.tlpGlobal.SetColumnSpan(this.grbTypParameter, 4);
            this.grbTypParameter.Controls.Add(this.tlpTypParameter);
            this.grbTypParameter.Location = new System.Drawing.Point(3, 58);
            this.grbTypParameter.Name = "grbTypParameter";
            this.grbTypParameter.Size = new System.Drawing.Size(486, 144);
            this.grbTypParameter.TabIndex = 4;
            this.grbTypParameter.TabStop = false;
            // 
            // tlpTypParameter
            // 
            this.tlpTypParameter.ColumnCount = 4;
            this.tlpTypParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTypParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTypParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTypParameter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTypParameter.Controls.Add(this.lblTyp, 0, 0);
            this.tlpTypParameter.Controls.Add(this.nmImpulsesPerLiter, 1, 1);
            this.tlpTypParameter.Controls.Add(this.lblImpulsesPerLiter, 0, 1);
            this.tlpTypParameter.Controls.Add(this.lblStatusAktiv, 0, 2);
            this.tlpTypParameter.Controls.Add(this.chkStatusAktiv, 1, 2);
            this.tlpTypParameter.Controls.Add(this.lblThresholdLowImpPerSec, 0, 3);
            this.tlpTypParameter.Controls.Add(this.nmThresholdLowImpPerSec, 1, 3);
            this.tlpTypParameter.Controls.Add(this.lblStopCorrectionImpulses, 0, 4);
            this.tlpTypParameter.Controls.Add(this.drpTyp, 1, 0);
            this.tlpTypParameter.Controls.Add(this.nmStopCorrectionImpulses, 1, 4);
            this.tlpTypParameter.Controls.Add(this.lblTresholdLowImpPerSecInfo, 2, 3);
            this.tlpTypParameter.Controls.Add(this.lblImpulsesPerLiterInfo, 2, 1);
            this.tlpTypParameter.Controls.Add(this.lblStopCorrectionImpulsesInfo, 2, 4);
            this.tlpTypParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTypParameter.Location = new System.Drawing.Point(3, 16);
            this.tlpTypParameter.Name = "tlpTypParameter";
            this.tlpTypParameter.RowCount = 6;
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTypParameter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTypParameter.Size = new System.Drawing.Size(480, 125);
            this.tlpTypParameter.TabIndex = 0;
            // 
            // lblTyp
            // 
            this.lblTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(3, 7);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(35, 13);
            this.lblTyp.TabIndex = 0;
            this.lblTyp.Text = "lblTyp";
            // 
            // nmImpulsesPerLiter
            // 
            this.nmImpulsesPerLiter.Location = new System.Drawing.Point(145, 30);
            this.nmImpulsesPerLiter.Name = "nmImpulsesPerLiter";
            this.nmImpulsesPerLiter.Size = new System.Drawing.Size(83, 20);
            this.nmImpulsesPerLiter.TabIndex = 1;
            // 
            // lblImpulsesPerLiter
            // 
            this.lblImpulsesPerLiter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblImpulsesPerLiter.AutoSize = true;
            this.lblImpulsesPerLiter.Location = new System.Drawing.Point(3, 33);
            this.lblImpulsesPerLiter.Name = "lblImpulsesPerLiter";
            this.lblImpulsesPerLiter.Size = new System.Drawing.Size(94, 13);
            this.lblImpulsesPerLiter.TabIndex = 0;
            this.lblImpulsesPerLiter.Text = "lblImpulsesPerLiter";
            // 
            // lblStatusAktiv
            // 
            this.lblStatusAktiv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatusAktiv.AutoSize = true;
            this.lblStatusAktiv.Location = new System.Drawing.Point(3, 56);
            this.lblStatusAktiv.Name = "lblStatusAktiv";
            this.lblStatusAktiv.Size = new System.Drawing.Size(71, 13);
            this.lblStatusAktiv.TabIndex = 0;
            this.lblStatusAktiv.Text = "lblStatusAktiv";
            // 
            // chkStatusAktiv
            // 
            this.chkStatusAktiv.AutoSize = true;
            this.chkStatusAktiv.Location = new System.Drawing.Point(145, 56);
            this.chkStatusAktiv.Name = "chkStatusAktiv";
            this.chkStatusAktiv.Size = new System.Drawing.Size(15, 14);
            this.chkStatusAktiv.TabIndex = 2;
            this.chkStatusAktiv.UseVisualStyleBackColor = true;
            // 
            // lblThresholdLowImpPerSec
            // 
            this.lblThresholdLowImpPerSec.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblThresholdLowImpPerSec.AutoSize = true;
            this.lblThresholdLowImpPerSec.Location = new System.Drawing.Point(3, 79);
            this.lblThresholdLowImpPerSec.Name = "lblThresholdLowImpPerSec";
            this.lblThresholdLowImpPerSec.Size = new System.Drawing.Size(136, 13);
            this.lblThresholdLowImpPerSec.TabIndex = 0;
            this.lblThresholdLowImpPerSec.Text = "lblThresholdLowImpPerSec";
            // 
            // nmThresholdLowImpPerSec
            // 
            this.nmThresholdLowImpPerSec.Location = new System.Drawing.Point(145, 76);
            this.nmThresholdLowImpPerSec.Name = "nmThresholdLowImpPerSec";
            this.nmThresholdLowImpPerSec.Size = new System.Drawing.Size(83, 20);
            this.nmThresholdLowImpPerSec.TabIndex = 3;
            // 
            // lblStopCorrectionImpulses
            // 
            this.lblStopCorrectionImpulses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStopCorrectionImpulses.AutoSize = true;
            this.lblStopCorrectionImpulses.Location = new System.Drawing.Point(3, 105);
            this.lblStopCorrectionImpulses.Name = "lblStopCorrectionImpulses";
            this.lblStopCorrectionImpulses.Size = new System.Drawing.Size(128, 13);
            this.lblStopCorrectionImpulses.TabIndex = 0;
            this.lblStopCorrectionImpulses.Text = "lblStopCorrectionImpulses";
            // 
            // drpTyp
            // 
            this.tlpTypParameter.SetColumnSpan(this.drpTyp, 2);
            this.drpTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpTyp.FormattingEnabled = true;
            this.drpTyp.Location = new System.Drawing.Point(145, 3);
            this.drpTyp.Name = "drpTyp";
            this.drpTyp.Size = new System.Drawing.Size(194, 21);
            this.drpTyp.TabIndex = 0;
            this.drpTyp.SelectedIndexChanged += new System.EventHandler(this.DrpTyp_SelectedIndexChanged);
            // 
            // nmStopCorrectionImpulses
            // 
            this.nmStopCorrectionImpulses.Location = new System.Drawing.Point(145, 102);
            this.nmStopCorrectionImpulses.Name = "nmStopCorrectionImpulses";
            this.nmStopCorrectionImpulses.Size = new System.Drawing.Size(83, 20);
            this.nmStopCorrectionImpulses.TabIndex = 4;
            // 
            // lblTresholdLowImpPerSecInfo
            // 
            this.lblTresholdLowImpPerSecInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTresholdLowImpPerSecInfo.AutoSize = true;
            this.lblTresholdLowImpPerSecInfo.Location = new System.Drawing.Point(234, 79);
            this.lblTresholdLowImpPerSecInfo.Name = "lblTresholdLowImpPerSecInfo";
            this.lblTresholdLowImpPerSecInfo.Size = new System.Drawing.Size(148, 13);
            this.lblTresholdLowImpPerSecInfo.TabIndex = 5;
            this.lblTresholdLowImpPerSecInfo.Text = "lblTresholdLowImpPerSecInfo";
            // 
            // lblImpulsesPerLiterInfo
            // 
            this.lblImpulsesPerLiterInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblImpulsesPerLiterInfo.AutoSize = true;
            this.lblImpulsesPerLiterInfo.Location = new System.Drawing.Point(234, 33);
            this.lblImpulsesPerLiterInfo.Name = "lblImpulsesPerLiterInfo";
            this.lblImpulsesPerLiterInfo.Size = new System.Drawing.Size(112, 13);
            this.lblImpulsesPerLiterInfo.TabIndex = 6;
            this.lblImpulsesPerLiterInfo.Text = "lblImpulsesPerLiterInfo";
            // 
            // lblStopCorrectionImpulsesInfo
            // 
            this.lblStopCorrectionImpulsesInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStopCorrectionImpulsesInfo.AutoSize = true;
            this.lblStopCorrectionImpulsesInfo.Location = new System.Drawing.Point(234, 105);
            this.lblStopCorrectionImpulsesInfo.Name = "lblStopCorrectionImpulsesInfo";
            this.lblStopCorrectionImpulsesInfo.Size = new System.Drawing.Size(146, 13);
            this.lblStopCorrectionImpulsesInfo.TabIndex = 7;
            this.lblStopCorrectionImpulsesInfo.Text = "lblStopCorrectionImpulsesInfo";
            // 
            // lblCircuitBoard
            // 
            this.lblCircuitBoard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCircuitBoard.AutoSize = true;
            this.lblCircuitBoard.Location = new System.Drawing.Point(3, 34);
            this.lblCircuitBoard.Name = "lblCircuitBoard";
            this.lblCircuitBoard.Size = new System.Drawing.Size(74, 13);
            this.lblCircuitBoard.TabIndex = 0;
            this.lblCircuitBoard.Text = "lblCircuitBoard";
            // 
            // cmdNewCanTeilnehmer
            // 
            this.cmdNewCanTeilnehmer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdNewCanTeilnehmer.BackgroundImage")));
            this.cmdNewCanTeilnehmer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdNewCanTeilnehmer.Location = new System.Drawing.Point(418, 29);
            this.cmdNewCanTeilnehmer.Name = "cmdNewCanTeilnehmer";
            this.cmdNewCanTeilnehmer.Size = new System.Drawing.Size(55, 23);
            this.cmdNewCanTeilnehmer.TabIndex = 3;
            this.cmdNewCanTeilnehmer.UseVisualStyleBackColor = true;
            this.cmdNewCanTeilnehmer.Click += new System.EventHandler(this.CmdNewCanTeilnehmer_Click);
            // 
            // drpCircuitBoardNo
            // 
            this.drpCircuitBoardNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drpCircuitBoardNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCircuitBoardNo.FormattingEnabled = true;
            this.drpCircuitBoardNo.Location = new System.Drawing.Point(290, 29);
            this.drpCircuitBoardNo.Name = "drpCircuitBoardNo";
            this.drpCircuitBoardNo.Size = new System.Drawing.Size(122, 21);
            this.drpCircuitBoardNo.TabIndex = 2;
            this.drpCircuitBoardNo.SelectedIndexChanged += new System.EventHandler(this.DrpNo_SelectedIndexChanged);
            // 
            // drpCircuitBoard
            // 
            this.drpCircuitBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCircuitBoard.FormattingEnabled = true;
            this.drpCircuitBoard.Location = new System.Drawing.Point(83, 29);
            this.drpCircuitBoard.Name = "drpCircuitBoard";
            this.drpCircuitBoard.Size = new System.Drawing.Size(194, 21);
            this.drpCircuitBoard.TabIndex = 1;
            this.drpCircuitBoard.SelectedIndexChanged += new System.EventHandler(this.DrpCircuitBoard_SelectedIndexChanged);
            // 
            // pnlTapLayoutInfo
            // 
            this.tlpGlobal.SetColumnSpan(this.pnlTapLayoutInfo, 2);
            this.pnlTapLayoutInfo.AutoSize = true;
            this.pnlTapLayoutInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTapLayoutInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTapLayoutInfo.Location = new System.Drawing.Point(3, 228);
            this.pnlTapLayoutInfo.Name = "pnlTapLayoutInfo";
            this.pnlTapLayoutInfo.Size = new System.Drawing.Size(281, 143);
            this.pnlTapLayoutInfo.TabIndex = 129;
            // 
            // btnCrtTemplate
            // 
            this.btnCrtTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCrtTemplate.BackgroundImage = global::ObsaTra.Properties.Resources.Speichern_On_16px;
            this.btnCrtTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCrtTemplate.Location = new System.Drawing.Point(644, 6);
            this.btnCrtTemplate.Name = "btnCrtTemplate";
            this.btnCrtTemplate.Size = new System.Drawing.Size(31, 23);
            this.btnCrtTemplate.TabIndex = 132;
            this.btnCrtTemplate.UseVisualStyleBackColor = true;
            this.btnCrtTemplate.Click += new System.EventHandler(this.BtnCrtTemplate_Click);
            // 
            // UcFlowCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btnCrtTemplate);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "UcFlowCounter";
            this.Size = new System.Drawing.Size(678, 393);
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            this.pnlModulNumbers.ResumeLayout(false);
            this.pnlModulNumbers.PerformLayout();
            this.grbTypParameter.ResumeLayout(false);
            this.tlpTypParameter.ResumeLayout(false);
            this.tlpTypParameter.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
