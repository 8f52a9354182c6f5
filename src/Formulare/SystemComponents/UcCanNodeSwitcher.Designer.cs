namespace ObsaTra.Formulare.SystemComponents;

partial class UcCanNodeSwitcher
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
            this.tlpSwitcher = new System.Windows.Forms.TableLayoutPanel();
            this.lblSw2_Dip1 = new System.Windows.Forms.Label();
            this.lblSw2_Dip2 = new System.Windows.Forms.Label();
            this.lblSw1_Dip1 = new System.Windows.Forms.Label();
            this.lblSw1_Dip2 = new System.Windows.Forms.Label();
            this.pbxSw2 = new System.Windows.Forms.PictureBox();
            this.pbxSw1 = new System.Windows.Forms.PictureBox();
            this.lblSw2_Dip1_Info = new System.Windows.Forms.Label();
            this.lblSw1_Dip1_Info = new System.Windows.Forms.Label();
            this.lblSw1_Dip2_Info = new System.Windows.Forms.Label();
            this.lblSw2_Dip2_Info = new System.Windows.Forms.Label();
            this.tlpSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSw1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpSwitcher
            // 
            this.tlpSwitcher.ColumnCount = 3;
            this.tlpSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tlpSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSwitcher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSwitcher.Controls.Add(this.lblSw2_Dip1, 0, 0);
            this.tlpSwitcher.Controls.Add(this.lblSw2_Dip2, 0, 1);
            this.tlpSwitcher.Controls.Add(this.lblSw1_Dip1, 0, 2);
            this.tlpSwitcher.Controls.Add(this.lblSw1_Dip2, 0, 3);
            this.tlpSwitcher.Controls.Add(this.pbxSw2, 1, 0);
            this.tlpSwitcher.Controls.Add(this.pbxSw1, 1, 2);
            this.tlpSwitcher.Controls.Add(this.lblSw2_Dip1_Info, 2, 0);
            this.tlpSwitcher.Controls.Add(this.lblSw1_Dip1_Info, 2, 2);
            this.tlpSwitcher.Controls.Add(this.lblSw1_Dip2_Info, 2, 3);
            this.tlpSwitcher.Controls.Add(this.lblSw2_Dip2_Info, 2, 1);
            this.tlpSwitcher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSwitcher.Location = new System.Drawing.Point(0, 0);
            this.tlpSwitcher.Name = "tlpSwitcher";
            this.tlpSwitcher.RowCount = 4;
            this.tlpSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSwitcher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSwitcher.Size = new System.Drawing.Size(507, 114);
            this.tlpSwitcher.TabIndex = 0;
            // 
            // lblSw2_Dip1
            // 
            this.lblSw2_Dip1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw2_Dip1.AutoSize = true;
            this.lblSw2_Dip1.Location = new System.Drawing.Point(3, 7);
            this.lblSw2_Dip1.Name = "lblSw2_Dip1";
            this.lblSw2_Dip1.Size = new System.Drawing.Size(59, 13);
            this.lblSw2_Dip1.TabIndex = 21;
            this.lblSw2_Dip1.Text = "SW2 Dip 1";
            // 
            // lblSw2_Dip2
            // 
            this.lblSw2_Dip2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw2_Dip2.AutoSize = true;
            this.lblSw2_Dip2.Location = new System.Drawing.Point(3, 35);
            this.lblSw2_Dip2.Name = "lblSw2_Dip2";
            this.lblSw2_Dip2.Size = new System.Drawing.Size(59, 13);
            this.lblSw2_Dip2.TabIndex = 22;
            this.lblSw2_Dip2.Text = "SW2 Dip 2";
            // 
            // lblSw1_Dip1
            // 
            this.lblSw1_Dip1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw1_Dip1.AutoSize = true;
            this.lblSw1_Dip1.Location = new System.Drawing.Point(3, 63);
            this.lblSw1_Dip1.Name = "lblSw1_Dip1";
            this.lblSw1_Dip1.Size = new System.Drawing.Size(59, 13);
            this.lblSw1_Dip1.TabIndex = 19;
            this.lblSw1_Dip1.Text = "SW1 Dip 1";
            // 
            // lblSw1_Dip2
            // 
            this.lblSw1_Dip2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw1_Dip2.AutoSize = true;
            this.lblSw1_Dip2.Location = new System.Drawing.Point(3, 92);
            this.lblSw1_Dip2.Name = "lblSw1_Dip2";
            this.lblSw1_Dip2.Size = new System.Drawing.Size(59, 13);
            this.lblSw1_Dip2.TabIndex = 20;
            this.lblSw1_Dip2.Text = "SW1 Dip 2";
            // 
            // pbxSw2
            // 
            this.pbxSw2.BackgroundImage = global::ObsaTra.Properties.Resources.DIP_OFF_OFF;
            this.pbxSw2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxSw2.Location = new System.Drawing.Point(152, 3);
            this.pbxSw2.Name = "pbxSw2";
            this.tlpSwitcher.SetRowSpan(this.pbxSw2, 2);
            this.pbxSw2.Size = new System.Drawing.Size(56, 50);
            this.pbxSw2.TabIndex = 28;
            this.pbxSw2.TabStop = false;
            // 
            // pbxSw1
            // 
            this.pbxSw1.BackgroundImage = global::ObsaTra.Properties.Resources.DIP_OFF_ON;
            this.pbxSw1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxSw1.Location = new System.Drawing.Point(152, 59);
            this.pbxSw1.Name = "pbxSw1";
            this.tlpSwitcher.SetRowSpan(this.pbxSw1, 2);
            this.pbxSw1.Size = new System.Drawing.Size(56, 52);
            this.pbxSw1.TabIndex = 27;
            this.pbxSw1.TabStop = false;
            // 
            // lblSw2_Dip1_Info
            // 
            this.lblSw2_Dip1_Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw2_Dip1_Info.AutoSize = true;
            this.lblSw2_Dip1_Info.Location = new System.Drawing.Point(214, 7);
            this.lblSw2_Dip1_Info.Name = "lblSw2_Dip1_Info";
            this.lblSw2_Dip1_Info.Size = new System.Drawing.Size(90, 13);
            this.lblSw2_Dip1_Info.TabIndex = 25;
            this.lblSw2_Dip1_Info.Text = "lblSw2_Dip1_Info";
            // 
            // lblSw1_Dip1_Info
            // 
            this.lblSw1_Dip1_Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw1_Dip1_Info.AutoSize = true;
            this.lblSw1_Dip1_Info.Location = new System.Drawing.Point(214, 63);
            this.lblSw1_Dip1_Info.Name = "lblSw1_Dip1_Info";
            this.lblSw1_Dip1_Info.Size = new System.Drawing.Size(90, 13);
            this.lblSw1_Dip1_Info.TabIndex = 23;
            this.lblSw1_Dip1_Info.Text = "lblSw1_Dip1_Info";
            // 
            // lblSw1_Dip2_Info
            // 
            this.lblSw1_Dip2_Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw1_Dip2_Info.AutoSize = true;
            this.lblSw1_Dip2_Info.Location = new System.Drawing.Point(214, 92);
            this.lblSw1_Dip2_Info.Name = "lblSw1_Dip2_Info";
            this.lblSw1_Dip2_Info.Size = new System.Drawing.Size(90, 13);
            this.lblSw1_Dip2_Info.TabIndex = 24;
            this.lblSw1_Dip2_Info.Text = "lblSw1_Dip2_Info";
            // 
            // lblSw2_Dip2_Info
            // 
            this.lblSw2_Dip2_Info.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSw2_Dip2_Info.AutoSize = true;
            this.lblSw2_Dip2_Info.Location = new System.Drawing.Point(214, 35);
            this.lblSw2_Dip2_Info.Name = "lblSw2_Dip2_Info";
            this.lblSw2_Dip2_Info.Size = new System.Drawing.Size(90, 13);
            this.lblSw2_Dip2_Info.TabIndex = 26;
            this.lblSw2_Dip2_Info.Text = "lblSw2_Dip2_Info";
            // 
            // UcCanNodeSwitcher
            // 
            this.Controls.Add(this.tlpSwitcher);
            this.Name = "UcCanNodeSwitcher";
            this.Size = new System.Drawing.Size(507, 114);
            this.tlpSwitcher.ResumeLayout(false);
            this.tlpSwitcher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSw2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSw1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpSwitcher;
    private System.Windows.Forms.Label lblSw2_Dip1;
    private System.Windows.Forms.Label lblSw2_Dip2;
    private System.Windows.Forms.Label lblSw1_Dip1;
    private System.Windows.Forms.Label lblSw1_Dip2;
    private System.Windows.Forms.PictureBox pbxSw2;
    private System.Windows.Forms.PictureBox pbxSw1;
    private System.Windows.Forms.Label lblSw2_Dip1_Info;
    private System.Windows.Forms.Label lblSw1_Dip1_Info;
    private System.Windows.Forms.Label lblSw1_Dip2_Info;
    private System.Windows.Forms.Label lblSw2_Dip2_Info;
}
