/*
 * A WinForms user control that shows and edits the tuning record of a CAN node that is a base-load
 * switcher. DisplayData hides the control for other boards; otherwise it sets each numeric field's
 * bounds from system parameters, then loads the stored tuning, or a new default record, clamped
 * into those bounds. Every edit sets one shared pending-changes flag, which the host reads through
 * HasPendingChanges and clears with ResetPendingChanges. The switch-on pressure threshold is kept
 * as raw digits tied to the node's pressure sensor, and is edited through an input dialog or the
 * via-poti checkbox. SaveSpecialData copies the fields back into the record and logs a failed
 * update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    public class UcCanNodeBaseLoadSwitcher : UserControl
    {
        /// <summary>
        /// Set by Init. While it is null, no pressure sensor is found and both threshold controls
        /// stay disabled.
        /// </summary>
        private Model.DataCtl.CanSensorCtl canSensorCtl = null;
        /// <summary>
        /// Set by every field's ValueChanged, by threshold edits and by user checkbox changes. It
        /// is cleared only at the end of DisplayData and by ResetPendingChanges.
        /// </summary>
        private bool tuningChanged = false;
        /// <summary>
        /// True only while SetViaPotiChecked assigns Checked, so the CheckedChanged handler can
        /// tell code-driven changes from user clicks.
        /// </summary>
        private bool suppressViaPotiCheckedChanged = false;
        private Model.Data.CanSensor pressureSensor = null;
        /// <summary>
        /// Working copy of the threshold. SaveSpecialData writes it back only when pressureSensor
        /// is not null.
        /// </summary>
        private int pressureSensorSwitchingThresholdDigits = 0;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grbBaseLoadSwitcher;
        private TableLayoutPanel tlpBaseLoadSwitcher;
        private Label lblBaseLoadNumber;
        private NumericUpDown edtBaseLoadNumber;
        private Label lblMaxAllowedActive;
        private NumericUpDown edtMaxAllowedActive;
        private Label lblWaitFirstSwitching;
        private NumericUpDown edtWaitFirstSwitchingSeconds;
        private Label lblWaitFurtherSwitching;
        private NumericUpDown edtWaitFurtherSwitchingSeconds;
        private Label lblEmergencySetPressure;
        private NumericUpDown edtEmergencySetPressurePercent;
        private Label lblDrainTime;
        private NumericUpDown edtDrainTimeSeconds;
        private Label lblWaitFirstSwitchingMe;
        private Label lblWaitFurtherSwitchingMe;
        private Label lblEmergencySetPressureMe;
        private Label lblDrainTimeMe;
        private CheckBox chkPressureSensorThresholdViaPoti;
        private Button btnPressureSensorSwitchingThreshold;

        public UcCanNodeBaseLoadSwitcher()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes texts into controls that must
            // already exist.
            this.TranslateComponent();
        }

        internal void Init(Model.DataCtl.CanSensorCtl canSensorCtl)
        {
            this.canSensorCtl = canSensorCtl;
        }

        internal bool HasPendingChanges
        {
            get { return this.tuningChanged; }
        }

        internal void ResetPendingChanges()
        {
            this.tuningChanged = false;
        }

        private void TranslateComponent()
        {
            this.grbBaseLoadSwitcher.Text = Ausgabetexte.CompressorManagement;
            this.lblBaseLoadNumber.Text = Ausgabetexte.BaseLoadNumber;
            this.lblMaxAllowedActive.Text = Ausgabetexte.MaxAllowedActive;
            this.chkPressureSensorThresholdViaPoti.Text = Ausgabetexte.SwitchOnPressure + ":" + Ausgabetexte.ViaPoti;
            this.btnPressureSensorSwitchingThreshold.Text = Ausgabetexte.SwitchOnPressure;
            this.lblWaitFirstSwitching.Text = Ausgabetexte.WaitFirstSwitching;
            this.lblWaitFirstSwitchingMe.Text = Ausgabetexte.Seconds;
            this.lblWaitFurtherSwitching.Text = Ausgabetexte.WaitFurtherSwitching;
            this.lblWaitFurtherSwitchingMe.Text = Ausgabetexte.Seconds;
            this.lblEmergencySetPressure.Text = Ausgabetexte.EmergencySetPressure;
            this.lblEmergencySetPressureMe.Text = Ausgabetexte.PercentMe;
            this.lblDrainTime.Text = Ausgabetexte.DrainTime;
            this.lblDrainTimeMe.Text = Ausgabetexte.Seconds;
        }

        internal void DisplayData(Model.Data.CircuitBoard circuitBoard)
        {
            bool visible = circuitBoard.IsBaseLoadSwitcher();
            this.Visible = visible;
            if (!visible)
            {
                return;
            }

            // Bounds are set before any value is assigned, because NumericUpDown throws when Value
            // lies outside Minimum..Maximum. ClampToRange below reads these new bounds.
            this.ApplyRanges();

            // A missing controller or a missing record for this node both fall back to a fresh
            // record with its default values.
            Model.Data.BaseLoadSwitcher tuning = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetBaseLoadSwitcherCtl()?.GetBaseLoadSwitcher(circuitBoard.CanNode)
                ?? new Model.Data.BaseLoadSwitcher(circuitBoard.CanNode);

            // Out-of-range stored values are shown clamped. For example, a stored 12 with a range
            // of 0..8 is displayed as 8, and it is saved as 8 if the user saves.
            this.edtBaseLoadNumber.Value = ClampToRange(this.edtBaseLoadNumber, (decimal)tuning.BaseLoadNumber);
            this.edtMaxAllowedActive.Value = ClampToRange(this.edtMaxAllowedActive, (decimal)tuning.MaxAllowedActive);
            this.DisplayPressureSensorSwitchingThreshold(GetPressureSensor(circuitBoard), tuning.PressureSensorSwitchingThreshold);
            this.edtWaitFirstSwitchingSeconds.Value = ClampToRange(this.edtWaitFirstSwitchingSeconds, (decimal)tuning.WaitFirstSwitchingSeconds);
            this.edtWaitFurtherSwitchingSeconds.Value = ClampToRange(this.edtWaitFurtherSwitchingSeconds, (decimal)tuning.WaitFurtherSwitchingSeconds);
            this.edtEmergencySetPressurePercent.Value = ClampToRange(this.edtEmergencySetPressurePercent, (decimal)tuning.EmergencySetPressurePercent);
            // Drain time is stored in another unit and converted for the one-decimal field.
            this.edtDrainTimeSeconds.Value = ClampToRange(this.edtDrainTimeSeconds, (decimal)Model.Tools.UnitConversion.Seconds10ToSeconds(tuning.DrainTimeSeconds10));

            // The assignments above fire ValueChanged, which sets the flag, so it is cleared here
            // so that a freshly loaded node counts as unchanged.
            this.tuningChanged = false;
        }

        /// <summary>
        /// Shared handler wired to all six numeric fields in InitializeComponent.
        /// </summary>
        private void EdtTuningValue_ValueChanged(object sender, EventArgs e)
        {
            this.tuningChanged = true;
        }

        private void ApplyRanges()
        {
            ApplyRange(this.edtBaseLoadNumber, "BaseLoadNumber");
            ApplyRange(this.edtMaxAllowedActive, "MaxAllowedActive");
            ApplyRange(this.edtWaitFirstSwitchingSeconds, "WaitFirstSwitchingSeconds");
            ApplyRange(this.edtWaitFurtherSwitchingSeconds, "WaitFurtherSwitchingSeconds");
            ApplyRange(this.edtEmergencySetPressurePercent, "EmergencySetPressurePercent");

            // This range is held in the stored drain-time unit, so both ends are converted the
            // same way the value is.
            Model.Range drainRange = Model.SysParams.GetRange<Model.Range>("DrainTimeSeconds10");
            this.edtDrainTimeSeconds.Minimum = (decimal)Model.Tools.UnitConversion.Seconds10ToSeconds(drainRange.Min);
            this.edtDrainTimeSeconds.Maximum = (decimal)Model.Tools.UnitConversion.Seconds10ToSeconds(drainRange.Max);
        }

        private static void ApplyRange(NumericUpDown numericUpDown, string rangeName)
        {
            // rangeName is the key of the entry in SysParams.
            Model.Range range = Model.SysParams.GetRange<Model.Range>(rangeName);
            numericUpDown.Minimum = (decimal)range.Min;
            numericUpDown.Maximum = (decimal)range.Max;
        }

        /// <summary>
        /// Returns value limited to the field's current bounds instead of throwing.
        /// </summary>
        private static decimal ClampToRange(NumericUpDown numericUpDown, decimal value)
        {
            if (value < numericUpDown.Minimum)
            {
                return numericUpDown.Minimum;
            }

            if (value > numericUpDown.Maximum)
            {
                return numericUpDown.Maximum;
            }

            return value;
        }

        private Model.Data.CanSensor GetPressureSensor(Model.Data.CircuitBoard circuitBoard)
        {
            // Asks for sensor number 1 of the node. The result is null when Init was not called or
            // the board is null.
            return this.canSensorCtl?.GetPressureSensor(circuitBoard?.CanNode, 1);
        }

        private void DisplayPressureSensorSwitchingThreshold(Model.Data.CanSensor sensor, int thresholdDigits)
        {
            this.pressureSensor = sensor;
            this.pressureSensorSwitchingThresholdDigits = thresholdDigits;

            bool viaPoti = Model.Mux.MuxPressureSensorThreshold.IsViaPoti(thresholdDigits);
            // The checkbox needs a sensor. The button also needs the threshold not to be in
            // via-poti mode.
            this.chkPressureSensorThresholdViaPoti.Enabled = this.pressureSensor != null;
            this.btnPressureSensorSwitchingThreshold.Enabled = this.pressureSensor != null && !viaPoti;
            this.UpdateBtnPressureSensorSwitchingThresholdText();
            // Runs last and without triggering the handler, so loading a node never counts as an
            // edit.
            this.SetViaPotiChecked(viaPoti);
        }

        /// <summary>
        /// Without a sensor or in via-poti mode, the button shows the plain label. Otherwise it
        /// appends the threshold in bar with up to two decimals, so 6.5 shows as "(6.5 bar)".
        /// </summary>
        private void UpdateBtnPressureSensorSwitchingThresholdText()
        {
            if (this.pressureSensor == null || Model.Mux.MuxPressureSensorThreshold.IsViaPoti(this.pressureSensorSwitchingThresholdDigits))
            {
                this.btnPressureSensorSwitchingThreshold.Text = Ausgabetexte.SwitchOnPressure;
                return;
            }

            double thresholdBar = Model.Mux.MuxPressureSensorThreshold.DigitsToBar(this.pressureSensor, this.pressureSensorSwitchingThresholdDigits);
            this.btnPressureSensorSwitchingThreshold.Text = Ausgabetexte.SwitchOnPressure + " (" + thresholdBar.ToString("0.##") + " " + Ausgabetexte.Bar + ")";
        }

        private void BtnPressureSensorSwitchingThreshold_Click(object sender, EventArgs e)
        {
            if (this.pressureSensor == null)
            {
                return;
            }

            Model.DoubleRange thresholdRange = Model.SysParams.GetRange<Model.DoubleRange>("PressureSensorSwitchingThresholdBar");
            // The dialog opens pre-filled with the current threshold converted to bar.
            string thresholdInput = Model.Mux.MuxPressureSensorThreshold.DigitsToBar(this.pressureSensor, this.pressureSensorSwitchingThresholdDigits).ToString("0.##");
            double thresholdBar;
            // The loop repeats until the input is valid or the dialog is not confirmed. Cancelling
            // leaves the threshold unchanged.
            while (FormUtils.InputBox(Ausgabetexte.SwitchOnPressure, Ausgabetexte.Bar, ref thresholdInput, false) == DialogResult.OK)
            {
                // Input that does not parse or lies outside the configured bar range shows an
                // error, and the dialog reopens with the rejected text, which is passed by ref.
                if (Model.Util.TryParseInput(thresholdInput, out thresholdBar) && !thresholdRange.NotInRange(thresholdBar))
                {
                    // The sensor is needed to convert bar back to digits.
                    this.SetPressureSensorSwitchingThreshold(Model.Mux.MuxPressureSensorThreshold.BarToDigits(this.pressureSensor, thresholdBar));
                    break;
                }
                MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", thresholdInput ?? string.Empty));
            }
        }

        /// <summary>
        /// Used by both the dialog and the checkbox, so each path updates the digits, the dirty
        /// flag, the button and the checkbox in one place.
        /// </summary>
        private void SetPressureSensorSwitchingThreshold(int thresholdDigits)
        {
            this.pressureSensorSwitchingThresholdDigits = thresholdDigits;
            this.tuningChanged = true;
            bool viaPoti = Model.Mux.MuxPressureSensorThreshold.IsViaPoti(thresholdDigits);
            this.btnPressureSensorSwitchingThreshold.Enabled = this.pressureSensor != null && !viaPoti;
            this.UpdateBtnPressureSensorSwitchingThresholdText();
            this.SetViaPotiChecked(viaPoti);
        }

        /// <summary>
        /// finally clears the flag even if setting Checked throws, so later user clicks are not
        /// ignored.
        /// </summary>
        private void SetViaPotiChecked(bool viaPoti)
        {
            this.suppressViaPotiCheckedChanged = true;
            try
            {
                this.chkPressureSensorThresholdViaPoti.Checked = viaPoti;
            }
            finally
            {
                this.suppressViaPotiCheckedChanged = false;
            }
        }

        private void ChkPressureSensorThresholdViaPoti_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressViaPotiCheckedChanged)
            {
                return;
            }

            // Checking the box stores digits 0 through the common setter.
            if (this.chkPressureSensorThresholdViaPoti.Checked)
            {
                this.SetPressureSensorSwitchingThreshold(0);
            }
            else
            {
                // Unchecking only re-enables the button. The digits keep their value until the
                // user enters a threshold.
                this.btnPressureSensorSwitchingThreshold.Enabled = this.pressureSensor != null;
                this.tuningChanged = true;
            }
        }

        internal void SaveSpecialData(Model.Data.CircuitBoard circuitBoard)
        {
            // Same gate as DisplayData, so other boards are never written.
            if (!circuitBoard.IsBaseLoadSwitcher())
            {
                return;
            }

            Model.DataCtl.BaseLoadSwitcherCtl ctl = DataManager.DataLoaderFactory.Instance.GetDataLoader().GetBaseLoadSwitcherCtl();
            if (ctl == null)
            {
                return;
            }

            // Must be read before GetOrCreate, because afterwards a record always exists.
            bool isNewTuning = ctl.GetBaseLoadSwitcher(circuitBoard.CanNode) == null;
            Model.Data.BaseLoadSwitcher tuning = ctl.GetOrCreate(circuitBoard.CanNode);

            // Only a newly created record on a DoNotTouch node triggers the offers to subscribe to
            // shared pressure-sensor and failure-input sources.
            if (isNewTuning && circuitBoard.CanNode.DoNotTouch)
            {
                FormUtils.OfferCanSensorSubscriptions(ctl.FindPressureSensorShareSources(circuitBoard.CanNode), circuitBoard.ModuleNr);
                FormUtils.OfferFailureInputSubscriptions(ctl.FindReportInputShareSources(circuitBoard.CanNode), circuitBoard.ModuleNr);
            }
            tuning.BaseLoadNumber = Convert.ToInt32(this.edtBaseLoadNumber.Value);
            tuning.MaxAllowedActive = Convert.ToInt32(this.edtMaxAllowedActive.Value);
            // Without a sensor, the stored threshold is left as it was.
            if (this.pressureSensor != null)
            {
                tuning.PressureSensorSwitchingThreshold = this.pressureSensorSwitchingThresholdDigits;
            }
            tuning.WaitFirstSwitchingSeconds = Convert.ToInt32(this.edtWaitFirstSwitchingSeconds.Value);
            tuning.WaitFurtherSwitchingSeconds = Convert.ToInt32(this.edtWaitFurtherSwitchingSeconds.Value);
            tuning.EmergencySetPressurePercent = Convert.ToInt32(this.edtEmergencySetPressurePercent.Value);
            // Converts seconds back to the stored drain-time unit, the inverse of the step in
            // DisplayData.
            tuning.DrainTimeSeconds10 = Model.Tools.UnitConversion.SecondsToSeconds10(Convert.ToDouble(this.edtDrainTimeSeconds.Value));

            // A failed update is logged and shown to the user. The pending-changes flag is not
            // cleared here.
            if (!ctl.Update(tuning, tuning.DBKey))
            {
                string note = "BaseLoadSwitcher konnte nicht gespeichert werden: " + tuning.GetTechnicalDescription();
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, note);
                LogWriter.Instance.LogUserNotification(MessageType.ERROR_SERIOUS, note);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-held components before the base control releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column table: label, field and unit in rows 0 to 5, the checkbox in row 6
        /// and the button in row 7. The designer maxima of 999999 are replaced by ApplyRanges
        /// whenever data is displayed.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbBaseLoadSwitcher = new System.Windows.Forms.GroupBox();
            this.tlpBaseLoadSwitcher = new System.Windows.Forms.TableLayoutPanel();
            this.lblBaseLoadNumber = new System.Windows.Forms.Label();
            this.edtBaseLoadNumber = new System.Windows.Forms.NumericUpDown();
            this.lblMaxAllowedActive = new System.Windows.Forms.Label();
            this.edtMaxAllowedActive = new System.Windows.Forms.NumericUpDown();
            this.lblWaitFirstSwitching = new System.Windows.Forms.Label();
            this.edtWaitFirstSwitchingSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblWaitFurtherSwitching = new System.Windows.Forms.Label();
            this.edtWaitFurtherSwitchingSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblEmergencySetPressure = new System.Windows.Forms.Label();
            this.edtEmergencySetPressurePercent = new System.Windows.Forms.NumericUpDown();
            this.lblDrainTime = new System.Windows.Forms.Label();
            this.edtDrainTimeSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblWaitFirstSwitchingMe = new System.Windows.Forms.Label();
            this.lblWaitFurtherSwitchingMe = new System.Windows.Forms.Label();
            this.lblEmergencySetPressureMe = new System.Windows.Forms.Label();
            this.lblDrainTimeMe = new System.Windows.Forms.Label();
            this.chkPressureSensorThresholdViaPoti = new System.Windows.Forms.CheckBox();
            this.btnPressureSensorSwitchingThreshold = new System.Windows.Forms.Button();
            this.grbBaseLoadSwitcher.SuspendLayout();
            this.tlpBaseLoadSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtBaseLoadNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxAllowedActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWaitFirstSwitchingSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWaitFurtherSwitchingSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmergencySetPressurePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDrainTimeSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBaseLoadSwitcher
            // 
            this.grbBaseLoadSwitcher.Controls.Add(this.tlpBaseLoadSwitcher);
            this.grbBaseLoadSwitcher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbBaseLoadSwitcher.Location = new System.Drawing.Point(0, 0);
            this.grbBaseLoadSwitcher.Name = "grbBaseLoadSwitcher";
            this.grbBaseLoadSwitcher.Size = new System.Drawing.Size(341, 215);
            this.grbBaseLoadSwitcher.TabIndex = 0;
            this.grbBaseLoadSwitcher.TabStop = false;
            this.grbBaseLoadSwitcher.Text = "grbBaseLoadSwitcher";
            // 
            // tlpBaseLoadSwitcher
            // 
            this.tlpBaseLoadSwitcher.AutoSize = true;
            this.tlpBaseLoadSwitcher.ColumnCount = 3;
            this.tlpBaseLoadSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpBaseLoadSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBaseLoadSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblBaseLoadNumber, 0, 0);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtBaseLoadNumber, 1, 0);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblMaxAllowedActive, 0, 1);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtMaxAllowedActive, 1, 1);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblWaitFirstSwitching, 0, 2);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtWaitFirstSwitchingSeconds, 1, 2);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblWaitFurtherSwitching, 0, 3);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtWaitFurtherSwitchingSeconds, 1, 3);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblEmergencySetPressure, 0, 4);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtEmergencySetPressurePercent, 1, 4);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblDrainTime, 0, 5);
            this.tlpBaseLoadSwitcher.Controls.Add(this.edtDrainTimeSeconds, 1, 5);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblWaitFirstSwitchingMe, 2, 2);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblWaitFurtherSwitchingMe, 2, 3);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblEmergencySetPressureMe, 2, 4);
            this.tlpBaseLoadSwitcher.Controls.Add(this.lblDrainTimeMe, 2, 5);
            this.tlpBaseLoadSwitcher.Controls.Add(this.chkPressureSensorThresholdViaPoti, 0, 6);
            this.tlpBaseLoadSwitcher.Controls.Add(this.btnPressureSensorSwitchingThreshold, 0, 7);
            this.tlpBaseLoadSwitcher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBaseLoadSwitcher.Location = new System.Drawing.Point(3, 16);
            this.tlpBaseLoadSwitcher.Name = "tlpBaseLoadSwitcher";
            this.tlpBaseLoadSwitcher.RowCount = 9;
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBaseLoadSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBaseLoadSwitcher.Size = new System.Drawing.Size(335, 196);
            this.tlpBaseLoadSwitcher.TabIndex = 0;
            // 
            // lblBaseLoadNumber
            // 
            this.lblBaseLoadNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBaseLoadNumber.AutoSize = true;
            this.lblBaseLoadNumber.Location = new System.Drawing.Point(3, 6);
            this.lblBaseLoadNumber.Name = "lblBaseLoadNumber";
            this.lblBaseLoadNumber.Size = new System.Drawing.Size(102, 13);
            this.lblBaseLoadNumber.TabIndex = 4;
            this.lblBaseLoadNumber.Text = "lblBaseLoadNumber";
            // 
            // edtBaseLoadNumber
            // 
            this.edtBaseLoadNumber.Location = new System.Drawing.Point(183, 3);
            this.edtBaseLoadNumber.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.edtBaseLoadNumber.Name = "edtBaseLoadNumber";
            this.edtBaseLoadNumber.Size = new System.Drawing.Size(62, 20);
            this.edtBaseLoadNumber.TabIndex = 0;
            this.edtBaseLoadNumber.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblMaxAllowedActive
            // 
            this.lblMaxAllowedActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxAllowedActive.AutoSize = true;
            this.lblMaxAllowedActive.Location = new System.Drawing.Point(3, 32);
            this.lblMaxAllowedActive.Name = "lblMaxAllowedActive";
            this.lblMaxAllowedActive.Size = new System.Drawing.Size(104, 13);
            this.lblMaxAllowedActive.TabIndex = 5;
            this.lblMaxAllowedActive.Text = "lblMaxAllowedActive";
            // 
            // edtMaxAllowedActive
            // 
            this.edtMaxAllowedActive.Location = new System.Drawing.Point(183, 29);
            this.edtMaxAllowedActive.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.edtMaxAllowedActive.Name = "edtMaxAllowedActive";
            this.edtMaxAllowedActive.Size = new System.Drawing.Size(62, 20);
            this.edtMaxAllowedActive.TabIndex = 1;
            this.edtMaxAllowedActive.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblWaitFirstSwitching
            // 
            this.lblWaitFirstSwitching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaitFirstSwitching.AutoSize = true;
            this.lblWaitFirstSwitching.Location = new System.Drawing.Point(3, 58);
            this.lblWaitFirstSwitching.Name = "lblWaitFirstSwitching";
            this.lblWaitFirstSwitching.Size = new System.Drawing.Size(104, 13);
            this.lblWaitFirstSwitching.TabIndex = 7;
            this.lblWaitFirstSwitching.Text = "lblWaitFirstSwitching";
            // 
            // edtWaitFirstSwitchingSeconds
            // 
            this.edtWaitFirstSwitchingSeconds.Location = new System.Drawing.Point(183, 55);
            this.edtWaitFirstSwitchingSeconds.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.edtWaitFirstSwitchingSeconds.Name = "edtWaitFirstSwitchingSeconds";
            this.edtWaitFirstSwitchingSeconds.Size = new System.Drawing.Size(62, 20);
            this.edtWaitFirstSwitchingSeconds.TabIndex = 2;
            this.edtWaitFirstSwitchingSeconds.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblWaitFurtherSwitching
            // 
            this.lblWaitFurtherSwitching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaitFurtherSwitching.AutoSize = true;
            this.lblWaitFurtherSwitching.Location = new System.Drawing.Point(3, 84);
            this.lblWaitFurtherSwitching.Name = "lblWaitFurtherSwitching";
            this.lblWaitFurtherSwitching.Size = new System.Drawing.Size(118, 13);
            this.lblWaitFurtherSwitching.TabIndex = 8;
            this.lblWaitFurtherSwitching.Text = "lblWaitFurtherSwitching";
            // 
            // edtWaitFurtherSwitchingSeconds
            // 
            this.edtWaitFurtherSwitchingSeconds.Location = new System.Drawing.Point(183, 81);
            this.edtWaitFurtherSwitchingSeconds.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.edtWaitFurtherSwitchingSeconds.Name = "edtWaitFurtherSwitchingSeconds";
            this.edtWaitFurtherSwitchingSeconds.Size = new System.Drawing.Size(62, 20);
            this.edtWaitFurtherSwitchingSeconds.TabIndex = 3;
            this.edtWaitFurtherSwitchingSeconds.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblEmergencySetPressure
            // 
            this.lblEmergencySetPressure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmergencySetPressure.AutoSize = true;
            this.lblEmergencySetPressure.Location = new System.Drawing.Point(3, 110);
            this.lblEmergencySetPressure.Name = "lblEmergencySetPressure";
            this.lblEmergencySetPressure.Size = new System.Drawing.Size(127, 13);
            this.lblEmergencySetPressure.TabIndex = 9;
            this.lblEmergencySetPressure.Text = "lblEmergencySetPressure";
            // 
            // edtEmergencySetPressurePercent
            // 
            this.edtEmergencySetPressurePercent.Location = new System.Drawing.Point(183, 107);
            this.edtEmergencySetPressurePercent.Name = "edtEmergencySetPressurePercent";
            this.edtEmergencySetPressurePercent.Size = new System.Drawing.Size(62, 20);
            this.edtEmergencySetPressurePercent.TabIndex = 4;
            this.edtEmergencySetPressurePercent.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblDrainTime
            // 
            this.lblDrainTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDrainTime.AutoSize = true;
            this.lblDrainTime.Location = new System.Drawing.Point(3, 136);
            this.lblDrainTime.Name = "lblDrainTime";
            this.lblDrainTime.Size = new System.Drawing.Size(65, 13);
            this.lblDrainTime.TabIndex = 10;
            this.lblDrainTime.Text = "lblDrainTime";
            // 
            // edtDrainTimeSeconds
            // 
            this.edtDrainTimeSeconds.DecimalPlaces = 1;
            this.edtDrainTimeSeconds.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.edtDrainTimeSeconds.Location = new System.Drawing.Point(183, 133);
            this.edtDrainTimeSeconds.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.edtDrainTimeSeconds.Name = "edtDrainTimeSeconds";
            this.edtDrainTimeSeconds.Size = new System.Drawing.Size(62, 20);
            this.edtDrainTimeSeconds.TabIndex = 5;
            this.edtDrainTimeSeconds.ValueChanged += new System.EventHandler(this.EdtTuningValue_ValueChanged);
            // 
            // lblWaitFirstSwitchingMe
            // 
            this.lblWaitFirstSwitchingMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaitFirstSwitchingMe.AutoSize = true;
            this.lblWaitFirstSwitchingMe.Location = new System.Drawing.Point(251, 58);
            this.lblWaitFirstSwitchingMe.Name = "lblWaitFirstSwitchingMe";
            this.lblWaitFirstSwitchingMe.Size = new System.Drawing.Size(21, 13);
            this.lblWaitFirstSwitchingMe.TabIndex = 11;
            this.lblWaitFirstSwitchingMe.Text = "me";
            // 
            // lblWaitFurtherSwitchingMe
            // 
            this.lblWaitFurtherSwitchingMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWaitFurtherSwitchingMe.AutoSize = true;
            this.lblWaitFurtherSwitchingMe.Location = new System.Drawing.Point(251, 84);
            this.lblWaitFurtherSwitchingMe.Name = "lblWaitFurtherSwitchingMe";
            this.lblWaitFurtherSwitchingMe.Size = new System.Drawing.Size(21, 13);
            this.lblWaitFurtherSwitchingMe.TabIndex = 12;
            this.lblWaitFurtherSwitchingMe.Text = "me";
            // 
            // lblEmergencySetPressureMe
            // 
            this.lblEmergencySetPressureMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmergencySetPressureMe.AutoSize = true;
            this.lblEmergencySetPressureMe.Location = new System.Drawing.Point(251, 110);
            this.lblEmergencySetPressureMe.Name = "lblEmergencySetPressureMe";
            this.lblEmergencySetPressureMe.Size = new System.Drawing.Size(21, 13);
            this.lblEmergencySetPressureMe.TabIndex = 13;
            this.lblEmergencySetPressureMe.Text = "me";
            // 
            // lblDrainTimeMe
            // 
            this.lblDrainTimeMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDrainTimeMe.AutoSize = true;
            this.lblDrainTimeMe.Location = new System.Drawing.Point(251, 136);
            this.lblDrainTimeMe.Name = "lblDrainTimeMe";
            this.lblDrainTimeMe.Size = new System.Drawing.Size(21, 13);
            this.lblDrainTimeMe.TabIndex = 14;
            this.lblDrainTimeMe.Text = "me";
            // 
            // chkPressureSensorThresholdViaPoti
            // 
            this.chkPressureSensorThresholdViaPoti.AutoSize = true;
            this.chkPressureSensorThresholdViaPoti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlpBaseLoadSwitcher.SetColumnSpan(this.chkPressureSensorThresholdViaPoti, 3);
            this.chkPressureSensorThresholdViaPoti.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkPressureSensorThresholdViaPoti.Location = new System.Drawing.Point(3, 159);
            this.chkPressureSensorThresholdViaPoti.Name = "chkPressureSensorThresholdViaPoti";
            this.chkPressureSensorThresholdViaPoti.Size = new System.Drawing.Size(200, 24);
            this.chkPressureSensorThresholdViaPoti.TabIndex = 6;
            this.chkPressureSensorThresholdViaPoti.Text = "chkPressureSensorThresholdViaPoti";
            this.chkPressureSensorThresholdViaPoti.UseVisualStyleBackColor = true;
            this.chkPressureSensorThresholdViaPoti.CheckedChanged += new System.EventHandler(this.ChkPressureSensorThresholdViaPoti_CheckedChanged);
            // 
            // btnPressureSensorSwitchingThreshold
            // 
            this.btnPressureSensorSwitchingThreshold.AutoSize = true;
            this.tlpBaseLoadSwitcher.SetColumnSpan(this.btnPressureSensorSwitchingThreshold, 3);
            this.btnPressureSensorSwitchingThreshold.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPressureSensorSwitchingThreshold.Image = global::ObsaTra.Properties.Resources.Edit_On_16px;
            this.btnPressureSensorSwitchingThreshold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPressureSensorSwitchingThreshold.Location = new System.Drawing.Point(3, 189);
            this.btnPressureSensorSwitchingThreshold.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnPressureSensorSwitchingThreshold.Name = "btnPressureSensorSwitchingThreshold";
            this.btnPressureSensorSwitchingThreshold.Size = new System.Drawing.Size(200, 24);
            this.btnPressureSensorSwitchingThreshold.TabIndex = 7;
            this.btnPressureSensorSwitchingThreshold.Text = "btnPressureSensorSwitchingThreshold";
            this.btnPressureSensorSwitchingThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPressureSensorSwitchingThreshold.UseVisualStyleBackColor = true;
            this.btnPressureSensorSwitchingThreshold.Click += new System.EventHandler(this.BtnPressureSensorSwitchingThreshold_Click);
            // 
            // UcCanNodeBaseLoadSwitcher
            // 
            this.Controls.Add(this.grbBaseLoadSwitcher);
            this.Name = "UcCanNodeBaseLoadSwitcher";
            this.Size = new System.Drawing.Size(341, 215);
            this.grbBaseLoadSwitcher.ResumeLayout(false);
            this.grbBaseLoadSwitcher.PerformLayout();
            this.tlpBaseLoadSwitcher.ResumeLayout(false);
            this.tlpBaseLoadSwitcher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtBaseLoadNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxAllowedActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWaitFirstSwitchingSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtWaitFurtherSwitchingSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmergencySetPressurePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDrainTimeSeconds)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
