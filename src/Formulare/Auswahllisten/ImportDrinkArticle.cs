/*
 * Runs a dialog that imports drink articles from a CSV, XLS or XLSX file. BtnFileOpen_Click and
 * CmbxSeperator_SelectedIndexChanged call ImportSourceFile, which reads the file into
 * dgvSourceData with the chosen separator and fills three picker combo boxes with its column
 * headers. Choosing in any picker runs Cmbx_SelectedIndexChanged, which copies the picked columns
 * into DgvImportData and marks invalid cells through CheckCell. The Import button turns the grid
 * rows into DrinkArticle objects, lets CheckDrinkArticles ask about existing PLUs and overlong
 * names, then saves each remaining article with a usable PLU through Alter. actFileName, the
 * picker indices and the fixed column indices are the state these steps share.
 */
using ObsaTra.DataManager;
using ObsaTra.Properties;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten {

    public class ImportDrinkArticle : Form {

        /// <summary>
        /// Position of the PLU column in the table built by CreateImportTable; CheckCell and
        /// BtnExport_Click read cells by this index, so it must match that column order.
        /// </summary>
        private int indexPLU = 0;

        private int indexName = 1;

        private int indexShortName = 2;

        /// <summary>
        /// Path of the last file chosen; while it is empty, a separator change only clears the
        /// pickers.
        /// </summary>
        private string actFileName = "";

        private IContainer components = null;

        public Button BtnImport;

        public Button BtnCancel;

        private ComboBox CmbxSeperator;

        private DataGridView DgvImportData;

        private ComboBox CmbxShortName;

        private ComboBox CmbxPlu;

        private ComboBox CmbxName;

        private Label LblSeperator;

        private DataGridView dgvSourceData;

        private Button BtnFileOpen;

        private Label lblPlu;

        private Label lblName;

        private Label lblShortName;

        /// <summary>
        /// InitializeComponent has to run first because the other steps use the controls it
        /// creates; DgvImportData then starts with an empty three-column table.
        /// </summary>
        public ImportDrinkArticle() {
            InitializeComponent();
            TranslateComponent();
            FillCmbxSeperator();
            DgvImportData.DataSource = CreateImportTable();
        }

        /// <summary>
        /// Only the first character of the selected item is used as the separator, so each entry
        /// must be a single character; selecting index 0 makes ';' the default.
        /// </summary>
        private void FillCmbxSeperator() {
            CmbxSeperator.Items.Clear();
            CmbxSeperator.Items.Add(";");
            CmbxSeperator.Items.Add(",");
            CmbxSeperator.Items.Add("|");
            CmbxSeperator.SelectedIndex = 0;
        }

        /// <summary>
        /// Columns added by name default to string, and their order (Plu, Name, ShortName) is what
        /// indexPLU, indexName and indexShortName point at.
        /// </summary>
        private DataTable CreateImportTable() {
            return new DataTable { Columns = {
                "Plu",
                "Name",
                "ShortName"
            } };
        }

        /// <summary>
        /// Replaces the designer placeholder texts with the localized resource strings.
        /// </summary>
        private void TranslateComponent() {
            Text = Ausgabetexte.Export;
            lblName.Text = Ausgabetexte.Name;
            lblPlu.Text = Ausgabetexte.Plu;
            lblShortName.Text = Ausgabetexte.ShortName1;
            LblSeperator.Text = Ausgabetexte.Seperator;
        }

        /// <summary>
        /// Wired to BtnImport. A PLU cell that ToIntOrDefault cannot convert falls back to
        /// Int32.MinValue, which marks the article to be left out when saving; ShortName2 always
        /// starts empty.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e) {
            List<DrinkArticle> drinkArticles = new List<DrinkArticle>();
            foreach (DataGridViewRow row in DgvImportData.Rows) { 
                DrinkArticle drink = new DrinkArticle();                
                drink.Plu = Util.ToIntOrDefault(GetCell(row, indexPLU), Int32.MinValue);
                drink.Name = GetCell(row, indexName);
                drink.ShortName1 = GetCell(row, indexShortName);
                drink.ShortName2 = string.Empty;
                drinkArticles.Add(drink);
            }
            // An empty result means the user aborted or every article was skipped; the message is
            // shown and the dialog stays open so the user can adjust and retry.
            drinkArticles = CheckDrinkArticles(drinkArticles);
            if(drinkArticles.Count == 0) {
                MessageBox.Show(Ausgabetexte.Cancel + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Counts only articles that Alter reports as stored, so the final message can be lower
            // than the number of rows.
            int c = 0;
            foreach (DrinkArticle item in drinkArticles) {
                // Articles still holding the Int32.MinValue fallback PLU are skipped here and
                // never reach Alter.
                if ((item.Plu != Int32.MinValue) && GetDataLoader().GetDrinkArticleCtl().Alter(item)) {
                    c++;
                }
            }
            MessageBox.Show(c.ToString() + " " + Ausgabetexte.ArtikelImportieren + " "+ Ausgabetexte.Done, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult before Close lets the caller of ShowDialog see that the import
            // ran.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// After a new file is read, the import grid is cleared so it never shows columns picked
        /// from the previous file.
        /// </summary>
        private void BtnFileOpen_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog {
                InitialDirectory = ObsaTraConfig.Instance.DefaultDatabaseDirectory,
                Filter = "Artikel CSV|*.csv|Artikel XLS|*.xls|Artikel XLSX|*.xlsx",
                Title = "Select a Artikel File"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                actFileName = openFileDialog.FileName;
                ImportSourceFile(actFileName);
                DgvImportData.DataSource = null;
                // With exactly three source columns the pickers are preset to 0, 1 and 2; each
                // assignment fires Cmbx_SelectedIndexChanged, so the grid is rebuilt three times
                // and only the last rebuild has all pickers set. Other column counts leave the
                // choice to the user.
                if (CmbxPlu.Items.Count == 3) {
                    CmbxPlu.SelectedIndex = 0;
                    CmbxName.SelectedIndex = 1;
                    CmbxShortName.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Re-reads the current file with the new separator; the pickers are emptied and refilled,
        /// so earlier column choices are lost.
        /// </summary>
        private void CmbxSeperator_SelectedIndexChanged(object sender, EventArgs e) {
           ImportSourceFile(actFileName);
        }

        /// <summary>
        /// Clears the pickers first so headers of an earlier file or separator never remain
        /// selectable. A null separator selection falls back to ';'.
        /// </summary>
        private void ImportSourceFile(string fileName) {
            CmbxPlu.Items.Clear();
            CmbxName.Items.Clear();
            CmbxShortName.Items.Clear();
            if (string.IsNullOrEmpty(fileName)) {
                return;
            }
            if (CmbxSeperator.SelectedItem == null) {
                dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName, ';');
            }
            else {
                dgvSourceData.DataSource = ImportExport.ReadCsvXls(fileName, CmbxSeperator.SelectedItem.ToString()[0]);
            }
            // ReadCsvXls returning null is reported to the user, and the pickers then stay empty.
            if (dgvSourceData.DataSource == null) {
                MessageBox.Show(Ausgabetexte.Error + " " + Ausgabetexte.ArtikelImportieren, Ausgabetexte.Import, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Headers are added in column order, so a picker's SelectedIndex equals the matching
            // cell index in dgvSourceData; GetCell relies on this.
            if (dgvSourceData.RowCount != 0) {
                foreach (DataGridViewColumn column in dgvSourceData.Columns) {
                    CmbxPlu.Items.Add(column.HeaderText);
                    CmbxName.Items.Add(column.HeaderText);
                    CmbxShortName.Items.Add(column.HeaderText);
                }
            }
        }

        /// <summary>
        /// An index of -1 means a picker has no selection, and both that and a null cell give null.
        /// A DBNull cell value gives an empty string through ToString.
        /// </summary>
        private string GetCell(DataGridViewRow row, int index) {
            if (index == -1 || row.Cells[index].Value == null) {
                return null;
            }
            return row.Cells[index].Value.ToString();
        }
        /// <summary>
        /// Uses the formatted text the user is committing, so validation sees the edited value
        /// before it reaches the bound table.
        /// </summary>
        private void DgvImportData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            CheckCell(e.RowIndex, e.ColumnIndex, e.FormattedValue.ToString());
        }

        /// <summary>
        /// Only sets or clears ErrorText on the cell; it never cancels validation, so flagged
        /// values stay in the grid and are handled again on import. Cells outside the PLU and Name
        /// columns are not checked.
        /// </summary>
        private void CheckCell(int rowIndex, int cellIndex, string value) {           
            if(cellIndex == indexName) {
                if(string.IsNullOrEmpty(value)) {
                    DgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = Ausgabetexte.MissingInput;
                }
                else if(value.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength) {
                    DgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength + Ausgabetexte.Size + "="+ value.Length);
                }
                else {
                    DgvImportData.Rows[rowIndex].Cells[indexName].ErrorText = string.Empty;
                }
            }
            if (cellIndex == indexPLU) {
                // An empty PLU or the literal text "null" counts as valid here; on import it falls
                // back to Int32.MinValue and is not saved.
                if(string.IsNullOrEmpty(value) || value.Equals("null")) {
                    DgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = string.Empty;
                    return;
                }
                // -1 is the conversion fallback, so a PLU that does not parse as a number, and
                // also the value -1 itself, gets the not-a-number message.
                if(Util.ToIntOrDefault(value, -1) == -1) {
                    DgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = Ausgabetexte.NoNumber.Replace("{0}", value);
                    return;
                }
                DgvImportData.Rows[rowIndex].Cells[indexPLU].ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Shared by all three pickers. Validation on edit is subscribed here, so it starts only
        /// after a column has been picked. The table is rebuilt from every real source row, taking
        /// each cell by the picker's index; a picker without a selection leaves that column null.
        /// </summary>
        private void Cmbx_SelectedIndexChanged(object sender, EventArgs e) {
            DgvImportData.CellValidating += DgvImportData_CellValidating;
            DataTable dataTable = CreateImportTable();
            foreach (DataGridViewRow row in dgvSourceData.Rows) {
                if (!row.IsNewRow) {
                    LogWriter.Instance.Log(MessageType.INFO, GetCell(row, CmbxPlu.SelectedIndex));
                    dataTable.Rows.Add(GetCell(row, CmbxPlu.SelectedIndex),
                                       GetCell(row, CmbxName.SelectedIndex),
                                       GetCell(row, CmbxShortName.SelectedIndex));

                }
            }
            DgvImportData.DataSource = dataTable;
            // Column 1 is the Name column, widened because names are the longest values.
            DgvImportData.Columns[1].Width = 150;
            // Stops at RowCount - 1 to skip the grid's trailing new-entry row; only PLU and Name
            // are checked, and this marks cells that no user edit has triggered yet.
            for (int i = 0; i < DgvImportData.RowCount - 1; i++) {
                CheckCell(i, indexPLU, GetCell(DgvImportData.Rows[i], indexPLU));
                CheckCell(i, indexName, GetCell(DgvImportData.Rows[i], indexName));
            }

        }

        /// <summary>
        /// Returns a new list of articles to save, built in input order. For a PLU that already
        /// exists the user chooses: Abort returns an empty list for the whole import, Ignore or
        /// closing the window skips that row, OK clones the stored article and overwrites only the
        /// three name fields. A Name longer than MaxDspTxtLength opens the editable dialog with the
        /// same three outcomes; the edited text is taken on OK without a new length check. Any
        /// state other than UNKNOWN, KNOWN or NOT_ASSIGNED is reset to NOT_ASSIGNED.
        /// </summary>
        private List<DrinkArticle> CheckDrinkArticles(List<DrinkArticle> drinkArticles) {
            List<DrinkArticle> drinkArticles2 = new List<DrinkArticle>();
            DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
            foreach (DrinkArticle item in drinkArticles) {
                DrinkArticle articleByPlu = drinkArticleCtl.GetArticleByPlu(item.Plu);
                DrinkArticle drinkArticle = DrinkArticle.Clone(item);
                if (articleByPlu != null) {
                    DialogResult dialogResult = DrinkArticleMessageBox(Ausgabetexte.Import, Ausgabetexte.ImportArtikel_PluAlreadyExists, item);
                    if (dialogResult == DialogResult.Abort) {
                        return new List<DrinkArticle>();
                    }
                    if (dialogResult != DialogResult.OK) {
                        continue;
                    }
                    drinkArticle = DrinkArticle.Clone(articleByPlu);
                    drinkArticle.Name = item.Name;
                    drinkArticle.ShortName1 = item.ShortName1;
                    drinkArticle.ShortName2 = item.ShortName2;
                }
                if ((drinkArticle.Name != null) && drinkArticle.Name.Length > DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength) {
                    string value = drinkArticle.Name;
                    DialogResult dialogResult2 = DrinkArticleMessageBox(Ausgabetexte.Import, Ausgabetexte.ImportArtikel_TextToLong.Replace("{0}", DataLoaderFactory.Instance.SscBasicSettings.MaxDspTxtLength.ToString()), item, ref value);
                    if (dialogResult2 == DialogResult.Abort) {
                        return new List<DrinkArticle>();
                    }
                    if (dialogResult2 != DialogResult.OK) {
                        continue;
                    }
                    drinkArticle.Name = value;
                }
                if (drinkArticle.State != DrinkArticleStateEnum.UNKNOWN && drinkArticle.State != DrinkArticleStateEnum.KNOWN && drinkArticle.State != DrinkArticleStateEnum.NOT_ASSIGNED) {
                    drinkArticle.SetState(DrinkArticleStateEnum.NOT_ASSIGNED);
                }
                drinkArticles2.Add(drinkArticle);
            }
            return drinkArticles2;
        }

        /// <summary>
        /// Builds a modal dialog at run time showing the prompt, name and PLU of the article. The
        /// buttons return Ignore, OK and Abort; Enter triggers OK and Escape triggers Abort, while
        /// closing the window returns Cancel, which callers treat like Ignore.
        /// </summary>
        public static DialogResult DrinkArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle) {
            Form form = new Form();
            Label label = new Label();
            Label label2 = new Label();
            Label label3 = new Label();
            Label label4 = new Label();
            Label label5 = new Label();
            Button button = new Button();
            Button button2 = new Button();
            Button button3 = new Button();
            form.Text = title;
            label.Text = promptText;
            label2.Text = Ausgabetexte.Name;
            label3.Text = drinkArticle.Name;
            label4.Text = Ausgabetexte.Plu;
            label5.Text = drinkArticle.Plu.ToString();
            button.Text = Ausgabetexte.IgnoreArticleImport;
            button2.Text = Ausgabetexte.ReplaceArticleImport;
            button3.Text = Ausgabetexte.AbortImport;
            button.DialogResult = DialogResult.Ignore;
            button2.DialogResult = DialogResult.OK;
            button3.DialogResult = DialogResult.Abort;
            label.SetBounds(10, 20, 380, 20);
            label2.SetBounds(10, 50, 100, 20);
            label3.SetBounds(160, 50, 200, 20);
            label4.SetBounds(10, 80, 100, 20);
            label5.SetBounds(160, 80, 200, 20);
            button.SetBounds(10, 150, 150, 23);
            button2.SetBounds(170, 150, 150, 23);
            button3.SetBounds(10, 200, 150, 23);
            label.AutoSize = true;
            label2.AutoSize = true;
            label3.AutoSize = true;
            label4.AutoSize = true;
            label5.AutoSize = true;
            label2.Anchor = (label2.Anchor | AnchorStyles.Right);
            label3.Anchor = (label3.Anchor | AnchorStyles.Right);
            label4.Anchor = (label4.Anchor | AnchorStyles.Right);
            label5.Anchor = (label5.Anchor | AnchorStyles.Right);
            button.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            form.ClientSize = new Size(400, 240);
            form.Controls.AddRange(new Control[]
            {
                label,
                label2,
                label3,
                label4,
                label5,
                button,
                button2,
                button3
            });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = button2;
            form.CancelButton = button3;
            return form.ShowDialog();
        }

        /// <summary>
        /// Same layout and results as the three-argument overload, but the PLU is replaced by a
        /// text box prefilled with value. value receives the text box contents whatever the result,
        /// so callers use it only after OK.
        /// </summary>
        public static DialogResult DrinkArticleMessageBox(string title, string promptText, DrinkArticle drinkArticle, ref string value) {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Label label2 = new Label();
            Label label3 = new Label();
            Button button = new Button();
            Button button2 = new Button();
            Button button3 = new Button();
            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            label2.Text = Ausgabetexte.Name;
            label3.Text = drinkArticle.Name;
            button.Text = Ausgabetexte.IgnoreArticleImport;
            button2.Text = Ausgabetexte.ReplaceArticleImport;
            button3.Text = Ausgabetexte.AbortImport;
            button.DialogResult = DialogResult.Ignore;
            button2.DialogResult = DialogResult.OK;
            button3.DialogResult = DialogResult.Abort;
            label.SetBounds(10, 20, 380, 20);
            label2.SetBounds(10, 50, 100, 20);
            label3.SetBounds(100, 50, 200, 20);
            textBox.SetBounds(100, 80, 200, 20);
            button.SetBounds(10, 150, 150, 23);
            button2.SetBounds(170, 150, 150, 23);
            button3.SetBounds(10, 200, 150, 23);
            label.AutoSize = true;
            label2.AutoSize = true;
            label3.AutoSize = true;
            label2.Anchor = (label2.Anchor | AnchorStyles.Right);
            textBox.Anchor = (textBox.Anchor | AnchorStyles.Right);
            label3.Anchor = (label3.Anchor | AnchorStyles.Right);
            button.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            form.ClientSize = new Size(400, 240);
            form.Controls.AddRange(new Control[]
            {
                label,
                textBox,
                label2,
                label3,
                button,
                button2,
                button3
            });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = button2;
            form.CancelButton = button3;
            DialogResult result = form.ShowDialog();
            value = textBox.Text;
            return result;
        }

        /// <summary>
        /// Asks the factory again on every call, so the import loop fetches the loader once per
        /// article.
        /// </summary>
        public DataLoader GetDataLoader() {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It wires BtnImport to BtnExport_Click, the three pickers to
        /// Cmbx_SelectedIndexChanged and the separator box to its handler; the sample entries put
        /// into CmbxName are dropped when ImportSourceFile clears the pickers.
        /// </summary>
        private void InitializeComponent() {
            BtnImport = new Button();
            BtnCancel = new Button();
            CmbxSeperator = new ComboBox();
            DgvImportData = new DataGridView();
            CmbxShortName = new ComboBox();
            CmbxPlu = new ComboBox();
            CmbxName = new ComboBox();
            LblSeperator = new Label();
            dgvSourceData = new DataGridView();
            BtnFileOpen = new Button();
            lblPlu = new Label();
            lblName = new Label();
            lblShortName = new Label();
            ((ISupportInitialize)DgvImportData).BeginInit();
            ((ISupportInitialize)dgvSourceData).BeginInit();
            SuspendLayout();
            BtnImport.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            BtnImport.AutoSize = true;
            BtnImport.BackColor = SystemColors.ControlLight;
            BtnImport.Image = Resources.Download_32px;
            BtnImport.ImageAlign = ContentAlignment.MiddleLeft;
            BtnImport.Location = new Point(11, 491);
            BtnImport.Name = "BtnImport";
            BtnImport.Size = new Size(108, 38);
            BtnImport.TabIndex = 0;
            BtnImport.Text = "Import";
            BtnImport.TextAlign = ContentAlignment.MiddleRight;
            BtnImport.UseVisualStyleBackColor = false;
            BtnImport.Click += BtnExport_Click;
            BtnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            BtnCancel.BackColor = SystemColors.ControlLight;
            BtnCancel.Image = Resources.Abbruch_On_32px;
            BtnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            BtnCancel.Location = new Point(666, 491);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.RightToLeft = RightToLeft.No;
            BtnCancel.Size = new Size(113, 38);
            BtnCancel.TabIndex = 1;
            BtnCancel.Text = "Abbrechen";
            BtnCancel.TextAlign = ContentAlignment.MiddleRight;
            BtnCancel.UseVisualStyleBackColor = false;
            BtnCancel.Click += BtnCancel_Click;
            CmbxSeperator.FlatStyle = FlatStyle.Popup;
            CmbxSeperator.Font = new Font("Courier New", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmbxSeperator.FormattingEnabled = true;
            CmbxSeperator.Location = new Point(175, 15);
            CmbxSeperator.Name = "CmbxSeperator";
            CmbxSeperator.Size = new Size(37, 26);
            CmbxSeperator.TabIndex = 28;
            CmbxSeperator.SelectedIndexChanged += CmbxSeperator_SelectedIndexChanged;
            DgvImportData.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            DgvImportData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DgvImportData.Location = new Point(11, 288);
            DgvImportData.Name = "DgvImportData";
            DgvImportData.Size = new Size(768, 197);
            DgvImportData.TabIndex = 33;
            CmbxShortName.FormattingEnabled = true;
            CmbxShortName.Location = new Point(293, 261);
            CmbxShortName.Name = "CmbxShortName";
            CmbxShortName.Size = new Size(121, 21);
            CmbxShortName.TabIndex = 32;
            CmbxShortName.SelectedIndexChanged += Cmbx_SelectedIndexChanged;
            CmbxPlu.FormattingEnabled = true;
            CmbxPlu.Location = new Point(11, 262);
            CmbxPlu.Name = "CmbxPlu";
            CmbxPlu.Size = new Size(95, 21);
            CmbxPlu.TabIndex = 30;
            CmbxPlu.SelectedIndexChanged += Cmbx_SelectedIndexChanged;
            CmbxName.FormattingEnabled = true;
            CmbxName.Items.AddRange(new object[]
            {
            "aaaaaaaaaaaaaaaaaa",
            "bbbbbbbbb",
            "ccccccccccc"
            });
            CmbxName.Location = new Point(112, 261);
            CmbxName.Name = "CmbxName";
            CmbxName.Size = new Size(175, 21);
            CmbxName.TabIndex = 31;
            CmbxName.SelectedIndexChanged += Cmbx_SelectedIndexChanged;
            LblSeperator.AutoSize = true;
            LblSeperator.Location = new Point(125, 21);
            LblSeperator.Name = "LblSeperator";
            LblSeperator.Size = new Size(44, 13);
            LblSeperator.TabIndex = 35;
            LblSeperator.Text = "Trenner";
            dgvSourceData.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            dgvSourceData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSourceData.Location = new Point(11, 49);
            dgvSourceData.MultiSelect = false;
            dgvSourceData.Name = "dgvSourceData";
            dgvSourceData.ReadOnly = true;
            dgvSourceData.Size = new Size(771, 180);
            dgvSourceData.TabIndex = 29;
            BtnFileOpen.Image = Resources.Download_16px;
            BtnFileOpen.ImageAlign = ContentAlignment.MiddleLeft;
            BtnFileOpen.Location = new Point(11, 12);
            BtnFileOpen.Name = "BtnFileOpen";
            BtnFileOpen.Size = new Size(108, 31);
            BtnFileOpen.TabIndex = 27;
            BtnFileOpen.Text = "Datei Öffnen";
            BtnFileOpen.TextAlign = ContentAlignment.MiddleRight;
            BtnFileOpen.UseVisualStyleBackColor = true;
            BtnFileOpen.Click += BtnFileOpen_Click;
            lblPlu.AutoSize = true;
            lblPlu.Location = new Point(12, 246);
            lblPlu.Name = "lblPlu";
            lblPlu.Size = new Size(35, 13);
            lblPlu.TabIndex = 36;
            lblPlu.Text = "label1";
            lblName.AutoSize = true;
            lblName.Location = new Point(109, 245);
            lblName.Name = "lblName";
            lblName.Size = new Size(35, 13);
            lblName.TabIndex = 37;
            lblName.Text = "label2";
            lblShortName.AutoSize = true;
            lblShortName.Location = new Point(290, 245);
            lblShortName.Name = "lblShortName";
            lblShortName.Size = new Size(70, 13);
            lblShortName.TabIndex = 38;
            lblShortName.Text = "lblShortName";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(795, 541);
            Controls.Add(lblShortName);
            Controls.Add(lblName);
            Controls.Add(lblPlu);
            Controls.Add(CmbxSeperator);
            Controls.Add(DgvImportData);
            Controls.Add(CmbxShortName);
            Controls.Add(CmbxPlu);
            Controls.Add(CmbxName);
            Controls.Add(LblSeperator);
            Controls.Add(dgvSourceData);
            Controls.Add(BtnFileOpen);
            Controls.Add(BtnImport);
            Controls.Add(BtnCancel);
            Name = "ImportDrinkArticle";
            Text = "Form1";
            ((ISupportInitialize)DgvImportData).EndInit();
            ((ISupportInitialize)dgvSourceData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
