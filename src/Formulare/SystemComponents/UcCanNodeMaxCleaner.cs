/*
 * A Windows Forms user control that shows a circuit board's max-cleaner fill-container volume in
 * liters and writes it back as flow-counter impulses. DisplayData binds a board, hides the control
 * unless the board is a max cleaner and a MaxCleanerCtl exists, and loads the stored impulses into
 * the numeric field. The field's ValueChanged handler marks a pending change. SaveSpecialData
 * writes the value back only when that mark is set. The edit button opens a dialog on the same
 * MaxCleaner and reloads the control after OK.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    public class UcCanNodeMaxCleaner : UserControl
    {
        private CircuitBoard circuitBoard = null;
        /// <summary>
        /// Set by any ValueChanged event, including ones raised when the code itself assigns Value;
        /// DisplayData and ResetPendingChanges clear it.
        /// </summary>
        private bool fillContainerChanged = false;

        private IContainer components = null;
        private GroupBox grbMaxCleaner;
        private TableLayoutPanel tlpMaxCleaner;
        private Label lblFillContainerLiters;
        private NumericUpDown edtFillContainerLiters;
        private Label lblFillContainerLitersMe;
        private Button btnEdtMaxCleaner;

        public UcCanNodeMaxCleaner()
        {
            InitializeComponent();
            TranslateComponent();
        }

        internal bool HasPendingChanges
        {
            get { return fillContainerChanged; }
        }

        internal void ResetPendingChanges()
        {
            fillContainerChanged = false;
        }

        private void TranslateComponent()
        {
            lblFillContainerLiters.Text = Ausgabetexte.FillContainerLiters;
            lblFillContainerLitersMe.Text = Ausgabetexte.Liter;
            btnEdtMaxCleaner.Text = Ausgabetexte.Edit + " " + Ausgabetexte.MaxCleaner;
        }

        internal void DisplayData(CircuitBoard circuitBoard)
        {
            this.circuitBoard = circuitBoard;
            bool visible = IsMaxCleanerWithCtl(circuitBoard);
            this.Visible = visible;
            if (visible == false) return;

            MaxCleaner maxCleaner = GetMaxCleanerCtl().GetMaxCleaner(circuitBoard.CanNode);
            btnEdtMaxCleaner.Enabled = maxCleaner != null;
            DisplayFillContainerLiters(maxCleaner);
            // Filling the field above raises ValueChanged, so the flag is cleared only after it;
            // otherwise every display would count as an edit.
            fillContainerChanged = false;
        }

        /// <summary>
        /// Updates visibility only; it neither loads values nor touches the pending-change flag.
        /// </summary>
        internal void SetVisible(CircuitBoard circuitBoard)
        {
            this.Visible = IsMaxCleanerWithCtl(circuitBoard);
        }

        internal void SaveSpecialData(CircuitBoard circuitBoard)
        {
            if (MuxCanNode.IsMaxCleaner(circuitBoard.CircuitBoardEnum) == false) return;

            MaxCleanerCtl maxCleanerCtl = GetMaxCleanerCtl();
            if (maxCleanerCtl == null) return;

            // Runs before and apart from the liters check below, so it is called even when no
            // volume is written.
            maxCleanerCtl.GetOrCreate(circuitBoard.CanNode);
            FlowCounter flowCounter = GetFillFlowCounter(circuitBoard);
            // The value is written only if the user changed it, the field was enabled during
            // display, and a flow counter exists to convert liters to impulses.
            if (fillContainerChanged && edtFillContainerLiters.Enabled && flowCounter != null)
            {
                maxCleanerCtl.SetFillContainerImpulses(
                    circuitBoard.CanNode,
                    flowCounter.LitersToImpulses(Convert.ToDouble(edtFillContainerLiters.Value)));
            }
        }

        private static bool IsMaxCleanerWithCtl(CircuitBoard circuitBoard)
        {
            return MuxCanNode.IsMaxCleaner(circuitBoard.CircuitBoardEnum) &&
                   GetMaxCleanerCtl() != null;
        }

        private static MaxCleanerCtl GetMaxCleanerCtl()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetMaxCleanerCtl();
        }

        private FlowCounter GetFillFlowCounter(CircuitBoard circuitBoard)
        {
            // Yields null when the controller is missing or the board is null.
            return GetMaxCleanerCtl()?.GetFillFlowCounter(circuitBoard?.CanNode);
        }

        private void DisplayFillContainerLiters(MaxCleaner maxCleaner)
        {
            FlowCounter flowCounter = GetFillFlowCounter(circuitBoard);
            bool enabled = flowCounter != null && maxCleaner != null;
            lblFillContainerLiters.Enabled = enabled;
            lblFillContainerLitersMe.Enabled = enabled;
            edtFillContainerLiters.Enabled = enabled;

            if (enabled == false)
            {
                // Minimum is lowered first because NumericUpDown throws if Value is set below
                // Minimum.
                edtFillContainerLiters.Minimum = 0M;
                edtFillContainerLiters.Value = 0M;
                return;
            }

            Range fillContainerImpulses = SysParams.GetRange<Range>("FillContainerImpulses");
            // The impulse range from system parameters is turned into a liter range with the
            // counter's impulses per liter.
            edtFillContainerLiters.Maximum = (decimal)((double)fillContainerImpulses.Max / (double)flowCounter.ImpulsesPerLiter);
            // Rounds up to two decimals so the smallest liter value still maps to at least Min
            // impulses, e.g. Min 150 at 400 impulses per liter gives 0.375, which becomes 0.38.
            edtFillContainerLiters.Minimum = (decimal)(Math.Ceiling((double)fillContainerImpulses.Min /
                (double)flowCounter.ImpulsesPerLiter * 100d) / 100d);
            edtFillContainerLiters.Value = ClampToLiterRange(
                flowCounter.ImpulsesToLiters(maxCleaner.FillContainerImpulses));
        }

        private decimal ClampToLiterRange(double liters)
        {
            // NaN and values below the range fall back to Minimum instead of making the Value
            // assignment throw.
            if (double.IsNaN(liters) || liters < (double)edtFillContainerLiters.Minimum)
            {
                return edtFillContainerLiters.Minimum;
            }

            if (liters > (double)edtFillContainerLiters.Maximum)
            {
                return edtFillContainerLiters.Maximum;
            }

            // Rounding to the field's decimal places can go above an unrounded Maximum, e.g.
            // Maximum 2.4975 and liters 2.497 give 2.50, so the result is capped again.
            return Math.Min(Math.Round((decimal)liters, edtFillContainerLiters.DecimalPlaces),
                edtFillContainerLiters.Maximum);
        }

        private void EdtFillContainerLiters_ValueChanged(object sender, EventArgs e)
        {
            fillContainerChanged = true;
        }

        private void BtnEdtMaxCleaner_Click(object sender, EventArgs e)
        {
            MaxCleanerCtl maxCleanerCtl = GetMaxCleanerCtl();
            if (maxCleanerCtl == null || circuitBoard == null) return;

            MaxCleaner maxCleaner = maxCleanerCtl.GetMaxCleaner(circuitBoard.CanNode);
            if (maxCleaner == null) return;

            using (UcMaxCleaner ucMaxCleaner = new UcMaxCleaner(maxCleaner))
            using (FrmSelect frmSelect = new FrmSelect(ucMaxCleaner,
                FormConnectorEnum.MAX_CLEANER,
                Ausgabetexte.MaxCleaner,
                Ausgabetexte.Save,
                true))
            {
                // DisplayData reloads the field from the MaxCleaner and clears the pending flag,
                // so an unsaved liters edit is replaced by the stored value.
                if (frmSelect.ShowDialog() == DialogResult.OK)
                {
                    DisplayData(circuitBoard);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grbMaxCleaner = new System.Windows.Forms.GroupBox();
            this.tlpMaxCleaner = new System.Windows.Forms.TableLayoutPanel();
            this.lblFillContainerLiters = new System.Windows.Forms.Label();
            this.edtFillContainerLiters = new System.Windows.Forms.NumericUpDown();
            this.lblFillContainerLitersMe = new System.Windows.Forms.Label();
            this.btnEdtMaxCleaner = new System.Windows.Forms.Button();
            this.grbMaxCleaner.SuspendLayout();
            this.tlpMaxCleaner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtFillContainerLiters)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMaxCleaner
            // 
            this.grbMaxCleaner.Controls.Add(this.tlpMaxCleaner);
            this.grbMaxCleaner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMaxCleaner.Location = new System.Drawing.Point(0, 0);
            this.grbMaxCleaner.Name = "grbMaxCleaner";
            this.grbMaxCleaner.Size = new System.Drawing.Size(316, 95);
            this.grbMaxCleaner.TabIndex = 0;
            this.grbMaxCleaner.TabStop = false;
            // 
            // tlpMaxCleaner
            // 
            this.tlpMaxCleaner.AutoSize = true;
            this.tlpMaxCleaner.ColumnCount = 3;
            this.tlpMaxCleaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpMaxCleaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMaxCleaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMaxCleaner.Controls.Add(this.lblFillContainerLitersMe, 2, 1);
            this.tlpMaxCleaner.Controls.Add(this.edtFillContainerLiters, 1, 1);
            this.tlpMaxCleaner.Controls.Add(this.lblFillContainerLiters, 0, 1);
            this.tlpMaxCleaner.Controls.Add(this.btnEdtMaxCleaner, 0, 0);
            this.tlpMaxCleaner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMaxCleaner.Location = new System.Drawing.Point(3, 16);
            this.tlpMaxCleaner.Name = "tlpMaxCleaner";
            this.tlpMaxCleaner.RowCount = 3;
            this.tlpMaxCleaner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaxCleaner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMaxCleaner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMaxCleaner.Size = new System.Drawing.Size(310, 76);
            this.tlpMaxCleaner.TabIndex = 0;
            // 
            // lblFillContainerLiters
            // 
            this.lblFillContainerLiters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFillContainerLiters.AutoSize = true;
            this.lblFillContainerLiters.Location = new System.Drawing.Point(3, 35);
            this.lblFillContainerLiters.Name = "lblFillContainerLiters";
            this.lblFillContainerLiters.Size = new System.Drawing.Size(99, 13);
            this.lblFillContainerLiters.TabIndex = 2;
            this.lblFillContainerLiters.Text = "lblFillContainerLiters";
            // 
            // edtFillContainerLiters
            // 
            this.edtFillContainerLiters.DecimalPlaces = 2;
            this.edtFillContainerLiters.Location = new System.Drawing.Point(183, 32);
            this.edtFillContainerLiters.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.edtFillContainerLiters.Name = "edtFillContainerLiters";
            this.edtFillContainerLiters.Size = new System.Drawing.Size(62, 20);
            this.edtFillContainerLiters.TabIndex = 0;
            this.edtFillContainerLiters.ValueChanged += new System.EventHandler(this.EdtFillContainerLiters_ValueChanged);
            // 
            // lblFillContainerLitersMe
            // 
            this.lblFillContainerLitersMe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFillContainerLitersMe.AutoSize = true;
            this.lblFillContainerLitersMe.Location = new System.Drawing.Point(251, 35);
            this.lblFillContainerLitersMe.Name = "lblFillContainerLitersMe";
            this.lblFillContainerLitersMe.Size = new System.Drawing.Size(21, 13);
            this.lblFillContainerLitersMe.TabIndex = 3;
            this.lblFillContainerLitersMe.Text = "me";
            // 
            // btnEdtMaxCleaner
            // 
            this.btnEdtMaxCleaner.AutoSize = true;
            this.tlpMaxCleaner.SetColumnSpan(this.btnEdtMaxCleaner, 2);
            this.btnEdtMaxCleaner.Location = new System.Drawing.Point(3, 3);
            this.btnEdtMaxCleaner.Name = "btnEdtMaxCleaner";
            this.btnEdtMaxCleaner.Size = new System.Drawing.Size(116, 23);
            this.btnEdtMaxCleaner.TabIndex = 1;
            this.btnEdtMaxCleaner.Text = "btnEdtMaxCleaner";
            this.btnEdtMaxCleaner.UseVisualStyleBackColor = true;
            this.btnEdtMaxCleaner.Click += new System.EventHandler(this.BtnEdtMaxCleaner_Click);
            // 
            // UcCanNodeMaxCleaner
            // 
            this.Controls.Add(this.grbMaxCleaner);
            this.Name = "UcCanNodeMaxCleaner";
            this.Size = new System.Drawing.Size(316, 95);
            this.grbMaxCleaner.ResumeLayout(false);
            this.grbMaxCleaner.PerformLayout();
            this.tlpMaxCleaner.ResumeLayout(false);
            this.tlpMaxCleaner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtFillContainerLiters)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
