/*
 * Shows a filterable, read-only grid of tap layouts so the user can pick one and, for some types,
 * mark it as main product. The constructor gathers the candidates from the reservoir's smart
 * products plus an optional extra tap layout, and stores the allowed type values and the mix valve
 * group. InitGridGrid builds the icon, description and group columns. FillGrid rebuilds the rows
 * from FilteredList and keeps each tap layout in its row's Tag; the filter box and the "alle
 * Verfügbaren" checkbox refill the grid on every change. A grid click or key press, or SaveData,
 * reads the current row back into selectedSmartProduct and updates the main-product checkbox, and
 * GetSelectedProduct and AsMainProduct expose the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using ObsaTra.Model;
using ObsaTra.Model.Settings;
using ObsaTra.Model.Data;
using ObsaTra.DataManager;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcSelectTapLayout : SmartUserControl
    {
        #region properties
        /// <summary>
        /// Set by grid click or key press and by SaveData, and cleared by Cancel and when SaveData
        /// finds no current row; GetSelectedProduct returns it.
        /// </summary>
        protected SmartProduct selectedSmartProduct;
        /// <summary>
        /// Unfiltered pool of candidates; FilteredList narrows it again each time FillGrid runs.
        /// </summary>
        protected List<SmartProduct> selectSmartProducts;
        /// <summary>
        /// Allowed type values kept as ints, so FilteredList compares them against an int cast of
        /// each tap layout's Type.
        /// </summary>
        private List<int> validTapLayoutTypeEnums;
        /// <summary>
        /// Group a row must belong to while "alle Verfügbaren" is unchecked.
        /// </summary>
        private int filterMixValveGroup;
        /// <summary>
        /// This tap layout passes the group test in FilteredList through EqualsDeep, even when its
        /// MixValveGroupId differs from filterMixValveGroup.
        /// </summary>
        private TapLayout additionalTapLayout;

        // Entwicklerstuff
        private Image imageTapPool = new Bitmap(Properties.Resources.Pooltaste_On_16px);
        /// <summary>
        /// GetImage hands one shared Bitmap per type to every matching row, and the Dispose in the
        /// designer part releases them.
        /// </summary>
        private Image imageMixMainIngedient = new Bitmap(Properties.Resources.Circuitboard_On_16px);
        private Image imageMixAdditionDosed = new Bitmap(Properties.Resources.Abbruch_On_16px);
        private Image imageMixAdditionManual = new Bitmap(Properties.Resources.Dauerportion_On_16px);
        private Image imagePause = new Bitmap(Properties.Resources.Personal_On_16px);
        #endregion properties

        #region construction
        /// <summary>
        /// Die Selectonsliste hier ist noch ungefiltert <br />
        /// </summary>
        public UcSelectTapLayout(FormConnector formConnector, List<TapLayoutTypeEnum> tapLayoutTypeEnums, int argFilterMixValveGroup, TapLayout argAdditionalTapLayout)
        {
            // Must run first so the grid and checkboxes exist before the settings below touch
            // them.
            InitializeComponent();

            SetFormConnector(formConnector);
            // Stays hidden until SmartProductSelected sees a type for which the main-product
            // choice is offered.
            this.ChkbxAsMain.Visible = false;

            FormUtils.SetMainFrameMidScheme(this, null);

            this.selectSmartProducts = new List<SmartProduct>();

            this.DbgrdSelectionAvailable.AutoGenerateColumns = false;
            this.DbgrdSelectionAvailable.AutoSize = true;
            // Removes the designer columns Column1 and Column2, leaving InitGridGrid's columns as
            // the only ones.
            this.DbgrdSelectionAvailable.Columns.Clear();
            this.DbgrdSelectionAvailable.ReadOnly = true;

            AddProducts(DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts().Cast<SmartProduct>().ToList());

            additionalTapLayout = argAdditionalTapLayout;
            // AddProduct ignores null, so a null argument adds no row, although the field above
            // still stores null.
            AddProduct(argAdditionalTapLayout);

            // int.MinValue means no group was given; passing int.MinValue yields group 1, while
            // passing 3 keeps 3.
            if (argFilterMixValveGroup == int.MinValue)
            {
                // Default
                this.filterMixValveGroup = 1;
            }
            else
            {
                this.filterMixValveGroup = argFilterMixValveGroup;
            }
            
            this.validTapLayoutTypeEnums = new List<int>();
            foreach (var tapLayoutTypeEnum in tapLayoutTypeEnums)
            {
                this.validTapLayoutTypeEnums.Add((int)tapLayoutTypeEnum);
            }
            
            TranslateComponent();

            ResetData();
        }
        #endregion construction

        #region access
        /// <summary>
        /// Builds the columns, then the rows, and always returns null.
        /// </summary>
        protected override SmartProduct LoadData()
        {
            this.InitGridGrid();
            this.FillGrid();
            return null;
        }

        protected override void UpdateData()
        {
        }

        /// <summary>
        /// FillGrid writes cells by index, so the order icon (0), description (1), group (2) must
        /// stay as added below.
        /// </summary>
        protected void InitGridGrid()
        {
            this.DbgrdSelectionAvailable.RowHeadersVisible = false;
            this.DbgrdSelectionAvailable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
            imgCol.HeaderText = "";
            imgCol.Width = 30;
            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewTextBoxColumn discription = FormUtils.NewTextBox(Ausgabetexte.Discription, "DisplayMemberValve", 130, int.MinValue);
            discription.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataGridViewTextBoxColumn mixValveGroupId = FormUtils.NewTextBox("Grp.", "MixValveGroupId", 30, int.MinValue);
            mixValveGroupId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DbgrdSelectionAvailable.Columns.Add(imgCol);
            DbgrdSelectionAvailable.Columns.Add(discription);
            DbgrdSelectionAvailable.Columns.Add(mixValveGroupId);
        }

        protected void FillGrid()
        {
            // Clearing first means the grid shows only the result of the current filter state, not
            // rows from earlier runs.
            this.DbgrdSelectionAvailable.Rows.Clear();

            foreach (SmartProduct smartProduct in FilteredList(GetProducts()))
            {
                TapLayout tapLayout = smartProduct as TapLayout;

                this.DbgrdSelectionAvailable.Rows.Add();

                // AllowUserToAddRows is false, so there is no trailing new-row placeholder and
                // RowCount - 1 is the row just added.
                this.DbgrdSelectionAvailable.Rows[this.DbgrdSelectionAvailable.RowCount - 1].Cells[0].Value = GetImage((int)tapLayout.Type);
                this.DbgrdSelectionAvailable.Rows[this.DbgrdSelectionAvailable.RowCount - 1].Cells[0].ToolTipText = Util.EnumTranslate(tapLayout.Type);
                this.DbgrdSelectionAvailable.Rows[this.DbgrdSelectionAvailable.RowCount - 1].Cells[1].Value = tapLayout.DisplayMemberValve;
                this.DbgrdSelectionAvailable.Rows[this.DbgrdSelectionAvailable.RowCount - 1].Cells[2].Value = tapLayout.DisplayMixValveGroupId;

                // The rows are not data-bound, so GetCurrentSmartProduct reads the selected tap
                // layout back from this Tag.
                this.DbgrdSelectionAvailable.Rows[this.DbgrdSelectionAvailable.RowCount - 1].Tag = tapLayout;
            }
        }

        /// <summary>
        /// Any value other than the four listed cases, including ints outside the enum, gets
        /// imagePause.
        /// </summary>
        private Image GetImage(int type)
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
                default: return imagePause;
            }
        }


        /// <summary>
        /// A row is kept when its description contains the filter text, ignoring case, and its type
        /// is in validTapLayoutTypeEnums. It must also meet one of three conditions: "alle
        /// Verfügbaren" is checked, it deep-equals additionalTapLayout, or its group equals
        /// filterMixValveGroup. Empty filter text matches every description. Example: with the
        /// filter "wa", group 1 and the box unchecked, a "Water" entry in group 2 is dropped unless
        /// it is the additional layout.
        /// </summary>
        protected List<SmartProduct> FilteredList(List<SmartProduct> TapLayouts)
        {
            string filterText = this.EdtFilter.Text.ToLower();
            List<SmartProduct> filtered = new List<SmartProduct>();

            foreach (SmartProduct smartProduct in TapLayouts)
            {
                TapLayout tapLayout = smartProduct as TapLayout;

                // An entry without a description never appears, whatever its type or group.
                if (tapLayout.DisplayMemberValve == null)
                {
                    // skip
                    continue;
                }


                if (tapLayout.DisplayMemberValve.ToLower().Contains(filterText) && validTapLayoutTypeEnums.Contains((int)tapLayout.Type))
                {
                    if (this.ChkSelectionFilter.Checked || tapLayout.EqualsDeep(additionalTapLayout) || tapLayout.MixValveGroupId == this.filterMixValveGroup)
                    {
                        filtered.Add(smartProduct);
                    }
                }
            }

            return filtered;
        }
        #endregion access

        #region work
        private void TranslateComponent()
        {
        }

        /// <summary>
        /// Only a TapLayout changes the checkbox. For MIX_MAIN_INGEDIENT and MIX_ADDITION_MANUAL it
        /// is shown and keeps its earlier checked state; every other type unchecks and hides it, so
        /// AsMainProduct then returns false.
        /// </summary>
        internal void SmartProductSelected(SmartProduct smartProduct)
        {
            TapLayout tapLayout = smartProduct as TapLayout;
            if (tapLayout != null)
            {
                switch (tapLayout.Type)
                {
                    case TapLayoutTypeEnum.TAP_POOL:
                    case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                        // Solche Kombinationen gibt aber es nicht
                        this.ChkbxAsMain.Checked = false;
                        this.ChkbxAsMain.Visible = false;
                        break;
                    case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                        this.ChkbxAsMain.Visible = true;
                        break;
                    default:
                        this.ChkbxAsMain.Checked = false;
                        this.ChkbxAsMain.Visible = false;
                        break;
                }
            }
        }


        /// <summary>
        /// Takes the grid's current row as the final choice and returns true even when nothing is
        /// selected.
        /// </summary>
        public override bool SaveData()
        {
            if (this.DbgrdSelectionAvailable.CurrentRow != null)
            {
                selectedSmartProduct = GetCurrentSmartProduct(this.DbgrdSelectionAvailable.CurrentRow);
                if (selectedSmartProduct != null)
                {
                    this.SmartProductSelected(selectedSmartProduct);
                }
            }
            else
            {
                selectedSmartProduct = null;
            }
            return true;
        }

        /// <summary>
        /// After a cancel, GetSelectedProduct returns null.
        /// </summary>
        internal override void Cancel(object sender, EventArgs e)
        {
            selectedSmartProduct = null;
        }

        /// <summary>
        /// Always false, since the control edits no data.
        /// </summary>
        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// A null list is ignored, and entries already in the pool are not checked for, so
        /// duplicates remain.
        /// </summary>
        protected void AddProducts(List<SmartProduct> smartProducts)
        {
            if (smartProducts != null)
            {
                this.selectSmartProducts.AddRange(smartProducts);
            }
        }

        protected void AddProduct(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                this.selectSmartProducts.Add(smartProduct);
            }
        }

        public SmartProduct GetSelectedProduct()
        {
            return selectedSmartProduct;
        }

        /// <summary>
        /// Checking visibility as well guards against a checked state left over while the box is
        /// hidden.
        /// </summary>
        public bool AsMainProduct()
        {
            if (this.ChkbxAsMain.Visible && this.ChkbxAsMain.Checked)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it show up in the next
        /// FillGrid.
        /// </summary>
        protected List<SmartProduct> GetProducts()
        {
            return this.selectSmartProducts;
        }
        #endregion work

        #region events
        /// <summary>
        /// Every keystroke rebuilds the grid.
        /// </summary>
        private void EdtFilter_TextChanged(object sender, EventArgs e)
        {
            this.FillGrid();
        }

        private void ChkSelectionFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.FillGrid();
        }

        /// <summary>
        /// Shared by Click and KeyPress. If there is no current row the selection becomes null and
        /// the checkbox is left unchanged.
        /// </summary>
        private void DbgrdSelectionAvailable_SelectSmartProduct(object sender, EventArgs e)
        {
            this.selectedSmartProduct = GetCurrentSmartProduct(this.DbgrdSelectionAvailable.CurrentRow);

            if (this.selectedSmartProduct != null)
            {
                this.SmartProductSelected(this.selectedSmartProduct);
            }
        }

        /// <summary>
        /// Prefers DataBoundItem for bound rows and falls back to the Tag set by FillGrid; a null
        /// row, or an item that is not a SmartProduct, gives null.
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
        #endregion events
    }
}
