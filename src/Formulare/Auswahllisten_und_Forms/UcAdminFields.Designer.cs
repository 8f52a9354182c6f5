namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    partial class UcAdminFields
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblActField;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView dtgrdFieldLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyNr;
        private System.Windows.Forms.ComboBox cmbxSscUser;
        public System.Windows.Forms.Button btnSetAll;
        private System.Windows.Forms.Label lblHeader;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblActField = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dtgrdFieldLevel = new System.Windows.Forms.DataGridView();
            this.keyNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbxSscUser = new System.Windows.Forms.ComboBox();
            this.btnSetAll = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdFieldLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActField
            // 
            this.lblActField.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblActField.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblActField.Location = new System.Drawing.Point(0, 0);
            this.lblActField.Name = "lblActField";
            this.lblActField.Size = new System.Drawing.Size(472, 34);
            this.lblActField.TabIndex = 41;
            this.lblActField.Text = "Liste aller Felder die nur ab einen bestimmten Level sichtbar sind";
            this.lblActField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.lblActField);
            this.pnlMain.Controls.Add(this.dtgrdFieldLevel);
            this.pnlMain.Location = new System.Drawing.Point(3, 86);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(472, 508);
            this.pnlMain.TabIndex = 46;
            // 
            // dtgrdFieldLevel
            // 
            this.dtgrdFieldLevel.AllowUserToResizeColumns = false;
            this.dtgrdFieldLevel.AllowUserToResizeRows = false;
            this.dtgrdFieldLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgrdFieldLevel.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtgrdFieldLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgrdFieldLevel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgrdFieldLevel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyNr});
            this.dtgrdFieldLevel.GridColor = System.Drawing.SystemColors.Info;
            this.dtgrdFieldLevel.Location = new System.Drawing.Point(3, 37);
            this.dtgrdFieldLevel.MultiSelect = false;
            this.dtgrdFieldLevel.Name = "dtgrdFieldLevel";
            this.dtgrdFieldLevel.Size = new System.Drawing.Size(466, 468);
            this.dtgrdFieldLevel.TabIndex = 45;
            this.dtgrdFieldLevel.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DtgrdFieldLevel_CellLeave);
            this.dtgrdFieldLevel.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DtgrdFieldLevel_DataError);
            // 
            // keyNr
            // 
            this.keyNr.HeaderText = "Column1";
            this.keyNr.Name = "keyNr";
            // 
            // cmbxSscUser
            // 
            this.cmbxSscUser.FormattingEnabled = true;
            this.cmbxSscUser.Location = new System.Drawing.Point(6, 55);
            this.cmbxSscUser.Name = "cmbxSscUser";
            this.cmbxSscUser.Size = new System.Drawing.Size(185, 21);
            this.cmbxSscUser.TabIndex = 48;
            this.cmbxSscUser.SelectedIndexChanged += new System.EventHandler(this.CmbxSscUser_SelectedIndexChanged);
            // 
            // btnSetAll
            // 
            this.btnSetAll.AutoSize = true;
            this.btnSetAll.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSetAll.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.btnSetAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetAll.Location = new System.Drawing.Point(197, 49);
            this.btnSetAll.Name = "btnSetAll";
            this.btnSetAll.Size = new System.Drawing.Size(91, 31);
            this.btnSetAll.TabIndex = 49;
            this.btnSetAll.Text = "btnSetAll";
            this.btnSetAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetAll.UseVisualStyleBackColor = false;
            this.btnSetAll.Click += new System.EventHandler(this.BtnSetAll_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(489, 40);
            this.lblHeader.TabIndex = 42;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcAdminFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnSetAll);
            this.Controls.Add(this.cmbxSscUser);
            this.Controls.Add(this.pnlMain);
            this.Name = "UcAdminFields";
            this.Size = new System.Drawing.Size(489, 597);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrdFieldLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
