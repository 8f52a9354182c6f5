namespace ObsaTra.Formulare
{
    partial class UcHeader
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
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblNewNewEntryPossible = new System.Windows.Forms.Label();
            this.lblMyToolTip = new System.Windows.Forms.Label();
            this.chkbxAdditionalFields = new System.Windows.Forms.CheckBox();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlError = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(3, 13);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(58, 13);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "Überschrift";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewNewEntryPossible
            // 
            this.lblNewNewEntryPossible.AutoSize = true;
            this.lblNewNewEntryPossible.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNewNewEntryPossible.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewNewEntryPossible.Location = new System.Drawing.Point(743, 0);
            this.lblNewNewEntryPossible.Name = "lblNewNewEntryPossible";
            this.lblNewNewEntryPossible.Padding = new System.Windows.Forms.Padding(5);
            this.lblNewNewEntryPossible.Size = new System.Drawing.Size(134, 23);
            this.lblNewNewEntryPossible.TabIndex = 7;
            this.lblNewNewEntryPossible.Text = "lblNewNewEntryPossible";
            this.lblNewNewEntryPossible.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewNewEntryPossible.Visible = false;
            // 
            // lblMyToolTip
            // 
            this.lblMyToolTip.AutoSize = true;
            this.lblMyToolTip.BackColor = System.Drawing.SystemColors.Info;
            this.lblMyToolTip.Location = new System.Drawing.Point(6, 5);
            this.lblMyToolTip.Name = "lblMyToolTip";
            this.lblMyToolTip.Size = new System.Drawing.Size(63, 13);
            this.lblMyToolTip.TabIndex = 7;
            this.lblMyToolTip.Text = "lblMyTooltip";
            this.lblMyToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMyToolTip.Visible = false;
            // 
            // chkbxAdditionalFields
            // 
            this.chkbxAdditionalFields.AutoSize = true;
            this.chkbxAdditionalFields.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkbxAdditionalFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxAdditionalFields.Location = new System.Drawing.Point(615, 0);
            this.chkbxAdditionalFields.Name = "chkbxAdditionalFields";
            this.chkbxAdditionalFields.Size = new System.Drawing.Size(128, 44);
            this.chkbxAdditionalFields.TabIndex = 9;
            this.chkbxAdditionalFields.Text = "chkbxAdditionalFields";
            this.chkbxAdditionalFields.UseVisualStyleBackColor = true;
            this.chkbxAdditionalFields.CheckedChanged += new System.EventHandler(this.ChkbxAdditionalFields_CheckedChanged);
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplate.BackgroundImage = global::ObsaTra.Properties.Resources.Template_Play_32;
            this.btnTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Location = new System.Drawing.Point(9, 13);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(28, 28);
            this.btnTemplate.TabIndex = 8;
            this.btnTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplate.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Controls.Add(this.btnTemplate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(877, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(43, 44);
            this.panel1.TabIndex = 11;
            // 
            // pnlError
            // 
            this.pnlError.BackgroundImage = global::ObsaTra.Properties.Resources.Error_On_32px;
            this.pnlError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlError.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlError.Location = new System.Drawing.Point(0, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(56, 44);
            this.pnlError.TabIndex = 5;
            this.pnlError.MouseEnter += new System.EventHandler(this.PnlError_MouseEnter);
            this.pnlError.MouseLeave += new System.EventHandler(this.PnlError_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblMyToolTip);
            this.panel2.Controls.Add(this.lblHeader);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(56, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(559, 44);
            this.panel2.TabIndex = 13;
            // 
            // UcHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.chkbxAdditionalFields);
            this.Controls.Add(this.lblNewNewEntryPossible);
            this.Controls.Add(this.panel1);
            this.Name = "UcHeader";
            this.Size = new System.Drawing.Size(920, 44);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblNewNewEntryPossible;
        public System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Label lblMyToolTip;
        private System.Windows.Forms.CheckBox chkbxAdditionalFields;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.Panel panel2;
    }
}
