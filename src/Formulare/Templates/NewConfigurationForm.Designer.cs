namespace ObsaTra.Formulare.Templates
{
    partial class NewConfigurationForm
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
            this.tlpGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.lblModulNr = new System.Windows.Forms.Label();
            this.drpHwPlattform = new System.Windows.Forms.ComboBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.nmModulNr = new System.Windows.Forms.NumericUpDown();
            this.edtSscFileName = new System.Windows.Forms.TextBox();
            this.lblFilePathValue = new System.Windows.Forms.Label();
            this.btnSelectFilePath = new System.Windows.Forms.Button();
            this.btnSelectFilePathAndName = new System.Windows.Forms.Button();
            this.lblHwPlattform = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnCreateConfig = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tlpGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmModulNr)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGlobal
            // 
            this.tlpGlobal.AutoSize = true;
            this.tlpGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpGlobal.ColumnCount = 3;
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGlobal.Controls.Add(this.lblModulNr, 0, 3);
            this.tlpGlobal.Controls.Add(this.drpHwPlattform, 1, 4);
            this.tlpGlobal.Controls.Add(this.lblFileName, 0, 2);
            this.tlpGlobal.Controls.Add(this.lblFilePath, 0, 1);
            this.tlpGlobal.Controls.Add(this.nmModulNr, 1, 3);
            this.tlpGlobal.Controls.Add(this.edtSscFileName, 1, 2);
            this.tlpGlobal.Controls.Add(this.lblFilePathValue, 1, 1);
            this.tlpGlobal.Controls.Add(this.btnSelectFilePath, 2, 1);
            this.tlpGlobal.Controls.Add(this.btnSelectFilePathAndName, 2, 2);
            this.tlpGlobal.Controls.Add(this.lblHwPlattform, 0, 4);
            this.tlpGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.tlpGlobal.Name = "tlpGlobal";
            this.tlpGlobal.Padding = new System.Windows.Forms.Padding(5);
            this.tlpGlobal.RowCount = 6;
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGlobal.Size = new System.Drawing.Size(498, 211);
            this.tlpGlobal.TabIndex = 0;
            // 
            // lblModulNr
            // 
            this.lblModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModulNr.AutoSize = true;
            this.lblModulNr.Location = new System.Drawing.Point(8, 76);
            this.lblModulNr.Name = "lblModulNr";
            this.lblModulNr.Size = new System.Drawing.Size(57, 13);
            this.lblModulNr.TabIndex = 37;
            this.lblModulNr.Text = "lblModulNr";
            // 
            // drpHwPlattform
            // 
            this.drpHwPlattform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpHwPlattform.BackColor = System.Drawing.SystemColors.Window;
            this.drpHwPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpHwPlattform.FormattingEnabled = true;
            this.drpHwPlattform.Location = new System.Drawing.Point(88, 99);
            this.drpHwPlattform.Name = "drpHwPlattform";
            this.drpHwPlattform.Size = new System.Drawing.Size(121, 21);
            this.drpHwPlattform.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(8, 49);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(61, 13);
            this.lblFileName.TabIndex = 36;
            this.lblFileName.Text = "lblFileName";
            // 
            // lblFilePath
            // 
            this.lblFilePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(8, 19);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(55, 13);
            this.lblFilePath.TabIndex = 43;
            this.lblFilePath.Text = "lblFilePath";
            // 
            // nmModulNr
            // 
            this.nmModulNr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nmModulNr.Location = new System.Drawing.Point(88, 73);
            this.nmModulNr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmModulNr.Name = "nmModulNr";
            this.nmModulNr.Size = new System.Drawing.Size(120, 20);
            this.nmModulNr.TabIndex = 2;
            this.nmModulNr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edtSscFileName
            // 
            this.edtSscFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.edtSscFileName.Location = new System.Drawing.Point(88, 45);
            this.edtSscFileName.Name = "edtSscFileName";
            this.edtSscFileName.Size = new System.Drawing.Size(337, 20);
            this.edtSscFileName.TabIndex = 1;
            // 
            // lblFilePathValue
            // 
            this.lblFilePathValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilePathValue.AutoSize = true;
            this.lblFilePathValue.Location = new System.Drawing.Point(88, 19);
            this.lblFilePathValue.Name = "lblFilePathValue";
            this.lblFilePathValue.Size = new System.Drawing.Size(82, 13);
            this.lblFilePathValue.TabIndex = 0;
            this.lblFilePathValue.Text = "lblFilePathValue";
            // 
            // btnSelectFilePath
            // 
            this.btnSelectFilePath.AutoSize = true;
            this.btnSelectFilePath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectFilePath.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSelectFilePath.Location = new System.Drawing.Point(431, 13);
            this.btnSelectFilePath.Name = "btnSelectFilePath";
            this.btnSelectFilePath.Size = new System.Drawing.Size(36, 25);
            this.btnSelectFilePath.TabIndex = 4;
            this.btnSelectFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFilePath.UseVisualStyleBackColor = false;
            this.btnSelectFilePath.Click += new System.EventHandler(this.BtnSelectFilePath_Click);
            // 
            // btnSelectFilePathAndName
            // 
            this.btnSelectFilePathAndName.AutoSize = true;
            this.btnSelectFilePathAndName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectFilePathAndName.Image = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnSelectFilePathAndName.Location = new System.Drawing.Point(431, 44);
            this.btnSelectFilePathAndName.Name = "btnSelectFilePathAndName";
            this.btnSelectFilePathAndName.Size = new System.Drawing.Size(36, 23);
            this.btnSelectFilePathAndName.TabIndex = 5;
            this.btnSelectFilePathAndName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFilePathAndName.UseVisualStyleBackColor = false;
            this.btnSelectFilePathAndName.Click += new System.EventHandler(this.BtnSelectFilePathAndName_Click);
            // 
            // lblHwPlattform
            // 
            this.lblHwPlattform.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHwPlattform.AutoSize = true;
            this.lblHwPlattform.Location = new System.Drawing.Point(8, 103);
            this.lblHwPlattform.Name = "lblHwPlattform";
            this.lblHwPlattform.Size = new System.Drawing.Size(74, 13);
            this.lblHwPlattform.TabIndex = 40;
            this.lblHwPlattform.Text = "lblHwPlattform";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.BtnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(381, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(114, 36);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Abbrechen";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnCreateConfig
            // 
            this.BtnCreateConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnCreateConfig.AutoSize = true;
            this.BtnCreateConfig.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnCreateConfig.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.BtnCreateConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCreateConfig.Location = new System.Drawing.Point(3, 7);
            this.BtnCreateConfig.Name = "BtnCreateConfig";
            this.BtnCreateConfig.Size = new System.Drawing.Size(110, 38);
            this.BtnCreateConfig.TabIndex = 0;
            this.BtnCreateConfig.Text = "CreateConfig";
            this.BtnCreateConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCreateConfig.UseVisualStyleBackColor = false;
            this.BtnCreateConfig.Click += new System.EventHandler(this.BtnCreateConfig_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.BtnCreateConfig);
            this.pnlFooter.Controls.Add(this.BtnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 159);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(498, 52);
            this.pnlFooter.TabIndex = 1;
            // 
            // NewConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 211);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.tlpGlobal);
            this.Name = "NewConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewConfigurationForm";
            this.tlpGlobal.ResumeLayout(false);
            this.tlpGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmModulNr)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpGlobal;
        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Button BtnCreateConfig;
        public System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblModulNr;
        private System.Windows.Forms.NumericUpDown nmModulNr;
        private System.Windows.Forms.ComboBox drpHwPlattform;
        private System.Windows.Forms.Label lblHwPlattform;
        private System.Windows.Forms.TextBox edtSscFileName;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblFilePathValue;
        public System.Windows.Forms.Button btnSelectFilePath;
        public System.Windows.Forms.Button btnSelectFilePathAndName;
    }
}
