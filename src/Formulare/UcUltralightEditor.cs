using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.UltraLight;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Template editor of one key page of the module's main display (button of the
    /// ULTRALIGHT_TEMPLATE_EDITOR list; DBKey = module and page index). The page size, button
    /// padding and the key places (percent of the page) are edited in a table and shown in a preview.
    /// </summary>
    public class UcUltralightEditor : SmartUserControl
    {
        private readonly UltraLightCtl ultraLightCtl = new UltraLightCtl();
        private readonly NumericUpDown nmPageWidth;
        private readonly NumericUpDown nmPageHeight;
        private readonly NumericUpDown nmButtonPadding;
        private readonly NumericUpDown nmColumns;
        private readonly NumericUpDown nmRows;
        private readonly Button btnGrid;
        private readonly DataGridView dgvCells;
        private readonly Panel pnlPreview;
        private UltraLight layout;
        private UltraLightPage page;
        private int pageIndex;
        private bool loading;

        public UcUltralightEditor(FormConnector formConnector)
        {
            TableLayoutPanel tlpSettings = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            nmPageWidth = new NumericUpDown { Minimum = 50, Maximum = 2000 };
            nmPageHeight = new NumericUpDown { Minimum = 50, Maximum = 2000 };
            nmButtonPadding = new NumericUpDown { Minimum = 0, Maximum = 50 };
            nmColumns = new NumericUpDown { Minimum = 1, Maximum = 10, Value = 3 };
            nmRows = new NumericUpDown { Minimum = 1, Maximum = 10, Value = 3 };
            btnGrid = new Button { Text = "Grid", AutoSize = true };
            AddRow(tlpSettings, "Width", nmPageWidth);
            AddRow(tlpSettings, "Height", nmPageHeight);
            AddRow(tlpSettings, "Padding", nmButtonPadding);
            AddRow(tlpSettings, "Columns", nmColumns);
            AddRow(tlpSettings, "Rows", nmRows);
            tlpSettings.Controls.Add(btnGrid, 1, tlpSettings.RowCount++);

            dgvCells = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true, AutoGenerateColumns = false };
            foreach (string column in new[] { "LP", "TP", "WP", "HP" })
            {
                dgvCells.Columns.Add(new DataGridViewTextBoxColumn { Name = column, HeaderText = column, Width = 50, ValueType = typeof(int) });
            }
            dgvCells.Columns.Add(new DataGridViewTextBoxColumn { Name = "R", HeaderText = "R", Width = 60 });

            pnlPreview = new Panel { Dock = DockStyle.Right, Width = 420, BackColor = Color.Black };
            pnlPreview.Paint += PnlPreview_Paint;

            Panel pnlLeft = new Panel { Dock = DockStyle.Fill };
            pnlLeft.Controls.Add(dgvCells);
            pnlLeft.Controls.Add(tlpSettings);
            Controls.Add(pnlLeft);
            Controls.Add(pnlPreview);

            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            ucSaveCancel.Dock = DockStyle.Bottom;
            SetButtomControl(ucSaveCancel);

            nmPageWidth.ValueChanged += Settings_Changed;
            nmPageHeight.ValueChanged += Settings_Changed;
            nmButtonPadding.ValueChanged += Settings_Changed;
            dgvCells.CellValueChanged += (sender, e) => Settings_Changed(sender, e);
            dgvCells.RowsRemoved += (sender, e) => Settings_Changed(sender, e);
            btnGrid.Click += BtnGrid_Click;

            SetFormConnector(formConnector);
            SetEditable(LoadData());
            DisplayData();
        }

        private static void AddRow(TableLayoutPanel tableLayoutPanel, string text, Control control)
        {
            int row = tableLayoutPanel.RowCount++;
            tableLayoutPanel.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tableLayoutPanel.Controls.Add(control, 1, row);
        }

        private short GetModuleNr()
        {
            return FormConnector.DBKey != null && FormConnector.DBKey.ModuleNr > 0 ? FormConnector.DBKey.ModuleNr : GetActModuleNr();
        }

        protected override SmartProduct LoadData()
        {
            short moduleNr = GetModuleNr();
            layout = ultraLightCtl.CreateLayout(moduleNr);
            pageIndex = FormConnector.DBKey != null && FormConnector.DBKey.Key1.KeyInt32 != int.MinValue ? FormConnector.DBKey.Key1.KeyInt32 : 0;
            page = UltraLightPage.Clone(pageIndex < layout.FirstPages.Count ? layout.FirstPages[pageIndex] : layout.DefaultPage);
            return new UltraLightPageSmartProduct(moduleNr, pageIndex, page);
        }

        protected override void DisplayData()
        {
            loading = true;
            FormUtils.SetNmValue(nmPageWidth, page.PageWidth);
            FormUtils.SetNmValue(nmPageHeight, page.PageHeight);
            FormUtils.SetNmValue(nmButtonPadding, page.ButtonPadding);
            dgvCells.Rows.Clear();
            foreach (UltraLightCell cell in page.Cells.OrderBy(x => x.Index))
            {
                dgvCells.Rows.Add(cell.LP, cell.TP, cell.WP, cell.HP, cell.R);
            }
            loading = false;
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Reads the table into the page; rows with a missing or invalid number are left out.
        /// </summary>
        protected override void UpdateData()
        {
            page.PageWidth = Convert.ToInt32(nmPageWidth.Value);
            page.PageHeight = Convert.ToInt32(nmPageHeight.Value);
            page.ButtonPadding = Convert.ToInt32(nmButtonPadding.Value);
            List<UltraLightCell> cells = new List<UltraLightCell>();
            foreach (DataGridViewRow row in dgvCells.Rows)
            {
                if (row.IsNewRow)
                    continue;
                int[] values = new int[4];
                bool valid = true;
                for (int i = 0; i < 4; i++)
                {
                    valid &= int.TryParse(Convert.ToString(row.Cells[i].Value), out values[i]);
                }
                if (valid)
                {
                    cells.Add(new UltraLightCell(cells.Count, values[0], values[1], values[2], values[3], Convert.ToString(row.Cells[4].Value)));
                }
            }
            page.Cells = cells;
        }

        protected override bool DataValid()
        {
            UpdateData();
            bool valid = page.Cells.Count > 0 && page.Cells.All(x => x.LP >= 0 && x.TP >= 0 && x.WP > 0 && x.HP > 0 && x.LP + x.WP <= 100 && x.TP + x.HP <= 100);
            if (!valid)
            {
                MessageBox.Show(string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.KeySequence), Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valid;
        }

        internal override bool DataChanged()
        {
            UltraLight stored = ultraLightCtl.CreateLayout(GetModuleNr());
            UltraLightPage storedPage = pageIndex < stored.FirstPages.Count ? stored.FirstPages[pageIndex] : stored.DefaultPage;
            UpdateData();
            return Newtonsoft.Json.JsonConvert.SerializeObject(storedPage) != Newtonsoft.Json.JsonConvert.SerializeObject(page);
        }

        public override bool SaveData()
        {
            if (!DataValid())
                return false;
            if (pageIndex < layout.FirstPages.Count)
                layout.FirstPages[pageIndex] = UltraLightPage.Clone(page);
            else
                layout.DefaultPage = UltraLightPage.Clone(page);
            return ultraLightCtl.SaveLayout(GetModuleNr(), layout);
        }

        private void Settings_Changed(object sender, EventArgs e)
        {
            if (loading)
                return;
            UpdateData();
            pnlPreview.Invalidate();
        }

        private void BtnGrid_Click(object sender, EventArgs e)
        {
            UltraLightPage grid = UltraLightPage.CreateGrid(page.UltraLightPageType, Convert.ToInt32(nmPageWidth.Value), Convert.ToInt32(nmPageHeight.Value),
                Convert.ToInt32(nmColumns.Value), Convert.ToInt32(nmRows.Value), Convert.ToInt32(nmButtonPadding.Value), page.Cells.FirstOrDefault()?.R ?? "");
            page.Cells = grid.Cells;
            DisplayData();
        }

        private void PnlPreview_Paint(object sender, PaintEventArgs e)
        {
            if (page == null || page.PageWidth <= 0 || page.PageHeight <= 0)
                return;
            float scale = Math.Min((pnlPreview.Width - 10) / (float)page.PageWidth, (pnlPreview.Height - 10) / (float)page.PageHeight);
            float width = page.PageWidth * scale;
            float height = page.PageHeight * scale;
            e.Graphics.FillRectangle(Brushes.DimGray, 5, 5, width, height);
            using (Pen pen = new Pen(Color.White))
            {
                foreach (UltraLightCell cell in page.Cells)
                {
                    RectangleF rectangle = new RectangleF(5 + cell.LP * width / 100f + page.ButtonPadding, 5 + cell.TP * height / 100f + page.ButtonPadding,
                        Math.Max(1, cell.WP * width / 100f - 2 * page.ButtonPadding), Math.Max(1, cell.HP * height / 100f - 2 * page.ButtonPadding));
                    e.Graphics.FillRectangle(Brushes.SteelBlue, rectangle);
                    e.Graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                    e.Graphics.DrawString((cell.Index + 1).ToString(), Font, Brushes.White, rectangle.Location);
                }
            }
        }
    }
}
