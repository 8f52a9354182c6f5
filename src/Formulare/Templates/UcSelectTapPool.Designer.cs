namespace ObsaTra.Formulare.Templates
{
    partial class UcSelectTapPool
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.TableLayoutPanel TblPnlSelection;
        protected System.Windows.Forms.CheckBox ChkbxAsMain;
        protected System.Windows.Forms.CheckBox ChkSelectionFilter;
        public System.Windows.Forms.DataGridView DbgrdSelectionAvailable;
        protected System.Windows.Forms.TextBox EdtFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TblPnlSelection = new System.Windows.Forms.TableLayoutPanel();
            this.ChkbxAsMain = new System.Windows.Forms.CheckBox();
            this.ChkSelectionFilter = new System.Windows.Forms.CheckBox();
            this.DbgrdSelectionAvailable = new System.Windows.Forms.DataGridView();
            this.EdtFilter = new System.Windows.Forms.TextBox();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TblPnlSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).BeginInit();
            this.SuspendLayout();
            // 
            // TblPnlSelection
            // 
            this.TblPnlSelection.AutoSize = true;
            this.TblPnlSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TblPnlSelection.ColumnCount = 2;
            this.TblPnlSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TblPnlSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TblPnlSelection.Controls.Add(this.ChkbxAsMain, 1, 2);
            this.TblPnlSelection.Controls.Add(this.ChkSelectionFilter, 0, 2);
            this.TblPnlSelection.Controls.Add(this.DbgrdSelectionAvailable, 0, 3);
            this.TblPnlSelection.Controls.Add(this.EdtFilter, 0, 1);
            this.TblPnlSelection.Dock = System.Windows.Forms.DockStyle.Left;
            this.TblPnlSelection.Location = new System.Drawing.Point(0, 0);
            this.TblPnlSelection.Name = "TblPnlSelection";
            this.TblPnlSelection.RowCount = 4;
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TblPnlSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TblPnlSelection.Size = new System.Drawing.Size(225, 300);
            this.TblPnlSelection.TabIndex = 1;
            // 
            // ChkbxAsMain
            // 
            this.ChkbxAsMain.AutoSize = true;
            this.ChkbxAsMain.Location = new System.Drawing.Point(115, 29);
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
            this.DbgrdSelectionAvailable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.TblPnlSelection.SetColumnSpan(this.DbgrdSelectionAvailable, 2);
            this.DbgrdSelectionAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbgrdSelectionAvailable.Location = new System.Drawing.Point(3, 52);
            this.DbgrdSelectionAvailable.MultiSelect = false;
            this.DbgrdSelectionAvailable.Name = "DbgrdSelectionAvailable";
            this.DbgrdSelectionAvailable.ReadOnly = true;
            this.DbgrdSelectionAvailable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DbgrdSelectionAvailable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DbgrdSelectionAvailable.Size = new System.Drawing.Size(219, 245);
            this.DbgrdSelectionAvailable.TabIndex = 2;
            this.DbgrdSelectionAvailable.Click += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.DoubleClick += new System.EventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            this.DbgrdSelectionAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DbgrdSelectionAvailable_SelectSmartProduct);
            // 
            // EdtFilter
            // 
            this.TblPnlSelection.SetColumnSpan(this.EdtFilter, 2);
            this.EdtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EdtFilter.Location = new System.Drawing.Point(3, 3);
            this.EdtFilter.Name = "EdtFilter";
            this.EdtFilter.Size = new System.Drawing.Size(219, 20);
            this.EdtFilter.TabIndex = 0;
            this.EdtFilter.TextChanged += new System.EventHandler(this.EdtFilter_TextChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // UcSelectTapPool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.TblPnlSelection);
            this.MinimumSize = new System.Drawing.Size(100, 300);
            this.Name = "UcSelectTapPool";
            this.Size = new System.Drawing.Size(225, 300);
            this.TblPnlSelection.ResumeLayout(false);
            this.TblPnlSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbgrdSelectionAvailable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
