/*
 * Edits one set of cleaning values for beverage lines and reports which lines they should go to;
 * the dialog writes nothing itself, the caller reads DialogResult and ApplyToSelected and calls
 * CopyValuesTo. A TableLayoutPanel gets one label, text box and unit label per TaplineFieldDef,
 * and the text boxes are kept in editors by their definition. The single-line constructor shows
 * one line and offers all lines of rows, or those ticked in a checkbox dialog, as targets. The
 * list constructor starts with the new lines as targets and hides both apply buttons.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    /// <summary>
    /// Selection dialog for cleaning program taplines.
    /// </summary>
    public partial class FrmAutoCleaningTapline : Form
    {
        public List<AutoCleaningProgramTaplines> ApplyToSelected { get; private set; }

        private readonly Dictionary<TaplineFieldDef, TextBox> editors = new Dictionary<TaplineFieldDef, TextBox>();
        /// <summary>
        /// Only the single-line constructor replaces this with the caller's list; in list mode it
        /// stays empty.
        /// </summary>
        private readonly BindingList<AutoCleaningProgramTaplines> cleaningTaplines = new BindingList<AutoCleaningProgramTaplines>();
        private readonly IReadOnlyList<TaplineFieldDef> fieldDefs;
        /// <summary>
        /// Set only by the list constructor; it keeps OK from emptying ApplyToSelected.
        /// </summary>
        private readonly bool applyToAllMode;

        public FrmAutoCleaningTapline(AutoCleaningProgramTaplines line, BindingList<AutoCleaningProgramTaplines> rows)
        {
            InitializeComponent();
            cleaningTaplines = rows;
            ApplyToSelected = new List<AutoCleaningProgramTaplines>();
            FormUtils.SetMainFrameMidScheme(this, null);
            fieldDefs = AutoCleaningTaplineFields.Build();
            // The title falls back to the generic text when the line or its layout is null.
            Text = line?.TapLayout != null ? line.TapLayout.GetDisplayName() : Ausgabetexte.BeverageLine;
            btnOk.Text = Ausgabetexte.Ok;
            btnCancel.Text = Ausgabetexte.Cancel;
            btnApplyAll.Text = Ausgabetexte.ApplySettingsToAllBeverageLines;
            btnApplySelect.Text = Ausgabetexte.ApplySettingsToSelectedBeverageLines;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            BuildFieldRows(line);
        }

        public FrmAutoCleaningTapline(List<AutoCleaningProgramTaplines> newlyAddedLines)
        {
            InitializeComponent();
            applyToAllMode = true;
            // A copy of the caller's list, so later Clear or Add here leaves that list unchanged.
            ApplyToSelected = new List<AutoCleaningProgramTaplines>(newlyAddedLines);
            FormUtils.SetMainFrameMidScheme(this, null);
            fieldDefs = AutoCleaningTaplineFields.Build();
            Text = Ausgabetexte.BeverageLine;
            btnOk.Text = Ausgabetexte.Ok;
            btnCancel.Text = Ausgabetexte.Cancel;
            btnApplyAll.Visible = false;
            btnApplySelect.Visible = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The fields are filled from the first new line; with an empty list that line is null.
            BuildFieldRows(newlyAddedLines.FirstOrDefault());
        }

        /// <summary>
        /// Builds one row per field definition:
        /// label (first, left) followed by the editable value (right-aligned) and the unit
        /// label. Field editors are stored in the dictionary so CopyValuesTo can write them back.
        /// </summary>
        private void BuildFieldRows(AutoCleaningProgramTaplines line)
        {
            var table = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 3,
                RowCount = fieldDefs.Count
            };
            // The label column takes the remaining width, the editor column 110 and the unit
            // column 40 pixels.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));

            for (int i = 0; i < fieldDefs.Count; i++)
            {
                var def = fieldDefs[i];
                var lblTitle = new Label
                {
                    Text = def.Label,
                    AutoSize = true,
                    Anchor = AnchorStyles.Left,
                    Margin = new Padding(3, 6, 3, 6)
                };
                var tb = new TextBox
                {
                    Text = def.Format(def.Get(line)),
                    TextAlign = HorizontalAlignment.Right,
                    Width = 100,
                    Anchor = AnchorStyles.Right,
                    Margin = new Padding(3, 3, 3, 3)
                };
                var lblUnit = new Label
                {
                    Text = def.Unit,
                    AutoSize = true,
                    Anchor = AnchorStyles.Left,
                    Margin = new Padding(6, 6, 3, 6)
                };
                // Keyed by the definition object, so CopyValuesTo finds each box only through the
                // same instances held in fieldDefs.
                editors[def] = tb;

                table.Controls.Add(lblTitle, 0, i);
                table.Controls.Add(tb, 1, i);
                table.Controls.Add(lblUnit, 2, i);
            }

            pnlFields.Controls.Add(table);
        }

        /// <summary>
        /// Copies the current editor values into the given line.
        /// </summary>
        public void CopyValuesTo(AutoCleaningProgramTaplines target)
        {
            if (target == null)
            {
                return;
            }
            foreach (var def in fieldDefs)
            {
                // Each text goes through the definition's Parse before Set writes it, in the order
                // of fieldDefs.
                def.Set(target, def.Parse(editors[def].Text));
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!applyToAllMode)
            {
                // In single-line mode OK leaves no targets; in list mode the new lines stay
                // targets.
                ApplyToSelected.Clear();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Apply to all: returns all taplines of the current program as apply targets,
        /// to be applied with the same values - without any selection.
        /// </summary>
        private void BtnApplyAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Ausgabetexte.AskApplyCleaningStepsToAllBeverageLines, Ausgabetexte.Warning,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Clearing first makes the result exactly the lines of rows, each once.
            ApplyToSelected.Clear();
            foreach (var line in cleaningTaplines)
            {
                ApplyToSelected.Add(line);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnApplySelect_Click(object sender, EventArgs e)
        {
            // The lines are passed as SmartProduct items to the checkbox dialog.
            var list = new List<SmartProduct>();
            foreach (var ele in cleaningTaplines)
            {
                list.Add(ele);
            }
            using (var frmSelectCheckBoxen = new FrmSelectCheckBoxen(list))
            {
                // If the checkbox dialog is not confirmed, this dialog stays open unchanged.
                if (frmSelectCheckBoxen.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (var ele in frmSelectCheckBoxen.SelectedProducts)
                    {
                        // Each chosen item is cast back with as, so one that is not a tapline is
                        // added as null.
                        ApplyToSelected.Add((ele as AutoCleaningProgramTaplines));
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
