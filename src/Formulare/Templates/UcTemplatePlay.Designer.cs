namespace ObsaTra.Formulare.Templates
{
    partial class UcTemplatePlay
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
            this.ltpSelectTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblImage = new System.Windows.Forms.Label();
            this.cmbxTemplates = new System.Windows.Forms.ComboBox();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnExecuteTemplate = new System.Windows.Forms.Button();
            this.ltpSelectTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // ltpSelectTemplate
            // 
            this.ltpSelectTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ltpSelectTemplate.ColumnCount = 3;
            this.ltpSelectTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.45324F));
            this.ltpSelectTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.54676F));
            this.ltpSelectTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.ltpSelectTemplate.Controls.Add(this.lblDescription, 0, 0);
            this.ltpSelectTemplate.Controls.Add(this.lblImage, 0, 1);
            this.ltpSelectTemplate.Controls.Add(this.cmbxTemplates, 1, 0);
            this.ltpSelectTemplate.Controls.Add(this.pbImage, 1, 1);
            this.ltpSelectTemplate.Location = new System.Drawing.Point(16, 56);
            this.ltpSelectTemplate.Name = "ltpSelectTemplate";
            this.ltpSelectTemplate.RowCount = 3;
            this.ltpSelectTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.06818F));
            this.ltpSelectTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.93182F));
            this.ltpSelectTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.ltpSelectTemplate.Size = new System.Drawing.Size(424, 198);
            this.ltpSelectTemplate.TabIndex = 68;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 5);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "lblDescription";
            // 
            // lblImage
            // 
            this.lblImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(3, 100);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(46, 13);
            this.lblImage.TabIndex = 1;
            this.lblImage.Text = "lblImage";
            // 
            // cmbxTemplates
            // 
            this.cmbxTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxTemplates.FormattingEnabled = true;
            this.cmbxTemplates.Location = new System.Drawing.Point(93, 3);
            this.cmbxTemplates.Name = "cmbxTemplates";
            this.cmbxTemplates.Size = new System.Drawing.Size(290, 21);
            this.cmbxTemplates.TabIndex = 71;
            this.cmbxTemplates.SelectedIndexChanged += new System.EventHandler(this.CmbxTemplates_SelectedIndexChanged);
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(93, 27);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(180, 147);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 62;
            this.pbImage.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(448, 40);
            this.lblHeader.TabIndex = 67;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExecuteTemplate
            // 
            this.btnExecuteTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecuteTemplate.Image = global::ObsaTra.Properties.Resources.Duplicate_32px;
            this.btnExecuteTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecuteTemplate.Location = new System.Drawing.Point(15, 260);
            this.btnExecuteTemplate.Name = "btnExecuteTemplate";
            this.btnExecuteTemplate.Size = new System.Drawing.Size(425, 45);
            this.btnExecuteTemplate.TabIndex = 71;
            this.btnExecuteTemplate.Text = "btnExecuteTemplate";
            this.btnExecuteTemplate.UseVisualStyleBackColor = true;
            this.btnExecuteTemplate.Click += new System.EventHandler(this.BtnExecuteTemplate_Click);
            // 
            // UcTemplatePlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExecuteTemplate);
            this.Controls.Add(this.ltpSelectTemplate);
            this.Controls.Add(this.lblHeader);
            this.Name = "UcTemplatePlay";
            this.Size = new System.Drawing.Size(448, 317);
            this.ltpSelectTemplate.ResumeLayout(false);
            this.ltpSelectTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel ltpSelectTemplate;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ComboBox cmbxTemplates;
        private System.Windows.Forms.Button btnExecuteTemplate;
    }
}
