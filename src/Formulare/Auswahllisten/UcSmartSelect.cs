/*
 * A Windows Forms user control that lets the user pick one SmartProduct from a read-only grid.
 * Subclasses add candidates with AddProduct or AddProducts and read them back with GetProducts.
 * Changing the filter text or the filter checkbox calls SetGridDataSource. A click, double-click
 * or key press on the grid turns the current row into a product, stores it, and passes it to the
 * SmartProductSelected hook. SaveData re-reads the current row and Cancel clears the choice;
 * callers then read the outcome from GetSelectedProduct and AsMainProduct.
 */
using ObsaTra.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public partial class UcSmartSelect : SmartUserControl
    {
        /// <summary>
        /// Holds the last chosen product. Grid events and SaveData set it, Cancel clears it, and it
        /// is null while nothing is chosen.
        /// </summary>
        protected SmartProduct selectedSmartProduct = null;
        /// <summary>
        /// Holds the candidates collected by AddProduct and AddProducts. It is created in the
        /// constructor, so the add methods never meet a null list.
        /// </summary>
        protected List<SmartProduct> selectSmartProducts = null;

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region CtorSelect
        public UcSmartSelect()
        {
            // This runs first, so the settings below override the designer's. For example, the
            // scroll bars become Both instead of the designer's Vertical.
            InitializeComponent();
            // The checkbox starts hidden, so AsMainProduct returns false unless a subclass makes
            // the box visible.
            ChkbxAsMain.Visible = false;
            FormUtils.SetMainFrameMidScheme(this, null);
            selectSmartProducts = new List<SmartProduct>();

            DbgrdSelectionAvailable.AutoGenerateColumns = false;
            DbgrdSelectionAvailable.AutoSize = true;
            // Designer columns are removed and auto-generation is off, so whatever binds data must
            // add its own columns.
            DbgrdSelectionAvailable.Columns.Clear();
            DbgrdSelectionAvailable.ReadOnly = true;
            DbgrdSelectionAvailable.ScrollBars = ScrollBars.Both;
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region Base info and methods
        public override bool SaveData()
        {
            // update current product
            if (DbgrdSelectionAvailable.CurrentRow != null)
                selectedSmartProduct = DbgrdSelectionAvailable.CurrentRow.DataBoundItem as SmartProduct;
            else
                selectedSmartProduct = null;
            // SaveData always reports success. With no current row it resets the selection to null
            // instead of keeping an earlier pick.
            return true;
        }

        protected override void UpdateData()
        {
        }

        public override void Cancel(Object sender, EventArgs e)
        {
            // After a cancel, GetSelectedProduct returns null until the user picks again.
            selectedSmartProduct = null;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        public override bool DataChanged()
        {
            // No edits are tracked, so this control never reports unsaved changes.
            return false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        protected void AddProducts(List<SmartProduct> smartProducts)
        {
            // A null list is ignored. Items are appended without any check for duplicates.
            if (smartProducts != null)
                selectSmartProducts.AddRange(smartProducts);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        protected void AddProduct(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                selectSmartProducts.Add(smartProduct);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        public SmartProduct GetSelectedProduct()
        {
            return selectedSmartProduct;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////

        public bool AsMainProduct()
        {
            // A box that is checked but hidden still counts as false. Only a visible, checked box
            // gives true.
            if (ChkbxAsMain.Visible && ChkbxAsMain.Checked)
                return true;
            return false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        protected List<SmartProduct> GetProducts()
        {
            // Returns the list itself, not a copy, so a caller's changes alter the stored
            // candidates.
            return selectSmartProducts;
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region Filter und Grids
        private void EdtFilter_TextChanged(object sender, EventArgs e)
        {
            // The text filter and the checkbox both rebuild the grid source through the same
            // method.
            SetGridDataSource();
        }

        private void ChkSelectionFilter_CheckedChanged(object sender, EventArgs e)
        {
            SetGridDataSource();
        }

      
        /// <summary>
        /// Click, DoubleClick and KeyPress all share this handler. The field is overwritten even
        /// when the row gives null, but the hook is called only for a real product.
        /// </summary>
        private void DbgrdSelectionAvailable_SelectSmartProduct(object sender, EventArgs e)
        {
            selectedSmartProduct = GetCurrentSmartProduct(DbgrdSelectionAvailable.CurrentRow);
            if (selectedSmartProduct != null)
                SmartProductSelected(selectedSmartProduct);
        }

        public SmartProduct GetCurrentSmartProduct(DataGridViewRow dataGridViewRow)
        {
            SmartProduct smartProduct = null;
            if (dataGridViewRow != null)
            {
                // A bound row carries its product in DataBoundItem, while an unbound row falls
                // back to Tag. The result is null for a null row or for an item that is not a
                // SmartProduct.
                if (dataGridViewRow.DataBoundItem != null)
                    smartProduct = dataGridViewRow.DataBoundItem as SmartProduct;
                else
                    smartProduct = dataGridViewRow.Tag as SmartProduct;
            }
            return smartProduct;
        }

        /// <summary>
        /// This hook is empty here. Subclasses override it to react as soon as a product is picked
        /// in the grid.
        /// </summary>
        virtual internal void SmartProductSelected(SmartProduct smartProduct)
        { }



        private void DbgrdSelectionAvailable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void DbgrdSelectionAvailable_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.CheckBox ChkSelectionFilter;
        public System.Windows.Forms.DataGridView DbgrdSelectionAvailable;
        protected System.Windows.Forms.TextBox EdtFilter;
        protected System.Windows.Forms.TableLayoutPanel TblPnlSelection;
        protected System.Windows.Forms.CheckBox ChkbxAsMain;

        private void InitializeComponent()
        {
            this.ChkSelectionFilter = new System.Windows.Forms.CheckBox();
            this.DbgrdSelectionAvailable = new System.Windows.Forms.DataGridView();
            this.EdtFilter = new System.Windows.Forms.TextBox();
            this.ChkbxAsMain = new System.Windows.Forms.CheckBox();
            this.TblPnlSelection = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).BeginInit();
            this.TblPnlSelection.SuspendLayout();
            this.SuspendLayout();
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
            this.DbgrdSelectionAvailable.Size = new System.Drawing.Size(402, 326);
            this.DbgrdSelectionAvailable.TabIndex = 2;
            this.DbgrdSelectionAvailable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DbgrdSelectionAvailable_CellMouseClick);
            this.DbgrdSelectionAvailable.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DbgrdSelectionAvailable_CellMouseEnter);
            this.DbgrdSelectionAvailable.Click += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.DoubleClick += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            // 
            // EdtFilter
            // 
            this.TblPnlSelection.SetColumnSpan(this.EdtFilter, 2);
            this.EdtFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.EdtFilter.Location = new System.Drawing.Point(3, 3);
            this.EdtFilter.Name = "EdtFilter";
            this.EdtFilter.Size = new System.Drawing.Size(402, 20);
            this.EdtFilter.TabIndex = 0;
            this.EdtFilter.TextChanged += new System.EventHandler(this.EdtFilter_TextChanged);
            // 
            // ChkbxAsMain
            // 
            this.ChkbxAsMain.AutoSize = true;
            this.ChkbxAsMain.Location = new System.Drawing.Point(125, 29);
            this.ChkbxAsMain.Name = "ChkbxAsMain";
            this.ChkbxAsMain.Size = new System.Drawing.Size(107, 17);
            this.ChkbxAsMain.TabIndex = 3;
            this.ChkbxAsMain.Text = "als Hauptprodukt";
            this.ChkbxAsMain.UseVisualStyleBackColor = true;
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
            this.TblPnlSelection.Size = new System.Drawing.Size(408, 381);
            this.TblPnlSelection.TabIndex = 0;
            // 
            // UcSmartSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TblPnlSelection);
            this.Name = "UcSmartSelect";
            this.Size = new System.Drawing.Size(408, 381);
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).EndInit();
            this.TblPnlSelection.ResumeLayout(false);
            this.TblPnlSelection.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
