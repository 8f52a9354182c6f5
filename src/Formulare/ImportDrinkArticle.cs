/*
 * Imports drink articles from a CSV or Excel file through a two-grid mapping form. The file dialog
 * loads the file into the read-only source grid via ImportExport.ReadCsvXls, and each source
 * column header is offered in seven combo boxes. Changing a mapping rebuilds the import grid from
 * every source row, pulling the cell at each combo's selected index and flagging bad Plu and Name
 * cells. The import button turns the import grid rows into DrinkArticle objects and confirms
 * missing PLUs and names. CheckDrinkArticles then resolves PLU clashes with stored articles and
 * over-long names, and each remaining article is saved through Alter. The import grid's column
 * names are the Ausgabetexte strings, and every lookup by name depends on that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.DataManager;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    public partial class ImportDrinkArticle : Form
    {
        #region Constructor & Init

        // Import file
        private string actFileName = "";
        /// <summary>
        /// Folder the file dialog starts in, taken from the constructor argument.
        /// </summary>
        readonly string projectPath;
        /// <summary>
        /// Fetched once in the constructor; when it is null, GetDrinkArticleGroup returns null, so
        /// imported articles get no group.
        /// </summary>
        readonly DrinkArticleGroupsCtl drinkArticleGroupsCtl;

        /// <summary>
        /// InitializeComponent must run before TranslateComponent because the labels being
        /// relabelled are created there; the empty import table gives the grid its columns before
        /// any file is chosen.
        /// </summary>
        public ImportDrinkArticle(string argProjectPath)
        {
            this.InitializeComponent();
            this.TranslateComponent();

            this.drinkArticleGroupsCtl = DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleGroupsCtl();
            this.projectPath = argProjectPath;
            this.dgvImportData.DataSource = this.CreateImportTable();
        }

        /// <summary>
        /// Column names are the Ausgabetexte strings that GetCell(row, string), CheckCell and the
        /// import button look up by name, and their order must match the seven values added per row
        /// in Cmbx_SelectedIndexChanged.
        /// </summary>
        private DataTable CreateImportTable()
        {
            var t = new DataTable
            {
                Columns =
                {
                    Ausgabetexte.Plu,
                    Ausgabetexte.Name,
                    Ausgabetexte.ShortName1,
                    Ausgabetexte.ShortName2,

                    Ausgabetexte.ProductGroup,
                    Ausgabetexte.CashArticleName,
                    Ausgabetexte.Description
                }
            };

            return t;
        }

        /// <summary>
        /// Every committed row of the import grid becomes one DrinkArticle; the placeholder row for
        /// new entries is skipped.
        /// </summary>
        private void BtnEImport_Click(object sender, System.EventArgs e)
        {
            List<DrinkArticle> drinkArticles = new List<DrinkArticle>();
            foreach (DataGridViewRow row in this.dgvImportData.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow))
            {
                DrinkArticle drinkArticle = new DrinkArticle();

                // int.MinValue is the fallback here and later serves as the marker for "no PLU" in
                // CheckNoPlu and CheckDrinkArticles.
                drinkArticle.Plu = Util.ToIntOrDefault(this.GetCell(row, Ausgabetexte.Plu), int.MinValue);
                drinkArticle.Name = this.GetCell(row, Ausgabetexte.Name);
                drinkArticle.ShortName1 = this.GetCell(row, Ausgabetexte.ShortName1);
                drinkArticle.ShortName2 = this.GetCell(row, Ausgabetexte.ShortName2);

                // The group text is resolved or created through the product group controller, so
                // importing can add new groups as a side effect.
                drinkArticle.DrinkArticleGroup = GetDrinkArticleGroup(this.GetCell(row, Ausgabetexte.ProductGroup), DrinkArticleGroupTypeEnum.PRODUCT);

                drinkArticle.CashArticleName = this.GetCell(row, Ausgabetexte.CashArticleName);
                drinkArticle.Description = this.GetCell(row, Ausgabetexte.Description);

                drinkArticles.Add(drinkArticle);
            }

            // CheckNoPlu returns Yes when every article has a PLU, so the dialog only stops the
            // import when the user answers No.
            if (CheckNoPlu(drinkArticles) == DialogResult.No)
            {
                return;
            }

            // OK continues despite articles without a name; those are dropped later in
            // CheckDrinkArticles.
            if (CheckNoName(drinkArticles) == DialogResult.Cancel)
            {
                return;
            }

            drinkArticles = CheckDrinkArticles(drinkArticles);

            // An empty list means the user aborted in CheckDrinkArticles or every row was skipped
            // or had no name; the form stays open.
            if (drinkArticles.Count == 0)
            {
                MessageBox.Show(Ausgabetexte.Cancel + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only saves for which Alter returns true are counted; five articles with one failed
            // save report 4.
            int counter = 0;
            foreach (DrinkArticle drinkArticle in drinkArticles)
            {
                if (this.GetDataLoader().GetDrinkArticleCtl().Alter(drinkArticle))
                {
                    counter++;
                }
            }

            MessageBox.Show(counter.ToString() + " " + Ausgabetexte.ArtikelImportieren + " " + Ausgabetexte.Done, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Resolves a group cell such as "12, Soft Drinks": splitting on runs of whitespace and
        /// commas gives ["12","Soft","Drinks"], so number 12 and name "Soft Drinks". "Wine" gives
        /// number -1 and name "Wine"; "Red Wine" has two tokens but no leading number, so the name
        /// stays empty. Lookup by number comes first, then by name, and a new group is inserted
        /// only when neither matches and a name exists.
        /// </summary>
        private DrinkArticleGroup GetDrinkArticleGroup(string inputStr, DrinkArticleGroupTypeEnum drinkArticleGroupEnum)
        {
            if (this.drinkArticleGroupsCtl == null)
            {
                return null;
            }

            // The not-assigned product group is the sentinel: a lookup result equal to it is
            // treated as not found.
            DrinkArticleGroup notAssignDrinkArticleGroup = this.drinkArticleGroupsCtl.NotAssigned(DrinkArticleGroupTypeEnum.PRODUCT);

            if (string.IsNullOrEmpty(inputStr))
            {
                return notAssignDrinkArticleGroup;
            }

            string[] tokens = Regex.Split(inputStr.Trim(), @"[\s,]+");
            int number = -1;
            string name = string.Empty;

            // TryParse runs only with two or more tokens, so a lone "12" is kept as the name "12"
            // with number -1.
            if (tokens.Length >= 2 && int.TryParse(tokens[0], out number))
            {
                name = string.Join(" ", tokens, 1, tokens.Length - 1).Trim();
            }
            else if (tokens.Length == 1)
            {
                name = tokens[0].Trim();
            }

            DrinkArticleGroup drinkArticleGroup = this.drinkArticleGroupsCtl.GetDrinkArticleGroup(drinkArticleGroupEnum, number);
            if (!drinkArticleGroup.Equals(notAssignDrinkArticleGroup))
            {
                return drinkArticleGroup;
            }

            drinkArticleGroup = this.drinkArticleGroupsCtl.GetDrinkArticleGroup(drinkArticleGroupEnum, name);
            if (!drinkArticleGroup.Equals(notAssignDrinkArticleGroup))
            {
                return drinkArticleGroup;
            }

            if (string.IsNullOrEmpty(name))
            {
                return notAssignDrinkArticleGroup;
            }

            // The new group takes the parsed number, which is -1 when the cell had no leading
            // number.
            drinkArticleGroup = new DrinkArticleGroup();
            drinkArticleGroup.Name = name;
            drinkArticleGroup.Number = number;
            drinkArticleGroup.Type = drinkArticleGroupEnum;
            drinkArticleGroup.Deleteable = true;
            this.drinkArticleGroupsCtl.Insert(drinkArticleGroup);

            return drinkArticleGroup;
        }

        /// <summary>
        /// Replaces the designer placeholder texts with the Ausgabetexte strings, which must match
        /// the import grid column names.
        /// </summary>
        private void TranslateComponent()
        {
            this.Text = Ausgabetexte.Export;
            this.lblName.Text = Ausgabetexte.Name;
            this.lblPlu.Text = Ausgabetexte.Plu;
            this.lblShortName1.Text = Ausgabetexte.ShortName1;
            this.lblShortName2.Text = Ausgabetexte.ShortName2;
            this.lblWg.Text = Ausgabetexte.ProductGroup;
            this.lblCashArticleName.Text = Ausgabetexte.CashArticleName;
            this.lblDescription.Text = Ausgabetexte.Description;
        }

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Events
        /// <summary>
        /// After a file is chosen the import grid is emptied, so the user must pick mappings again
        /// before importing.
        /// </summary>
        private void BtnFileOpen_Click(object sender, EventArgs e)
        {

            OpenFileDialog selectFileDialog = new OpenFileDialog();
            selectFileDialog.InitialDirectory = this.projectPath;
            selectFileDialog.Filter = Ausgabetexte.All + "|*.csv;*.xls;*.xlsx|" + "CSV (*.csv)|*.csv|" + "Excel (*.xls, *.xlsx)|*.xls;*.xlsx";
            selectFileDialog.Title = Ausgabetexte.Select;

            if (selectFileDialog.ShowDialog() == DialogResult.OK)
            {
                actFileName = selectFileDialog.FileName;
                this.ImportSourceFile(actFileName);
                this.dgvImportData.DataSource = null;

                // Three combo items mean the source had exactly three columns; preselecting Plu,
                // Name and ShortName1 in order fires Cmbx_SelectedIndexChanged each time and fills
                // the import grid.
                if (this.cmbxPlu.Items.Count == 3)
                {
                    this.cmbxPlu.SelectedIndex = 0;
                    this.cmbxName.SelectedIndex = 1;
                    this.cmbxShortName1.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Clearing first removes headers from an earlier file and the designer's placeholder
        /// items. Each combo item index equals the source column index, which GetCell(row, int)
        /// relies on.
        /// </summary>
        private void ImportSourceFile(string fileName)
        {
            this.cmbxPlu.Items.Clear();
            this.cmbxName.Items.Clear();
            this.cmbxShortName1.Items.Clear();
            this.cmbxShortName2.Items.Clear();
            this.cmbxWg.Items.Clear();
            this.cmbxCashArticleName.Items.Clear();
            this.cmbxDescription.Items.Clear();

            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            this.dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName);

            // A null result leaves the source grid with no rows, so the check below skips filling
            // the combos.
            if (this.dgvSourceData.DataSource == null)
            {
                MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (this.dgvSourceData.RowCount != 0)
            {
                foreach (DataGridViewColumn dc in this.dgvSourceData.Columns)
                {
                    this.cmbxPlu.Items.Add(dc.HeaderText);
                    this.cmbxName.Items.Add(dc.HeaderText);
                    this.cmbxShortName1.Items.Add(dc.HeaderText);
                    this.cmbxShortName2.Items.Add(dc.HeaderText);
                    this.cmbxWg.Items.Add(dc.HeaderText);
                    this.cmbxCashArticleName.Items.Add(dc.HeaderText);
                    this.cmbxDescription.Items.Add(dc.HeaderText);
                }
            }
        }

        /// <summary>
        /// An index of -1 means the combo has no selection, so unmapped fields become null cells in
        /// the import table.
        /// </summary>
        private string GetCell(DataGridViewRow row, int index)
        {
            if (index == -1 || row.Cells[index].Value == null)
            {
                return null;
            }

            return row.Cells[index].Value.ToString();
        }

        private string GetCell(DataGridViewRow row, string columnName)
        {
            var cell = row.Cells[columnName];

            if (cell == null || cell.Value == null)
            {
                return null;
            }

            return cell.Value.ToString();
        }

        /// <summary>
        /// Only sets ErrorText and never cancels the event, so edited values are committed even
        /// when flagged.
        /// </summary>
        private void DgvImportData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string columnName = this.dgvImportData.Columns[e.ColumnIndex].Name;
            this.CheckCell(e.RowIndex, columnName, e.FormattedValue.ToString());
        }

        /// <summary>
        /// Only the Name and Plu columns are checked; other columns accept anything. Name must be
        /// non-empty and no longer than MaxDescriptionTxtLength, and the error text reports the
        /// limit and the actual length.
        /// </summary>
        private void CheckCell(int rowIndex, string columnName, string value)
        {
            if (columnName == Ausgabetexte.Name)
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = Ausgabetexte.MissingInput;
                }
                else if (value.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength)
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength.ToString() + Ausgabetexte.Size + "=" + value.Length.ToString());
                }
                else
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = string.Empty;
                }
            }

            if (columnName == Ausgabetexte.Plu)
            {
                // An empty PLU or the literal text "null" is accepted; such rows become
                // int.MinValue on import and are counted by CheckNoPlu.
                if (string.IsNullOrEmpty(value) || value.Equals("null"))
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = string.Empty;
                }
                else if (Util.ToIntOrDefault(value, -1) == -1)
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = Ausgabetexte.NoNumber.Replace("{0}", value);
                }
                else
                {
                    this.dgvImportData.Rows[rowIndex].Cells[columnName].ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole import table from scratch on every mapping change, so manual edits in
        /// the import grid are lost when a combo changes.
        /// </summary>
        private void Cmbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.dgvImportData.CellValidating += this.DgvImportData_CellValidating;
            var dt = CreateImportTable();

            foreach (DataGridViewRow row in this.dgvSourceData.Rows)
            {
                if (!row.IsNewRow)
                {
                    LogWriter.Instance.Log(MessageType.INFO, GetCell(row, cmbxPlu.SelectedIndex));
                    dt.Rows.Add(new object[]
                    {
                    this.GetCell(row, cmbxPlu.SelectedIndex),
                    this.GetCell(row, cmbxName.SelectedIndex),
                    this.GetCell(row, cmbxShortName1.SelectedIndex),
                    this.GetCell(row, cmbxShortName2.SelectedIndex),
                    this.GetCell(row, cmbxWg.SelectedIndex),
                    this.GetCell(row, cmbxCashArticleName.SelectedIndex),
                    this.GetCell(row, cmbxDescription.SelectedIndex)
                    });
                }
            }

            // The Name column exists only after the new table is bound, so the width must be set
            // after this assignment.
            this.dgvImportData.DataSource = dt;
            this.dgvImportData.Columns[Ausgabetexte.Name].Width = 150;

            // RowCount - 1 leaves out the trailing placeholder row for new entries.
            for (int i = 0; i < this.dgvImportData.RowCount - 1; i++)
            {
                this.CheckCell(i, Ausgabetexte.Plu, this.GetCell(this.dgvImportData.Rows[i], Ausgabetexte.Plu));
                this.CheckCell(i, Ausgabetexte.Name, this.GetCell(this.dgvImportData.Rows[i], Ausgabetexte.Name));
            }
        }

        /// <summary>
        /// No is the default button, so pressing Enter on the question stops the import.
        /// </summary>
        private DialogResult CheckNoPlu(List<DrinkArticle> drinkArticles)
        {
            var countNoPlu = drinkArticles.Where(x => x.Plu == int.MinValue).Count();
            if (countNoPlu == 0)
            {
                return DialogResult.Yes;
            }

            return MessageBox.Show(Ausgabetexte.DrinkartikelImportMissingPlu.Replace("{0}", countNoPlu.ToString()) + Environment.NewLine + Environment.NewLine + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Cancel is the default button, so pressing Enter stops the import.
        /// </summary>
        private DialogResult CheckNoName(List<DrinkArticle> drinkArticles)
        {
            var countNoName = drinkArticles.Where(x => string.IsNullOrEmpty(x.Name)).Count();
            if (countNoName == 0)
            {
                return DialogResult.Yes;
            }

            return MessageBox.Show(Ausgabetexte.DrinkartikelImportMissingName.Replace("{0}", countNoName.ToString()) + Environment.NewLine + Environment.NewLine + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Counts how often each real PLU appears in the import. An article whose PLU is already
        /// stored and occurs exactly once is replaced without asking; a repeated one prompts per
        /// row. Example: import PLUs 7, 7, 9 with 7 and 9 stored: 9 is replaced silently and both 7
        /// rows prompt unless "replace all" was chosen.
        /// </summary>
        private List<DrinkArticle> CheckDrinkArticles(List<DrinkArticle> drinkArticles)
        {
            List<DrinkArticle> result = new List<DrinkArticle>();
            var drinkArticleCtl = this.GetDataLoader().GetDrinkArticleCtl();
            var pluCount = drinkArticles
            .Where(x => x.Plu != int.MinValue)
            .GroupBy(x => x.Plu)
            .ToDictionary(g => g.Key, g => g.Count());

            bool cancel = false;
            bool replaceAll = false;
            foreach (DrinkArticle drinkArticle in drinkArticles)
            {
                var oldDrinkArticle = drinkArticleCtl.GetArticleByPlu(drinkArticle.Plu);
                // Articles with no stored match, or without a PLU, are imported as copies of the
                // row itself.
                DrinkArticle drinkArticleEdit = DrinkArticle.Clone(drinkArticle);

                if (oldDrinkArticle != null && drinkArticle.Plu != int.MinValue)
                {
                    bool doubleArticle = pluCount.TryGetValue(drinkArticle.Plu, out var count) && count == 1;

                    // Once the user chose to cancel, every later clash is skipped, but articles
                    // without a clash are still collected.
                    if (cancel)
                    {
                        continue;
                    }

                    if (doubleArticle || replaceAll)
                    {
                        drinkArticleEdit = SetImportArticle(drinkArticle, oldDrinkArticle);
                    }
                    else
                    {
                        using (ImportArticleMessageBox ignore = new ImportArticleMessageBox(Ausgabetexte.Import, Ausgabetexte.ImportArtikel_PluAlreadyExists, drinkArticle))
                        {
                            if (ignore.ShowDialog() == DialogResult.OK)
                            {
                                // Result 0 skips this row, 1 replaces this one, 2 skips this and
                                // all later clashes, 3 replaces this and all later clashes; any
                                // other result or closing the dialog aborts the whole import by
                                // returning an empty list.
                                switch (ignore.Result)
                                {
                                    case 0:
                                        continue;
                                    case 1:
                                        drinkArticleEdit = SetImportArticle(drinkArticle, oldDrinkArticle);
                                        break;
                                    case 2:
                                        cancel = true;
                                        continue;
                                    case 3:
                                        replaceAll = true;
                                        drinkArticleEdit = SetImportArticle(drinkArticle, oldDrinkArticle);
                                        break;
                                    default:
                                        return new List<DrinkArticle>();
                                }
                            }
                            else
                            {
                                return new List<DrinkArticle>();
                            }
                        }
                    }
                }

                // The user may shorten the name in an editable prompt; Abort ends the whole
                // import, Ignore or closing the window skips the row, and OK takes the edited text
                // without checking its length again.
                if (drinkArticleEdit.Name != null && drinkArticleEdit.Name.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength)
                {
                    var name = drinkArticleEdit.Name;
                    var textTooLongResult = this.DrinkArticleMessageBox(Ausgabetexte.Import, Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength.ToString()), drinkArticle, ref name);
                    if (textTooLongResult == DialogResult.Abort)
                    {
                        return new List<DrinkArticle>();
                    }
                    else if (textTooLongResult != DialogResult.OK)
                    {
                        continue;
                    }
                    else
                    {
                        drinkArticleEdit.Name = name;
                    }
                }

                // Any type other than UNKNOWN, KNOWN or NOT_ASSIGNED is reset to NOT_ASSIGNED
                // before saving.
                if (drinkArticleEdit.Type != DrinkArticleTypeEnum.UNKNOWN && drinkArticleEdit.Type != DrinkArticleTypeEnum.KNOWN && drinkArticleEdit.Type != DrinkArticleTypeEnum.NOT_ASSIGNED)
                {
                    drinkArticleEdit.SetType(DrinkArticleTypeEnum.NOT_ASSIGNED);
                }

                // Articles without a name are dropped here silently, even after the user confirmed
                // them in CheckNoName.
                if (!string.IsNullOrEmpty(drinkArticleEdit.Name))
                {
                    result.Add(drinkArticleEdit);
                }
            }

            return result;
        }

        /// <summary>
        /// Starts from a copy of the stored article so fields the import does not carry, such as
        /// its PLU and type, are kept, then overwrites the imported text fields and the group.
        /// </summary>
        private static DrinkArticle SetImportArticle(DrinkArticle importItem, DrinkArticle oldDrinkArticle)
        {
            DrinkArticle drinkArticleEdit = DrinkArticle.Clone(oldDrinkArticle);
            drinkArticleEdit.Name = importItem.Name;
            drinkArticleEdit.ShortName1 = importItem.ShortName1;
            drinkArticleEdit.ShortName2 = importItem.ShortName2;
            drinkArticleEdit.ProductGroupId__obsolete = importItem.ProductGroupId__obsolete;
            drinkArticleEdit.DrinkArticleGroup = importItem.DrinkArticleGroup;
            drinkArticleEdit.Description = importItem.Description;
            drinkArticleEdit.CashArticleName = importItem.CashArticleName;
            return drinkArticleEdit;
        }

        /// <summary>
        /// Builds a modal dialog in code that shows the article name and an editable text box. The
        /// text box content is written back to value whatever button was pressed.
        /// </summary>
        public DialogResult DrinkArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Label nameLabel = new Label() { Text = Ausgabetexte.Name };
            Label nameValueLabel = new Label();
            Button buttonIgnore = new Button();
            Button buttonReplace = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            nameValueLabel.Text = drinkArticle.Name;
            buttonIgnore.Text = Ausgabetexte.IgnoreArticleImport;
            buttonReplace.Text = Ausgabetexte.ReplaceArticleImport;
            buttonCancel.Text = Ausgabetexte.AbortImport;

            // Setzt die Dialog ergebnisse
            buttonIgnore.DialogResult = DialogResult.Ignore;
            // OK marks "replace", which CheckDrinkArticles treats as accepting the edited name.
            buttonReplace.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Abort;

            // Setze die grösse das Form und die Controls
            label.SetBounds(10, 20, 380, 20);
            nameLabel.SetBounds(10, 50, 100, 20);
            nameValueLabel.SetBounds(100, 50, 200, 20);
            textBox.SetBounds(100, 80, 200, 20);

            buttonIgnore.SetBounds(10, 150, 150, 23);
            buttonReplace.SetBounds(170, 150, 150, 23);
            buttonCancel.SetBounds(10, 200, 150, 23);

            // Setze die Anker der Label
            label.AutoSize = true;
            nameLabel.AutoSize = true;
            nameValueLabel.AutoSize = true;
            // Adding Right to the default Top and Left anchors makes these controls stretch with
            // the form width.
            nameLabel.Anchor |= AnchorStyles.Right;
            textBox.Anchor |= AnchorStyles.Right;
            nameValueLabel.Anchor |= AnchorStyles.Right;

            // Setze die Anker der Buttons
            buttonIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonReplace.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(400, 240);
            form.Controls.AddRange(new Control[] { label, textBox, nameLabel, nameValueLabel, buttonIgnore, buttonReplace, buttonCancel });

            // Setzt die Fenstereigenschaften
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers Replace and Escape triggers Abort, which ends the whole import.
            form.AcceptButton = buttonReplace;
            form.CancelButton = buttonCancel;

            // Closing with the title bar button returns Cancel, which the caller treats like
            // Ignore.
            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }
        #endregion

        /// <summary>
        /// Fetched anew from the factory on each call, including once per article saved on import.
        /// </summary>
        public DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }
    }
}
