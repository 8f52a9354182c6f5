/*
 * Lets the user either pick an existing domain element or ask for a new one, for one of three
 * element kinds chosen by the constructor overload. Each constructor builds the controls, sets its
 * mode flag, fills the single combo box from the given list, then sets label texts for that mode.
 * A pick stores the item in the matching Selected property and closes with DialogResult.Yes. New
 * closes with OK and Cancel closes with Cancel, and both leave all three properties null.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public class FrmAskNewDomainElement : Form
    {
        /// <summary>
        /// Exactly one flag is set, by the constructor that ran. TranslateComponent and the
        /// selection handler branch on these flags.
        /// </summary>
        private readonly bool circuitBoardMode;
        private readonly bool tapStartVentingMode;
        private readonly bool emptyIndicatorMode;

        private System.ComponentModel.IContainer components;
        private Label lblSelectElement;
        private Label lblNewElement;
        private ComboBox drpElement;
        private Button btnNewElement;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblOr;

        /// <summary>
        /// The three Selected properties are set only by the selection handler, so they hold a
        /// value only after a Yes result.
        /// </summary>
        public CircuitBoard SelectedCircuitBoard { get; private set; }

        public TapStartVenting SelectedTapStartVenting { get; private set; }

        public EmptyIndicator SelectedEmptyIndicator { get; private set; }

        public FrmAskNewDomainElement(List<CircuitBoard> providetDomainCircuitBoards)
        {
            // Must run first because it creates drpElement, which the fill step uses.
            InitializeComponent();
            circuitBoardMode = true;

            FillDrpCircuitBoard(providetDomainCircuitBoards);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            CancelButton = btnCancel;

            // Label texts depend on the mode flag, so this has to follow setting it.
            TranslateComponent();
        }

        public FrmAskNewDomainElement(List<TapStartVenting> providetTapStartVentings)
        {
            InitializeComponent();
            tapStartVentingMode = true;

            FillDrpTapStartVenting(providetTapStartVentings);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            CancelButton = btnCancel;

            TranslateComponent();
        }

        public FrmAskNewDomainElement(List<EmptyIndicator> providedDomainEmptyIndicators)
        {
            InitializeComponent();
            emptyIndicatorMode = true;

            FillDrpEmptyIndicator(providedDomainEmptyIndicators);

            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            CancelButton = btnCancel;

            TranslateComponent();
        }

        private void TranslateComponent()
        {
            if (circuitBoardMode)
            {
                lblNewElement.Text = Ausgabetexte.CreateNewCanNode;
                lblSelectElement.Text = Ausgabetexte.SelectCanNodeFromDomain;
            }

            if (tapStartVentingMode)
            {
                lblNewElement.Text = Ausgabetexte.New + " " + Ausgabetexte.FormConnectorEnum_TAP_START_VENTING;
                lblSelectElement.Text = Ausgabetexte.Select + " " + Ausgabetexte.FormConnectorEnum_TAP_START_VENTING;
            }

            if (emptyIndicatorMode)
            {
                lblNewElement.Text = Ausgabetexte.CreateNewEmptyIndicator;
                lblSelectElement.Text = Ausgabetexte.SelectEmptyIndicatorFromDomain;
            }

            Text = Ausgabetexte.CanDomain;
            btnNewElement.Text = Ausgabetexte.New;
            // Shown as a prompt in the combo box while nothing is selected.
            drpElement.Text = Ausgabetexte.PleaseSelect;
            btnCancel.Text = Ausgabetexte.Cancel;
        }

        private void FillDrpCircuitBoard(List<CircuitBoard> providetDomainCircuitBoards)
        {
            drpElement.Items.Clear();

            // Only boards whose CAN bus ID has no circuit board yet in the active module are
            // offered. For example, a board on bus 5 is skipped if the active module already holds
            // one on bus 5. An empty list leaves only New or Cancel.
            foreach (var circuitBoard in providetDomainCircuitBoards)
            {
                if (GetDataLoader().GetCircuitBoardCtl()
                    .GetCircuitBoardByBusID(GetActModuleNr(), circuitBoard.CanNode.BusId) == null)
                {
                    drpElement.Items.Add(circuitBoard);
                }
            }

            // The combo box shows each item's DisplayMember property as its text.
            drpElement.DisplayMember = "DisplayMember";
        }

        private void FillDrpTapStartVenting(List<TapStartVenting> providetDomainTapStartVentings)
        {
            drpElement.Items.Clear();

            foreach (var ts in providetDomainTapStartVentings)
            {
                // The indicator supplies the bus ID and number for the lookup, so entries without
                // one are skipped before the lookup dereferences it.
                if (ts.EmptyIndicator != null && GetDataLoader().GetTapStartVentingCtl().GetTapStartVenting(
                        GetActModuleNr(), ts.EmptyIndicator.BusId, ts.EmptyIndicator.Number) == null)
                {
                    drpElement.Items.Add(ts);
                }
            }

            drpElement.DisplayMember = "DisplayMember";
        }

        private void FillDrpEmptyIndicator(List<EmptyIndicator> providedDomainEmptyIndicators)
        {
            drpElement.Items.Clear();

            foreach (var emptyIndicator in providedDomainEmptyIndicators)
            {
                // Not filtered. Each item is wrapped so its module number is shown, and the
                // handler unwraps it again.
                drpElement.Items.Add(new EmptyIndicatorChoice( emptyIndicator));
            }

            drpElement.DisplayMember = "DisplayMember";
        }

        private sealed class EmptyIndicatorChoice
        {
            internal EmptyIndicator EmptyIndicator { get; }

            internal EmptyIndicatorChoice(EmptyIndicator emptyIndicator)
            {
                EmptyIndicator = emptyIndicator;
            }

            /// <summary>
            /// For example, module 3 gives the module label text, then " 3: ", then the indicator's
            /// own text.
            /// </summary>
            public string DisplayMember => Ausgabetexte.Modul + " " + EmptyIndicator.ModuleNr + ": " +
                                           EmptyIndicator.DisplayMember;
        }

        /// <summary>
        /// Read on every call, so each filter check uses the module active when the list is filled.
        /// </summary>
        private static short GetActModuleNr()
        {
            return DataLoaderFactory.Instance.GetActiveModuleNr();
        }

        private DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        /// <summary>
        /// Pressing Escape also reaches this handler, through CancelButton.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            SelectedCircuitBoard = null;
            SelectedTapStartVenting = null;
            SelectedEmptyIndicator = null;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns OK rather than Yes, so the caller can tell a request for a new element from a
        /// pick.
        /// </summary>
        private void BtnNewCanNode_Click(object sender, EventArgs e)
        {
            SelectedCircuitBoard = null;
            SelectedTapStartVenting = null;
            SelectedEmptyIndicator = null;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fires only on selections committed by the user. Setting DialogResult closes the modal
        /// form, so the first valid pick ends the dialog, and an empty selection leaves it open.
        /// </summary>
        private void DrpCircuitBoard_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (circuitBoardMode && drpElement.SelectedItem != null)
            {
                SelectedCircuitBoard = drpElement.SelectedItem as CircuitBoard;

                DialogResult = DialogResult.Yes;
            }

            if (tapStartVentingMode && drpElement.SelectedItem != null)
            {
                SelectedTapStartVenting = drpElement.SelectedItem as TapStartVenting;

                DialogResult = DialogResult.Yes;
            }

            if (emptyIndicatorMode)
            {
                // The cast returns null when nothing is selected, so the check covers both cases.
                EmptyIndicatorChoice ec = drpElement.SelectedItem as EmptyIndicatorChoice;
                if (ec != null)
                {
                    SelectedEmptyIndicator = ec.EmptyIndicator;
                    DialogResult = DialogResult.Yes;
                }
            }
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
        /// Places the select label and combo box in table row 0, the "or" label in row 1, and the
        /// new label and button in row 2. Rows 0 and 2 split the free height evenly. The cancel
        /// button sits outside the table at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            lblSelectElement = new Label();
            lblNewElement = new Label();
            drpElement = new ComboBox();
            btnNewElement = new Button();
            btnCancel = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblOr = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblSelectElement
            // 
            lblSelectElement.Anchor = AnchorStyles.Left;
            lblSelectElement.AutoSize = true;
            lblSelectElement.Location = new Point(3, 19);
            lblSelectElement.Name = "lblSelectElement";
            lblSelectElement.Size = new Size(85, 13);
            lblSelectElement.TabIndex = 0;
            lblSelectElement.Text = "lblSelectElement";
            // 
            // lblNewElement
            // 
            lblNewElement.Anchor = AnchorStyles.Left;
            lblNewElement.AutoSize = true;
            lblNewElement.Location = new Point(3, 91);
            lblNewElement.Name = "lblNewElement";
            lblNewElement.Size = new Size(77, 13);
            lblNewElement.TabIndex = 1;
            lblNewElement.Text = "lblNewElement";
            // 
            // drpElement
            // 
            drpElement.Anchor = AnchorStyles.Left;
            drpElement.FormattingEnabled = true;
            drpElement.Location = new Point(101, 15);
            drpElement.Margin = new Padding(10, 3, 3, 3);
            drpElement.Name = "drpElement";
            drpElement.Size = new Size(194, 21);
            drpElement.TabIndex = 2;
            drpElement.Text = "drpElement";
            drpElement.SelectionChangeCommitted += DrpCircuitBoard_SelectionChangeCommitted;
            // 
            // btnNewElement
            // 
            btnNewElement.Anchor = AnchorStyles.Left;
            btnNewElement.Image = Properties.Resources.Add_On_32px;
            btnNewElement.ImageAlign = ContentAlignment.MiddleLeft;
            btnNewElement.Location = new Point(101, 79);
            btnNewElement.Margin = new Padding(10, 3, 3, 3);
            btnNewElement.Name = "btnNewElement";
            btnNewElement.Size = new Size(156, 37);
            btnNewElement.TabIndex = 3;
            btnNewElement.Text = "btnNewElement";
            btnNewElement.TextAlign = ContentAlignment.MiddleRight;
            btnNewElement.UseVisualStyleBackColor = true;
            btnNewElement.Click += BtnNewCanNode_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Properties.Resources.Abbruch_On_16px;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(316, 290);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(98, 30);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "btnCancel";
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(drpElement, 1, 0);
            tableLayoutPanel1.Controls.Add(lblSelectElement, 0, 0);
            tableLayoutPanel1.Controls.Add(btnNewElement, 1, 2);
            tableLayoutPanel1.Controls.Add(lblNewElement, 0, 2);
            tableLayoutPanel1.Controls.Add(lblOr, 0, 1);
            tableLayoutPanel1.Location = new Point(28, 38);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 63F));
            tableLayoutPanel1.Size = new Size(367, 188);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // lblOr
            // 
            lblOr.AutoSize = true;
            lblOr.Dock = DockStyle.Fill;
            lblOr.Location = new Point(3, 52);
            lblOr.Name = "lblOr";
            lblOr.Size = new Size(85, 20);
            lblOr.TabIndex = 4;
            lblOr.Text = "--- Oder ---";
            lblOr.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmAskNewDomainElement
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(426, 332);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(btnCancel);
            Name = "FrmNewDomainCanNode";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmSelect";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
