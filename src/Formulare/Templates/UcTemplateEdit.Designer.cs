namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplateEdit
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
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblImage = new System.Windows.Forms.Label();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.cmbxTemplates = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveNew = new System.Windows.Forms.Button();
            this.btnSaveAdd = new System.Windows.Forms.Button();
            this.edtDescription = new System.Windows.Forms.TextBox();
            this.rdbtnAddStep = new System.Windows.Forms.RadioButton();
            this.rdbtnNewTemplate = new System.Windows.Forms.RadioButton();
            this.edtJsonStr = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.BackgroundImage = global::ObsaTra.Properties.Resources.folder_16px;
            this.btnLoadImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLoadImage.Location = new System.Drawing.Point(486, 56);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(109, 25);
            this.btnLoadImage.TabIndex = 62;
            this.btnLoadImage.Text = "btnLoadImage";
            this.btnLoadImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.BtnLoadImage_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(657, 40);
            this.lblHeader.TabIndex = 63;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(28, 62);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(46, 13);
            this.lblImage.TabIndex = 1;
            this.lblImage.Text = "lblImage";
            // 
            // lblTemplate
            // 
            this.lblTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(24, 467);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(61, 13);
            this.lblTemplate.TabIndex = 4;
            this.lblTemplate.Text = "lblTemplate";
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbImage.Location = new System.Drawing.Point(177, 50);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(292, 166);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 62;
            this.pbImage.TabStop = false;
            // 
            // cmbxTemplates
            // 
            this.cmbxTemplates.FormattingEnabled = true;
            this.cmbxTemplates.Location = new System.Drawing.Point(177, 299);
            this.cmbxTemplates.Name = "cmbxTemplates";
            this.cmbxTemplates.Size = new System.Drawing.Size(419, 21);
            this.cmbxTemplates.TabIndex = 66;
            this.cmbxTemplates.SelectedIndexChanged += new System.EventHandler(this.CmbxTemplates_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSaveNew);
            this.groupBox1.Controls.Add(this.lblImage);
            this.groupBox1.Controls.Add(this.btnSaveAdd);
            this.groupBox1.Controls.Add(this.pbImage);
            this.groupBox1.Controls.Add(this.btnLoadImage);
            this.groupBox1.Controls.Add(this.edtDescription);
            this.groupBox1.Controls.Add(this.rdbtnAddStep);
            this.groupBox1.Controls.Add(this.cmbxTemplates);
            this.groupBox1.Controls.Add(this.rdbtnNewTemplate);
            this.groupBox1.Location = new System.Drawing.Point(27, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 384);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            // 
            // btnSaveNew
            // 
            this.btnSaveNew.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnSaveNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveNew.Location = new System.Drawing.Point(177, 236);
            this.btnSaveNew.Name = "btnSaveNew";
            this.btnSaveNew.Size = new System.Drawing.Size(418, 43);
            this.btnSaveNew.TabIndex = 72;
            this.btnSaveNew.Text = "button1";
            this.btnSaveNew.UseVisualStyleBackColor = true;
            this.btnSaveNew.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnSaveAdd
            // 
            this.btnSaveAdd.Image = global::ObsaTra.Properties.Resources.Speichern_On_32px;
            this.btnSaveAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAdd.Location = new System.Drawing.Point(177, 326);
            this.btnSaveAdd.Name = "btnSaveAdd";
            this.btnSaveAdd.Size = new System.Drawing.Size(419, 43);
            this.btnSaveAdd.TabIndex = 71;
            this.btnSaveAdd.Text = "btnSave";
            this.btnSaveAdd.UseVisualStyleBackColor = true;
            this.btnSaveAdd.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // edtDescription
            // 
            this.edtDescription.Location = new System.Drawing.Point(179, 15);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(418, 20);
            this.edtDescription.TabIndex = 67;
            // 
            // rdbtnAddStep
            // 
            this.rdbtnAddStep.AutoSize = true;
            this.rdbtnAddStep.Location = new System.Drawing.Point(18, 299);
            this.rdbtnAddStep.Name = "rdbtnAddStep";
            this.rdbtnAddStep.Size = new System.Drawing.Size(143, 17);
            this.rdbtnAddStep.TabIndex = 1;
            this.rdbtnAddStep.Text = "Weiteren Schritt anfügen";
            this.rdbtnAddStep.UseVisualStyleBackColor = true;
            this.rdbtnAddStep.CheckedChanged += new System.EventHandler(this.RdbtnAddStep_CheckedChanged);
            // 
            // rdbtnNewTemplate
            // 
            this.rdbtnNewTemplate.AutoSize = true;
            this.rdbtnNewTemplate.Checked = true;
            this.rdbtnNewTemplate.Location = new System.Drawing.Point(18, 16);
            this.rdbtnNewTemplate.Name = "rdbtnNewTemplate";
            this.rdbtnNewTemplate.Size = new System.Drawing.Size(143, 17);
            this.rdbtnNewTemplate.TabIndex = 0;
            this.rdbtnNewTemplate.TabStop = true;
            this.rdbtnNewTemplate.Text = "neues Template erstellen";
            this.rdbtnNewTemplate.UseVisualStyleBackColor = true;
            this.rdbtnNewTemplate.CheckedChanged += new System.EventHandler(this.RdbtnNewTemplate_CheckedChanged);
            // 
            // edtJsonStr
            // 
            this.edtJsonStr.Enabled = false;
            this.edtJsonStr.Location = new System.Drawing.Point(27, 501);
            this.edtJsonStr.Multiline = true;
            this.edtJsonStr.Name = "edtJsonStr";
            this.edtJsonStr.Size = new System.Drawing.Size(611, 115);
            this.edtJsonStr.TabIndex = 72;
            // 
            // UcTemplateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtJsonStr);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.lblHeader);
            this.Name = "UcTemplateEdit";
            this.Size = new System.Drawing.Size(657, 633);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.ComboBox cmbxTemplates;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox edtDescription;
        private System.Windows.Forms.RadioButton rdbtnAddStep;
        private System.Windows.Forms.RadioButton rdbtnNewTemplate;
        private System.Windows.Forms.Button btnSaveAdd;
        private System.Windows.Forms.TextBox edtJsonStr;
        private System.Windows.Forms.Button btnSaveNew;
    }
}
