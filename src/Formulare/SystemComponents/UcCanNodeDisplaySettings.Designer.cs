namespace ObsaTra.Formulare.SystemComponents;

partial class UcCanNodeDisplaySettings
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
            this.grbDisplayeinstellungen = new System.Windows.Forms.GroupBox();
            this.tlpDisplayeinstellungen = new System.Windows.Forms.TableLayoutPanel();
            this.lblZeile1 = new System.Windows.Forms.Label();
            this.lblZeile2 = new System.Windows.Forms.Label();
            this.lblZeile3 = new System.Windows.Forms.Label();
            this.edtZeile1 = new System.Windows.Forms.TextBox();
            this.edtZeile2 = new System.Windows.Forms.TextBox();
            this.edtZeile3 = new System.Windows.Forms.TextBox();
            this.lblKeyMode = new System.Windows.Forms.Label();
            this.drpKeyMode = new System.Windows.Forms.ComboBox();
            this.grbDisplayeinstellungen.SuspendLayout();
            this.tlpDisplayeinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbDisplayeinstellungen
            // 
            this.grbDisplayeinstellungen.Controls.Add(this.tlpDisplayeinstellungen);
            this.grbDisplayeinstellungen.Controls.Add(this.lblKeyMode);
            this.grbDisplayeinstellungen.Controls.Add(this.drpKeyMode);
            this.grbDisplayeinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDisplayeinstellungen.Location = new System.Drawing.Point(0, 0);
            this.grbDisplayeinstellungen.Name = "grbDisplayeinstellungen";
            this.grbDisplayeinstellungen.Size = new System.Drawing.Size(392, 187);
            this.grbDisplayeinstellungen.TabIndex = 0;
            this.grbDisplayeinstellungen.TabStop = false;
            this.grbDisplayeinstellungen.Text = "grbDisplayeinstellungen";
            // 
            // tlpDisplayeinstellungen
            // 
            this.tlpDisplayeinstellungen.ColumnCount = 2;
            this.tlpDisplayeinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.53521F));
            this.tlpDisplayeinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.46479F));
            this.tlpDisplayeinstellungen.Controls.Add(this.lblZeile1, 0, 1);
            this.tlpDisplayeinstellungen.Controls.Add(this.lblZeile2, 0, 2);
            this.tlpDisplayeinstellungen.Controls.Add(this.lblZeile3, 0, 3);
            this.tlpDisplayeinstellungen.Controls.Add(this.edtZeile1, 1, 1);
            this.tlpDisplayeinstellungen.Controls.Add(this.edtZeile2, 1, 2);
            this.tlpDisplayeinstellungen.Controls.Add(this.edtZeile3, 1, 3);
            this.tlpDisplayeinstellungen.Location = new System.Drawing.Point(15, 66);
            this.tlpDisplayeinstellungen.Name = "tlpDisplayeinstellungen";
            this.tlpDisplayeinstellungen.RowCount = 6;
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpDisplayeinstellungen.Size = new System.Drawing.Size(313, 111);
            this.tlpDisplayeinstellungen.TabIndex = 1;
            // 
            // lblZeile1
            // 
            this.lblZeile1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeile1.AutoSize = true;
            this.lblZeile1.Location = new System.Drawing.Point(3, 6);
            this.lblZeile1.Name = "lblZeile1";
            this.lblZeile1.Size = new System.Drawing.Size(46, 13);
            this.lblZeile1.TabIndex = 0;
            this.lblZeile1.Text = "lblZeile1";
            // 
            // lblZeile2
            // 
            this.lblZeile2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeile2.AutoSize = true;
            this.lblZeile2.Location = new System.Drawing.Point(3, 32);
            this.lblZeile2.Name = "lblZeile2";
            this.lblZeile2.Size = new System.Drawing.Size(46, 13);
            this.lblZeile2.TabIndex = 2;
            this.lblZeile2.Text = "lblZeile2";
            // 
            // lblZeile3
            // 
            this.lblZeile3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeile3.AutoSize = true;
            this.lblZeile3.Location = new System.Drawing.Point(3, 58);
            this.lblZeile3.Name = "lblZeile3";
            this.lblZeile3.Size = new System.Drawing.Size(46, 13);
            this.lblZeile3.TabIndex = 4;
            this.lblZeile3.Text = "lblZeile3";
            // 
            // edtZeile1
            // 
            this.edtZeile1.Location = new System.Drawing.Point(73, 3);
            this.edtZeile1.Name = "edtZeile1";
            this.edtZeile1.Size = new System.Drawing.Size(237, 20);
            this.edtZeile1.TabIndex = 0;
            // 
            // edtZeile2
            // 
            this.edtZeile2.Location = new System.Drawing.Point(73, 29);
            this.edtZeile2.Name = "edtZeile2";
            this.edtZeile2.Size = new System.Drawing.Size(237, 20);
            this.edtZeile2.TabIndex = 1;
            // 
            // edtZeile3
            // 
            this.edtZeile3.Location = new System.Drawing.Point(73, 55);
            this.edtZeile3.Name = "edtZeile3";
            this.edtZeile3.Size = new System.Drawing.Size(237, 20);
            this.edtZeile3.TabIndex = 2;
            // 
            // lblKeyMode
            // 
            this.lblKeyMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKeyMode.AutoSize = true;
            this.lblKeyMode.Location = new System.Drawing.Point(12, 27);
            this.lblKeyMode.Name = "lblKeyMode";
            this.lblKeyMode.Size = new System.Drawing.Size(62, 13);
            this.lblKeyMode.TabIndex = 0;
            this.lblKeyMode.Text = "lblKeyMode";
            // 
            // drpKeyMode
            // 
            this.drpKeyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpKeyMode.FormattingEnabled = true;
            this.drpKeyMode.Location = new System.Drawing.Point(128, 24);
            this.drpKeyMode.Name = "drpKeyMode";
            this.drpKeyMode.Size = new System.Drawing.Size(197, 21);
            this.drpKeyMode.TabIndex = 0;
            // 
            // UcCanNodeDisplaySettings
            // 
            this.Controls.Add(this.grbDisplayeinstellungen);
            this.Name = "UcCanNodeDisplaySettings";
            this.Size = new System.Drawing.Size(392, 187);
            this.grbDisplayeinstellungen.ResumeLayout(false);
            this.grbDisplayeinstellungen.PerformLayout();
            this.tlpDisplayeinstellungen.ResumeLayout(false);
            this.tlpDisplayeinstellungen.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox grbDisplayeinstellungen;
    private System.Windows.Forms.TableLayoutPanel tlpDisplayeinstellungen;
    private System.Windows.Forms.Label lblZeile1;
    private System.Windows.Forms.Label lblZeile2;
    private System.Windows.Forms.Label lblZeile3;
    private System.Windows.Forms.TextBox edtZeile1;
    private System.Windows.Forms.TextBox edtZeile2;
    private System.Windows.Forms.TextBox edtZeile3;
    private System.Windows.Forms.Label lblKeyMode;
    private System.Windows.Forms.ComboBox drpKeyMode;
}
