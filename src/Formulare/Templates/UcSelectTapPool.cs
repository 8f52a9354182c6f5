/*
 * Shows tap pools from the reservoir in a grid and lets the user pick one. The constructor copies
 * all reservoir products into selectSmartProducts, and the grid is rebuilt from that list whenever
 * the filter text or the "all available" checkbox changes. Each rebuild goes through
 * SetGridDataSource, FillGrid, FilteredList and AddToList, which filter by name, lock and,
 * optionally, drink articles already in use. A click, double-click or key press stores the row's
 * product and calls the SmartProductSelected hook. SaveData reads the current row instead, Cancel
 * clears the choice, and GetSelectedProduct returns it.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.EnumTools;
using ObsaTra.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcSelectTapPool : SmartUserControl
    {
        /// <summary>
        /// Unless the "all available" checkbox is checked, only tap pools whose LockDisplayLock
        /// equals this lock are listed.
        /// </summary>
        private LockDisplayLock actLock;
        private bool checkAlreadyUsed;
        /// <summary>
        /// Only read when checkAlreadyUsed is true, in which case the constructor guarantees it is
        /// non-null.
        /// </summary>
        private List<TapPool> usedTapPools;
        private TapPoolModeEt tappollModeEt = new TapPoolModeEt();

        /// <summary>
        /// Set by SaveData and by grid selection, cleared by Cancel, and returned by
        /// GetSelectedProduct.
        /// </summary>
        protected SmartProduct selectedSmartProduct;
        /// <summary>
        /// The full, unfiltered list; every grid refresh filters it again.
        /// </summary>
        protected List<SmartProduct> selectSmartProducts;

        public UcSelectTapPool(FormConnector formConnector, LockDisplayLock actLock, bool checkAlreadyUsed, List<TapPool> usedTapPools)
        {
            this.InitializeComponent();
            this.SetFormConnector(formConnector);

            this.actLock = actLock;
            this.checkAlreadyUsed = checkAlreadyUsed;

            ChkbxAsMain.Visible = false; //invisible, feature is not ready yet
            FormUtils.SetMainFrameMidScheme(this, null);

            selectSmartProducts = new List<SmartProduct>();

            DbgrdSelectionAvailable.AutoGenerateColumns = false;
            DbgrdSelectionAvailable.AutoSize = true;
            // Removes the placeholder column added in the designer; InitGridGrid adds the real
            // columns.
            DbgrdSelectionAvailable.Columns.Clear();
            DbgrdSelectionAvailable.ReadOnly = true;

            // A null list would make FilteredList fail on its lookup, so it is rejected up front.
            if (checkAlreadyUsed)
            {
                if (usedTapPools == null)
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Falscher Aufruf von UcSelectTapPool! Angabe der bereits verwendeten Zapfpoole fehlt.");
                    throw new ArgumentException("Parameter cannot be null", "clone_TapPools");
                }
                this.usedTapPools = usedTapPools;
            }
            // GetTapPoolCtl(false) supplies the reservoir whose smart products become the
            // candidates.
            AddProducts(DataLoaderFactory.Instance.GetDataLoader().GetTapPoolCtl(false).GetReservoir().GetSmartProducts().ToList<SmartProduct>());
            TranslateComponent();
            ResetData();
        }

        /// <summary>
        /// Builds the columns and then fills the rows; it returns null, since this control has no
        /// single product to load.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            // Tabelle initialisieren
            InitGridGrid();
            SetGridDataSource();
            return null;
        }


        protected override void UpdateData()
        {
            // nichts zu tun
        }

        /// <summary>
        /// The column order is fixed because FillGrid writes cells by index: 0 is the image, 1 the
        /// display text and 2 the lock index.
        /// </summary>
        protected void InitGridGrid()
        {
            DbgrdSelectionAvailable.RowHeadersVisible = false;
            DbgrdSelectionAvailable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = "";
            imageColumn.Width = 30;
            imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewTextBoxColumn name = FormUtils.NewTextBox(Ausgabetexte.Discription, "DisplayMember", 130, int.MinValue);
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewTextBoxColumn index = FormUtils.NewTextBox("Dsp", "Display Index", 30, int.MinValue);
            index.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DbgrdSelectionAvailable.Columns.Add(imageColumn);
            DbgrdSelectionAvailable.Columns.Add(name);
            DbgrdSelectionAvailable.Columns.Add(index);
        }

        /// <summary>
        /// Rows are added by hand, not through binding, so each row keeps its tap pool in Tag for
        /// GetCurrentSmartProduct to read back.
        /// </summary>
        protected void FillGrid()
        {
            DbgrdSelectionAvailable.Rows.Clear();
            List<SmartProduct> displayedProducts = FilteredList(this.GetProducts());
            foreach (SmartProduct product in displayedProducts)
            {
                TapPool tapPool = product as TapPool;

                DbgrdSelectionAvailable.Rows.Add();
                // Bild
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[0].Value = tappollModeEt.GetImage(tapPool);
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[0].ToolTipText = tappollModeEt.GetTapPoolMode(tapPool);
                // Anzeige
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[1].Value = tapPool.DisplayMember;
                // Anzeige Index
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[2].Value = tapPool.LockDisplayLock.Index;

                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Tag = tapPool;
            }
        }

        protected void SetGridDataSource()
        {
            FillGrid();
        }

        /// <summary>
        /// For example, a used pool with DrinkArticle.Id 5 and DeleteMeFlag false hides every
        /// candidate whose article Id is 5; if its DeleteMeFlag is true, those candidates stay.
        /// Candidates without a drink article are always dropped.
        /// </summary>
        protected List<SmartProduct> FilteredList(List<SmartProduct> TapPools)
        {
            // Both the filter and the names are lowercased, so matching ignores case; an empty
            // filter matches every name.
            String searchString = EdtFilter.Text.ToLower();

            List<SmartProduct> result = new List<SmartProduct>();
            foreach (var item in TapPools)
            {
                TapPool tapPool = item as TapPool;

                if (tapPool.DrinkArticle != null)
                {
                    if (checkAlreadyUsed)
                    {
                        if (usedTapPools.Find(x => (x.DrinkArticle != null) && (x.DrinkArticle.Id == tapPool.DrinkArticle.Id) && (!x.DeleteMeFlag)) == null)
                        {
                            AddToList(result, item, searchString, tapPool);
                        }
                    }
                    else
                    {
                        AddToList(result, item, searchString, tapPool);
                    }
                }
            }

            return result;
        }

        private void AddToList(List<SmartProduct> result, SmartProduct item, string searchString, TapPool tapPool)
        {
            // Tap pools whose Id equals int.MinValue are never listed, whatever the filter.
            if (tapPool.Id != int.MinValue && tapPool.DisplayMember.ToLower().Contains(searchString)) // Name enhält Filter 
            {
                if (ChkSelectionFilter.Checked || actLock.Equals(tapPool.LockDisplayLock)) // SchanklagenFilter soll alle Schanklagen zeigen oder passt LockToDisplayLock zur Schanklage oder zum gesperrten Anzeigestandort
                {
                    result.Add(item);
                }
            }
        }

        private void TranslateComponent()
        {
        }

        /// <summary>
        /// Always returns true; with no current row, the selection becomes null.
        /// </summary>
        public override Boolean SaveData()
        {
            if (DbgrdSelectionAvailable.CurrentRow != null)
            {
                selectedSmartProduct = GetCurrentSmartProduct(DbgrdSelectionAvailable.CurrentRow);
            }
            else
            {
                selectedSmartProduct = null;
            }
            return true;
        }

        internal override void Cancel(Object sender, EventArgs e)
        {
            selectedSmartProduct = null;
        }

        /// <summary>
        /// Reports no changes, since selecting a row edits no data.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected void AddProducts(List<SmartProduct> smartProducts)
        {
            // A null list is ignored; duplicates are appended as they come.
            if (smartProducts != null)
            {
                this.selectSmartProducts.AddRange(smartProducts);
            }
        }

        public SmartProduct GetSelectedProduct()
        {
            return selectedSmartProduct;
        }

        protected List<SmartProduct> GetProducts()
        {
            return this.selectSmartProducts;
        }

        private void EdtFilter_TextChanged(object sender, EventArgs e)
        {
            SetGridDataSource();
        }

        private void ChkSelectionFilter_CheckedChanged(object sender, EventArgs e)
        {
            SetGridDataSource();
        }

        /// <summary>
        /// Shared by Click, DoubleClick and KeyPress, so any key pressed in the grid selects the
        /// current row. The hook only runs when that row yields a product.
        /// </summary>
        private void DbgrdSelectionAvailable_SelectSmartProduct(object sender, EventArgs e)
        {
            selectedSmartProduct = GetCurrentSmartProduct(DbgrdSelectionAvailable.CurrentRow);
            if (selectedSmartProduct != null)
            {
                SmartProductSelected(selectedSmartProduct);
            }
        }

        /// <summary>
        /// Prefers the bound item and falls back to Tag, so it works for both bound and hand-filled
        /// grids; it returns null for a null row.
        /// </summary>
        public SmartProduct GetCurrentSmartProduct(DataGridViewRow dataGridViewRow)
        {
            SmartProduct result = null;
            if (dataGridViewRow != null)
            {
                if (dataGridViewRow.DataBoundItem != null)
                {
                    result = dataGridViewRow.DataBoundItem as SmartProduct;
                }
                else
                {
                    result = dataGridViewRow.Tag as SmartProduct;
                }
            }

            return result;
        }

        /// <summary>
        /// Empty hook that subclasses override to react to a picked product.
        /// </summary>
        internal virtual void SmartProductSelected(SmartProduct smartProduct)
        {
        }
    }
}
