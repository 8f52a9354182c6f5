/*
 * A WinForms user control that lists tap layouts in a read-only grid and lets the user pick one,
 * optionally marked as main product. The constructor collects the reservoir's products plus an
 * optional extra layout and stores the allowed types and the mix valve group to filter on.
 * LoadData builds the columns and fills the grid, and the filter text box and the "all available"
 * checkbox each trigger a refill. Grid events and SaveData store the current row's layout in
 * selectedSmartProduct and show or hide the main-product checkbox. Callers read the result through
 * GetSelectedProduct and AsMainProduct.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{ 
    public class UcSelectTapLayout : SmartUserControl
    {
        /// <summary>
        /// The chosen layout, or null when no row is current or after Cancel; it is written by the
        /// grid handler and by SaveData.
        /// </summary>
        protected SmartProduct selectedSmartProduct;
        /// <summary>
        /// Candidate list, filled only in the constructor; every refill filters it again from
        /// scratch, so rows removed by a filter come back when it is relaxed.
        /// </summary>
        protected List<SmartProduct> selectSmartProducts;
        /// <summary>
        /// Allowed types, kept as ints so FilteredList can compare them with the cast layout type.
        /// </summary>
        private List<int> validTapLayoutTypeEnums;
        /// <summary>
        /// Group shown while "all available" is unchecked.
        /// </summary>
        private int filterMixValveGroup;
        /// <summary>
        /// Extra layout that stays visible even when its group differs from filterMixValveGroup,
        /// because FilteredList matches it with EqualsDeep.
        /// </summary>
        private TapLayout additionalTapLayout;

        /// <summary>
        /// Each control creates its own copies of these icons and disposes them in Dispose;
        /// GetImage hands out the same instance for every row of a type.
        /// </summary>
        private System.Drawing.Image imageTapPool = new System.Drawing.Bitmap(ObsaTra.Properties.Resources.Pooltaste_On_16px);
        private System.Drawing.Image imageMixMainIngedient = new System.Drawing.Bitmap(ObsaTra.Properties.Resources.Circuitboard_On_16px);
        private System.Drawing.Image imageMixAdditionDosed = new System.Drawing.Bitmap(ObsaTra.Properties.Resources.Abbruch_On_16px);
        private System.Drawing.Image imageMixAdditionManual = new System.Drawing.Bitmap(ObsaTra.Properties.Resources.Dauerportion_On_16px);
        private System.Drawing.Image imagePause = new System.Drawing.Bitmap(ObsaTra.Properties.Resources.Personal_On_16px);

        public UcSelectTapLayout(FormConnector formConnector, List<TapLayoutTypeEnum> tapLayoutTypeEnums, int argFilterMixValveGroup, TapLayout argAdditionalTapLayout) : base()
        {
            InitializeComponent();

            this.SetFormConnector(formConnector);

            ChkbxAsMain.Visible = false;
            FormUtils.SetMainFrameMidScheme(this, null);

            selectSmartProducts = new List<SmartProduct>();
            DbgrdSelectionAvailable.AutoGenerateColumns = false;
            DbgrdSelectionAvailable.AutoSize = true;
            this.DbgrdSelectionAvailable.Columns.Clear();
            DbgrdSelectionAvailable.ReadOnly = true;
            DbgrdSelectionAvailable.ScrollBars = ScrollBars.Both;

            // ToList copies the reservoir's products into a list, which AddProducts appends.
            AddProducts(DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts().ToList());

            additionalTapLayout = argAdditionalTapLayout;
            // AddProduct ignores null, so a null extra layout adds no row.
            AddProduct(argAdditionalTapLayout);

            // int.MinValue means no group was given and falls back to group 1; for example,
            // MinValue gives 1 and 3 stays 3.
            if (argFilterMixValveGroup == int.MinValue)
            {
                filterMixValveGroup = 1;
            }
            else
            {
                filterMixValveGroup = argFilterMixValveGroup;
            }

            validTapLayoutTypeEnums = new List<int>();
            foreach (TapLayoutTypeEnum tapEnum in tapLayoutTypeEnums)
            {
                validTapLayoutTypeEnums.Add((int)tapEnum);
            }

            // ResetData comes last, after every field that FilteredList reads has been set.
            TranslateComponent();

            this.ResetData();
        }


        protected override void LoadData()
        {
            // Columns must exist before FillGrid writes cells by index.
            this.InitGridGrid();
            this.SetGridDataSource();

        }

        protected override void UpdateData()
        {      
        }

        protected void SetGridDataSource()
        {
            FillGrid();
        }

        /// Hilfsmethoden

        protected void InitGridGrid()
        {
            DbgrdSelectionAvailable.RowHeadersVisible = false;
            DbgrdSelectionAvailable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Column order is fixed by FillGrid, which writes index 0 as the type icon, 1 as the
            // name and 2 as the group.
            DataGridViewImageColumn invalid = new DataGridViewImageColumn();
            invalid.HeaderText = "";
            invalid.Width = 30;
            invalid.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DataGridViewTextBoxColumn name = FormUtils.NewTextBox(Ausgabetexte.Discription, "DisplayMemberValve", 130, int.MinValue);
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DataGridViewTextBoxColumn atGroup = FormUtils.NewTextBox("Grp.", "MixValveGroupId", 30, int.MinValue);
            atGroup.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            DbgrdSelectionAvailable.Columns.Add(invalid);
            DbgrdSelectionAvailable.Columns.Add(name);
            DbgrdSelectionAvailable.Columns.Add(atGroup);

        }

        protected void FillGrid()
        {
            // Rows are added by hand rather than bound, so each row's Tag carries its layout for
            // GetCurrentSmartProduct.
            DbgrdSelectionAvailable.Rows.Clear();

            foreach (SmartProduct product in this.FilteredList(this.GetProducts()))
            {
                TapLayout tapLayout = product as TapLayout;
                DbgrdSelectionAvailable.Rows.Add();
                // RowCount - 1 is the row just added, because AllowUserToAddRows is false and
                // there is no placeholder row at the end.
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[0].Value = GetImage((int)tapLayout.Type);
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[0].ToolTipText = ObsaTra.Model.Util.EnumTranslate(tapLayout.Type);
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[1].Value = tapLayout.DisplayMemberValve;
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Cells[2].Value = tapLayout.MixValveGroupId;
                DbgrdSelectionAvailable.Rows[DbgrdSelectionAvailable.RowCount - 1].Tag = tapLayout;
            }
        }
        /// <summary>
        /// Types without their own icon, PAUSE included, fall to the default and get the pause
        /// image.
        /// </summary>
        private System.Drawing.Image GetImage(int type)
        {
            switch ((TapLayoutTypeEnum)type)
            {
                case TapLayoutTypeEnum.TAP_POOL:
                    return imageTapPool;
                case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    return imageMixMainIngedient;
                case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                    return imageMixAdditionDosed;
                case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                    return imageMixAdditionManual;
                default:
                    return imagePause;
            }
        }

        /// <summary>
        /// Matching is case-insensitive because both sides are lower-cased, and an empty filter
        /// text matches every non-null name. A layout must have a matching name and an allowed
        /// type, and then one of three things must hold: "all available" is checked, it deep-equals
        /// the extra layout, or it is in filterMixValveGroup. Example: with filter "ab", group 1
        /// and the box unchecked, "Tab 2" in group 2 is hidden unless it is the extra layout, and
        /// checking the box shows it.
        /// </summary>
        protected List<SmartProduct> FilteredList(List<SmartProduct> TapLayouts)
        {
            string filter = EdtFilter.Text.ToLower();
            List<SmartProduct> result = new List<SmartProduct>();

            foreach (SmartProduct smProduct in TapLayouts)
            {
                TapLayout tapLayout = smProduct as TapLayout;

                if (tapLayout.DisplayMemberValve != null &&
                    tapLayout.DisplayMemberValve.ToLower().Contains(filter) &&
                    this.validTapLayoutTypeEnums.Contains((int)tapLayout.Type))
                {
                    if (ChkSelectionFilter.Checked || tapLayout.EqualsDeep(additionalTapLayout) || tapLayout.MixValveGroupId == filterMixValveGroup)
                    {
                        result.Add(smProduct);
                    }
                }
            }

            return result;
        }
       
        private void TranslateComponent()
        {
        }

        /// <summary>
        /// The main-product checkbox is offered only for MIX_MAIN_INGEDIENT and MIX_ADDITION_DOSED.
        /// Every other type, MIX_ADDITION_MANUAL included, unchecks and hides it, so AsMainProduct
        /// returns false. Showing the box keeps its previous Checked state.
        /// </summary>
        internal void SmartProductSelected(SmartProduct smartProduct)
        {
            if (smartProduct is TapLayout)
            {
                TapLayout tapLayout = smartProduct as TapLayout;

                switch(tapLayout.Type)
                {
                    // Don't show the checkbox for these tap layout types
                    case TapLayoutTypeEnum.TAP_POOL:
                    case TapLayoutTypeEnum.PAUSE:
                        ChkbxAsMain.Checked = false;
                        ChkbxAsMain.Visible = false;
                        break;

                    // Show the checkbox for these tap layout types
                    case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                        ChkbxAsMain.Visible = true;
                        break;

                    // unknown tap layout type
                    default:
                        ChkbxAsMain.Checked = false;
                        ChkbxAsMain.Visible = false;
                        break;

                }
            }
        }

        /// <summary>
        /// SaveData always reports success. A current row without a product also leaves
        /// selectedSmartProduct null, and in that case the checkbox is left as it was.
        /// </summary>
        public override bool SaveData()
        {
            if (DbgrdSelectionAvailable.CurrentRow != null)
            {
                selectedSmartProduct = GetCurrentSmartProduct(DbgrdSelectionAvailable.CurrentRow);
                if (selectedSmartProduct != null)
                {
                    SmartProductSelected(selectedSmartProduct);
                }
            }
            else
            {
                selectedSmartProduct = null;
            }
            return true;
        }

        /// <summary>
        /// After Cancel, GetSelectedProduct returns null.
        /// </summary>
        internal override void Cancel(object sender, EventArgs e)
        {
            selectedSmartProduct = null;
        }

        /// <summary>
        /// Always false, since choosing a row edits no data.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        protected void AddProducts(List<SmartProduct> smartProducts)
        {
            if (smartProducts != null)
            {
                selectSmartProducts.AddRange(smartProducts);
            }
        }

        protected void AddProduct(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                selectSmartProducts.Add(smartProduct);
            }
        }

        public SmartProduct GetSelectedProduct()
        {
            return this.selectedSmartProduct;
        }

        /// <summary>
        /// Checks Visible as well as Checked, so a box left ticked while hidden cannot make a
        /// layout the main product.
        /// </summary>
        public bool AsMainProduct()
        {
            if (ChkbxAsMain.Visible == true && ChkbxAsMain.Checked == true)
            {
                return (true);
            }
            return (false);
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

        private void DbgrdSelectionAvailable_SelectSmartProduct(object sender, EventArgs e)
        {
            // This handler is wired to Click, KeyPress and SelectionChanged. Clicking the header or an empty
            // area leaves CurrentRow unchanged, or null when the grid is empty.
            selectedSmartProduct = GetCurrentSmartProduct(DbgrdSelectionAvailable.CurrentRow);
            // When no product is found, the checkbox keeps its state from the last valid
            // selection.
            if (selectedSmartProduct != null)
            {
                SmartProductSelected(selectedSmartProduct);
            }
        }

        /// <summary>
        /// DataBoundItem is preferred, and the Tag that FillGrid sets is the fallback. The method
        /// returns null for a null row or for an item that is not a SmartProduct.
        /// </summary>
        public SmartProduct GetCurrentSmartProduct(DataGridViewRow dataGridViewRow)
        {
            SmartProduct smartProduct = null;

            if (dataGridViewRow != null)
            {
                if (dataGridViewRow.DataBoundItem != null)
                {
                    smartProduct = dataGridViewRow.DataBoundItem as SmartProduct;
                }
                else
                {
                    smartProduct = dataGridViewRow.Tag as SmartProduct;
                }
            }

            return smartProduct;
        }

        private void DbgrdSelectionAvailable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void DbgrdSelectionAvailable_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The five bitmaps from the field initializers are disposed whatever the value of
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            imageMixAdditionManual.Dispose();
            imageMixAdditionDosed.Dispose();
            imageMixMainIngedient.Dispose();
            imageTapPool.Dispose();
            imagePause.Dispose();

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TableLayoutPanel TblPnlSelection;
        protected System.Windows.Forms.CheckBox ChkbxAsMain;
        protected System.Windows.Forms.CheckBox ChkSelectionFilter;
        public System.Windows.Forms.DataGridView DbgrdSelectionAvailable;
        protected System.Windows.Forms.TextBox EdtFilter;

        /// <summary>
        /// The filter box sits in row 0 and the two checkboxes in row 1. The grid is in row 2 and
        /// spans both columns. Click, KeyPress and SelectionChanged on the grid all go to one
        /// handler. The constructor later overrides ScrollBars from Vertical to Both.
        /// </summary>
        private void InitializeComponent()
        {
            this.TblPnlSelection = new System.Windows.Forms.TableLayoutPanel();
            this.ChkbxAsMain = new System.Windows.Forms.CheckBox();
            this.ChkSelectionFilter = new System.Windows.Forms.CheckBox();
            this.DbgrdSelectionAvailable = new System.Windows.Forms.DataGridView();
            this.EdtFilter = new System.Windows.Forms.TextBox();
            this.TblPnlSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).BeginInit();
            this.SuspendLayout();
            // 
            // TblPnlSelection
            // 
            this.TblPnlSelection.ColumnCount = 2;
            this.TblPnlSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TblPnlSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TblPnlSelection.Controls.Add(this.ChkbxAsMain, 1, 2);
            this.TblPnlSelection.Controls.Add(this.ChkSelectionFilter, 0, 2);
            this.TblPnlSelection.Controls.Add(this.DbgrdSelectionAvailable, 0, 3);
            this.TblPnlSelection.Controls.Add(this.EdtFilter, 0, 1);
            this.TblPnlSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblPnlSelection.Location = new System.Drawing.Point(0, 0);
            this.TblPnlSelection.Name = "TblPnlSelection";
            this.TblPnlSelection.RowCount = 4;
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TblPnlSelection.Size = new System.Drawing.Size(397, 336);
            this.TblPnlSelection.TabIndex = 1;
            // 
            // ChkbxAsMain
            // 
            this.ChkbxAsMain.AutoSize = true;
            this.ChkbxAsMain.Location = new System.Drawing.Point(122, 29);
            this.ChkbxAsMain.Name = "ChkbxAsMain";
            this.ChkbxAsMain.Size = new System.Drawing.Size(107, 17);
            this.ChkbxAsMain.TabIndex = 3;
            this.ChkbxAsMain.Text = "als Hauptprodukt";
            this.ChkbxAsMain.UseVisualStyleBackColor = true;
            // 
            // ChkSelectionFilter
            // 
            this.ChkSelectionFilter.AutoSize = true;
            this.ChkSelectionFilter.Location = new System.Drawing.Point(3, 29);
            this.ChkSelectionFilter.Name = "ChkSelectionFilter";
            this.ChkSelectionFilter.Size = new System.Drawing.Size(106, 17);
            this.ChkSelectionFilter.TabIndex = 1;
            this.ChkSelectionFilter.Text = "alle Verfügbaren ";
            this.ChkSelectionFilter.UseVisualStyleBackColor = true;
            this.ChkSelectionFilter.CheckedChanged += new System.EventHandler(this.ChkSelectionFilter_CheckedChanged);
            // 
            // DbgrdSelectionAvailable
            // 
            this.DbgrdSelectionAvailable.AllowUserToAddRows = false;
            this.DbgrdSelectionAvailable.AllowUserToDeleteRows = false;
            this.DbgrdSelectionAvailable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TblPnlSelection.SetColumnSpan(this.DbgrdSelectionAvailable, 2);
            this.DbgrdSelectionAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbgrdSelectionAvailable.Location = new System.Drawing.Point(3, 52);
            this.DbgrdSelectionAvailable.MultiSelect = false;
            this.DbgrdSelectionAvailable.Name = "DbgrdSelectionAvailable";
            this.DbgrdSelectionAvailable.ReadOnly = true;
            this.DbgrdSelectionAvailable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DbgrdSelectionAvailable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DbgrdSelectionAvailable.Size = new System.Drawing.Size(391, 281);
            this.DbgrdSelectionAvailable.TabIndex = 2;
            this.DbgrdSelectionAvailable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DbgrdSelectionAvailable_CellMouseClick);
            this.DbgrdSelectionAvailable.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DbgrdSelectionAvailable_CellMouseEnter);
            this.DbgrdSelectionAvailable.Click += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.SelectionChanged += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            // 
            // EdtFilter
            // 
            this.TblPnlSelection.SetColumnSpan(this.EdtFilter, 2);
            this.EdtFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.EdtFilter.Location = new System.Drawing.Point(3, 3);
            this.EdtFilter.Name = "EdtFilter";
            this.EdtFilter.Size = new System.Drawing.Size(391, 20);
            this.EdtFilter.TabIndex = 0;
            this.EdtFilter.TextChanged += new System.EventHandler(this.EdtFilter_TextChanged);
            // 
            // UcSelectTapLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TblPnlSelection);
            this.Name = "UcSelectTapLayout";
            this.Size = new System.Drawing.Size(397, 336);
            this.TblPnlSelection.ResumeLayout(false);
            this.TblPnlSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
