namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    partial class UcWaiterRights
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
            this.tlpKeyBaseData = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserDisallowed = new System.Windows.Forms.Label();
            this.lblDebitWaiterDisallowed = new System.Windows.Forms.Label();
            this.lblPredrawWaiterDisallowed = new System.Windows.Forms.Label();
            this.lblCleaningDisallowed = new System.Windows.Forms.Label();
            this.lblManagerDisallowed = new System.Windows.Forms.Label();
            this.chkDebitWaiterDisallowed = new System.Windows.Forms.CheckBox();
            this.chkManagerDisallowed = new System.Windows.Forms.CheckBox();
            this.chkPredrawWaiterDisallowed = new System.Windows.Forms.CheckBox();
            this.chkUserDisallowed = new System.Windows.Forms.CheckBox();
            this.chkCleaningDisallowed = new System.Windows.Forms.CheckBox();
            this.tlpKeyBaseData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpKeyBaseData
            // 
            this.tlpKeyBaseData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpKeyBaseData.ColumnCount = 5;
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKeyBaseData.Controls.Add(this.lblUserDisallowed, 0, 1);
            this.tlpKeyBaseData.Controls.Add(this.lblDebitWaiterDisallowed, 0, 5);
            this.tlpKeyBaseData.Controls.Add(this.lblPredrawWaiterDisallowed, 0, 4);
            this.tlpKeyBaseData.Controls.Add(this.lblCleaningDisallowed, 0, 3);
            this.tlpKeyBaseData.Controls.Add(this.lblManagerDisallowed, 0, 2);
            this.tlpKeyBaseData.Controls.Add(this.chkDebitWaiterDisallowed, 1, 5);
            this.tlpKeyBaseData.Controls.Add(this.chkManagerDisallowed, 1, 2);
            this.tlpKeyBaseData.Controls.Add(this.chkPredrawWaiterDisallowed, 1, 4);
            this.tlpKeyBaseData.Controls.Add(this.chkUserDisallowed, 1, 1);
            this.tlpKeyBaseData.Controls.Add(this.chkCleaningDisallowed, 1, 3);
            this.tlpKeyBaseData.Location = new System.Drawing.Point(4, 4);
            this.tlpKeyBaseData.Name = "tlpKeyBaseData";
            this.tlpKeyBaseData.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tlpKeyBaseData.RowCount = 8;
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpKeyBaseData.Size = new System.Drawing.Size(402, 150);
            this.tlpKeyBaseData.TabIndex = 0;
            // 
            // lblUserDisallowed
            // 
            this.lblUserDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUserDisallowed.AutoSize = true;
            this.lblUserDisallowed.Location = new System.Drawing.Point(6, 5);
            this.lblUserDisallowed.Name = "lblUserDisallowed";
            this.lblUserDisallowed.Size = new System.Drawing.Size(90, 13);
            this.lblUserDisallowed.TabIndex = 0;
            this.lblUserDisallowed.Text = "lblUserDisallowed";
            // 
            // lblDebitWaiterDisallowed
            // 
            this.lblDebitWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDebitWaiterDisallowed.AutoSize = true;
            this.lblDebitWaiterDisallowed.Location = new System.Drawing.Point(6, 97);
            this.lblDebitWaiterDisallowed.Name = "lblDebitWaiterDisallowed";
            this.lblDebitWaiterDisallowed.Size = new System.Drawing.Size(124, 13);
            this.lblDebitWaiterDisallowed.TabIndex = 4;
            this.lblDebitWaiterDisallowed.Text = "lblDebitWaiterDisallowed";
            // 
            // lblPredrawWaiterDisallowed
            // 
            this.lblPredrawWaiterDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPredrawWaiterDisallowed.AutoSize = true;
            this.lblPredrawWaiterDisallowed.Location = new System.Drawing.Point(6, 74);
            this.lblPredrawWaiterDisallowed.Name = "lblPredrawWaiterDisallowed";
            this.lblPredrawWaiterDisallowed.Size = new System.Drawing.Size(138, 13);
            this.lblPredrawWaiterDisallowed.TabIndex = 3;
            this.lblPredrawWaiterDisallowed.Text = "lblPredrawWaiterDisallowed";
            // 
            // lblCleaningDisallowed
            // 
            this.lblCleaningDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCleaningDisallowed.AutoSize = true;
            this.lblCleaningDisallowed.Location = new System.Drawing.Point(6, 51);
            this.lblCleaningDisallowed.Name = "lblCleaningDisallowed";
            this.lblCleaningDisallowed.Size = new System.Drawing.Size(109, 13);
            this.lblCleaningDisallowed.TabIndex = 2;
            this.lblCleaningDisallowed.Text = "lblCleaningDisallowed";
            // 
            // lblManagerDisallowed
            // 
            this.lblManagerDisallowed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblManagerDisallowed.AutoSize = true;
            this.lblManagerDisallowed.Location = new System.Drawing.Point(6, 28);
            this.lblManagerDisallowed.Name = "lblManagerDisallowed";
            this.lblManagerDisallowed.Size = new System.Drawing.Size(110, 13);
            this.lblManagerDisallowed.TabIndex = 1;
            this.lblManagerDisallowed.Text = "lblManagerDisallowed";
            // 
            // chkDebitWaiterDisallowed
            // 
            this.chkDebitWaiterDisallowed.AutoSize = true;
            this.chkDebitWaiterDisallowed.Location = new System.Drawing.Point(150, 95);
            this.chkDebitWaiterDisallowed.Name = "chkDebitWaiterDisallowed";
            this.chkDebitWaiterDisallowed.Size = new System.Drawing.Size(151, 17);
            this.chkDebitWaiterDisallowed.TabIndex = 9;
            this.chkDebitWaiterDisallowed.Text = "chkDebitWaiterDisallowed";
            this.chkDebitWaiterDisallowed.UseVisualStyleBackColor = true;
            this.chkDebitWaiterDisallowed.CheckedChanged += new System.EventHandler(this.ChkDebitWaiterDisallowed_CheckedChanged);
            // 
            // chkManagerDisallowed
            // 
            this.chkManagerDisallowed.AutoSize = true;
            this.chkManagerDisallowed.Location = new System.Drawing.Point(150, 26);
            this.chkManagerDisallowed.Name = "chkManagerDisallowed";
            this.chkManagerDisallowed.Size = new System.Drawing.Size(137, 17);
            this.chkManagerDisallowed.TabIndex = 6;
            this.chkManagerDisallowed.Text = "chkManagerDisallowed";
            this.chkManagerDisallowed.UseVisualStyleBackColor = true;
            this.chkManagerDisallowed.CheckedChanged += new System.EventHandler(this.ChkManagerDisallowed_CheckedChanged);
            // 
            // chkPredrawWaiterDisallowed
            // 
            this.chkPredrawWaiterDisallowed.AutoSize = true;
            this.chkPredrawWaiterDisallowed.Location = new System.Drawing.Point(150, 72);
            this.chkPredrawWaiterDisallowed.Name = "chkPredrawWaiterDisallowed";
            this.chkPredrawWaiterDisallowed.Size = new System.Drawing.Size(165, 17);
            this.chkPredrawWaiterDisallowed.TabIndex = 8;
            this.chkPredrawWaiterDisallowed.Text = "chkPredrawWaiterDisallowed";
            this.chkPredrawWaiterDisallowed.UseVisualStyleBackColor = true;
            this.chkPredrawWaiterDisallowed.CheckedChanged += new System.EventHandler(this.ChkPredrawWaiterDisallowed_CheckedChanged);
            // 
            // chkUserDisallowed
            // 
            this.chkUserDisallowed.AutoSize = true;
            this.chkUserDisallowed.Location = new System.Drawing.Point(150, 3);
            this.chkUserDisallowed.Name = "chkUserDisallowed";
            this.chkUserDisallowed.Size = new System.Drawing.Size(117, 17);
            this.chkUserDisallowed.TabIndex = 5;
            this.chkUserDisallowed.Text = "chkUserDisallowed";
            this.chkUserDisallowed.UseVisualStyleBackColor = true;
            this.chkUserDisallowed.CheckedChanged += new System.EventHandler(this.ChkUserDisallowed_CheckedChanged);
            // 
            // chkCleaningDisallowed
            // 
            this.chkCleaningDisallowed.AutoSize = true;
            this.chkCleaningDisallowed.Location = new System.Drawing.Point(150, 49);
            this.chkCleaningDisallowed.Name = "chkCleaningDisallowed";
            this.chkCleaningDisallowed.Size = new System.Drawing.Size(136, 17);
            this.chkCleaningDisallowed.TabIndex = 7;
            this.chkCleaningDisallowed.Text = "chkCleaningDisallowed";
            this.chkCleaningDisallowed.UseVisualStyleBackColor = true;
            this.chkCleaningDisallowed.CheckedChanged += new System.EventHandler(this.ChkCleaningDisallowed_CheckedChanged);
            // 
            // UcWaiterRights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpKeyBaseData);
            this.Name = "UcWaiterRights";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(410, 158);
            this.tlpKeyBaseData.ResumeLayout(false);
            this.tlpKeyBaseData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpKeyBaseData;
        private System.Windows.Forms.Label lblUserDisallowed;
        private System.Windows.Forms.Label lblCleaningDisallowed;
        private System.Windows.Forms.Label lblPredrawWaiterDisallowed;
        private System.Windows.Forms.Label lblDebitWaiterDisallowed;
        private System.Windows.Forms.Label lblManagerDisallowed;
        private System.Windows.Forms.CheckBox chkDebitWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkManagerDisallowed;
        private System.Windows.Forms.CheckBox chkPredrawWaiterDisallowed;
        private System.Windows.Forms.CheckBox chkUserDisallowed;
        private System.Windows.Forms.CheckBox chkCleaningDisallowed;
    }
}
