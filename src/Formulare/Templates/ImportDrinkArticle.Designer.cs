namespace ObsaTra.Formulare.Templates
{
    partial class ImportDrinkArticle
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbxSeperator = new System.Windows.Forms.ComboBox();
            this.dgvImportData = new System.Windows.Forms.DataGridView();
            this.cmbxShortName = new System.Windows.Forms.ComboBox();
            this.cmbxPlu = new System.Windows.Forms.ComboBox();
            this.cmbxName = new System.Windows.Forms.ComboBox();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.dgvSourceData = new System.Windows.Forms.DataGridView();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.lblPlu = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblShortName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.AutoSize = true;
            this.btnImport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnImport.Image = global::ObsaTra.Properties.Resources.Download_32px;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(11, 491);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(108, 38);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Import";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.BtnEImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(666, 491);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(113, 38);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cmbxSeperator
            // 
            this.cmbxSeperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbxSeperator.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbxSeperator.FormattingEnabled = true;
            this.cmbxSeperator.Location = new System.Drawing.Point(175, 15);
            this.cmbxSeperator.Name = "cmbxSeperator";
            this.cmbxSeperator.Size = new System.Drawing.Size(37, 26);
            this.cmbxSeperator.TabIndex = 28;
            this.cmbxSeperator.SelectedIndexChanged += new System.EventHandler(this.CmbxSeperator_SelectedIndexChanged);
            // 
            // dgvImportData
            // 
            this.dgvImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvImportData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImportData.Location = new System.Drawing.Point(11, 288);
            this.dgvImportData.Name = "dgvImportData";
            this.dgvImportData.Size = new System.Drawing.Size(768, 197);
            this.dgvImportData.TabIndex = 33;
            // 
            // cmbxShortName
            // 
            this.cmbxShortName.FormattingEnabled = true;
            this.cmbxShortName.Location = new System.Drawing.Point(293, 261);
            this.cmbxShortName.Name = "cmbxShortName";
            this.cmbxShortName.Size = new System.Drawing.Size(121, 21);
            this.cmbxShortName.TabIndex = 32;
            this.cmbxShortName.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // cmbxPlu
            // 
            this.cmbxPlu.FormattingEnabled = true;
            this.cmbxPlu.Location = new System.Drawing.Point(11, 262);
            this.cmbxPlu.Name = "cmbxPlu";
            this.cmbxPlu.Size = new System.Drawing.Size(95, 21);
            this.cmbxPlu.TabIndex = 30;
            this.cmbxPlu.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // cmbxName
            // 
            this.cmbxName.FormattingEnabled = true;
            this.cmbxName.Items.AddRange(new object[] {
            "aaaaaaaaaaaaaaaaaa",
            "bbbbbbbbb",
            "ccccccccccc"});
            this.cmbxName.Location = new System.Drawing.Point(112, 261);
            this.cmbxName.Name = "cmbxName";
            this.cmbxName.Size = new System.Drawing.Size(175, 21);
            this.cmbxName.TabIndex = 31;
            this.cmbxName.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // lblSeperator
            // 
            this.lblSeperator.AutoSize = true;
            this.lblSeperator.Location = new System.Drawing.Point(125, 21);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(44, 13);
            this.lblSeperator.TabIndex = 35;
            this.lblSeperator.Text = "Trenner";
            // 
            // dgvSourceData
            // 
            this.dgvSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSourceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceData.Location = new System.Drawing.Point(11, 49);
            this.dgvSourceData.MultiSelect = false;
            this.dgvSourceData.Name = "dgvSourceData";
            this.dgvSourceData.ReadOnly = true;
            this.dgvSourceData.Size = new System.Drawing.Size(771, 180);
            this.dgvSourceData.TabIndex = 29;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Image = global::ObsaTra.Properties.Resources.Download_16px;
            this.btnFileOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFileOpen.Location = new System.Drawing.Point(11, 12);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(108, 31);
            this.btnFileOpen.TabIndex = 27;
            this.btnFileOpen.Text = "Datei Öffnen";
            this.btnFileOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.BtnFileOpen_Click);
            // 
            // lblPlu
            // 
            this.lblPlu.AutoSize = true;
            this.lblPlu.Location = new System.Drawing.Point(12, 246);
            this.lblPlu.Name = "lblPlu";
            this.lblPlu.Size = new System.Drawing.Size(35, 13);
            this.lblPlu.TabIndex = 36;
            this.lblPlu.Text = "label1";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(109, 245);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 37;
            this.lblName.Text = "label2";
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Location = new System.Drawing.Point(290, 245);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Size = new System.Drawing.Size(70, 13);
            this.lblShortName.TabIndex = 38;
            this.lblShortName.Text = "lblShortName";
            // 
            // ImportDrinkArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 541);
            this.Controls.Add(this.lblShortName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPlu);
            this.Controls.Add(this.cmbxSeperator);
            this.Controls.Add(this.dgvImportData);
            this.Controls.Add(this.cmbxShortName);
            this.Controls.Add(this.cmbxPlu);
            this.Controls.Add(this.cmbxName);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.dgvSourceData);
            this.Controls.Add(this.btnFileOpen);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancel);
            this.Name = "ImportDrinkArticle";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Button btnImport;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbxSeperator;
        private System.Windows.Forms.DataGridView dgvImportData;
        private System.Windows.Forms.ComboBox cmbxShortName;
        private System.Windows.Forms.ComboBox cmbxPlu;
        private System.Windows.Forms.ComboBox cmbxName;
        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.DataGridView dgvSourceData;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Label lblPlu;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblShortName;
    }
}
