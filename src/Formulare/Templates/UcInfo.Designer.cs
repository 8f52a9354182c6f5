namespace ObsaTra.Formulare.Templates {
    partial class UcInfo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent () {
            this.tbInfoText = new System.Windows.Forms.TextBox();
            this.lblPgmVersion = new System.Windows.Forms.Label();
            this.lblPgmVersionData = new System.Windows.Forms.Label();
            this.lblDBVersion = new System.Windows.Forms.Label();
            this.lblDBVersionData = new System.Windows.Forms.Label();
            this.lblPgmName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbInfoText
            // 
            this.tbInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbInfoText.BackColor = System.Drawing.SystemColors.Window;
            this.tbInfoText.Location = new System.Drawing.Point(17, 101);
            this.tbInfoText.Multiline = true;
            this.tbInfoText.Name = "tbInfoText";
            this.tbInfoText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbInfoText.Size = new System.Drawing.Size(815, 373);
            this.tbInfoText.TabIndex = 8;
            this.tbInfoText.Text = "Infotext";
            this.tbInfoText.WordWrap = false;
            // 
            // lblPgmVersion
            // 
            this.lblPgmVersion.AutoSize = true;
            this.lblPgmVersion.Location = new System.Drawing.Point(14, 50);
            this.lblPgmVersion.Name = "lblPgmVersion";
            this.lblPgmVersion.Size = new System.Drawing.Size(77, 13);
            this.lblPgmVersion.TabIndex = 9;
            this.lblPgmVersion.Text = "lblPgmVersion";
            // 
            // lblPgmVersionData
            // 
            this.lblPgmVersionData.AutoSize = true;
            this.lblPgmVersionData.Location = new System.Drawing.Point(97, 50);
            this.lblPgmVersionData.Name = "lblPgmVersionData";
            this.lblPgmVersionData.Size = new System.Drawing.Size(40, 13);
            this.lblPgmVersionData.TabIndex = 10;
            this.lblPgmVersionData.Text = "1.1.1.1";
            // 
            // lblDBVersion
            // 
            this.lblDBVersion.AutoSize = true;
            this.lblDBVersion.Location = new System.Drawing.Point(14, 75);
            this.lblDBVersion.Name = "lblDBVersion";
            this.lblDBVersion.Size = new System.Drawing.Size(71, 13);
            this.lblDBVersion.TabIndex = 11;
            this.lblDBVersion.Text = "lblDBVersion";
            // 
            // lblDBVersionData
            // 
            this.lblDBVersionData.AutoSize = true;
            this.lblDBVersionData.Location = new System.Drawing.Point(97, 75);
            this.lblDBVersionData.Name = "lblDBVersionData";
            this.lblDBVersionData.Size = new System.Drawing.Size(22, 13);
            this.lblDBVersionData.TabIndex = 12;
            this.lblDBVersionData.Text = "1.2";
            // 
            // lblPgmName
            // 
            this.lblPgmName.AutoSize = true;
            this.lblPgmName.Location = new System.Drawing.Point(134, 22);
            this.lblPgmName.Name = "lblPgmName";
            this.lblPgmName.Size = new System.Drawing.Size(138, 13);
            this.lblPgmName.TabIndex = 13;
            this.lblPgmName.Text = "ObsaTra Configurator";
            // 
            // UcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPgmName);
            this.Controls.Add(this.lblDBVersionData);
            this.Controls.Add(this.lblDBVersion);
            this.Controls.Add(this.lblPgmVersionData);
            this.Controls.Add(this.lblPgmVersion);
            this.Controls.Add(this.tbInfoText);
            this.Name = "UcInfo";
            this.Size = new System.Drawing.Size(858, 528);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbInfoText;
        private System.Windows.Forms.Label lblPgmVersion;
        private System.Windows.Forms.Label lblPgmVersionData;
        private System.Windows.Forms.Label lblDBVersion;
        private System.Windows.Forms.Label lblDBVersionData;
        private System.Windows.Forms.Label lblPgmName;
    }
}
