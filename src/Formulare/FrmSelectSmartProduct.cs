using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Dialog that lists records in a grid (one column per GridColumn, else the record's top info)
    /// and returns the selected one or, with multiSelect, the selected ones.
    /// </summary>
    public class FrmSelectSmartProduct : Form
    {
        /// <summary>
        /// A grid column: header, width and the value shown for a record.
        /// </summary>
        public class GridColumn
        {
            public string Header { get; }
            public int Width { get; }
            public Func<SmartProduct, object> Value { get; }

            public GridColumn(string header, int width, Func<SmartProduct, object> value)
            {
                Header = header;
                Width = width;
                Value = value;
            }
        }

        private readonly List<SmartProduct> smartProducts;
        private readonly DataGridView dgvSelection = new DataGridView();
        private readonly TextBox edtFilter = new TextBox();
        private readonly List<GridColumn> gridColumns;

        public FrmSelectSmartProduct(List<SmartProduct> smartProducts, string title, bool withFilter, List<GridColumn> gridColumns)
            : this(smartProducts, title, withFilter, gridColumns, false)
        {
        }

        public FrmSelectSmartProduct(List<SmartProduct> smartProducts, string title, bool withFilter, List<GridColumn> gridColumns, bool multiSelect)
        {
            this.smartProducts = smartProducts ?? new List<SmartProduct>();
            this.gridColumns = gridColumns ?? new List<GridColumn> { new GridColumn(title, 300, p => p.GetTopInfo()) };
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(Math.Max(400, this.gridColumns.Sum(x => x.Width) + 80), 450);

            dgvSelection.Dock = DockStyle.Fill;
            dgvSelection.AllowUserToAddRows = false;
            dgvSelection.AllowUserToDeleteRows = false;
            dgvSelection.ReadOnly = true;
            dgvSelection.RowHeadersVisible = false;
            dgvSelection.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSelection.MultiSelect = multiSelect;
            foreach (GridColumn gridColumn in this.gridColumns)
            {
                dgvSelection.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = gridColumn.Header, Width = gridColumn.Width });
            }
            dgvSelection.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; Close(); } };

            edtFilter.Dock = DockStyle.Top;
            edtFilter.Visible = withFilter;
            edtFilter.TextChanged += (s, e) => FillGrid();

            Button btnOk = new Button { Text = Ausgabetexte.Ok, DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            Button btnCancel = new Button { Text = Ausgabetexte.Cancel, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            Controls.Add(dgvSelection);
            Controls.Add(edtFilter);
            Controls.Add(pnlButtons);
            FillGrid();
        }

        private void FillGrid()
        {
            dgvSelection.Rows.Clear();
            string filter = edtFilter.Text.ToLower();
            foreach (SmartProduct smartProduct in smartProducts)
            {
                object[] values = gridColumns.Select(x => x.Value(smartProduct)).ToArray();
                if (filter.Length != 0 && !values.Any(v => v != null && v.ToString().ToLower().Contains(filter)))
                {
                    continue;
                }
                int index = dgvSelection.Rows.Add(values);
                dgvSelection.Rows[index].Tag = smartProduct;
            }
        }

        public SmartProduct GetCurrentSmartProduct()
        {
            if (dgvSelection.CurrentRow == null)
            {
                return null;
            }
            return dgvSelection.CurrentRow.Tag as SmartProduct;
        }

        public List<SmartProduct> GetCurrentSmartProducts()
        {
            return dgvSelection.SelectedRows.Cast<DataGridViewRow>().OrderBy(x => x.Index).Select(x => x.Tag as SmartProduct).Where(x => x != null).ToList();
        }
    }

    /// <summary>
    /// Dialog with one check box per record; SelectedProducts holds the checked ones after OK.
    /// </summary>
    public class FrmSelectCheckBoxen : Form
    {
        private readonly CheckedListBox clbSelection = new CheckedListBox();

        public List<SmartProduct> SelectedProducts { get; } = new List<SmartProduct>();

        public FrmSelectCheckBoxen(List<SmartProduct> smartProducts)
        {
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(400, 450);
            clbSelection.Dock = DockStyle.Fill;
            clbSelection.CheckOnClick = true;
            foreach (SmartProduct smartProduct in smartProducts)
            {
                clbSelection.Items.Add(new SelectorItem(smartProduct.GetTechnicalDescription(), 0, smartProduct));
            }
            clbSelection.DisplayMember = "Text";

            Button btnOk = new Button { Text = Ausgabetexte.Ok, Dock = DockStyle.Right, Width = 100 };
            btnOk.Click += (s, e) =>
            {
                SelectedProducts.Clear();
                foreach (SelectorItem item in clbSelection.CheckedItems)
                {
                    SelectedProducts.Add(item.Tag as SmartProduct);
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            Button btnCancel = new Button { Text = Ausgabetexte.Cancel, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Controls.Add(clbSelection);
            Controls.Add(pnlButtons);
        }
    }
}
