/*
 * Edits the single auto cleaner configuration of a module in a WinForms control with a header, a
 * table of fields and a save/cancel/delete/new footer. LoadData picks the record through
 * FormConnector's DBKey, or creates a new one for the active module. It keeps an editable copy in
 * cloneConfig and a baseline in SmartProductCompare. DisplayData fills the dropdowns and converts
 * stored millilitre values to litres for the text boxes, and UpdateData parses them back into the
 * copy. SaveData, DeleteData and DataChanged all run UpdateData first and do nothing for a record
 * that belongs to another module.
 */
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Every public path ends with LoadData, then DisplayData, then SetFooterButton, so the
    /// controls, the copy and the footer buttons stay in step.
    /// </summary>
    public class UcAutoCleanerConfig : SmartUserControl
    {
        private readonly UcHeader ucHeader;
        /// <summary>
        /// Reads, inserts, updates and deletes configurations, and answers whether a module already
        /// has one.
        /// </summary>
        private readonly AutoCleanerConfigCtl autoCleanerConfigCtl;
        /// <summary>
        /// Lists the flow counters of a module for the dropdown and stores counters created through
        /// the add button.
        /// </summary>
        private readonly FlowCounterCtl flowCounterCtl;
        private readonly UcSaveCancelDelete ucSaveCancelDelete;
        /// <summary>
        /// Working copy that all edits go to. Null means there is nothing to show, so the table is
        /// hidden and save, delete and validation do nothing.
        /// </summary>
        private AutoCleanerConfig cloneConfig;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblCanNode;
        private ComboBox drpCanNode;
        private Label lblFlowCounter;
        private ComboBox drpFlowCounter;
        private Label lblInflowRateL10;
        private TextBox edtInflowRateL10;
        private Label lblLyeType;
        private ComboBox drpLyeType;
        private Label lblMaxWaterFlowMlPerSec;
        private TextBox edtMaxWaterFlowMlPerSec;
        private Label lblMaxSodaFlowMlPerSec;
        private TextBox edtMaxSodaFlowMlPerSec;
        private Label lblMaxLyeFlowMlPerSec;
        private TextBox edtMaxLyeFlowMlPerSec;
        private Label lblLyeContainerVolumeMl;
        private TextBox edtLyeContainerVolumeMl;
        private Label lblSupplyAmountMl;
        private TextBox edtSupplyAmountMl;
        private Label lblAquastopAmountWaterL;
        private TextBox edtAquastopAmountWaterL;
        private Label lblAquastopAmountSodaL;
        private TextBox edtAquastopAmountSodaL;
        private Label lblMaxWaterFlowMlMe;
        private Label lblMaxSodaFlowMlMe;
        private Label lblMaxLyeFlowMlMe;
        private Label lblLyeContainerVolumeMe;
        private Label lblSupplyAmountMe;
        private Label lblAquastopAmountWaterMe;
        private Label lblAquastopAmountSodaMe;
        private Label lblInflowRateMe;
        private Button btnAddFlowCounter;

        /// <summary>
        /// The order matters. InitializeComponent creates the fields the later lines use, ucHeader
        /// must exist before SetNewEditMode updates it, and both controllers must be set before
        /// InitForm calls LoadData. The lye type handler is attached before the first DisplayData
        /// so that changing the selection enables or disables the container fields.
        /// </summary>
        public UcAutoCleanerConfig(FormConnector formConnector)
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
            ucHeader.SetHeaderText(Util.EnumTranslate(FormConnectorEnum.AUTOCLEANING_CONFIG));
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;
            PopupMode = false;

            autoCleanerConfigCtl = GetDataLoader().GetAutoCleanerConfigCtl();
            flowCounterCtl = GetDataLoader().GetFlowCounterCtl();

            SetNewEditMode(false);
            drpLyeType.SelectedIndexChanged += DrpLyeType_SelectedIndexChanged;

            InitForm(formConnector);
        }

        private void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            TranslateComponent();
            // LoadData returns null when there is no record, and SetEditable gets that value.
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        /// <summary>
        /// Each module may have only one configuration, so a second one is refused with a warning
        /// and the form stays as it is.
        /// </summary>
        internal override void AddNewEntry(object sender, EventArgs e)
        {
            if (autoCleanerConfigCtl.ModuleHasConfig(GetActModuleNr()))
            {
                MessageBox.Show(Ausgabetexte.AutoCleanerConfigOnlyOnePerModule, Ausgabetexte.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SetNewEditMode(true);
            SetVisible(true);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        internal override void SetNewEditMode(bool state)
        {
            NewEntryMode = state;
            ucHeader?.SetNewEditMode(state);
        }

        /// <summary>
        /// Shows or hides the whole field table, for example when no record is selected or the last
        /// one was deleted.
        /// </summary>
        private void SetVisible(bool visible)
        {
            tlpGlobal.Visible = visible;
            SetComponentVisible(false);
        }

        /// <summary>
        /// The footer shows the new-entry button only when the active module has no configuration
        /// yet. It hides delete for records of a foreign module, so they can be viewed but not
        /// removed here.
        /// </summary>
        private void SetFooterButton()
        {
            ucSaveCancelDelete?.SetButtonFooter(cloneConfig != null, NewEntryMode);
            if (!NewEntryMode)
            {
                ucSaveCancelDelete?.SetNewEntryVisible(!autoCleanerConfigCtl.ModuleHasConfig(GetActModuleNr()));
                if (IsForeignModuleData())
                {
                    ucSaveCancelDelete?.SetDeleteVisible(false);
                }
            }
        }

        /// <summary>
        /// Leaves new-entry mode and reloads from the reservoir, which throws away unsaved edits in
        /// the controls.
        /// </summary>
        internal override void ResetData()
        {
            SetNewEditMode(false);
            SetEditable(LoadData());
            DisplayData();
            SetFooterButton();
        }

        /// <summary>
        /// Only a shown, own-module record can be deleted, and only after the user confirms. On
        /// success the record's menu button is removed and focus moves to a neighbouring button. If
        /// there is none, the table and footer are hidden.
        /// </summary>
        internal override void DeleteData(object sender, EventArgs e)
        {
            if (FormConnector.FormConnectorEnum == FormConnectorEnum.NULL || cloneConfig == null || IsForeignModuleData())
            {
                return;
            }

            if (FormUtils.AskDelete(Util.EnumTranslate(FormConnectorEnum.AUTOCLEANING_CONFIG), autoCleanerConfigCtl, cloneConfig) &&
                autoCleanerConfigCtl.Delete(cloneConfig))
            {
                cloneConfig = null;
                FormConnector.RemoveSscButton(FormConnector.SscButton);
                if (!FormConnector.SetNextOrPrevButton(FormConnector.SscButton, true))
                {
                    SetVisible(false);
                    ucSaveCancelDelete?.SetButtonFooter(false, false);
                }

                RefreshAutoCleaningProgramTreeIcon();
            }
        }

        /// <summary>
        /// True only while editing an existing record whose ModuleNr differs from the active
        /// module. New entries are always created for the active module.
        /// </summary>
        private bool IsForeignModuleData()
        {
            return !NewEntryMode && cloneConfig != null && cloneConfig.ModuleNr != GetActModuleNr();
        }

        /// <summary>
        /// Returns false without saving when there is no record, when it is foreign, when no CAN
        /// node is set or the Id is int.MinValue, when DataValid fails, or when the database call
        /// fails. Only the CAN node and database cases show a message here.
        /// </summary>
        public override bool SaveData()
        {
            if (cloneConfig == null || IsForeignModuleData())
            {
                return false;
            }

            UpdateData();
            if (cloneConfig.CanNode == null || cloneConfig.Id == int.MinValue)
            {
                MessageBox.Show(Ausgabetexte.MissingThing_i.Replace("{0}", Ausgabetexte.CanNode), Ausgabetexte.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            var success = false;
            if (DataValid())
            {
                if (NewEntryMode)
                {
                    success = autoCleanerConfigCtl.Insert(cloneConfig);
                }
                else
                {
                    success = autoCleanerConfigCtl.Update(cloneConfig, cloneConfig.DBKey);
                }

                if (!success)
                {
                    MessageBox.Show(Ausgabetexte.ErrorInDbFound, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Reloads the saved record from the reservoir by DBKey, so the menu button and
                // preset get the stored object rather than the working copy.
                var reservoirData = autoCleanerConfigCtl.GetReservoir().GetSmartProduct(cloneConfig.DBKey, true);
                FormConnector.SetSmartProductPreset(reservoirData);
                // A new record gets a new menu button, which is sorted in and focused. An existing
                // one only has its button data updated.
                if (NewEntryMode)
                {
                    cloneConfig = null;
                    var newButton = FormConnector.AddNewSscButton(FormConnector.GetParent(), reservoirData);
                    FormConnector.SortAndDisplayButtonMenue();
                    FormConnector.SetFocusedButton(newButton);
                }
                else
                {
                    FormConnector.Update(reservoirData);
                }

                RefreshAutoCleaningProgramTreeIcon();
                // ResetData leaves new-entry mode and reloads, so after an insert the form shows
                // the stored record.
                ResetData();
            }

            return success;
        }

        /// <summary>
        /// Goes up two levels from this node to the parent settings node and revalidates its auto
        /// cleaning program child, so that node's tree state follows the save or delete. Any
        /// missing level ends the call quietly.
        /// </summary>
        private void RefreshAutoCleaningProgramTreeIcon()
        {
            var setting = FormConnector.GetParent()?.GetParent();
            var autoCleaningProgram = setting?.TreeChilds?.FirstOrDefault(x => x.FormConnectorEnum == FormConnectorEnum.AUTOCLEANING_PROGRAM);
            autoCleaningProgram?.ValidateTreeNode();
        }

        protected override bool DataValid()
        {
            // With no record there is nothing to check, so validation passes.
            if (cloneConfig == null)
            {
                return true;
            }

            return DataValid(cloneConfig, ucHeader);
        }

        /// <summary>
        /// Sets cloneConfig as a side effect and returns it. In new-entry mode the record is a
        /// fresh one for the active module and no baseline is set. Otherwise the baseline and the
        /// working copy come from two separate reservoir lookups of the same DBKey, so edits to the
        /// copy are compared against the fetched record.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            if (NewEntryMode)
            {
                cloneConfig = autoCleanerConfigCtl.InitNewSmartProduct(GetActModuleNr());
            }
            else
            {
                // Without a selected record the form is hidden and null is returned.
                if (FormConnector.DBKeyIsEmpty())
                {
                    cloneConfig = null;
                    SetVisible(false);
                    return null;
                }

                SmartProductCompare = autoCleanerConfigCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
                cloneConfig = AutoCleanerConfig.Clone(autoCleanerConfigCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            }

            return cloneConfig;
        }

        /// <summary>
        /// Fills the CAN node dropdown before the flow counter list. In new-entry mode
        /// FillDrpCanNode writes the first free node into the copy.
        /// </summary>
        protected override void DisplayData()
        {
            if (cloneConfig == null)
            {
                tlpGlobal.Visible = false;
                SetComponentVisible(false);
                return;
            }

            tlpGlobal.Visible = true;
            SetComponentVisible(false);

            FillDrpCanNode();
            FillDrpFlowCounter();
            FillLyeType();
            ApplyLyeTypeState();

            // Flows are stored in ml/s and shown in L/min, and volumes are stored in ml and shown
            // in litres, all with one decimal. Because UpdateData parses the text back, for
            // example 6.04 is shown as "6.0", precision below 0.1 is lost when the form is saved.
            edtMaxWaterFlowMlPerSec.Text = UnitConversion.MlPerSecToLitersPerMinute(cloneConfig.MaxWaterFlowMlPerSec).ToString("0.0");
            edtMaxSodaFlowMlPerSec.Text = UnitConversion.MlPerSecToLitersPerMinute(cloneConfig.MaxSodaFlowMlPerSec).ToString("0.0");
            edtMaxLyeFlowMlPerSec.Text = UnitConversion.MlPerSecToLitersPerMinute(cloneConfig.MaxLyeFlowMlPerSec).ToString("0.0");
            edtLyeContainerVolumeMl.Text = UnitConversion.MlToLiters(cloneConfig.LyeContainerVolumeMl).ToString("0.0");
            edtSupplyAmountMl.Text = UnitConversion.MlToLiters(cloneConfig.SupplyAmountMl).ToString("0.0");
            // The aquastop amounts are shown without conversion or formatting. ParseInt reads them
            // back.
            edtAquastopAmountWaterL.Text = cloneConfig.AquastopAmountWaterL.ToString();
            edtAquastopAmountSodaL.Text = cloneConfig.AquastopAmountSodaL.ToString();
            edtInflowRateL10.Text = UnitConversion.L10ToLiters(cloneConfig.InflowRateL10).ToString("0.0");

            // Validation messages go into the header only for existing records. A new entry has
            // not been checked yet.
            if (ucHeader != null && !NewEntryMode)
            {
                var occuredErrors = new SscMessageContainer(nameof(AutoCleanerConfig));
                FormConnector.Validate(cloneConfig, occuredErrors);
                ucHeader.SetHeaderInfo(occuredErrors, cloneConfig);
            }
        }

        /// <summary>
        /// The change handler is detached while the list is rebuilt. Otherwise clearing and
        /// reselecting would fire ApplyCanNode and a flow counter refill for each change.
        /// </summary>
        private void FillDrpCanNode()
        {
            drpCanNode.SelectedIndexChanged -= DrpCanNode_SelectedIndexChanged;
            drpCanNode.Items.Clear();
            drpCanNode.DisplayMember = "DisplayMember";

            // New entries offer every CAN node still free for the module and preselect the first.
            // Existing records show only their own node, locked, so the node cannot be changed
            // after creation.
            if (NewEntryMode)
            {
                foreach (var canNode in autoCleanerConfigCtl.GetCanNodesAvailableToUse(GetActModuleNr()))
                {
                    drpCanNode.Items.Add(canNode);
                }

                drpCanNode.Enabled = true;
                if (drpCanNode.Items.Count > 0)
                {
                    drpCanNode.SelectedIndex = 0;
                }
            }
            else
            {
                if (cloneConfig.CanNode != null)
                {
                    drpCanNode.Items.Add(cloneConfig.CanNode);
                    drpCanNode.SelectedIndex = 0;
                }

                drpCanNode.Enabled = false;
            }

            drpCanNode.SelectedIndexChanged += DrpCanNode_SelectedIndexChanged;
            // The handler was detached when the first item was selected, so that node is applied
            // to the copy here directly.
            if (NewEntryMode && drpCanNode.SelectedItem is CanNode selectedCanNode)
            {
                ApplyCanNode(selectedCanNode);
            }
        }

        /// <summary>
        /// Selects the entry matching the stored lye type, or selector item 0 if it has none.
        /// Setting SelectedItem fires the attached handler, which updates the container fields.
        /// </summary>
        private void FillLyeType()
        {
            drpLyeType.Items.Clear();
            var selGrav = new Selector(typeof(LyeTypeEnum));
            drpLyeType.Items.AddRange(selGrav.GetSelectors());
            drpLyeType.DisplayMember = selGrav.DisplayMember;
            drpLyeType.SelectedItem = selGrav.GetSelectorItem((int) cloneConfig.LyeType) ?? selGrav.GetSelectorItem(0);
        }

        private void DrpLyeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyLyeTypeState();
        }

        /// <summary>
        /// Reads the lye type from the dropdown, falling back to the stored type, or to
        /// MANUAL_LYE_TANK when there is no record. MuxAutoCleaning decides whether the container
        /// volume and supply amount fields are enabled. UpdateData still reads them while they are
        /// disabled.
        /// </summary>
        private void ApplyLyeTypeState()
        {
            var selectedType = FormUtils.GetDrpValueEnum(drpLyeType, cloneConfig?.LyeType ?? LyeTypeEnum.MANUAL_LYE_TANK);
            var enableContainer = MuxAutoCleaning.LyeContainerFieldsEnabled(selectedType);
            edtLyeContainerVolumeMl.Enabled = enableContainer;
            edtSupplyAmountMl.Enabled = enableContainer;
        }

        /// <summary>
        /// Lists only the counters of the record's module and matches the current one by Id, not by
        /// reference. If none matches, the first is selected. An empty list leaves nothing
        /// selected, and UpdateData then keeps the current counter.
        /// </summary>
        private void FillDrpFlowCounter()
        {
            drpFlowCounter.Items.Clear();
            drpFlowCounter.DisplayMember = "DisplayMember";
            drpFlowCounter.Items.AddRange(flowCounterCtl.GetReservoir().GetSmartProducts(cloneConfig.ModuleNr).ToArray<object>());

            if (cloneConfig.FlowCounter != null)
            {
                foreach (var item in drpFlowCounter.Items)
                {
                    if (item is FlowCounter counter && counter.Id == cloneConfig.FlowCounter.Id)
                    {
                        drpFlowCounter.SelectedItem = item;
                        break;
                    }
                }
            }

            if (drpFlowCounter.SelectedItem == null && drpFlowCounter.Items.Count > 0)
            {
                drpFlowCounter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// After a node change the counter list is rebuilt from the updated copy.
        /// </summary>
        private void DrpCanNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (drpCanNode.SelectedItem is CanNode canNode)
            {
                ApplyCanNode(canNode);
                FillDrpFlowCounter();
            }
        }

        private void ApplyCanNode(CanNode canNode)
        {
            if (cloneConfig == null || canNode == null)
            {
                return;
            }

            cloneConfig.SetCanNode(canNode);
        }

        /// <summary>
        /// Copies every control into cloneConfig. The flow counter changes only when a FlowCounter
        /// is selected, and the lye type falls back to its current value when the dropdown gives
        /// none.
        /// </summary>
        protected override void UpdateData()
        {
            if (cloneConfig == null)
            {
                return;
            }

            if (drpFlowCounter.SelectedItem is FlowCounter flowCounter)
            {
                cloneConfig.SetFlowCounter(flowCounter);
            }

            cloneConfig.LyeType = FormUtils.GetDrpValueEnum(drpLyeType, cloneConfig.LyeType);
            cloneConfig.MaxWaterFlowMlPerSec = UnitConversion.ParseLitersPerMinuteToMlPerSec(edtMaxWaterFlowMlPerSec.Text);
            cloneConfig.MaxSodaFlowMlPerSec = UnitConversion.ParseLitersPerMinuteToMlPerSec(edtMaxSodaFlowMlPerSec.Text);
            cloneConfig.MaxLyeFlowMlPerSec = UnitConversion.ParseLitersPerMinuteToMlPerSec(edtMaxLyeFlowMlPerSec.Text);
            cloneConfig.LyeContainerVolumeMl = UnitConversion.ParseLitersToMl(edtLyeContainerVolumeMl.Text);
            cloneConfig.SupplyAmountMl = UnitConversion.ParseLitersToMl(edtSupplyAmountMl.Text);
            cloneConfig.AquastopAmountWaterL = ParseInt(edtAquastopAmountWaterL);
            cloneConfig.AquastopAmountSodaL = ParseInt(edtAquastopAmountSodaL);
            cloneConfig.InflowRateL10 = UnitConversion.ParseLitersToL10(edtInflowRateL10.Text);
        }

        /// <summary>
        /// Calling this writes the controls into cloneConfig before comparing it with the baseline.
        /// It reports no change when there is no record, when an existing record has no DBKey, or
        /// when the record is foreign.
        /// </summary>
        internal override bool DataChanged()
        {
            if (FormConnector == null || cloneConfig == null)
            {
                return false;
            }

            if (FormConnector.DBKey == null && !NewEntryMode)
            {
                return false;
            }

            if (IsForeignModuleData())
            {
                return false;
            }

            UpdateData();
            return !cloneConfig.Equals(SmartProductCompare);
        }

        /// <summary>
        /// The captions come from Ausgabetexte. The unit labels are fixed and must match the
        /// conversions in DisplayData and UpdateData: L/min for flows and L for volumes and the
        /// inflow rate.
        /// </summary>
        private void TranslateComponent()
        {
            lblCanNode.Text = Ausgabetexte.CanNode;
            lblFlowCounter.Text = Ausgabetexte.FlowCounter;
            lblLyeType.Text = Ausgabetexte.LyeType;

            lblMaxWaterFlowMlPerSec.Text = Ausgabetexte.MaxWaterFlowMlPerSec;
            lblMaxWaterFlowMlMe.Text = "L/min";

            lblMaxSodaFlowMlPerSec.Text = Ausgabetexte.MaxSodaFlowMlPerSec;
            lblMaxSodaFlowMlMe.Text = "L/min";

            lblMaxLyeFlowMlPerSec.Text = Ausgabetexte.MaxLyeFlowMlPerSec;
            lblMaxLyeFlowMlMe.Text = "L/min";

            lblLyeContainerVolumeMl.Text = Ausgabetexte.LyeContainerVolumeMl;
            lblLyeContainerVolumeMe.Text = "L";

            lblSupplyAmountMl.Text = Ausgabetexte.SupplyAmountMl;
            lblSupplyAmountMe.Text = "L";

            lblAquastopAmountWaterL.Text = Ausgabetexte.AquastopAmountWaterL;
            lblAquastopAmountWaterMe.Text = "L";

            lblAquastopAmountSodaL.Text = Ausgabetexte.AquastopAmountSodaL;
            lblAquastopAmountSodaMe.Text = "L";

            lblInflowRateL10.Text = Ausgabetexte.InflowRateL10;
            lblInflowRateMe.Text = "L";
        }

        /// <summary>
        /// Text that is not an integer, including empty text, becomes 0: "12" gives 12 and "abc"
        /// gives 0.
        /// </summary>
        private static int ParseInt(TextBox textBox)
        {
            return int.TryParse(textBox.Text, out var value) ? value : 0;
        }

        /// <summary>
        /// A temporary BeverageLine for the record's module carries a counter created by
        /// InitDataManager into the popup. Only on OK is the counter stored, assigned to the copy
        /// and the list rebuilt, and the Id match then selects the new counter. Cancel leaves
        /// everything unchanged. The using blocks dispose the popup and its control.
        /// </summary>
        private void BtnAddFlowCounter_Click(object sender, EventArgs e)
        {
            var workModel = new BeverageLine(cloneConfig.ModuleNr);
            workModel.FlowCounter = InitDataManager.Instance.InitAutoCleanerFlowCounter(cloneConfig, workModel);

            using (var ucFlowCounter = new UcFlowCounter(workModel, true))
            {
                using (var childForm = new SscPopupForm(MyForm.Icon, Ausgabetexte.FlowCounter, ucFlowCounter))
                {
                    if (childForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    flowCounterCtl.Alter(workModel.FlowCounter);
                    cloneConfig.SetFlowCounter(workModel.FlowCounter);
                    FillDrpFlowCounter();
                }
            }
        }

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table with six columns and eleven rows of 28 pixels each. Captions go in column
        /// 0, inputs in column 1, and unit labels in column 2 spanning three columns. The
        /// add-counter button sits beside the flow counter dropdown. The texts set here are
        /// placeholders that TranslateComponent replaces.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UcAutoCleanerConfig));
            tlpGlobal = new TableLayoutPanel();
            lblCanNode = new Label();
            drpCanNode = new ComboBox();
            lblFlowCounter = new Label();
            drpFlowCounter = new ComboBox();
            lblLyeType = new Label();
            drpLyeType = new ComboBox();
            lblMaxWaterFlowMlPerSec = new Label();
            edtMaxWaterFlowMlPerSec = new TextBox();
            lblMaxSodaFlowMlPerSec = new Label();
            edtMaxSodaFlowMlPerSec = new TextBox();
            lblMaxLyeFlowMlPerSec = new Label();
            edtMaxLyeFlowMlPerSec = new TextBox();
            lblLyeContainerVolumeMl = new Label();
            edtLyeContainerVolumeMl = new TextBox();
            lblSupplyAmountMl = new Label();
            edtSupplyAmountMl = new TextBox();
            lblAquastopAmountWaterL = new Label();
            edtAquastopAmountWaterL = new TextBox();
            lblAquastopAmountSodaL = new Label();
            edtAquastopAmountSodaL = new TextBox();
            lblInflowRateL10 = new Label();
            edtInflowRateL10 = new TextBox();
            lblMaxWaterFlowMlMe = new Label();
            lblMaxSodaFlowMlMe = new Label();
            lblMaxLyeFlowMlMe = new Label();
            lblLyeContainerVolumeMe = new Label();
            lblSupplyAmountMe = new Label();
            lblAquastopAmountWaterMe = new Label();
            lblAquastopAmountSodaMe = new Label();
            lblInflowRateMe = new Label();
            btnAddFlowCounter = new Button();
            tlpGlobal.SuspendLayout();
            SuspendLayout();

            // tlpGlobal
            tlpGlobal.AutoSize = true;
            tlpGlobal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpGlobal.ColumnCount = 6;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpGlobal.Controls.Add(lblCanNode, 0, 0);
            tlpGlobal.Controls.Add(drpCanNode, 1, 0);
            tlpGlobal.Controls.Add(lblFlowCounter, 0, 1);
            tlpGlobal.Controls.Add(drpFlowCounter, 1, 1);
            tlpGlobal.Controls.Add(lblLyeType, 0, 2);
            tlpGlobal.Controls.Add(drpLyeType, 1, 2);
            tlpGlobal.Controls.Add(lblMaxWaterFlowMlPerSec, 0, 3);
            tlpGlobal.Controls.Add(edtMaxWaterFlowMlPerSec, 1, 3);
            tlpGlobal.Controls.Add(lblMaxSodaFlowMlPerSec, 0, 4);
            tlpGlobal.Controls.Add(edtMaxSodaFlowMlPerSec, 1, 4);
            tlpGlobal.Controls.Add(lblMaxLyeFlowMlPerSec, 0, 5);
            tlpGlobal.Controls.Add(edtMaxLyeFlowMlPerSec, 1, 5);
            tlpGlobal.Controls.Add(lblLyeContainerVolumeMl, 0, 6);
            tlpGlobal.Controls.Add(edtLyeContainerVolumeMl, 1, 6);
            tlpGlobal.Controls.Add(lblSupplyAmountMl, 0, 7);
            tlpGlobal.Controls.Add(edtSupplyAmountMl, 1, 7);
            tlpGlobal.Controls.Add(lblAquastopAmountWaterL, 0, 8);
            tlpGlobal.Controls.Add(edtAquastopAmountWaterL, 1, 8);
            tlpGlobal.Controls.Add(lblAquastopAmountSodaL, 0, 9);
            tlpGlobal.Controls.Add(edtAquastopAmountSodaL, 1, 9);
            tlpGlobal.Controls.Add(lblInflowRateL10, 0, 10);
            tlpGlobal.Controls.Add(edtInflowRateL10, 1, 10);
            tlpGlobal.Controls.Add(lblMaxWaterFlowMlMe, 2, 3);
            tlpGlobal.Controls.Add(lblMaxSodaFlowMlMe, 2, 4);
            tlpGlobal.Controls.Add(lblMaxLyeFlowMlMe, 2, 5);
            tlpGlobal.Controls.Add(lblLyeContainerVolumeMe, 2, 6);
            tlpGlobal.Controls.Add(lblSupplyAmountMe, 2, 7);
            tlpGlobal.Controls.Add(lblAquastopAmountWaterMe, 2, 8);
            tlpGlobal.Controls.Add(lblAquastopAmountSodaMe, 2, 9);
            tlpGlobal.Controls.Add(lblInflowRateMe, 2, 10);
            tlpGlobal.Controls.Add(btnAddFlowCounter, 2, 1);
            tlpGlobal.Location = new Point(0, 0);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 11;
            for (var row = 0; row < 11; row++)
            {
                tlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            }
            tlpGlobal.Size = new Size(514, 308);
            tlpGlobal.TabIndex = 0;

            // lblCanNode
            lblCanNode.Anchor = AnchorStyles.Left;
            lblCanNode.AutoSize = true;
            lblCanNode.Location = new Point(3, 7);
            lblCanNode.Name = "lblCanNode";
            lblCanNode.Size = new Size(62, 13);
            lblCanNode.TabIndex = 0;
            lblCanNode.Text = "lblCanNode";

            // drpCanNode
            drpCanNode.Anchor = AnchorStyles.Left;
            drpCanNode.DropDownStyle = ComboBoxStyle.DropDownList;
            drpCanNode.Location = new Point(143, 3);
            drpCanNode.Name = "drpCanNode";
            drpCanNode.Size = new Size(200, 21);
            drpCanNode.TabIndex = 0;

            // lblFlowCounter
            lblFlowCounter.Anchor = AnchorStyles.Left;
            lblFlowCounter.AutoSize = true;
            lblFlowCounter.Location = new Point(3, 35);
            lblFlowCounter.Name = "lblFlowCounter";
            lblFlowCounter.Size = new Size(76, 13);
            lblFlowCounter.TabIndex = 16;
            lblFlowCounter.Text = "lblFlowCounter";

            // drpFlowCounter
            drpFlowCounter.Anchor = AnchorStyles.Left;
            drpFlowCounter.DropDownStyle = ComboBoxStyle.DropDownList;
            drpFlowCounter.FormattingEnabled = true;
            drpFlowCounter.Location = new Point(143, 31);
            drpFlowCounter.Name = "drpFlowCounter";
            drpFlowCounter.Size = new Size(200, 21);
            drpFlowCounter.TabIndex = 9;

            // lblLyeType
            lblLyeType.Anchor = AnchorStyles.Left;
            lblLyeType.AutoSize = true;
            lblLyeType.Location = new Point(3, 63);
            lblLyeType.Name = "lblLyeType";
            lblLyeType.Size = new Size(58, 13);
            lblLyeType.TabIndex = 1;
            lblLyeType.Text = "lblLyeType";

            // drpLyeType
            drpLyeType.Anchor = AnchorStyles.Left;
            drpLyeType.DropDownStyle = ComboBoxStyle.DropDownList;
            drpLyeType.FormattingEnabled = true;
            drpLyeType.Location = new Point(143, 59);
            drpLyeType.Name = "drpLyeType";
            drpLyeType.Size = new Size(200, 21);
            drpLyeType.TabIndex = 1;

            // lblMaxWaterFlowMlPerSec
            lblMaxWaterFlowMlPerSec.Anchor = AnchorStyles.Left;
            lblMaxWaterFlowMlPerSec.AutoSize = true;
            lblMaxWaterFlowMlPerSec.Location = new Point(3, 91);
            lblMaxWaterFlowMlPerSec.Name = "lblMaxWaterFlowMlPerSec";
            lblMaxWaterFlowMlPerSec.Size = new Size(134, 13);
            lblMaxWaterFlowMlPerSec.TabIndex = 2;
            lblMaxWaterFlowMlPerSec.Text = "lblMaxWaterFlowMlPerSec";

            // edtMaxWaterFlowMlPerSec
            edtMaxWaterFlowMlPerSec.Anchor = AnchorStyles.Left;
            edtMaxWaterFlowMlPerSec.Location = new Point(143, 88);
            edtMaxWaterFlowMlPerSec.Name = "edtMaxWaterFlowMlPerSec";
            edtMaxWaterFlowMlPerSec.Size = new Size(200, 20);
            edtMaxWaterFlowMlPerSec.TabIndex = 2;

            // lblMaxSodaFlowMlPerSec
            lblMaxSodaFlowMlPerSec.Anchor = AnchorStyles.Left;
            lblMaxSodaFlowMlPerSec.AutoSize = true;
            lblMaxSodaFlowMlPerSec.Location = new Point(3, 119);
            lblMaxSodaFlowMlPerSec.Name = "lblMaxSodaFlowMlPerSec";
            lblMaxSodaFlowMlPerSec.Size = new Size(130, 13);
            lblMaxSodaFlowMlPerSec.TabIndex = 3;
            lblMaxSodaFlowMlPerSec.Text = "lblMaxSodaFlowMlPerSec";

            // edtMaxSodaFlowMlPerSec
            edtMaxSodaFlowMlPerSec.Anchor = AnchorStyles.Left;
            edtMaxSodaFlowMlPerSec.Location = new Point(143, 116);
            edtMaxSodaFlowMlPerSec.Name = "edtMaxSodaFlowMlPerSec";
            edtMaxSodaFlowMlPerSec.Size = new Size(200, 20);
            edtMaxSodaFlowMlPerSec.TabIndex = 3;

            // lblMaxLyeFlowMlPerSec
            lblMaxLyeFlowMlPerSec.Anchor = AnchorStyles.Left;
            lblMaxLyeFlowMlPerSec.AutoSize = true;
            lblMaxLyeFlowMlPerSec.Location = new Point(3, 147);
            lblMaxLyeFlowMlPerSec.Name = "lblMaxLyeFlowMlPerSec";
            lblMaxLyeFlowMlPerSec.Size = new Size(122, 13);
            lblMaxLyeFlowMlPerSec.TabIndex = 4;
            lblMaxLyeFlowMlPerSec.Text = "lblMaxLyeFlowMlPerSec";

            // edtMaxLyeFlowMlPerSec
            edtMaxLyeFlowMlPerSec.Anchor = AnchorStyles.Left;
            edtMaxLyeFlowMlPerSec.Location = new Point(143, 144);
            edtMaxLyeFlowMlPerSec.Name = "edtMaxLyeFlowMlPerSec";
            edtMaxLyeFlowMlPerSec.Size = new Size(200, 20);
            edtMaxLyeFlowMlPerSec.TabIndex = 4;

            // lblLyeContainerVolumeMl
            lblLyeContainerVolumeMl.Anchor = AnchorStyles.Left;
            lblLyeContainerVolumeMl.AutoSize = true;
            lblLyeContainerVolumeMl.Location = new Point(3, 175);
            lblLyeContainerVolumeMl.Name = "lblLyeContainerVolumeMl";
            lblLyeContainerVolumeMl.Size = new Size(125, 13);
            lblLyeContainerVolumeMl.TabIndex = 5;
            lblLyeContainerVolumeMl.Text = "lblLyeContainerVolumeMl";

            // edtLyeContainerVolumeMl
            edtLyeContainerVolumeMl.Anchor = AnchorStyles.Left;
            edtLyeContainerVolumeMl.Location = new Point(143, 172);
            edtLyeContainerVolumeMl.Name = "edtLyeContainerVolumeMl";
            edtLyeContainerVolumeMl.Size = new Size(200, 20);
            edtLyeContainerVolumeMl.TabIndex = 5;

            // lblSupplyAmountMl
            lblSupplyAmountMl.Anchor = AnchorStyles.Left;
            lblSupplyAmountMl.AutoSize = true;
            lblSupplyAmountMl.Location = new Point(3, 203);
            lblSupplyAmountMl.Name = "lblSupplyAmountMl";
            lblSupplyAmountMl.Size = new Size(96, 13);
            lblSupplyAmountMl.TabIndex = 6;
            lblSupplyAmountMl.Text = "lblSupplyAmountMl";

            // edtSupplyAmountMl
            edtSupplyAmountMl.Anchor = AnchorStyles.Left;
            edtSupplyAmountMl.Location = new Point(143, 200);
            edtSupplyAmountMl.Name = "edtSupplyAmountMl";
            edtSupplyAmountMl.Size = new Size(200, 20);
            edtSupplyAmountMl.TabIndex = 6;

            // lblAquastopAmountWaterL
            lblAquastopAmountWaterL.Anchor = AnchorStyles.Left;
            lblAquastopAmountWaterL.AutoSize = true;
            lblAquastopAmountWaterL.Location = new Point(3, 231);
            lblAquastopAmountWaterL.Name = "lblAquastopAmountWaterL";
            lblAquastopAmountWaterL.Size = new Size(133, 13);
            lblAquastopAmountWaterL.TabIndex = 7;
            lblAquastopAmountWaterL.Text = "lblAquastopAmountWaterL";

            // edtAquastopAmountWaterL
            edtAquastopAmountWaterL.Anchor = AnchorStyles.Left;
            edtAquastopAmountWaterL.Location = new Point(143, 228);
            edtAquastopAmountWaterL.Name = "edtAquastopAmountWaterL";
            edtAquastopAmountWaterL.Size = new Size(200, 20);
            edtAquastopAmountWaterL.TabIndex = 7;

            // lblAquastopAmountSodaL
            lblAquastopAmountSodaL.Anchor = AnchorStyles.Left;
            lblAquastopAmountSodaL.AutoSize = true;
            lblAquastopAmountSodaL.Location = new Point(3, 259);
            lblAquastopAmountSodaL.Name = "lblAquastopAmountSodaL";
            lblAquastopAmountSodaL.Size = new Size(129, 13);
            lblAquastopAmountSodaL.TabIndex = 8;
            lblAquastopAmountSodaL.Text = "lblAquastopAmountSodaL";

            // edtAquastopAmountSodaL
            edtAquastopAmountSodaL.Anchor = AnchorStyles.Left;
            edtAquastopAmountSodaL.Location = new Point(143, 256);
            edtAquastopAmountSodaL.Name = "edtAquastopAmountSodaL";
            edtAquastopAmountSodaL.Size = new Size(200, 20);
            edtAquastopAmountSodaL.TabIndex = 8;

            // lblInflowRateL10
            lblInflowRateL10.Anchor = AnchorStyles.Left;
            lblInflowRateL10.AutoSize = true;
            lblInflowRateL10.Location = new Point(3, 287);
            lblInflowRateL10.Name = "lblInflowRateL10";
            lblInflowRateL10.Size = new Size(86, 13);
            lblInflowRateL10.TabIndex = 17;
            lblInflowRateL10.Text = "lblInflowRateL10";

            // edtInflowRateL10
            edtInflowRateL10.Anchor = AnchorStyles.Left;
            edtInflowRateL10.Location = new Point(143, 284);
            edtInflowRateL10.Name = "edtInflowRateL10";
            edtInflowRateL10.Size = new Size(200, 20);
            edtInflowRateL10.TabIndex = 10;

            // lblMaxWaterFlowMlMe
            lblMaxWaterFlowMlMe.Anchor = AnchorStyles.Left;
            lblMaxWaterFlowMlMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblMaxWaterFlowMlMe, 3);
            lblMaxWaterFlowMlMe.Location = new Point(349, 91);
            lblMaxWaterFlowMlMe.Name = "lblMaxWaterFlowMlMe";
            lblMaxWaterFlowMlMe.Size = new Size(114, 13);
            lblMaxWaterFlowMlMe.TabIndex = 9;
            lblMaxWaterFlowMlMe.Text = "lblMaxWaterFlowMlMe";

            // lblMaxSodaFlowMlMe
            lblMaxSodaFlowMlMe.Anchor = AnchorStyles.Left;
            lblMaxSodaFlowMlMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblMaxSodaFlowMlMe, 3);
            lblMaxSodaFlowMlMe.Location = new Point(349, 119);
            lblMaxSodaFlowMlMe.Name = "lblMaxSodaFlowMlMe";
            lblMaxSodaFlowMlMe.Size = new Size(110, 13);
            lblMaxSodaFlowMlMe.TabIndex = 10;
            lblMaxSodaFlowMlMe.Text = "lblMaxSodaFlowMlMe";

            // lblMaxLyeFlowMlMe
            lblMaxLyeFlowMlMe.Anchor = AnchorStyles.Left;
            lblMaxLyeFlowMlMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblMaxLyeFlowMlMe, 3);
            lblMaxLyeFlowMlMe.Location = new Point(349, 147);
            lblMaxLyeFlowMlMe.Name = "lblMaxLyeFlowMlMe";
            lblMaxLyeFlowMlMe.Size = new Size(102, 13);
            lblMaxLyeFlowMlMe.TabIndex = 11;
            lblMaxLyeFlowMlMe.Text = "lblMaxLyeFlowMlMe";

            // lblLyeContainerVolumeMe
            lblLyeContainerVolumeMe.Anchor = AnchorStyles.Left;
            lblLyeContainerVolumeMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblLyeContainerVolumeMe, 3);
            lblLyeContainerVolumeMe.Location = new Point(349, 175);
            lblLyeContainerVolumeMe.Name = "lblLyeContainerVolumeMe";
            lblLyeContainerVolumeMe.Size = new Size(129, 13);
            lblLyeContainerVolumeMe.TabIndex = 12;
            lblLyeContainerVolumeMe.Text = "lblLyeContainerVolumeMe";

            // lblSupplyAmountMe
            lblSupplyAmountMe.Anchor = AnchorStyles.Left;
            lblSupplyAmountMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblSupplyAmountMe, 3);
            lblSupplyAmountMe.Location = new Point(349, 203);
            lblSupplyAmountMe.Name = "lblSupplyAmountMe";
            lblSupplyAmountMe.Size = new Size(100, 13);
            lblSupplyAmountMe.TabIndex = 13;
            lblSupplyAmountMe.Text = "lblSupplyAmountMe";

            // lblAquastopAmountWaterMe
            lblAquastopAmountWaterMe.Anchor = AnchorStyles.Left;
            lblAquastopAmountWaterMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblAquastopAmountWaterMe, 3);
            lblAquastopAmountWaterMe.Location = new Point(349, 231);
            lblAquastopAmountWaterMe.Name = "lblAquastopAmountWaterMe";
            lblAquastopAmountWaterMe.Size = new Size(142, 13);
            lblAquastopAmountWaterMe.TabIndex = 14;
            lblAquastopAmountWaterMe.Text = "lblAquastopAmountWaterMe";

            // lblAquastopAmountSodaMe
            lblAquastopAmountSodaMe.Anchor = AnchorStyles.Left;
            lblAquastopAmountSodaMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblAquastopAmountSodaMe, 3);
            lblAquastopAmountSodaMe.Location = new Point(349, 259);
            lblAquastopAmountSodaMe.Name = "lblAquastopAmountSodaMe";
            lblAquastopAmountSodaMe.Size = new Size(138, 13);
            lblAquastopAmountSodaMe.TabIndex = 15;
            lblAquastopAmountSodaMe.Text = "lblAquastopAmountSodaMe";

            // lblInflowRateMe
            lblInflowRateMe.Anchor = AnchorStyles.Left;
            lblInflowRateMe.AutoSize = true;
            tlpGlobal.SetColumnSpan(lblInflowRateMe, 3);
            lblInflowRateMe.Location = new Point(349, 287);
            lblInflowRateMe.Name = "lblInflowRateMe";
            lblInflowRateMe.Size = new Size(83, 13);
            lblInflowRateMe.TabIndex = 18;
            lblInflowRateMe.Text = "lblInflowRateMe";

            // btnAddFlowCounter
            btnAddFlowCounter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddFlowCounter.BackgroundImage = (Image) resources.GetObject("btnAddFlowCounter.BackgroundImage");
            btnAddFlowCounter.BackgroundImageLayout = ImageLayout.Center;
            btnAddFlowCounter.Dock = DockStyle.Fill;
            btnAddFlowCounter.Location = new Point(349, 31);
            btnAddFlowCounter.Name = "btnAddFlowCounter";
            btnAddFlowCounter.Size = new Size(34, 22);
            btnAddFlowCounter.TabIndex = 19;
            btnAddFlowCounter.UseVisualStyleBackColor = true;
            btnAddFlowCounter.Click += BtnAddFlowCounter_Click;

            // UcAutoCleanerConfig
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcAutoCleanerConfig";
            Size = new Size(528, 342);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
