namespace ObsaTra.Formulare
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvImportData = new System.Windows.Forms.DataGridView();
            this.cmbxShortName1 = new System.Windows.Forms.ComboBox();
            this.cmbxPlu = new System.Windows.Forms.ComboBox();
            this.cmbxName = new System.Windows.Forms.ComboBox();
            this.dgvSourceData = new System.Windows.Forms.DataGridView();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.lblPlu = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblShortName1 = new System.Windows.Forms.Label();
            this.cmbxShortName2 = new System.Windows.Forms.ComboBox();
            this.lblShortName2 = new System.Windows.Forms.Label();
            this.lblWg = new System.Windows.Forms.Label();
            this.cmbxWg = new System.Windows.Forms.ComboBox();
            this.lblCashArticleName = new System.Windows.Forms.Label();
            this.cmbxCashArticleName = new System.Windows.Forms.ComboBox();
            this.cmbxDescription = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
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
            this.btnImport.TabIndex = 9;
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
            this.btnCancel.Location = new System.Drawing.Point(829, 491);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(113, 38);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // dgvImportData
            // 
            this.dgvImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvImportData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImportData.Location = new System.Drawing.Point(11, 288);
            this.dgvImportData.Name = "dgvImportData";
            this.dgvImportData.Size = new System.Drawing.Size(931, 197);
            this.dgvImportData.TabIndex = 8;
            // 
            // cmbxShortName1
            // 
            this.cmbxShortName1.FormattingEnabled = true;
            this.cmbxShortName1.Location = new System.Drawing.Point(293, 261);
            this.cmbxShortName1.Name = "cmbxShortName1";
            this.cmbxShortName1.Size = new System.Drawing.Size(121, 21);
            this.cmbxShortName1.TabIndex = 4;
            this.cmbxShortName1.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // cmbxPlu
            // 
            this.cmbxPlu.FormattingEnabled = true;
            this.cmbxPlu.Location = new System.Drawing.Point(11, 262);
            this.cmbxPlu.Name = "cmbxPlu";
            this.cmbxPlu.Size = new System.Drawing.Size(95, 21);
            this.cmbxPlu.TabIndex = 2;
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
            this.cmbxName.TabIndex = 3;
            this.cmbxName.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // dgvSourceData
            // 
            this.dgvSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSourceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceData.Location = new System.Drawing.Point(11, 49);
            this.dgvSourceData.MultiSelect = false;
            this.dgvSourceData.Name = "dgvSourceData";
            this.dgvSourceData.ReadOnly = true;
            this.dgvSourceData.Size = new System.Drawing.Size(934, 180);
            this.dgvSourceData.TabIndex = 1;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Image = global::ObsaTra.Properties.Resources.Download_16px;
            this.btnFileOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFileOpen.Location = new System.Drawing.Point(11, 12);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(108, 31);
            this.btnFileOpen.TabIndex = 0;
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
            this.lblPlu.Size = new System.Drawing.Size(32, 13);
            this.lblPlu.TabIndex = 36;
            this.lblPlu.Text = "lblPlu";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(109, 245);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 13);
            this.lblName.TabIndex = 37;
            this.lblName.Text = "lblName";
            // 
            // lblShortName1
            // 
            this.lblShortName1.AutoSize = true;
            this.lblShortName1.Location = new System.Drawing.Point(290, 245);
            this.lblShortName1.Name = "lblShortName1";
            this.lblShortName1.Size = new System.Drawing.Size(76, 13);
            this.lblShortName1.TabIndex = 38;
            this.lblShortName1.Text = "lblShortName1";
            // 
            // cmbxShortName2
            // 
            this.cmbxShortName2.FormattingEnabled = true;
            this.cmbxShortName2.Location = new System.Drawing.Point(420, 262);
            this.cmbxShortName2.Name = "cmbxShortName2";
            this.cmbxShortName2.Size = new System.Drawing.Size(121, 21);
            this.cmbxShortName2.TabIndex = 5;
            this.cmbxShortName2.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // lblShortName2
            // 
            this.lblShortName2.AutoSize = true;
            this.lblShortName2.Location = new System.Drawing.Point(417, 245);
            this.lblShortName2.Name = "lblShortName2";
            this.lblShortName2.Size = new System.Drawing.Size(76, 13);
            this.lblShortName2.TabIndex = 40;
            this.lblShortName2.Text = "lblShortName2";
            // 
            // lblWg
            // 
            this.lblWg.AutoSize = true;
            this.lblWg.Location = new System.Drawing.Point(544, 245);
            this.lblWg.Name = "lblWg";
            this.lblWg.Size = new System.Drawing.Size(34, 13);
            this.lblWg.TabIndex = 41;
            this.lblWg.Text = "lblWg";
            // 
            // cmbxWg
            // 
            this.cmbxWg.FormattingEnabled = true;
            this.cmbxWg.Location = new System.Drawing.Point(547, 262);
            this.cmbxWg.Name = "cmbxWg";
            this.cmbxWg.Size = new System.Drawing.Size(97, 21);
            this.cmbxWg.TabIndex = 7;
            this.cmbxWg.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // lblCashArticleName
            // 
            this.lblCashArticleName.AutoSize = true;
            this.lblCashArticleName.Location = new System.Drawing.Point(647, 245);
            this.lblCashArticleName.Name = "lblCashArticleName";
            this.lblCashArticleName.Size = new System.Drawing.Size(78, 13);
            this.lblCashArticleName.TabIndex = 44;
            this.lblCashArticleName.Text = "lblKassenname";
            // 
            // cmbxCashArticleName
            // 
            this.cmbxCashArticleName.FormattingEnabled = true;
            this.cmbxCashArticleName.Items.AddRange(new object[] {
            "aaaaaaaaaaaaaaaaaa",
            "bbbbbbbbb",
            "ccccccccccc"});
            this.cmbxCashArticleName.Location = new System.Drawing.Point(650, 262);
            this.cmbxCashArticleName.Name = "cmbxCashArticleName";
            this.cmbxCashArticleName.Size = new System.Drawing.Size(148, 21);
            this.cmbxCashArticleName.TabIndex = 8;
            this.cmbxCashArticleName.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
            // 
            // cmbxDescription
            // 
            this.cmbxDescription.FormattingEnabled = true;
            this.cmbxDescription.Location = new System.Drawing.Point(804, 262);
            this.cmbxDescription.Name = "cmbxDescription";
            this.cmbxDescription.Size = new System.Drawing.Size(138, 21);
            this.cmbxDescription.TabIndex = 45;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(801, 245);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 46;
            this.lblDescription.Text = "lblDescription";
            // 
            // ImportDrinkArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 541);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cmbxDescription);
            this.Controls.Add(this.cmbxCashArticleName);
            this.Controls.Add(this.lblCashArticleName);
            this.Controls.Add(this.cmbxWg);
            this.Controls.Add(this.lblWg);
            this.Controls.Add(this.lblShortName2);
            this.Controls.Add(this.cmbxShortName2);
            this.Controls.Add(this.lblShortName1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPlu);
            this.Controls.Add(this.dgvImportData);
            this.Controls.Add(this.cmbxShortName1);
            this.Controls.Add(this.cmbxPlu);
            this.Controls.Add(this.cmbxName);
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

        #endregion

        public System.Windows.Forms.Button btnImport;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvImportData;
        private System.Windows.Forms.ComboBox cmbxShortName1;
        private System.Windows.Forms.ComboBox cmbxPlu;
        private System.Windows.Forms.ComboBox cmbxName;
        private System.Windows.Forms.DataGridView dgvSourceData;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Label lblPlu;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblShortName1;
        private System.Windows.Forms.ComboBox cmbxShortName2;
        private System.Windows.Forms.Label lblShortName2;
        private System.Windows.Forms.Label lblWg;
        private System.Windows.Forms.ComboBox cmbxWg;
        private System.Windows.Forms.Label lblCashArticleName;
        private System.Windows.Forms.ComboBox cmbxCashArticleName;
        private System.Windows.Forms.ComboBox cmbxDescription;
        private System.Windows.Forms.Label lblDescription;
    }
}
