namespace ObsaTra.Formulare.Auswahllisten
{
    partial class ImportUserAndKey
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnImport = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.dgvSourceData = new System.Windows.Forms.DataGridView();
            this.BtnFileOpen = new System.Windows.Forms.Button();
            this.chkbxAddCodes = new System.Windows.Forms.CheckBox();
            this.chkbxReplaceData = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceData)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnImport
            // 
            this.BtnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnImport.AutoSize = true;
            this.BtnImport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnImport.Enabled = false;
            this.BtnImport.Image = global::ObsaTra.Properties.Resources.Download_32px;
            this.BtnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnImport.Location = new System.Drawing.Point(11, 382);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(108, 38);
            this.BtnImport.TabIndex = 0;
            this.BtnImport.Text = "Import";
            this.BtnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnImport.UseVisualStyleBackColor = false;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(668, 382);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(113, 38);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Abbrechen";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // dgvSourceData
            // 
            this.dgvSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSourceData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSourceData.Location = new System.Drawing.Point(11, 49);
            this.dgvSourceData.MultiSelect = false;
            this.dgvSourceData.Name = "dgvSourceData";
            this.dgvSourceData.ReadOnly = true;
            this.dgvSourceData.Size = new System.Drawing.Size(773, 246);
            this.dgvSourceData.TabIndex = 29;
            // 
            // BtnFileOpen
            // 
            this.BtnFileOpen.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.BtnFileOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnFileOpen.Location = new System.Drawing.Point(11, 12);
            this.BtnFileOpen.Name = "BtnFileOpen";
            this.BtnFileOpen.Size = new System.Drawing.Size(108, 31);
            this.BtnFileOpen.TabIndex = 27;
            this.BtnFileOpen.Text = "Datei Öffnen";
            this.BtnFileOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnFileOpen.UseVisualStyleBackColor = true;
            this.BtnFileOpen.Click += new System.EventHandler(this.BtnFileOpen_Click);
            // 
            // chkbxAddCodes
            // 
            this.chkbxAddCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbxAddCodes.AutoSize = true;
            this.chkbxAddCodes.Checked = true;
            this.chkbxAddCodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxAddCodes.Location = new System.Drawing.Point(11, 319);
            this.chkbxAddCodes.Name = "chkbxAddCodes";
            this.chkbxAddCodes.Size = new System.Drawing.Size(256, 17);
            this.chkbxAddCodes.TabIndex = 30;
            this.chkbxAddCodes.Text = "Neue Schlüsselcodes den Benutzern hinzufügen";
            this.chkbxAddCodes.UseVisualStyleBackColor = true;
            // 
            // chkbxReplaceData
            // 
            this.chkbxReplaceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbxReplaceData.AutoSize = true;
            this.chkbxReplaceData.Location = new System.Drawing.Point(11, 342);
            this.chkbxReplaceData.Name = "chkbxReplaceData";
            this.chkbxReplaceData.Size = new System.Drawing.Size(269, 17);
            this.chkbxReplaceData.TabIndex = 31;
            this.chkbxReplaceData.Text = "Bestehende Benutzer und Schlüsselcodes ersetzen";
            this.chkbxReplaceData.UseVisualStyleBackColor = true;
            this.chkbxReplaceData.CheckedChanged += new System.EventHandler(this.ChkbxReplaceData_CheckedChanged);
            // 
            // ImportUserAndKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 432);
            this.Controls.Add(this.chkbxReplaceData);
            this.Controls.Add(this.chkbxAddCodes);
            this.Controls.Add(this.dgvSourceData);
            this.Controls.Add(this.BtnFileOpen);
            this.Controls.Add(this.BtnImport);
            this.Controls.Add(this.BtnCancel);
            this.Name = "ImportUserAndKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSourceData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Button BtnImport;
        public System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.DataGridView dgvSourceData;
        private System.Windows.Forms.Button BtnFileOpen;
        private System.Windows.Forms.CheckBox chkbxAddCodes;
        private System.Windows.Forms.CheckBox chkbxReplaceData;
    }
}
