/*
 * Shows the tap-line settings of one auto-cleaning program in a grid, lets the user edit, add and
 * delete lines, and writes the changes back through the controller. SetProgram loads the data
 * through FillGrid, which runs every stored item through Clone twice: once into the bound rows
 * list and once into originalsById, keyed by module/valve. Edits land in the rows, deletions wait
 * in the deleted list, and DataChanged and SaveData find changes by comparing rows with originals.
 * SaveData deletes first, then inserts or updates, then reloads. The grid shows and parses raw
 * integers through the shared FieldDefs list, and it marks changed cells yellow.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents
{
    public partial class UcAutoCleaningProgramTaplines : UserControl
    {
        /// <summary>
        /// Grid column indexes, which must match the order of Columns.Add in InitGrid; formatting,
        /// parsing and click handling all select behaviour by these numbers.
        /// </summary>
        private const int ciTapLayout = 0;
        private const int ciModuleNr = 1;
        private const int ciWaterPreFlush = 2;
        private const int ciLyePreFlush = 3;
        private const int ciLyePushAmount = 4;
        private const int ciLyePushPause = 5;
        private const int ciLyePushRepeat = 6;
        private const int ciLyeCleanTime = 7;
        private const int ciFlush = 8;
        private const int ciCo2 = 9;
        private const int ciRinse = 10;
        private const int ciVentValveOpen = 11;
        private const int ciDelete = 12;

        /// <summary>
        /// Columns 2 to 11 hold the values described by FieldDefs, so FieldDefs[columnIndex -
        /// ciFirstEditable] is the definition for a column; column 2 maps to entry 0 and column 11
        /// to entry 9.
        /// </summary>
        private const int ciFirstEditable = ciWaterPreFlush;
        private const int ciLastEditable = ciVentValveOpen;

        // Eigenschaftsnamen für die Datenbindung der Spalten.
        private const string spModuleNr = nameof(AutoCleaningProgramTaplines.ModuleNr);
        private const string spWaterPreFlush = nameof(AutoCleaningProgramTaplines.WaterPreFlushMultiplicator10);
        private const string spLyePreFlush = nameof(AutoCleaningProgramTaplines.LyePreFlushMultiplicator10);
        private const string spLyePushAmount = nameof(AutoCleaningProgramTaplines.LyePushingAmountMl);
        private const string spLyePushPause = nameof(AutoCleaningProgramTaplines.LyePushingPauseSeconds);
        private const string spLyePushRepeat = nameof(AutoCleaningProgramTaplines.LyePushingMaxRepeat);
        private const string spLyeCleanTime = nameof(AutoCleaningProgramTaplines.LyeCleaningTimeSeconds);
        private const string spFlush = nameof(AutoCleaningProgramTaplines.FlushMultiplicator10);
        private const string spCo2 = nameof(AutoCleaningProgramTaplines.Co2CleaningMultiplicator10);
        private const string spDisPreFlush = nameof(AutoCleaningProgramTaplines.DisinfectPreFlushMultiplicator10);
        private const string spDisPushAmount = nameof(AutoCleaningProgramTaplines.DisinfectPushingAmountMl);
        private const string spDisPushPause = nameof(AutoCleaningProgramTaplines.DisinfectPushingPauseSeconds);
        private const string spDisPushRepeat = nameof(AutoCleaningProgramTaplines.DisinfectPushingMaxRepeat);
        private const string spDisCleanTime = nameof(AutoCleaningProgramTaplines.DisinfectCleaningTimeSeconds);
        private const string spRinse = nameof(AutoCleaningProgramTaplines.RinseMultiplicator10);
        private const string spVentValveOpen = nameof(AutoCleaningProgramTaplines.VentValveOpenTimeSeconds10);

        // Feldbeschreibungen der bearbeitbaren Spalten (Beschriftung, Anzeigeformat).
        private static readonly IReadOnlyList<TaplineFieldDef> FieldDefs = AutoCleaningTaplineFields.Build();

        /// <summary>
        /// Null when the data loader supplies no controller; every public method then does nothing,
        /// returns false or returns 0.
        /// </summary>
        private readonly AutoCleaningProgramTaplinesCtl autoCleaningProgramTaplinesCtl;

        /// <summary>
        /// Set by SetProgram; while it is null, loading, saving and adding are skipped.
        /// </summary>
        private AutoCleaningProgram currentProgram;

        // Angezeigte Zeilen (Kopien) sowie Originale zum Feld-Vergleich.
        private BindingList<AutoCleaningProgramTaplines> rows = new BindingList<AutoCleaningProgramTaplines>();
        /// <summary>
        /// Keyed by GetModuleValveKey over all modules, so keys must be unique; Dictionary.Add in
        /// FillGrid throws on a duplicate key.
        /// </summary>
        private Dictionary<string, AutoCleaningProgramTaplines> originalsById = new Dictionary<string, AutoCleaningProgramTaplines>();
        /// <summary>
        /// Rows that are already stored and that the user removed; SaveData deletes them in the
        /// database, and a reload through FillGrid discards them.
        /// </summary>
        private readonly List<AutoCleaningProgramTaplines> deleted = new List<AutoCleaningProgramTaplines>();

        /// <summary>
        /// InitializeComponent must run before InitGrid, because it creates the grid whose columns
        /// InitGrid then builds.
        /// </summary>
        public UcAutoCleaningProgramTaplines()
        {
            InitializeComponent();

            autoCleaningProgramTaplinesCtl = DataLoaderFactory.Instance.GetDataLoader().GetAutoCleaningProgramTaplinesCtl();

            InitGrid();
            TranslateComponent();

            btnNewBeverageLine.Click += BtnNew_Click;
            dtgrdTaplines.CellFormatting += Dtgrd_CellFormatting;
            dtgrdTaplines.CellParsing += Dtgrd_CellParsing;
            // Attached to CellContentDoubleClick, so opening the tap-line dialog and deleting both
            // need a double-click on the cell content.
            dtgrdTaplines.CellContentDoubleClick += Dtgrd_CellContentClick;
            dtgrdTaplines.DataError += Dtgrd_DataError;
        }

        /// <summary>
        /// An Id of int.MinValue counts as "no program" here: the control is hidden and the grid is
        /// unbound, but currentProgram is still set.
        /// </summary>
        public void SetProgram(AutoCleaningProgram autoCleaningProgram)
        {
            currentProgram = autoCleaningProgram;

            // Inhalt erst bei existierendem Programm anzeigen.
            bool visible = autoCleaningProgramTaplinesCtl != null && autoCleaningProgram != null && autoCleaningProgram.Id != int.MinValue;
            Visible = visible;

            if (visible)
            {
                FillGrid();
            }
            else
            {
                dtgrdTaplines.DataSource = null;
            }
        }

        /// <summary>
        /// Works on the bound rows, so unsaved edits and added lines count as well; returns 0
        /// without a controller or program.
        /// </summary>
        internal double GetTotalVolumeLiter()
        {
            if (autoCleaningProgramTaplinesCtl != null && currentProgram != null)
            {
                return autoCleaningProgramTaplinesCtl.GetTotalVolumeLiter(rows);
            }
            return 0;
        }

        internal double GetTotalMaxLyeAmountLiter()
        {
            if (autoCleaningProgramTaplinesCtl != null && currentProgram != null)
            {
                return autoCleaningProgramTaplinesCtl.GetTotalMaxLyeAmountLiter(rows);
            }
            return 0;
        }

        /// <summary>
        /// Reports true at the first pending change it finds, so later rows are not checked once
        /// one difference turns up.
        /// </summary>
        internal bool DataChanged()
        {
            if (autoCleaningProgramTaplinesCtl == null || currentProgram == null)
            {
                return false;
            }

            if (deleted.Count > 0)
            {
                return true;
            }

            foreach (AutoCleaningProgramTaplines item in rows)
            {
                // An empty DBKey marks a row added since the last load, which is always a change.
                if (item.DBKey.IsEmpty)
                {
                    return true;
                }

                // A key with no original counts as a change, the same as a row whose Equals with
                // its original is false.
                if (!originalsById.TryGetValue(item.GetModuleValveKey(), out AutoCleaningProgramTaplines original) || !item.Equals(original))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing without a controller or program; otherwise it persists deletions, then new
        /// and modified rows, and reloads.
        /// </summary>
        internal void SaveData()
        {
            if (autoCleaningProgramTaplinesCtl == null || currentProgram == null)
            {
                return;
            }

            // Ends any open cell edit, so the value still in an editor is written into its bound
            // item before rows are compared.
            FormUtils.CommitPendingGridEdits(dtgrdTaplines);

            // Deletions run before inserts, and the list is cleared, so a second save does not
            // delete the same items again.
            foreach (AutoCleaningProgramTaplines item in deleted)
            {
                autoCleaningProgramTaplinesCtl.Delete(item, null);
            }
            deleted.Clear();

            // The same test as in DataChanged decides between Insert, Update and no call, so a row
            // is written only if DataChanged would report it.
            foreach (AutoCleaningProgramTaplines item in rows)
            {
                if (item.DBKey.IsEmpty)
                {
                    autoCleaningProgramTaplinesCtl.Insert(item);
                }
                else if (!originalsById.TryGetValue(item.GetModuleValveKey(), out AutoCleaningProgramTaplines original) || !item.Equals(original))
                {
                    autoCleaningProgramTaplinesCtl.Update(item, item.DBKey);
                }
            }

            // The reload makes the originals match the stored state again and fills in the DBKeys
            // of inserted rows, so nothing stays highlighted or pending.
            FillGrid();
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only these thirteen columns appear, and their order must
        /// match the ci constants.
        /// </summary>
        private void InitGrid()
        {
            dtgrdTaplines.AutoGenerateColumns = false;
            dtgrdTaplines.AllowUserToAddRows = false;
            dtgrdTaplines.AllowUserToDeleteRows = false;
            dtgrdTaplines.RowHeadersVisible = false;
            dtgrdTaplines.ScrollBars = ScrollBars.Both;
            dtgrdTaplines.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dtgrdTaplines.Columns.Clear();
            // The tap-line column has no data property; its text comes only from
            // Dtgrd_CellFormatting.
            dtgrdTaplines.Columns.Add(FormUtils.NewButtonBox(Ausgabetexte.BeverageLine, string.Empty, 160));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Modul, spModuleNr, 60));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.WaterPreFlushMultiplicator10, spWaterPreFlush, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.LyePreFlushMultiplicator10, spLyePreFlush, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.LyePushingAmountMl, spLyePushAmount, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.LyePushingPauseSeconds, spLyePushPause, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.LyePushingMaxRepeat, spLyePushRepeat, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.LyeCleaningTimeSeconds, spLyeCleanTime, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.FlushMultiplicator10, spFlush, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.Co2CleaningMultiplicator10, spCo2, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.RinseMultiplicator10, spRinse, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewTextBox(Ausgabetexte.VentValveOpenTimeSeconds10, spVentValveOpen, 110));
            dtgrdTaplines.Columns.Add(FormUtils.NewImageButton(50, Resources.Delete_On_16px, Ausgabetexte.Delete, DataGridViewImageCellLayout.Normal));

            // Centres columns 2 to 11; the module column, index 1, keeps the grid's default
            // alignment.
            for (int i = ciFirstEditable; i <= ciLastEditable; i++)
            {
                dtgrdTaplines.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dtgrdTaplines.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            dtgrdTaplines.Columns[ciTapLayout].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dtgrdTaplines.Columns[ciDelete].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void TranslateComponent()
        {
            btnNewBeverageLine.Text = Ausgabetexte.New + " " + Ausgabetexte.BeverageLine;
        }

        /// <summary>
        /// Builds new list instances on each call and binds the grid to them last, so the grid
        /// always shows the newly loaded set.
        /// </summary>
        private void FillGrid()
        {
            if (autoCleaningProgramTaplinesCtl == null || currentProgram == null)
            {
                return;
            }

            rows = new BindingList<AutoCleaningProgramTaplines>();
            originalsById = new Dictionary<string, AutoCleaningProgramTaplines>();

            // Collects the lines of the current program from every module number the factory
            // lists, so one grid holds all modules.
            foreach (short nr in DataLoaderFactory.Instance.ModuleNumbers)
            {
                foreach (AutoCleaningProgramTaplines item in autoCleaningProgramTaplinesCtl.GetByProgram(nr, currentProgram.Id))
                {
                    rows.Add(AutoCleaningProgramTaplines.Clone(item));
                    originalsById.Add(item.GetModuleValveKey(), AutoCleaningProgramTaplines.Clone(item));
                }
            }

            // Pending deletions are dropped, because the reload already shows the stored state.
            deleted.Clear();
            dtgrdTaplines.DataSource = rows;
        }

        /// <summary>
        /// Returns null for the header row index -1, for indexes past the last row, and for rows
        /// not bound to a tap-line item.
        /// </summary>
        private AutoCleaningProgramTaplines GetRowItem(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dtgrdTaplines.Rows.Count)
            {
                return null;
            }
            return dtgrdTaplines.Rows[rowIndex].DataBoundItem as AutoCleaningProgramTaplines;
        }

        /// <summary>
        /// Bound cells hold raw integers; this turns them into display text and sets the yellow
        /// marking for changes.
        /// </summary>
        private void Dtgrd_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AutoCleaningProgramTaplines item = GetRowItem(e.RowIndex);

            if (e.ColumnIndex == ciTapLayout)
            {
                if (item != null)
                {
                    // A missing TapLayout is shown as "?"; this column turns yellow only for new
                    // rows.
                    e.Value = item.TapLayout != null ? item.TapLayout.GetDisplayName() : "?";
                    e.FormattingApplied = true;
                    MarkChangedCell(e, item, null);
                }
                return;
            }

            // The module column gives -1 and the delete column gives 10, and both fall outside
            // FieldDefs, so their values are not formatted here.
            int idx = e.ColumnIndex - ciFirstEditable;
            if (idx >= 0 && idx < FieldDefs.Count && e.Value is int raw)
            {
                TaplineFieldDef fieldDef = FieldDefs[idx];

                // For example, a raw value of 25 in the water pre-flush column, with divisor 10
                // and one decimal, shows as 2.5, using the current culture's decimal separator.
                e.Value = fieldDef.Format(raw);
                e.FormattingApplied = true;
                MarkChangedCell(e, item, fieldDef);
            }
        }

        /// <summary>
        /// A null fieldDef marks the tap-line column, where only new rows are highlighted; for
        /// value columns the field is compared with its original.
        /// </summary>
        private void MarkChangedCell(DataGridViewCellFormattingEventArgs e, AutoCleaningProgramTaplines item, TaplineFieldDef fieldDef)
        {
            if (item == null)
            {
                return;
            }

            AutoCleaningProgramTaplines original = null;
            // The DBKey test comes first and short-circuits, so original stays null for new rows.
            bool isNew = item.DBKey.IsEmpty || !originalsById.TryGetValue(item.GetModuleValveKey(), out original);
            if (fieldDef == null)
            {
                if (isNew)
                {
                    e.CellStyle.BackColor = Color.Yellow;
                }
                return;
            }

            // isNew must be checked first: for new rows original is null, and the Get lambda would
            // throw on it.
            if (isNew || !Equals(fieldDef.Get(item), fieldDef.Get(original)))
            {
                e.CellStyle.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Converts typed text back into the raw stored integer; columns outside the editable range
        /// keep the grid's default parsing.
        /// </summary>
        private void Dtgrd_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            int idx = e.ColumnIndex - ciFirstEditable;
            if (idx < 0 || idx >= FieldDefs.Count)
            {
                return;
            }
            e.Value = FieldDefs[idx].Parse(e.Value as string);
            e.ParsingApplied = true;
        }

        /// <summary>
        /// The tap-line column opens the detail dialog, and the delete column queues a stored row
        /// for deletion after the user confirms.
        /// </summary>
        private void Dtgrd_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            AutoCleaningProgramTaplines item = GetRowItem(e.RowIndex);
            if (item == null)
            {
                return;
            }

            if (e.ColumnIndex == ciTapLayout)
            {
                // The dialog receives all rows, so it can offer other lines as targets for the
                // same values.
                using (FrmAutoCleaningTapline tapline = new FrmAutoCleaningTapline(item, rows))
                {
                    if (tapline.ShowDialog(this) == DialogResult.OK)
                    {
                        // If targets were chosen, only those receive the values; otherwise the
                        // values go to the clicked row.
                        if (tapline.ApplyToSelected.Count > 0)
                        {
                            foreach (AutoCleaningProgramTaplines target in tapline.ApplyToSelected)
                            {
                                tapline.CopyValuesTo(target);
                            }
                        }
                        else
                        {
                            tapline.CopyValuesTo(item);
                        }
                        // Resetting the bindings redraws every row, so formatting and change
                        // marking run again for all rows the dialog updated.
                        rows.ResetBindings();
                    }
                }
            }

            // Acts only on rows that have a DBKey, after AskDelete confirms; rows with an empty
            // DBKey are left alone by this branch.
            if (e.ColumnIndex == ciDelete && !item.DBKey.IsEmpty && FormUtils.AskDelete(Ausgabetexte.BeverageLine, autoCleaningProgramTaplinesCtl, item))
            {
                deleted.Add(item);
                rows.Remove(item);
            }
        }

        /// <summary>
        /// Stops the grid from throwing when a value cannot be converted or committed.
        /// </summary>
        private void Dtgrd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Adds tap lines from the active module to a program that already exists; nothing happens
        /// without a controller or a stored program.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            if (autoCleaningProgramTaplinesCtl == null || currentProgram == null || currentProgram.Id == int.MinValue)
            {
                return;
            }

            short moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            // The controller also receives the current rows when it works out which tap layouts to
            // offer; the selection dialog works on SmartProduct, hence the cast.
            List<SmartProduct> available = autoCleaningProgramTaplinesCtl.GetAvailableTapLayouts(moduleNr, rows).Cast<SmartProduct>().ToList();
            if (available.Count == 0)
            {
                MessageBox.Show("Es sind keine weiteren Getränkeleitungen verfügbar.", Ausgabetexte.New, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            List<FrmSelectSmartProduct.GridColumn> gridColumns = new List<FrmSelectSmartProduct.GridColumn>
            {
                new FrmSelectSmartProduct.GridColumn(Ausgabetexte.Modul, 40, p => ((TapLayout) p).ModuleNr),
                new FrmSelectSmartProduct.GridColumn(Ausgabetexte.Discription, 50, p => Util.EnumTranslate(((TapLayout) p).Type)),
                new FrmSelectSmartProduct.GridColumn(Ausgabetexte.Discription, 130, p => ((TapLayout) p).DisplayMemberValve),
            };

            // Both values are read before anything is added, so every new line in this batch
            // copies its values from the same row that was last before the dialog.
            bool initWithDefaults = rows.Count == 0;
            AutoCleaningProgramTaplines lastAdded = rows.Count > 0 ? rows[rows.Count - 1] : null;

            List<AutoCleaningProgramTaplines> newItems = new List<AutoCleaningProgramTaplines>();

            using (FrmSelectSmartProduct addTaplines = new FrmSelectSmartProduct(available, Ausgabetexte.BeverageLine,
                       false, gridColumns, true))
            {
                if (addTaplines.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (SmartProduct sp in addTaplines.GetCurrentSmartProducts())
                    {
                        if (sp is TapLayout tao)
                        {
                            AutoCleaningProgramTaplines newItem = autoCleaningProgramTaplinesCtl.InitNewSmartProduct(tao.ModuleNr, currentProgram, tao);

                            // Werte der letzten vorhandenen Zeile als Vorschlag übernehmen.
                            if (lastAdded != null)
                            {
                                foreach (TaplineFieldDef fieldDef in FieldDefs)
                                {
                                    // Copies all ten FieldDefs values from that row; the module
                                    // and tap layout come from InitNewSmartProduct.
                                    fieldDef.Set(newItem, fieldDef.Get(lastAdded));
                                }
                            }

                            rows.Add(newItem);
                            newItems.Add(newItem);
                        }
                    }
                }
            }

            // Bei zuvor leerer Liste die neuen Zeilen direkt bearbeiten.
            if (initWithDefaults && newItems.Count > 0)
            {
                // Only when the grid was empty: the new rows start with the values from
                // InitNewSmartProduct and are opened together for editing. If this dialog is
                // cancelled, the rows stay added.
                using (FrmAutoCleaningTapline dialog = new FrmAutoCleaningTapline(newItems))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (AutoCleaningProgramTaplines target in dialog.ApplyToSelected)
                        {
                            dialog.CopyValuesTo(target);
                        }
                        rows.ResetBindings();
                    }
                }
            }
        }
    }

    // Feld-Beschreibung einer editierbaren Tabellenspalte: Beschriftung, Umrechnung, Nachkommastellen, Einheit und Zugriff.
    internal sealed class TaplineFieldDef
    {
        public string Label { get; }
        /// <summary>
        /// Ratio between the stored integer and the displayed unit; for example 1500 ml with
        /// divisor 1000 shows as 1.5, and 90 seconds with divisor 60 shows as 1.5.
        /// </summary>
        public double Divisor { get; }
        public int Decimals { get; }
        public string Unit { get; }
        public Func<AutoCleaningProgramTaplines, int> Get { get; }
        public Action<AutoCleaningProgramTaplines, int> Set { get; }

        public TaplineFieldDef(string label, double divisor, int decimals, string unit,
            Func<AutoCleaningProgramTaplines, int> get, Action<AutoCleaningProgramTaplines, int> set)
        {
            Label = label;
            Divisor = divisor;
            Decimals = decimals;
            Unit = unit;
            Get = get;
            Set = set;
        }

        /// <summary>
        /// Builds a fixed-point pattern from Decimals ("0.0" for one, "0" for none) and divides by
        /// Divisor in double arithmetic; 125 seconds / 60 gives 2.0833, shown as 2.1.
        /// </summary>
        public string Format(int raw)
        {
            string fmt = Decimals > 0 ? "0." + new string('0', Decimals) : "0";
            return (raw / Divisor).ToString(fmt);
        }

        // Parst den Zelleninhalt; ungültige Eingaben ergeben 0.
        public int Parse(string text)
        {
            double value = FormUtils.ToDouble(text ?? string.Empty, 0);
            // A result of double.MinValue is treated as 0 before scaling.
            if (value == double.MinValue)
            {
                value = 0;
            }
            // Scales back to the raw unit and rounds halves away from zero: "2.5" in the repeat
            // column (divisor 1) gives 3, not 2. Re-entering the displayed "2.1" minutes gives 126
            // seconds, not the original 125.
            return (int) Math.Round(value * Divisor, MidpointRounding.AwayFromZero);
        }

    }

    // Reihenfolge der TaplineFieldDef entspricht der Spaltenreihenfolge in InitGrid.
    internal static class AutoCleaningTaplineFields
    {
        /// <summary>
        /// Called once to fill the static FieldDefs; the index of each entry is the grid column
        /// minus ciFirstEditable, so adding or reordering entries here moves which column each
        /// value is formatted, parsed and compared in.
        /// </summary>
        public static IReadOnlyList<TaplineFieldDef> Build()
        {
            return new List<TaplineFieldDef>
            {
                new TaplineFieldDef(Ausgabetexte.WaterPreFlushMultiplicator10, 10, 1, string.Empty,
                    x => x.WaterPreFlushMultiplicator10, (x, v) => x.WaterPreFlushMultiplicator10 = v),

                new TaplineFieldDef(Ausgabetexte.LyePreFlushMultiplicator10, 10, 1, string.Empty,
                    x => x.LyePreFlushMultiplicator10, (x, v) => x.LyePreFlushMultiplicator10 = v),

                new TaplineFieldDef(Ausgabetexte.LyePushingAmountMl, 1000, 1, "L",
                    x => x.LyePushingAmountMl, (x, v) => x.LyePushingAmountMl = v),

                new TaplineFieldDef(Ausgabetexte.LyePushingPauseSeconds, 60, 1, "min",
                    x => x.LyePushingPauseSeconds, (x, v) => x.LyePushingPauseSeconds = v),

                new TaplineFieldDef(Ausgabetexte.LyePushingMaxRepeat, 1, 0, string.Empty,
                    x => x.LyePushingMaxRepeat, (x, v) => x.LyePushingMaxRepeat = v),

                new TaplineFieldDef(Ausgabetexte.LyeCleaningTimeSeconds, 60, 1, "min",
                    x => x.LyeCleaningTimeSeconds, (x, v) => x.LyeCleaningTimeSeconds = v),

                new TaplineFieldDef(Ausgabetexte.FlushMultiplicator10, 10, 1, string.Empty,
                    x => x.FlushMultiplicator10, (x, v) => x.FlushMultiplicator10 = v),

                new TaplineFieldDef(Ausgabetexte.Co2CleaningMultiplicator10, 10, 1, string.Empty,
                    x => x.Co2CleaningMultiplicator10, (x, v) => x.Co2CleaningMultiplicator10 = v),

                new TaplineFieldDef(Ausgabetexte.RinseMultiplicator10, 10, 1, string.Empty,
                    x => x.RinseMultiplicator10, (x, v) => x.RinseMultiplicator10 = v),

                new TaplineFieldDef(Ausgabetexte.VentValveOpenTimeSeconds10, 10, 1, "s",
                    x => x.VentValveOpenTimeSeconds10, (x, v) => x.VentValveOpenTimeSeconds10 = v),
            };
        }
    }

}
