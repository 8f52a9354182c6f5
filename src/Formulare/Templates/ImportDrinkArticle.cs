/*
 * Lets the user load a CSV or Excel file, map three of its columns to a drink article's PLU, name
 * and short name, check the mapped rows in a preview grid, and save them through the drink article
 * controller. Opening a file or changing the separator reloads the source grid and refills the
 * three column pickers with its headers. Choosing a column rebuilds the preview grid from the
 * source rows and marks bad cells. Import reads the preview grid back into articles, asks about
 * missing PLUs and names, and settles each PLU clash or overlong name in a small modal dialog. It
 * then reports how many articles were saved.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class ImportDrinkArticle : Form
    {
        /// <summary>
        /// Column positions in the preview table; they must match the column order in
        /// CreateImportTable (Plu, Name, ShortName).
        /// </summary>
        private int indexPLU = 0;
        private int indexName = 1;
        private int indexShortName = 2;
        /// <summary>
        /// Marks a PLU that is missing or could not be read as a number; CheckNoPlu counts it and
        /// CheckDrinkArticles skips the clash lookup for it.
        /// </summary>
        private const int INVALID_VALUE = int.MinValue;
        /// <summary>
        /// Path of the loaded source file, kept so a separator change can reread the same file. It
        /// starts empty, so ImportSourceFile returns early until a file has been chosen.
        /// </summary>
        private string actFileName = "";
        private string projectPath;

        /// <summary>
        /// Controls must exist before TranslateComponent sets their texts. FillCmbxSeperator sets
        /// SelectedIndex, which raises CmbxSeperator_SelectedIndexChanged. At that point
        /// actFileName is still empty, so the reload clears the pickers and returns.
        /// </summary>
        public ImportDrinkArticle(string argProjectPath)
        {
            InitializeComponent();
            TranslateComponent();
            projectPath = argProjectPath;
            FillCmbxSeperator();

            // Shows the empty three-column layout before any file is loaded.
            dgvImportData.DataSource = CreateImportTable();
        }

        /// <summary>
        /// Only the first character of the selected item is passed to the reader, so every entry
        /// must be a single character.
        /// </summary>
        private void FillCmbxSeperator()
        {
            cmbxSeperator.Items.Clear();
            cmbxSeperator.Items.Add(";");
            cmbxSeperator.Items.Add(",");
            cmbxSeperator.Items.Add("|");
            cmbxSeperator.SelectedIndex = 0;
        }

        /// <summary>
        /// Columns added by name are string columns. The order here fixes indexPLU = 0, indexName =
        /// 1 and indexShortName = 2.
        /// </summary>
        private DataTable CreateImportTable()
        {
            return new DataTable { Columns = { "Plu", "Name", "ShortName" } };
        }

        /// <summary>
        /// Replaces the designer's placeholder captions, such as label1, with the localized texts.
        /// </summary>
        private void TranslateComponent()
        {
            Text = Ausgabetexte.Export;

            this.lblName.Text = Ausgabetexte.Name;
            this.lblPlu.Text = Ausgabetexte.Plu;
            this.lblShortName.Text = Ausgabetexte.ShortName1;
            this.lblSeperator.Text = Ausgabetexte.Seperator;
        }

        /// <summary>
        /// Turns every preview row except the new-row placeholder into a DrinkArticle, runs the
        /// checks in order, and saves what is left. The method returns early if the user declines
        /// at the PLU prompt or the name prompt, or if no article survives CheckDrinkArticles.
        /// </summary>
        private void BtnEImport_Click(object sender, EventArgs e)
        {    
            var drinkArticles = new List<DrinkArticle>();

            foreach (DataGridViewRow row in dgvImportData.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                var da = new DrinkArticle();
                // An empty or non-numeric PLU cell is given INVALID_VALUE as the default, so
                // CheckNoPlu can count it.
                da.Plu = Util.ToIntOrDefault(GetCell(row, indexPLU), INVALID_VALUE);
                da.Name = GetCell(row, indexName);
                da.ShortName1 = GetCell(row, indexShortName);
                da.ShortName2 = string.Empty;
                drinkArticles.Add(da);
            }

            // CheckNoPlu returns Yes when no PLU is missing, so only a No answered by the user
            // stops here.
            if (CheckNoPlu(drinkArticles) == DialogResult.No)
            {
                return;
            }

            // CheckNoName answers OK or Cancel when names are missing and Yes when none are, so
            // only Cancel stops. Articles without a name are still dropped later in
            // CheckDrinkArticles.
            if (CheckNoName(drinkArticles) == DialogResult.Cancel)
            {
                return;
            }

            // Returns an empty list if the user chose Abort in any clash dialog, which leads to
            // the cancel warning below.
            drinkArticles = CheckDrinkArticles(drinkArticles);

            if (drinkArticles.Count == 0)
            {
                MessageBox.Show(Ausgabetexte.Cancel + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int counter = 0;
            foreach (DrinkArticle drinkArticle in drinkArticles)
            {
                // Only articles for which Alter returns true are counted. The message therefore
                // reports successful saves, not the number of rows.
                if (DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().Alter(drinkArticle))
                {
                    counter++;
                }
            }

            MessageBox.Show(counter.ToString() + " " + Ausgabetexte.ArtikelImportieren + " " + Ausgabetexte.Done,
                            Ausgabetexte.Import,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

            DialogResult = DialogResult.OK;
            Close();
       }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// After a file is loaded, the preview is cleared until columns are chosen. When the source
        /// has exactly three columns, they are mapped in order, 0 to PLU, 1 to name and 2 to short
        /// name. Each SelectedIndex assignment raises Cmbx_SelectedIndexChanged, so the preview is
        /// built three times and is complete after the last one.
        /// </summary>
        private void BtnFileOpen_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog()
            {
                InitialDirectory = projectPath,
                Filter = Ausgabetexte.All + "|*.csv;*.xls;*.xlsx|CSV (*.csv)|*.csv|Excel (*.xls, *.xlsx)|*.xls;*.xlsx",
                Title = Ausgabetexte.Select
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                actFileName = dialog.FileName;
                ImportSourceFile(actFileName);
                // Drops the preview from any earlier file, because the picker indices may no
                // longer fit the new columns.
                dgvImportData.DataSource = null;

                if (cmbxPlu.Items.Count == 3)
                {
                    cmbxPlu.SelectedIndex = 0;
                    cmbxName.SelectedIndex = 1;
                    cmbxShortName.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Rereads the current file with the newly chosen separator. This also clears the column
        /// pickers, so the user must choose columns again.
        /// </summary>
        private void CmbxSeperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImportSourceFile(actFileName);
        }

        /// <summary>
        /// The pickers are cleared before the file-name check, so an empty name still leaves them
        /// empty. Each header is added in column order, so a picker's SelectedIndex equals the
        /// source column index that GetCell reads.
        /// </summary>
        private void ImportSourceFile(string fileName)
        {
            // Clear UI
            cmbxPlu.Items.Clear(); 
            cmbxName.Items.Clear();
            cmbxShortName.Items.Clear();

            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Read source file
            if (cmbxSeperator.SelectedItem == null)
            {
                // With no separator selected, a semicolon is used, the same as the first list
                // entry.
                dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName, ';'); 
            }
            else
            {
                dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName, cmbxSeperator.SelectedItem.ToString()[0]);
            }

            // Fill UI
            if (dgvSourceData.DataSource == null)
            {                
                // Only warns here. The picker filling below still depends on how many rows the
                // grid reports.
                MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (dgvSourceData.RowCount != 0)
            {
                foreach (DataGridViewColumn dgvc in this.dgvSourceData.Columns)
                {
                    cmbxPlu.Items.Add(dgvc.HeaderText);
                    cmbxName.Items.Add(dgvc.HeaderText);
                    cmbxShortName.Items.Add(dgvc.HeaderText);
                }
            }
        }

        /// <summary>
        /// Index -1 is what a picker with no selection gives. It returns null, as an empty cell
        /// does, so an unmapped column yields null values instead of failing.
        /// </summary>
        private string GetCell(DataGridViewRow row, int index)
        {
            if (index == -1 || row.Cells[index].Value == null)
            {
                return null;
            }
            return row.Cells[index].Value.ToString();
        }

        /// <summary>
        /// Subscribed in Cmbx_SelectedIndexChanged, not in the designer. It runs when the user
        /// leaves an edited preview cell and checks the value as typed.
        /// </summary>
        private void DgvImportData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            CheckCell(e.RowIndex, e.ColumnIndex, e.FormattedValue.ToString());
        }

        /// <summary>
        /// Sets or clears the error mark on a preview cell. Only the name and PLU columns are
        /// checked; the short name is never marked. For a name, empty or longer than
        /// MaxDescriptionTxtLength is an error. For example, with a limit of 20 and a 25-character
        /// name, {0} becomes "20" plus the Size text plus "=25".
        /// </summary>
        private void CheckCell (int rowIndex, int cellIndex, string value)
        {
            if (cellIndex == indexName)
            {
                if (string.IsNullOrEmpty(value))
                {
                    dgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = Ausgabetexte.MissingInput;
                }
                else if (value.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength)
                {
                    dgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = Ausgabetexte.ImportArtikel_TextToLong
                        .Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength.ToString() + Ausgabetexte.Size + "=" + value.Length);
                }
                else
                {
                    dgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = string.Empty;
                }
            }
            if (cellIndex == indexPLU)
            {
                // An empty PLU, or the literal text "null", is not marked. Such rows later get
                // INVALID_VALUE and are counted by CheckNoPlu instead.
                if (string.IsNullOrEmpty(value) || value.Equals("null"))
                {
                    dgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = string.Empty;
                }
                else if (Util.ToIntOrDefault(value, -1) == -1)
                {
                    dgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = Ausgabetexte.NoNumber.Replace("{0}", value);
                }
                else
                {
                    dgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole preview from the source rows each time one of the three pickers
        /// changes. A picker with no choice fills its column with nulls.
        /// </summary>
        private void Cmbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvImportData.CellValidating += DgvImportData_CellValidating;

            // Create preview table
            DataTable dt = CreateImportTable();

            foreach (DataGridViewRow row in this.dgvSourceData.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Logs the raw PLU cell of each copied row.
                    LogWriter.Instance.Log(MessageType.INFO, GetCell(row, cmbxPlu.SelectedIndex));
                    dt.Rows.Add(GetCell(row, cmbxPlu.SelectedIndex), GetCell(row, cmbxName.SelectedIndex), GetCell(row, cmbxShortName.SelectedIndex));
                }
            }

            dgvImportData.DataSource = dt;
            // Column 1 is the Name column, set by CreateImportTable.
            dgvImportData.Columns[1].Width = 150;

            // Check cells
            for (int i = 0; i < dgvImportData.RowCount - 1; i++)
            {
                CheckCell(i, indexPLU, GetCell(dgvImportData.Rows[i], indexPLU));
                CheckCell(i, indexName, GetCell(dgvImportData.Rows[i], indexName));
            }
        }

        /// <summary>
        /// Returns Yes without asking when every PLU was read. Otherwise it shows how many are
        /// missing and returns the user's Yes or No, with No as the default button.
        /// </summary>
        private DialogResult CheckNoPlu(List<DrinkArticle> drinkArticles)
        {
            int countNoPlus = drinkArticles.Where(x => x.Plu == INVALID_VALUE).Count();

            if (countNoPlus == 0)
            {
                return DialogResult.Yes;
            }

            return MessageBox.Show(Ausgabetexte.DrinkartikelImportMissingPlu.Replace("{0}", countNoPlus.ToString()) + Environment.NewLine + Environment.NewLine +
                                    Ausgabetexte.ArtikelImportieren,
                                    Ausgabetexte.Question,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2);
        }        

        /// <summary>
        /// Returns Yes without asking when every article has a name. Otherwise it returns OK or
        /// Cancel from the prompt, with Cancel as the default button.
        /// </summary>
        private DialogResult CheckNoName(List<DrinkArticle> drinkArticles)
        {
            int countNoName = drinkArticles.Where(x => string.IsNullOrEmpty(x.Name)).Count();

            if (countNoName == 0)
            {
                return DialogResult.Yes;
            }

            return MessageBox.Show(Ausgabetexte.DrinkartikelImportMissingName.Replace("{0}", countNoName.ToString()) + Environment.NewLine + Environment.NewLine +
                                    Ausgabetexte.ArtikelImportieren,
                                    Ausgabetexte.Warning,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Builds the list that will be saved, checking each article for a PLU clash, an overlong
        /// name and its state. In either dialog, Abort discards the whole import by returning an
        /// empty list. Any result other than OK or Abort, such as Ignore, skips just that article.
        /// </summary>
        private List<DrinkArticle> CheckDrinkArticles(List<DrinkArticle> drinkArticles)
        {
            var newDrinkArticles = new List<DrinkArticle>();
            var drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            foreach (DrinkArticle da in drinkArticles)
            {
                // Check if plu is already used
                DrinkArticle existsDa = drinkArticleCtl.GetArticleByPlu(da.Plu);
                // Works on a copy so the caller's article stays unchanged until it is chosen for
                // saving.
                DrinkArticle da2add = DrinkArticle.Clone(da);

                // Check if plu already exists
                if (existsDa != null && da.Plu != INVALID_VALUE)
                {
                    var dialogResult = DrinkArticleMessageBox(Ausgabetexte.Import,
                                                                Ausgabetexte.ImportArtikel_PluAlreadyExists,
                                                                da);

                    if (dialogResult == DialogResult.Abort)
                    {
                        return new List<DrinkArticle>();
                    }
                    else if (dialogResult == DialogResult.OK)
                    {
                        // On Replace, the existing article is kept with its other data, and only
                        // the name and the two short names are taken from the file.
                        da2add = DrinkArticle.Clone(existsDa);
                        da2add.Name = da.Name;
                        da2add.ShortName1 = da.ShortName1;
                        da2add.ShortName2 = da.ShortName2;
                    }
                    else
                    {
                        continue;
                    }
                }
                
                // Check name length
                if (da2add.Name != null && da2add.Name.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength)
                {
                    string value = da2add.Name;
                    var dialogResult = DrinkArticleMessageBox(Ausgabetexte.Import,
                                                                Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDescriptionTxtLength.ToString()),
                                                                da,
                                                                ref value);

                    if (dialogResult == DialogResult.Abort)
                    {
                        return new List<DrinkArticle>();
                    }
                    else if (dialogResult == DialogResult.OK)
                    {
                        da2add.Name = value;
                    }
                    else
                    {
                        continue;
                    }
                }

                // Any state other than UNKNOWN, KNOWN or NOT_ASSIGNED is reset to NOT_ASSIGNED.
                // This matters mostly for replaced articles, which carry the state of the existing
                // one.
                if (da2add.State != DrinkArticleStateEnum.UNKNOWN &&
                    da2add.State != DrinkArticleStateEnum.KNOWN &&
                    da2add.State != DrinkArticleStateEnum.NOT_ASSIGNED)
                {
                    da2add.SetState(DrinkArticleStateEnum.NOT_ASSIGNED);
                }
                
                // Articles without a name are dropped here even if the user accepted them at the
                // name prompt. For example, three rows with one missing name give two articles.
                if (!string.IsNullOrEmpty(da2add.Name)) 
                { 
                    newDrinkArticles.Add(da2add); 
                }
            }

            return newDrinkArticles;
        }

        /// <summary>
        /// Shows a fixed-size modal dialog with the article's name and PLU and three buttons. It
        /// returns OK for replace, Ignore for skip and Abort for cancel. Enter triggers replace and
        /// Escape triggers abort, through AcceptButton and CancelButton.
        /// </summary>
        public static DialogResult DrinkArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle)
        {
            // Create form and controls
            var form = new Form();
            var label = new Label();
            var labelName = new Label();
            var valueName = new Label();
            var labelPlu = new Label();
            var valuePlu = new Label();
            var buttonIgnore = new Button();
            var buttonReplace = new Button();
            var buttonAbort = new Button();

            // Set texts
            form.Text = title;
            label.Text = promptText;
            labelName.Text = Ausgabetexte.Name;
            valueName.Text = drinkArticle.Name;
            labelPlu.Text = Ausgabetexte.Plu;
            valuePlu.Text = drinkArticle.Plu.ToString();
            buttonIgnore.Text = Ausgabetexte.IgnoreArticleImport;
            buttonReplace.Text = Ausgabetexte.ReplaceArticleImport;
            buttonAbort.Text = Ausgabetexte.AbortImport;

            // Set dialog results
            buttonIgnore.DialogResult = DialogResult.Ignore;
            buttonReplace.DialogResult = DialogResult.OK;
            buttonAbort.DialogResult = DialogResult.Abort;

            const int  row1 = 20, row2 = 50, row3 = 80, row4 = 150, row5 = 200;
            const int  column1 = 10, column2 = 160;

            // Set positions
            label.SetBounds(column1, row1, 380, 20);
            labelName.SetBounds(column1, row2, 100, 20);
            valueName.SetBounds(column2, row2, 200, 20);
            labelPlu.SetBounds(column1, row3, 100, 20);
            valuePlu.SetBounds(column2, row3, 200, 20);
            buttonIgnore.SetBounds(column1, row4, 150, 23);
            buttonReplace.SetBounds(170, row4, 150, 23);
            buttonAbort.SetBounds(column1, row5, 150, 23);

            // Set adjustments
            label.AutoSize = true;
            labelName.AutoSize = true;
            valueName.AutoSize = true;
            labelPlu.AutoSize = true;
            valuePlu.AutoSize = true;
            labelName.Anchor |= AnchorStyles.Right;
            valueName.Anchor |= AnchorStyles.Right;
            labelPlu.Anchor |= AnchorStyles.Right;
            valuePlu.Anchor |= AnchorStyles.Right;
            buttonIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonReplace.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAbort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(400, 240);
            form.Controls.AddRange(new Control[] { label, labelName, valueName, labelPlu, valuePlu, buttonIgnore, buttonReplace, buttonAbort });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonReplace;
            form.CancelButton = buttonAbort;

            DialogResult dialogResult = form.ShowDialog();
            return dialogResult;
        }

        /// <summary>
        /// Same layout as the other overload, but with an editable text box prefilled from value.
        /// The box text is written back to value after the dialog closes, whatever button was
        /// pressed, so the caller must check the result before using it.
        /// </summary>
        public static DialogResult DrinkArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle, ref string value)
        {
            // Create form and controls
            var form = new Form();
            var label = new Label();
            var valueInput = new TextBox();
            var labelName = new Label();
            var valueName = new Label();
            var buttonIgnore = new Button();
            var buttonReplace = new Button();
            var buttonAbort = new Button();

            // Set texts
            form.Text = title;
            label.Text = promptText;
            valueInput.Text = value;
            labelName.Text = Ausgabetexte.Name;
            valueName.Text = drinkArticle.Name;
            buttonIgnore.Text = Ausgabetexte.IgnoreArticleImport;
            buttonReplace.Text = Ausgabetexte.ReplaceArticleImport;
            buttonAbort.Text = Ausgabetexte.AbortImport;
            
            // Set dialog results
            buttonIgnore.DialogResult = DialogResult.Ignore;
            buttonReplace.DialogResult = DialogResult.OK;
            buttonAbort.DialogResult = DialogResult.Abort;
            
            const int row1 = 20, row2 = 50, row3 = 80, row4 = 150, row5 = 200;
            const int column1 = 10, column2 = 100;

            // Set positions
            label.SetBounds(column1, row1, 380, 20);
            labelName.SetBounds(column1, row2, 100, 20);
            valueName.SetBounds(column2, row2, 200, 20);
            valueInput.SetBounds(column2, row3, 200, 20);
            buttonIgnore.SetBounds(column1, row4, 150, 23);
            buttonReplace.SetBounds(170, row4, 150, 23);
            buttonAbort.SetBounds(column1, row5, 150, 23);
            
            // Set adjustments
            label.AutoSize = true;
            labelName.AutoSize = true;
            valueName.AutoSize = true;
            labelName.Anchor |= AnchorStyles.Right;
            valueInput.Anchor |= AnchorStyles.Right;
            valueName.Anchor |= AnchorStyles.Right;
            buttonIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonReplace.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAbort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(400, 240);
            form.Controls.AddRange(new Control[] { label, valueInput, labelName, valueName, buttonIgnore, buttonReplace, buttonAbort });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonReplace;
            form.CancelButton = buttonAbort;
            
            DialogResult dialogResult = form.ShowDialog();
            value = valueInput.Text;
            return dialogResult;
        }

        /// <summary>
        /// Returns the loader from the shared factory instance; CheckDrinkArticles gets the drink
        /// article controller from it.
        /// </summary>
        public DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }
    }
}
