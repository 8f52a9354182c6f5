namespace ObsaTra.Formulare.Auswahllisten
{
    partial class UcInfo
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tbInfoText = new System.Windows.Forms.TextBox();
            this.LblPgmVersion = new System.Windows.Forms.Label();
            this.LblPgmVersionData = new System.Windows.Forms.Label();
            this.LblDBVersion = new System.Windows.Forms.Label();
            this.LblDBVersionData = new System.Windows.Forms.Label();
            this.LblPgmName = new System.Windows.Forms.Label();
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
            // LblPgmVersion
            // 
            this.LblPgmVersion.AutoSize = true;
            this.LblPgmVersion.Location = new System.Drawing.Point(14, 50);
            this.LblPgmVersion.Name = "LblPgmVersion";
            this.LblPgmVersion.Size = new System.Drawing.Size(77, 13);
            this.LblPgmVersion.TabIndex = 9;
            this.LblPgmVersion.Text = "LblPgmVersion";
            // 
            // LblPgmVersionData
            // 
            this.LblPgmVersionData.AutoSize = true;
            this.LblPgmVersionData.Location = new System.Drawing.Point(97, 50);
            this.LblPgmVersionData.Name = "LblPgmVersionData";
            this.LblPgmVersionData.Size = new System.Drawing.Size(40, 13);
            this.LblPgmVersionData.TabIndex = 10;
            this.LblPgmVersionData.Text = "1.1.1.1";
            // 
            // LblDBVersion
            // 
            this.LblDBVersion.AutoSize = true;
            this.LblDBVersion.Location = new System.Drawing.Point(14, 75);
            this.LblDBVersion.Name = "LblDBVersion";
            this.LblDBVersion.Size = new System.Drawing.Size(71, 13);
            this.LblDBVersion.TabIndex = 11;
            this.LblDBVersion.Text = "LblDBVersion";
            // 
            // LblDBVersionData
            // 
            this.LblDBVersionData.AutoSize = true;
            this.LblDBVersionData.Location = new System.Drawing.Point(97, 75);
            this.LblDBVersionData.Name = "LblDBVersionData";
            this.LblDBVersionData.Size = new System.Drawing.Size(22, 13);
            this.LblDBVersionData.TabIndex = 12;
            this.LblDBVersionData.Text = "1.2";
            // 
            // LblPgmName
            // 
            this.LblPgmName.AutoSize = true;
            this.LblPgmName.Location = new System.Drawing.Point(134, 22);
            this.LblPgmName.Name = "LblPgmName";
            this.LblPgmName.Size = new System.Drawing.Size(138, 13);
            this.LblPgmName.TabIndex = 13;
            this.LblPgmName.Text = "ObsaTra Configurator";
            // 
            // UcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LblPgmName);
            this.Controls.Add(this.LblDBVersionData);
            this.Controls.Add(this.LblDBVersion);
            this.Controls.Add(this.LblPgmVersionData);
            this.Controls.Add(this.LblPgmVersion);
            this.Controls.Add(this.tbInfoText);
            this.Name = "UcInfo";
            this.Size = new System.Drawing.Size(858, 528);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbInfoText;
        private System.Windows.Forms.Label LblPgmVersion;
        private System.Windows.Forms.Label LblPgmVersionData;
        private System.Windows.Forms.Label LblDBVersion;
        private System.Windows.Forms.Label LblDBVersionData;
        private System.Windows.Forms.Label LblPgmName;
    }
}
