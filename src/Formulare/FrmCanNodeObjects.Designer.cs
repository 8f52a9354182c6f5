namespace ObsaTra.Formulare
{
    partial class FrmCanNodeObjects
    {
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblModule = new System.Windows.Forms.Label();
            this.drpModule = new System.Windows.Forms.ComboBox();
            this.dtgCanNodeObjects = new System.Windows.Forms.DataGridView();
            this.keyNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCanNodeObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.button1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 453);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1028, 52);
            this.pnlFooter.TabIndex = 29;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnClose.Image = global::ObsaTra.Properties.Resources.Ok_On_32px;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(3, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 42);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "btnClose";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button1.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(911, 7);
            this.button1.Name = "button1";
            this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button1.Size = new System.Drawing.Size(114, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "Abbrechen";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblModule);
            this.pnlMain.Controls.Add(this.drpModule);
            this.pnlMain.Controls.Add(this.dtgCanNodeObjects);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1028, 453);
            this.pnlMain.TabIndex = 47;
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Location = new System.Drawing.Point(12, 37);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(52, 13);
            this.lblModule.TabIndex = 48;
            this.lblModule.Text = "lblModule";
            // 
            // drpModule
            // 
            this.drpModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpModule.FormattingEnabled = true;
            this.drpModule.Location = new System.Drawing.Point(101, 34);
            this.drpModule.Name = "drpModule";
            this.drpModule.Size = new System.Drawing.Size(194, 21);
            this.drpModule.TabIndex = 49;
            this.drpModule.SelectedIndexChanged += new System.EventHandler(this.DrpModule_SelectedIndexChanged);
            // 
            // dtgCanNodeObjects
            // 
            this.dtgCanNodeObjects.AllowUserToResizeColumns = false;
            this.dtgCanNodeObjects.AllowUserToResizeRows = false;
            this.dtgCanNodeObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgCanNodeObjects.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dtgCanNodeObjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgCanNodeObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgCanNodeObjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyNr});
            this.dtgCanNodeObjects.GridColor = System.Drawing.SystemColors.Info;
            this.dtgCanNodeObjects.Location = new System.Drawing.Point(12, 76);
            this.dtgCanNodeObjects.MultiSelect = false;
            this.dtgCanNodeObjects.Name = "dtgCanNodeObjects";
            this.dtgCanNodeObjects.Size = new System.Drawing.Size(1004, 358);
            this.dtgCanNodeObjects.TabIndex = 47;
            this.dtgCanNodeObjects.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DtgCanNodeObjects_CellEndEdit);
            this.dtgCanNodeObjects.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DtgrdTreeLevel_DataError);
            // 
            // keyNr
            // 
            this.keyNr.HeaderText = "Column1";
            this.keyNr.Name = "keyNr";
            // 
            // FrmCanNodeObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1028, 505);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Name = "FrmCanNodeObjects";
            this.Text = "Form1";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgCanNodeObjects)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView dtgCanNodeObjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyNr;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.ComboBox drpModule;
    }
}
