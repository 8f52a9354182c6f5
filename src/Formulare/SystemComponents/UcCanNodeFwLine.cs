/*
 * A WinForms user control that edits one circuit board's barrel-line settings and, for
 * keg-switcher boards, the keg switcher type and the pressure sensor switching threshold. The
 * owner calls Init with the sensor controller, then DisplayData to load values and SetEditable to
 * decide what is visible and enabled, and finally SaveSpecialData to write back. Both DisplayData
 * and SetEditable first re-enable controls that an earlier duplicate lock disabled, then reapply
 * the share state for the current board. The fields circuitBoard, newEntryMode, the change flags
 * and lockedInDuplicate carry state between these calls and the event handlers.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    public class UcCanNodeFwLine : UserControl
    {
        /// <summary>
        /// Used both to look up the pressure sensor and to fill the {0} placeholder in setup-issue
        /// texts, so lookup and message refer to the same sensor number.
        /// </summary>
        private const  int PressureSensorNumber = 1;

        /// <summary>
        /// Set by Init and null until then; keg-switcher methods return early or fall back to
        /// defaults while it is null.
        /// </summary>
        private CanSensorCtl canSensorCtl;
        /// <summary>
        /// Last board passed to DisplayData or SetEditable; event handlers read it, so one of those
        /// must have run before the user can click.
        /// </summary>
        private CircuitBoard circuitBoard;

        /// <summary>
        /// Set only by SetEditable; it controls whether the duplicate lock applies, whether the
        /// type combo is editable and whether subscriptions are offered on save.
        /// </summary>
        private bool newEntryMode;
        /// <summary>
        /// Raised by any edit of the description, the count or the checkbox, and cleared only at
        /// the end of DisplayData.
        /// </summary>
        private bool fwLineChanged;
        /// <summary>
        /// Raised by the user toggling the threshold checkbox and cleared only by
        /// ResetPendingChanges; while raised, CreateKegSwitcherIfNeeded also saves the threshold.
        /// </summary>
        private bool pressureSensorSwitchingThresholdChanged;
        /// <summary>
        /// Set around programmatic changes of the threshold checkbox so its handler does not count
        /// them as user edits.
        /// </summary>
        private bool suppressCheckedChanged;
        /// <summary>
        /// Holds only controls that ApplyDuplicateLock switched from enabled to disabled, so
        /// UnlockDuplicateControls restores exactly those.
        /// </summary>
        private readonly List<Control> lockedInDuplicate = new List<Control>();

        private IContainer components;
        private TableLayoutPanel tlpBarrelLine;
        private CheckBox chkEdtUmschaltdruck;
        private ComboBox cmbxKegSwitcherTypeChoice;
        private CheckBox chkBarrelLine;
        private Button btnEdtKegSwitch;
        private TextBox edtBarrelLineDescription;
        private NumericUpDown edtBarrelLineCount;
        private Label lblBarrelLineDescription;
        private Label lblBarrelLineCount;
        private Label lblBarrelShowDisplay;
        private Label lblKegSwitcherTypeChoice;
        private Button btnEdtUmschaltdruck;
        private Panel panel1;
        
        /// <summary>
        /// Invoked by the keg switch button in new-entry mode; it may be null, which the
        /// null-conditional call tolerates.
        /// </summary>
        internal Action SaveRecordCallback { get; set; }

        public UcCanNodeFwLine()
        {
            InitializeComponent();
            TranslateComponent();
            FillKegSwitcherTypeChoice();
        }

        /// <summary>
        /// Call before SetEditable, otherwise keg type detection always returns None and the
        /// threshold button is disabled.
        /// </summary>
        internal void Init(CanSensorCtl canSensorCtl)
        {
            this.canSensorCtl = canSensorCtl;
        }

        internal bool FwLineChanged
        {
            get { return fwLineChanged; }
        }

        /// <summary>
        /// ResetPendingChanges clears only the threshold flag; fwLineChanged stays set until the
        /// next DisplayData.
        /// </summary>
        internal bool HasPendingChanges
        {
            get { return fwLineChanged || pressureSensorSwitchingThresholdChanged; }
        }

        internal void ResetPendingChanges()
        {
            pressureSensorSwitchingThresholdChanged = false;
        }

        /// <summary>
        /// Item order matters: the type choice is read and written by casting SelectedIndex to and
        /// from the enum, so items 0, 1 and 2 must line up with its values.
        /// </summary>
        private void FillKegSwitcherTypeChoice()
        {
            cmbxKegSwitcherTypeChoice.Items.Clear();
            cmbxKegSwitcherTypeChoice.Items.Add(Ausgabetexte.NoKegSwitcher);
            cmbxKegSwitcherTypeChoice.Items.Add(Ausgabetexte.GasSwitcher);
            cmbxKegSwitcherTypeChoice.Items.Add(Ausgabetexte.TankSwitcher);
            cmbxKegSwitcherTypeChoice.DisplayMember = "Text";
            cmbxKegSwitcherTypeChoice.SelectedIndex = 0;
        }

        /// <summary>
        /// The barrel-line checkbox gets no text because lblBarrelShowDisplay in column 0 labels
        /// that row.
        /// </summary>
        private void TranslateComponent()
        {
            lblKegSwitcherTypeChoice.Text = Ausgabetexte.KegSwitcherTypeChoice;
            lblBarrelLineDescription.Text = Ausgabetexte.BarrelLineDescription;
            lblBarrelLineCount.Text = Ausgabetexte.BarrelLineCount;
            chkBarrelLine.Text = "";
            lblBarrelShowDisplay.Text = Ausgabetexte.DisplayBarrelLine;
            chkEdtUmschaltdruck.Text = Ausgabetexte.PressureSensorThreshold + ":" + Ausgabetexte.ViaPoti;
            btnEdtKegSwitch.Text = Ausgabetexte.Edit + " " + Ausgabetexte.KegSwitch;
            btnEdtUmschaltdruck.Text = Ausgabetexte.PressureSensorThreshold;
        }

        /// <summary>
        /// Unlocking comes first so a lock from the previously shown board does not carry over. For
        /// non-barrel-switcher boards the two fields keep whatever they showed before.
        /// </summary>
        internal void DisplayData(CircuitBoard circuitBoard, CircuitBoardFactory circuitBoardFactory)
        {
            UnlockDuplicateControls();
            this.circuitBoard = circuitBoard;
            if (circuitBoard.IsBarrelSwitcher())
            {
                edtBarrelLineDescription.Text = circuitBoardFactory.GetBarrelSwitcherLineText(circuitBoard);
                edtBarrelLineCount.Value = circuitBoardFactory.GetBarrelSwitcherLineCount(circuitBoard);
                edtBarrelLineDescription.Enabled = true;
                edtBarrelLineCount.Enabled = true;
            }
            // Setting Checked can fire ChkBarrelLine_CheckedChanged, and filling the fields fires
            // their change handlers; all of these raise fwLineChanged, which is why it is cleared
            // afterwards.
            chkBarrelLine.Checked = circuitBoard.HasFwLine();
            fwLineChanged = false;

            // Runs after loading so the share state can disable the freshly enabled fields.
            ApplyBarrelLineShareState();
        }

        /// <summary>
        /// This method only ever sets the control's Enabled to true; for other boards it leaves it
        /// as it was and disables the table instead.
        /// </summary>
        internal void SetEditable(CircuitBoard circuitBoard, bool newEntryMode)
        {
            UnlockDuplicateControls();
            this.circuitBoard = circuitBoard;
            this.newEntryMode = newEntryMode;
            bool isBarrelSwitcher = circuitBoard.IsBarrelSwitcher();
            if (isBarrelSwitcher)
            {
                this.Enabled = true;
            }

            bool isBarrelSwitcherKeg = MuxCanNode.IsBarrelSwitcherKeg3141(circuitBoard.CircuitBoardEnum);
            cmbxKegSwitcherTypeChoice.Visible = isBarrelSwitcherKeg;
            lblKegSwitcherTypeChoice.Visible = isBarrelSwitcherKeg;
            if (isBarrelSwitcherKeg)
            {
                // A stored keg switcher shows its own type.
                KegSwitcher kegSwitcher = GetKegSwitcher(circuitBoard.CanNode);
                // Without a stored record the type is inferred from the node's sensors.
                SetKegSwitcherTypeChoice(kegSwitcher != null ? kegSwitcher.TypeChoice : DetectKegSwitcherTypeChoice(circuitBoard.CanNode));
                // The type can only be changed while creating a new entry.
                cmbxKegSwitcherTypeChoice.Enabled = newEntryMode;
                InitChkEdtUmschaltdruck();
            }
            tlpBarrelLine.Enabled = isBarrelSwitcher;
            chkBarrelLine.Enabled = isBarrelSwitcher;

            // The description and count rows are visible only for a barrel switcher whose checkbox
            // is ticked.
            if (isBarrelSwitcher && chkBarrelLine.Checked)
            {
                SetEnableFwLine(chkBarrelLine.Checked);
            }
            else
            {
                SetEnableFwLine(false);
            }

            ApplyBarrelLineShareState();
        }

        /// <summary>
        /// Uses the larger of the caller's width and the width this control needs; for example a
        /// caller width of 100 and labels needing 123 give 123.
        /// </summary>
        internal void SetLabelColumnWidth(int labelColumnWidth)
        {
            int requiredWidth = Math.Max(labelColumnWidth, GetRequiredLabelColumnWidth());
            if (requiredWidth <= 0)
            {
                return;
            }

            ColumnStyle columnStyle = tlpBarrelLine.ColumnStyles[0];
            // Skipping an unchanged absolute width avoids a needless relayout; the float width is
            // truncated to int for the comparison.
            if (columnStyle.SizeType == SizeType.Absolute && (int)columnStyle.Width == requiredWidth)
            {
                return;
            }

            columnStyle.SizeType = SizeType.Absolute;
            columnStyle.Width = requiredWidth;
        }

        /// <summary>
        /// Counts only visible controls that sit in column 0 without spanning, so the spanning
        /// threshold checkbox and button panel do not widen the label column. A label with
        /// preferred width 117 and default margins of 3 on each side needs 123.
        /// </summary>
        private int GetRequiredLabelColumnWidth()
        {
            int requiredWidth = 0;
            foreach (Control control in tlpBarrelLine.Controls)
            {
                if (!control.Visible || tlpBarrelLine.GetColumn(control) != 0
                    || tlpBarrelLine.GetColumnSpan(control) > 1)
                {
                    continue;
                }

                requiredWidth = Math.Max(requiredWidth,
                    control.PreferredSize.Width + control.Margin.Horizontal);
            }
            return requiredWidth;
        }

        /// <summary>
        /// The keg buttons and the threshold checkbox show only for keg-switcher boards whose
        /// loaded major version is at least 65.
        /// </summary>
        internal void SetKegVisible(CircuitBoard circuitBoard)
        {
            bool isBarrelSwitcherKeg = MuxCanNode.IsBarrelSwitcherKeg3141(circuitBoard.CircuitBoardEnum);
            bool isFwVersionOk = DataLoaderFactory.Instance.GetMajorVersion() >= 65;
            var visible = isBarrelSwitcherKeg && isFwVersionOk;
            btnEdtKegSwitch.Visible = visible;
            btnEdtUmschaltdruck.Visible = visible;
            chkEdtUmschaltdruck.Visible = visible;
        }

        /// <summary>
        /// Validates the current, possibly unsaved, field contents rather than the stored values.
        /// </summary>
        internal void CheckBarrelSwitcher(CircuitBoardValidator circuitBoardValidator, SscMessageContainer sscMsgContainer, CircuitBoard circuitBoard)
        {
            circuitBoardValidator.CheckBarrelSwitcher(sscMsgContainer, circuitBoard,
                edtBarrelLineDescription.Text, Convert.ToInt32(edtBarrelLineCount.Value));
        }

        /// <summary>
        /// Records the stored values as the baseline that CheckFormComponentTracker compares
        /// against.
        /// </summary>
        internal void InitFormComponentTracker(FormComponentTracker formComponentTracker, CircuitBoardFactory circuitBoardFactory, CircuitBoard circuitBoard)
        {
            formComponentTracker.InitComponentString(edtBarrelLineDescription, lblBarrelLineDescription, circuitBoardFactory.GetBarrelSwitcherLineText(circuitBoard));
            formComponentTracker.InitComponentInt(edtBarrelLineCount, lblBarrelLineCount, circuitBoardFactory.GetBarrelSwitcherLineCount(circuitBoard));
        }

        /// <summary>
        /// Compares the current field contents with the baseline recorded by
        /// InitFormComponentTracker.
        /// </summary>
        internal void CheckFormComponentTracker(FormComponentTracker formComponentTracker)
        {
            formComponentTracker.SetColorIfChangedString(edtBarrelLineDescription, lblBarrelLineDescription, edtBarrelLineDescription.Text);
            formComponentTracker.SetColorIfChangedInt(edtBarrelLineCount, lblBarrelLineCount, Convert.ToInt32(edtBarrelLineCount.Value));
        }

        /// <summary>
        /// The keg switcher record is handled before the barrel line. For DoNotTouch nodes no line
        /// is written at all; only subscriptions are offered.
        /// </summary>
        internal void SaveSpecialData(CircuitBoard circuitBoard, CircuitBoardFactory circuitBoardFactory)
        {
            if (circuitBoard.IsKegSwitcher())
            {
                CreateKegSwitcherIfNeeded(circuitBoard);
            }

            if (circuitBoard.IsBarrelSwitcher())
            {
                if (circuitBoard.CanNode.DoNotTouch)
                {
                    if (newEntryMode)
                    {
                        OfferLastBarrelSubscription(circuitBoard.CanNode);
                    }
                    // A subscription is offered for a new entry, or when the user ticked the box
                    // on a board without its own line.
                    if (newEntryMode || (chkBarrelLine.Checked && !circuitBoard.HasFwLine()))
                    {
                        OfferBarrelLineSubscription(circuitBoard.CanNode);
                    }
                    return;
                }

                SscMessage sscMsgLine;
                // An unticked box writes an empty text and a count of 0.
                if (!chkBarrelLine.Checked)
                {
                    sscMsgLine = circuitBoardFactory.SetBarrelSwitcherLine(circuitBoard,
                        String.Empty, 0);
                }
                else
                {
                    sscMsgLine = circuitBoardFactory.SetBarrelSwitcherLine(circuitBoard,
                        edtBarrelLineDescription.Text, Convert.ToInt32(edtBarrelLineCount.Value));
                }
                // Only errors are shown; other message types from the factory are not reported.
                if (sscMsgLine.MessageType == MessageType.ERROR)
                {
                    MessageBox.Show(sscMsgLine.MessageText, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Offers at most one source, wrapped in a single-element list; nothing happens if the
        /// controller is missing or no source is found.
        /// </summary>
        private void OfferLastBarrelSubscription(CanNode canNode)
        {
            CanFailureInputCtl failureInputCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanFailureInputCtl();
            if (failureInputCtl == null)
            {
                return;
            }
            CanFailureInput lastInput = failureInputCtl.FindLastBarrelShareSource(canNode);
            if (lastInput != null)
            {
                FormUtils.OfferFailureInputSubscriptions(new List<CanFailureInput> { lastInput }, canNode.ModuleNr);
            }
        }

        private void OfferBarrelLineSubscription(CanNode canNode)
        {
            EmptyIndicatorCtl emptyCtl = DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl();
            if (emptyCtl == null)
            {
                return;
            }

            FormUtils.OfferBarrelLineSubscriptions(
                emptyCtl.FindLeadModuleBarrelLineShareSources(canNode), canNode.ModuleNr);
        }

        /// <summary>
        /// Three cases: not a barrel switcher does nothing; an existing DoNotTouch node gets the
        /// full duplicate lock; a board with a subscribed line has the checkbox and both fields
        /// disabled. Those three disables are not recorded in lockedInDuplicate.
        /// </summary>
        private void ApplyBarrelLineShareState()
        {
            if (circuitBoard == null || !circuitBoard.IsBarrelSwitcher())
            {
                return;
            }
            if (circuitBoard.CanNode.DoNotTouch && !newEntryMode)
            {
                ApplyDuplicateLock();
                return;
            }
            if (!circuitBoard.HasSubscribedFwLine())
            {
                return;
            }

            chkBarrelLine.Enabled = false;
            edtBarrelLineDescription.Enabled = false;
            edtBarrelLineCount.Enabled = false;
        }

        /// <summary>
        /// The checkbox stays enabled only when a subscription can be offered; every other enabled
        /// child of the table, including the button panel, is disabled and recorded.
        /// </summary>
        internal void ApplyDuplicateLock()
        {
            chkBarrelLine.Enabled = CanOfferBarrelLineSubscription();
            foreach (Control control in tlpBarrelLine.Controls)
            {
                if (control != chkBarrelLine && control.Enabled)
                {
                    control.Enabled = false;
                    lockedInDuplicate.Add(control);
                }
            }
        }

        /// <summary>
        /// Clearing the list keeps a later call from re-enabling controls a second time.
        /// </summary>
        private void UnlockDuplicateControls()
        {
            foreach (Control control in lockedInDuplicate)
            {
                control.Enabled = true;
            }
            lockedInDuplicate.Clear();
        }

        /// <summary>
        /// Returns false when there is no board, the node is not DoNotTouch, sharing is unsupported
        /// or the board has its own line; otherwise it returns true only if at least one
        /// lead-module source exists.
        /// </summary>
        internal bool CanOfferBarrelLineSubscription()
        {
            if (circuitBoard == null || !circuitBoard.CanNode.DoNotTouch
                || !SmartCanAddress.IsShareSupported() || circuitBoard.HasFwLine())
            {
                return false;
            }
            EmptyIndicatorCtl emptyCtl = DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl();
            return emptyCtl != null && emptyCtl.FindLeadModuleBarrelLineShareSources(circuitBoard.CanNode).Count > 0;
        }

        /// <summary>
        /// Despite the name, the parameter sets the Visible property of the two label and field
        /// pairs, not Enabled.
        /// </summary>
        private void SetEnableFwLine(bool visible)
        {
            lblBarrelLineDescription.Visible = visible;
            edtBarrelLineDescription.Visible = visible;
            lblBarrelLineCount.Visible = visible;
            edtBarrelLineCount.Visible = visible;
        }
        #region KegSwicher

        private KegSwitcherTypeChoice GetKegSwitcherTypeChoice()
        {
            return (KegSwitcherTypeChoice)cmbxKegSwitcherTypeChoice.SelectedIndex;
        }

        private void SetKegSwitcherTypeChoice(KegSwitcherTypeChoice choice)
        {
            cmbxKegSwitcherTypeChoice.SelectedIndex = (int)choice;
        }

        /// <summary>
        /// Returns None when the controller, node or state info is missing or Bit45 is not set.
        /// Otherwise the first sensor whose type maps to a choice other than None decides, in the
        /// order GetCanSensor returns them.
        /// </summary>
        private KegSwitcherTypeChoice DetectKegSwitcherTypeChoice(CanNode canNode)
        {
            if (canSensorCtl == null || canNode == null || canNode.CanNodeStateInfo == null
                || !canNode.CanNodeStateInfo.Bit45)
            {
                return KegSwitcherTypeChoice.None;
            }

            foreach (CanSensor sensor in canSensorCtl.GetCanSensor(canNode))
            {
                KegSwitcherTypeChoice detected
                    = MuxKegSwitcher.GetTypeFromPressureSensor(sensor.SensorTypeEnum);
                if (detected != KegSwitcherTypeChoice.None)
                {
                    return detected;
                }
            }
            return KegSwitcherTypeChoice.None;
        }

        /// <summary>
        /// Yields null when no sensor controller is set; a null board passes a null node on to the
        /// controller.
        /// </summary>
        private CanSensor GetPressureSensor()
        {
            return canSensorCtl?.GetPressureSensor(circuitBoard?.CanNode, PressureSensorNumber);
        }

        /// <summary>
        /// Returns null when the data loader has no keg switcher controller.
        /// </summary>
        private KegSwitcher GetKegSwitcher(CanNode canNode)
        {
            if (DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl() == null)
            {
                return null;
            }
            return DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl().GetKegSwitch(canNode);
        }

        /// <summary>
        /// wasMissing must be read before GetOrCreate, which creates the record. Sensor
        /// subscriptions are offered only for a newly created record on a DoNotTouch node whose
        /// type has a pressure sensor type. When the controller is missing, the pending threshold
        /// is not saved either.
        /// </summary>
        private void CreateKegSwitcherIfNeeded(CircuitBoard circuitBoard)
        {
            KegSwitcherCtl kegSwitcherCtl = DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl();
            if (kegSwitcherCtl == null)
            {
                return;
            }

            bool wasMissing = GetKegSwitcher(circuitBoard.CanNode) == null;
            KegSwitcherTypeChoice typeChoice = GetKegSwitcherTypeChoice();
            kegSwitcherCtl.GetOrCreate(circuitBoard.CanNode, typeChoice, canSensorCtl, circuitBoard);
            if (wasMissing && circuitBoard.CanNode.DoNotTouch
                && MuxKegSwitcher.GetPressureSensorType(typeChoice).HasValue)
            {
                FormUtils.OfferCanSensorSubscriptions(
                    kegSwitcherCtl.FindPressureSensorShareSources(circuitBoard.CanNode),
                    circuitBoard.ModuleNr);
            }

            if (pressureSensorSwitchingThresholdChanged)
            {
                SavePressureSensorSwitchingThreshold(circuitBoard);
            }
        }

        /// <summary>
        /// In new-entry mode the button only asks the owner to save the record and stops; the
        /// dialog opens only for an existing entry with a stored keg switcher.
        /// </summary>
        private void BtnEdtKegSwitch_Click(object sender, EventArgs e)
        {
            if (MuxCanNode.IsBarrelSwitcherKeg3141(circuitBoard.CircuitBoardEnum))
            {
                if (newEntryMode)
                {
                    SaveRecordCallback?.Invoke();
                }
                if (newEntryMode)
                {
                    return;
                }
                KegSwitcher kegSwitcher = GetKegSwitcher(circuitBoard.CanNode);
                if (kegSwitcher == null)
                {
                    ShowKegSwitcherSetupIssues();
                    return;
                }
                using (var ucCntrl = new UcKegSwitch(kegSwitcher))
                using (var frmDlg = new FrmSelect(ucCntrl, FormConnectorEnum.KEG_SWITCH,
                    Ausgabetexte.KegSwitch, Ausgabetexte.Save, true))
                {
                    if (frmDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog may change the threshold, so the threshold controls are
                        // refreshed after OK.
                        InitChkEdtUmschaltdruck();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the threshold at once through the controller instead of via the pending flag. The
        /// prompt starts with the via-poti text or the current value in bar with up to two
        /// decimals, for example 2.5 gives "2.5" and 3.0 gives "3".
        /// </summary>
        private void BtnEdtUmschaltdruck_Click(object sender, EventArgs e)
        {
            if (canSensorCtl == null)
            {
                return;
            }
            DoubleRange range = SysParams.GetRange<DoubleRange>("PressureSensorSwitchingThresholdBar");
            CanSensor pressureSensor = GetPressureSensor();
            KegSwitcher kegSwitcher = GetKegSwitcher(circuitBoard.CanNode);
            if (pressureSensor == null || kegSwitcher == null)
            {
                ShowKegSwitcherSetupIssues();
                return;
            }

            double bar = MuxPressureSensorThreshold.DigitsToBar(pressureSensor,
                kegSwitcher.PressureSensorSwitchingThreshold);
            string input = Ausgabetexte.ViaPoti;
            if (!MuxPressureSensorThreshold.IsViaPoti(kegSwitcher.PressureSensorSwitchingThreshold))
            {
                input = bar.ToString("0.##");
            }
            // Invalid or out-of-range input shows a message and prompts again; only Cancel or a
            // valid value ends the loop.
            while (FormUtils.InputBox(Ausgabetexte.PressureSensorThreshold, Ausgabetexte.Bar, ref input, false) == DialogResult.OK)
            {
                int digits;
                // Typing exactly the via-poti text stores 0 digits.
                if (input.Equals(Ausgabetexte.ViaPoti))
                {
                    digits = 0;
                }
                else if (Util.TryParseInput(input, out double barNew) && !range.NotInRange(barNew))
                {
                    digits = MuxPressureSensorThreshold.BarToDigits(pressureSensor, barNew);
                }
                else
                {
                    MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", input ?? string.Empty));
                    continue;
                }

                DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl()
                    .SetPressureSensorSwitchingThreshold(circuitBoard.CanNode, digits);
                InitChkEdtUmschaltdruck();
                return;
            }
        }

        /// <summary>
        /// Shows the value in bar only when sensor and record exist and the threshold is not via
        /// poti, giving for example "(2.5 bar)" after the label.
        /// </summary>
        private void UpdateBtnEdtUmschaltdruckText(CanSensor canSensor, KegSwitcher kegSwitcher)
        {
            if (canSensor == null || kegSwitcher == null
                || MuxPressureSensorThreshold.IsViaPoti(kegSwitcher.PressureSensorSwitchingThreshold))
            {
                btnEdtUmschaltdruck.Text = Ausgabetexte.PressureSensorThreshold;
                return;
            }

            double bar = MuxPressureSensorThreshold.DigitsToBar(canSensor,
                kegSwitcher.PressureSensorSwitchingThreshold);
            btnEdtUmschaltdruck.Text = Ausgabetexte.PressureSensorThreshold
                + " (" + bar.ToString("0.##") + " " + Ausgabetexte.Bar + ")";
        }

        /// <summary>
        /// Three states: no sensor controller disables the button; a missing sensor or record
        /// leaves the button enabled, so a click lists the setup issues, and disables the checkbox;
        /// otherwise the checkbox shows via poti and the button is enabled only when the threshold
        /// is not via poti.
        /// </summary>
        private void InitChkEdtUmschaltdruck()
        {
            if (canSensorCtl == null)
            {
                UpdateBtnEdtUmschaltdruckText(null, null);
                btnEdtUmschaltdruck.Enabled = false;
                return;
            }

            CanSensor canSensor = GetPressureSensor();
            KegSwitcher kegSwitcher = GetKegSwitcher(circuitBoard.CanNode);
            UpdateBtnEdtUmschaltdruckText(canSensor, kegSwitcher);
            if (canSensor == null || kegSwitcher == null)
            {
                btnEdtUmschaltdruck.Enabled = true;
                chkEdtUmschaltdruck.Enabled = false;
                return;
            }

            chkEdtUmschaltdruck.Enabled = true;
            bool isViaPoti = MuxPressureSensorThreshold.IsViaPoti(kegSwitcher.PressureSensorSwitchingThreshold);
            btnEdtUmschaltdruck.Enabled = !isViaPoti;

            // The finally block clears the guard even if a handler throws, so later user clicks
            // are still counted.
            suppressCheckedChanged = true;
            try
            {
                chkEdtUmschaltdruck.Checked = isViaPoti;
            }
            finally
            {
                suppressCheckedChanged = false;
            }
        }

        /// <summary>
        /// Unticking enables the button for a numeric threshold; either way the change is saved
        /// later by SavePressureSensorSwitchingThreshold.
        /// </summary>
        private void ChkEdtUmschaltdruck_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressCheckedChanged)
            {
                return;
            }
            btnEdtUmschaltdruck.Enabled = !chkEdtUmschaltdruck.Checked;
            pressureSensorSwitchingThresholdChanged = true;
        }

        /// <summary>
        /// Shows nothing when the controller is missing or reports no issues; otherwise it builds a
        /// dash list between the heading and the hint.
        /// </summary>
        private void ShowKegSwitcherSetupIssues()
        {
            KegSwitcherCtl kegSwitcherCtl = DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl();
            if (kegSwitcherCtl == null)
            {
                return;
            }

            List<KegSwitcherSetupIssue> issues = kegSwitcherCtl.GetSetupIssues(circuitBoard.CanNode);
            if (issues.Count == 0)
            {
                return;
            }

            string msg = Ausgabetexte.KegSwitcherSetupIncomplete + Environment.NewLine + Environment.NewLine;
            foreach (KegSwitcherSetupIssue issue in issues)
            {
                msg += "- " + GetSetupIssueText(issue) + Environment.NewLine;
            }
            msg += Environment.NewLine + Ausgabetexte.KegSwitcherSetupHint;
            FormUtils.ShowWarning(msg);
        }

        /// <summary>
        /// Any issue value not listed throws NotSupportedException.
        /// </summary>
        private string GetSetupIssueText(KegSwitcherSetupIssue issue)
        {
            switch (issue)
            {
                case KegSwitcherSetupIssue.RecordMissing:
                    return Ausgabetexte.KegSwitcherMissingRecord;
                case KegSwitcherSetupIssue.Sw2Dip1Off:
                    return Ausgabetexte.KegSwitcherSw2Dip1Off;
                case KegSwitcherSetupIssue.PressureSensorMissing:
                    return Ausgabetexte.KegSwitcherMissingPressureSensor.Replace("{0}", PressureSensorNumber.ToString());
                case KegSwitcherSetupIssue.PressureSensorWrongNumber:
                    return Ausgabetexte.KegSwitcherPressureSensorWrongNumber
                        .Replace("{0}", PressureSensorNumber.ToString());
                case KegSwitcherSetupIssue.LastBarrelFailureInputMissing:
                    return Ausgabetexte.KegSwitcherMissingFailureInput.Replace("{0}",
                        2.ToString());
                default:
                    throw new NotSupportedException(issue.ToString());
            }
        }

        /// <summary>
        /// Joins two fixed section names and the given tree node text with " &gt; ".
        /// </summary>
        private string GetCreationPath(string treeNodeText)
        {
            return Ausgabetexte.FormConnectorEnum_SYSTEM_COMPONENTS + " > "
                + Ausgabetexte.FormConnectorEnum_CAN_NODE_NO_DISPLAY + " > " + treeNodeText;
        }

        /// <summary>
        /// Looks the sensor up by module number and bus rather than through GetPressureSensor. Only
        /// a ticked checkbox writes here, storing 0 digits; numeric thresholds are written by the
        /// button dialog.
        /// </summary>
        private void SavePressureSensorSwitchingThreshold(CircuitBoard circuitBoard)
        {
            if (canSensorCtl == null)
            {
                return;
            }

            CanSensor pressureSensor = canSensorCtl.GetCanSensorByBus(circuitBoard.ModuleNr,
                circuitBoard.CanNode.BusId, PressureSensorNumber);
            KegSwitcher kegSwitcher = GetKegSwitcher(circuitBoard.CanNode);
            if (pressureSensor == null || kegSwitcher == null)
            {
                return;
            }

            if (chkEdtUmschaltdruck.Checked)
            {
                DataLoaderFactory.Instance.GetDataLoader().GetKegSwitcherCtl()
                    .SetPressureSensorSwitchingThreshold(circuitBoard.CanNode, 0);
            }
        }

        #endregion

        private void EdtFwLine_TextChanged(object sender, EventArgs e)
        {
            fwLineChanged = true;
        }

        private void EdtFwLineCount_ValueChanged(object sender, EventArgs e)
        {
            fwLineChanged = true;
        }

        private void ChkBarrelLine_CheckedChanged(object sender, EventArgs e)
        {
            // When a subscription can be offered, ticking the box means subscribing, so the
            // description and count rows stay hidden.
            SetEnableFwLine(chkBarrelLine.Checked && !CanOfferBarrelLineSubscription());
            fwLineChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 uses a default auto-sized style until SetLabelColumnWidth makes it absolute,
        /// and column 1 fills the rest. Rows hold, in order, the type choice, the barrel-line
        /// checkbox, count, description, the spanning threshold checkbox and the spanning panel
        /// with both buttons. Both checkboxes start ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBarrelLine = new TableLayoutPanel();
            this.chkEdtUmschaltdruck = new CheckBox();
            this.cmbxKegSwitcherTypeChoice = new ComboBox();
            this.chkBarrelLine = new CheckBox();
            this.edtBarrelLineDescription = new TextBox();
            this.edtBarrelLineCount = new NumericUpDown();
            this.lblBarrelLineDescription = new Label();
            this.lblBarrelLineCount = new Label();
            this.lblBarrelShowDisplay = new Label();
            this.lblKegSwitcherTypeChoice = new Label();
            this.btnEdtKegSwitch = new Button();
            this.btnEdtUmschaltdruck = new Button();
            this.panel1 = new Panel();
            this.tlpBarrelLine.SuspendLayout();
            ((ISupportInitialize)this.edtBarrelLineCount).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBarrelLine
            // 
            this.tlpBarrelLine.ColumnCount = 2;
            this.tlpBarrelLine.ColumnStyles.Add(new ColumnStyle());
            this.tlpBarrelLine.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBarrelLine.Controls.Add(this.chkEdtUmschaltdruck, 0, 4);
            this.tlpBarrelLine.Controls.Add(this.cmbxKegSwitcherTypeChoice, 1, 0);
            this.tlpBarrelLine.Controls.Add(this.chkBarrelLine, 1, 1);
            this.tlpBarrelLine.Controls.Add(this.edtBarrelLineDescription, 1, 3);
            this.tlpBarrelLine.Controls.Add(this.edtBarrelLineCount, 1, 2);
            this.tlpBarrelLine.Controls.Add(this.lblBarrelLineDescription, 0, 3);
            this.tlpBarrelLine.Controls.Add(this.lblBarrelLineCount, 0, 2);
            this.tlpBarrelLine.Controls.Add(this.lblBarrelShowDisplay, 0, 1);
            this.tlpBarrelLine.Controls.Add(this.lblKegSwitcherTypeChoice, 0, 0);
            this.tlpBarrelLine.Controls.Add(this.panel1, 0, 5);
            this.tlpBarrelLine.Location = new Point(0, 10);
            this.tlpBarrelLine.Name = "tlpBarrelLine";
            this.tlpBarrelLine.RowCount = 8;
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBarrelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpBarrelLine.Size = new Size(329, 225);
            this.tlpBarrelLine.TabIndex = 17;
            // 
            // chkEdtUmschaltdruck
            // 
            this.chkEdtUmschaltdruck.AutoSize = true;
            this.chkEdtUmschaltdruck.CheckAlign = ContentAlignment.MiddleRight;
            this.chkEdtUmschaltdruck.Checked = true;
            this.chkEdtUmschaltdruck.CheckState = CheckState.Checked;
            this.tlpBarrelLine.SetColumnSpan(this.chkEdtUmschaltdruck, 2);
            this.chkEdtUmschaltdruck.Dock = DockStyle.Left;
            this.chkEdtUmschaltdruck.Location = new Point(3, 123);
            this.chkEdtUmschaltdruck.Name = "chkEdtUmschaltdruck";
            this.chkEdtUmschaltdruck.Size = new Size(131, 24);
            this.chkEdtUmschaltdruck.TabIndex = 36;
            this.chkEdtUmschaltdruck.Text = "chkEdtUmschaltdruck";
            this.chkEdtUmschaltdruck.UseVisualStyleBackColor = true;
            this.chkEdtUmschaltdruck.CheckedChanged += new EventHandler(this.ChkEdtUmschaltdruck_CheckedChanged);
            // 
            // cmbxKegSwitcherTypeChoice
            // 
            this.cmbxKegSwitcherTypeChoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxKegSwitcherTypeChoice.FormattingEnabled = true;
            this.cmbxKegSwitcherTypeChoice.Location = new Point(126, 3);
            this.cmbxKegSwitcherTypeChoice.Name = "cmbxKegSwitcherTypeChoice";
            this.cmbxKegSwitcherTypeChoice.Size = new Size(170, 21);
            this.cmbxKegSwitcherTypeChoice.TabIndex = 34;
            // 
            // chkBarrelLine
            // 
            this.chkBarrelLine.AutoSize = true;
            this.chkBarrelLine.Checked = true;
            this.chkBarrelLine.CheckState = CheckState.Checked;
            this.chkBarrelLine.Dock = DockStyle.Left;
            this.chkBarrelLine.Location = new Point(126, 33);
            this.chkBarrelLine.Name = "chkBarrelLine";
            this.chkBarrelLine.Size = new Size(15, 24);
            this.chkBarrelLine.TabIndex = 17;
            this.chkBarrelLine.UseVisualStyleBackColor = true;
            this.chkBarrelLine.CheckedChanged += new EventHandler(this.ChkBarrelLine_CheckedChanged);
            // 
            // edtBarrelLineDescription
            // 
            this.edtBarrelLineDescription.Location = new Point(126, 93);
            this.edtBarrelLineDescription.Name = "edtBarrelLineDescription";
            this.edtBarrelLineDescription.Size = new Size(104, 20);
            this.edtBarrelLineDescription.TabIndex = 1;
            this.edtBarrelLineDescription.TextChanged += new EventHandler(this.EdtFwLine_TextChanged);
            // 
            // edtBarrelLineCount
            // 
            this.edtBarrelLineCount.Location = new Point(126, 63);
            this.edtBarrelLineCount.Name = "edtBarrelLineCount";
            this.edtBarrelLineCount.Size = new Size(73, 20);
            this.edtBarrelLineCount.TabIndex = 0;
            this.edtBarrelLineCount.ValueChanged += new EventHandler(this.EdtFwLineCount_ValueChanged);
            // 
            // lblBarrelLineDescription
            // 
            this.lblBarrelLineDescription.Anchor = AnchorStyles.Left;
            this.lblBarrelLineDescription.AutoSize = true;
            this.lblBarrelLineDescription.Location = new Point(3, 98);
            this.lblBarrelLineDescription.Name = "lblBarrelLineDescription";
            this.lblBarrelLineDescription.Size = new Size(117, 13);
            this.lblBarrelLineDescription.TabIndex = 5;
            this.lblBarrelLineDescription.Text = "lblBarrelLineDescription";
            // 
            // lblBarrelLineCount
            // 
            this.lblBarrelLineCount.Anchor = AnchorStyles.Left;
            this.lblBarrelLineCount.AutoSize = true;
            this.lblBarrelLineCount.Location = new Point(3, 68);
            this.lblBarrelLineCount.Name = "lblBarrelLineCount";
            this.lblBarrelLineCount.Size = new Size(92, 13);
            this.lblBarrelLineCount.TabIndex = 15;
            this.lblBarrelLineCount.Text = "lblBarrelLineCount";
            // 
            // lblBarrelShowDisplay
            // 
            this.lblBarrelShowDisplay.Anchor = AnchorStyles.Left;
            this.lblBarrelShowDisplay.AutoSize = true;
            this.lblBarrelShowDisplay.Location = new Point(3, 38);
            this.lblBarrelShowDisplay.Name = "lblBarrelShowDisplay";
            this.lblBarrelShowDisplay.Size = new Size(105, 13);
            this.lblBarrelShowDisplay.TabIndex = 16;
            this.lblBarrelShowDisplay.Text = "lblBarrelShowDisplay";
            // 
            // lblKegSwitcherTypeChoice
            // 
            this.lblKegSwitcherTypeChoice.Anchor = AnchorStyles.Left;
            this.lblKegSwitcherTypeChoice.AutoSize = true;
            this.lblKegSwitcherTypeChoice.Location = new Point(3, 8);
            this.lblKegSwitcherTypeChoice.Name = "lblKegSwitcherTypeChoice";
            this.lblKegSwitcherTypeChoice.Size = new Size(64, 13);
            this.lblKegSwitcherTypeChoice.TabIndex = 33;
            this.lblKegSwitcherTypeChoice.Text = "TypeChoice";
            // 
            // btnEdtKegSwitch
            // 
            this.btnEdtKegSwitch.Dock = DockStyle.Right;
            this.btnEdtKegSwitch.Image = ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEdtKegSwitch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEdtKegSwitch.Location = new Point(181, 0);
            this.btnEdtKegSwitch.Margin = new Padding(3, 6, 3, 3);
            this.btnEdtKegSwitch.Name = "btnEdtKegSwitch";
            this.btnEdtKegSwitch.Size = new Size(142, 24);
            this.btnEdtKegSwitch.TabIndex = 32;
            this.btnEdtKegSwitch.Text = "btnEdtKegSwitch";
            this.btnEdtKegSwitch.TextAlign = ContentAlignment.MiddleRight;
            this.btnEdtKegSwitch.UseVisualStyleBackColor = true;
            this.btnEdtKegSwitch.Click += new EventHandler(this.BtnEdtKegSwitch_Click);
            // 
            // btnEdtUmschaltdruck
            // 
            this.btnEdtUmschaltdruck.AutoSize = true;
            this.btnEdtUmschaltdruck.Dock = DockStyle.Left;
            this.btnEdtUmschaltdruck.Image = ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnEdtUmschaltdruck.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEdtUmschaltdruck.Location = new Point(0, 0);
            this.btnEdtUmschaltdruck.Margin = new Padding(3, 6, 3, 3);
            this.btnEdtUmschaltdruck.Name = "btnEdtUmschaltdruck";
            this.btnEdtUmschaltdruck.Size = new Size(163, 24);
            this.btnEdtUmschaltdruck.TabIndex = 35;
            this.btnEdtUmschaltdruck.Text = "btnEdtUmschaltdruck";
            this.btnEdtUmschaltdruck.TextAlign = ContentAlignment.MiddleRight;
            this.btnEdtUmschaltdruck.UseVisualStyleBackColor = true;
            this.btnEdtUmschaltdruck.Click += new EventHandler(this.BtnEdtUmschaltdruck_Click);
            // 
            // panel1
            // 
            this.tlpBarrelLine.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.btnEdtKegSwitch);
            this.panel1.Controls.Add(this.btnEdtUmschaltdruck);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(323, 24);
            this.panel1.TabIndex = 37;
            // 
            // UcCanNodeFwLine
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpBarrelLine);
            this.Name = "UcCanNodeFwLine";
            this.Size = new Size(332, 238);
            this.tlpBarrelLine.ResumeLayout(false);
            this.tlpBarrelLine.PerformLayout();
            ((ISupportInitialize)this.edtBarrelLineCount).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
