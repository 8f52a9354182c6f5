namespace ObsaTra.Formulare.Moduleinstellungen
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class UcNetwork
    {
        private IContainer components = null;
        private TableLayoutPanel TlpGlobal;
        private ComboBox DrpWorkingMode;
        private Label lblHardwarerevisionValue;
        private Button cmdHardwarrevision;
        private Label LbLModuleName;
        private Label LblDefaultUser;
        private Label lblHardwareversion;
        private Label LblLanguage;
        private Label LblWorkingMode;
        private TextBox EdtModuleName;
        private ComboBox DrpDefaultUser;
        private ComboBox DrpLanguage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TlpGlobal = new TableLayoutPanel();
            this.DrpWorkingMode = new ComboBox();
            this.lblHardwarerevisionValue = new Label();
            this.cmdHardwarrevision = new Button();
            this.LbLModuleName = new Label();
            this.LblDefaultUser = new Label();
            this.lblHardwareversion = new Label();
            this.LblLanguage = new Label();
            this.LblWorkingMode = new Label();
            this.EdtModuleName = new TextBox();
            this.DrpDefaultUser = new ComboBox();
            this.DrpLanguage = new ComboBox();
            this.TlpGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // TlpGlobal
            // 
            this.TlpGlobal.AutoSize = true;
            this.TlpGlobal.ColumnCount = 4;
            this.TlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.TlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.TlpGlobal.ColumnStyles.Add(new ColumnStyle());
            this.TlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.TlpGlobal.Controls.Add(this.DrpWorkingMode, 1, 2);
            this.TlpGlobal.Controls.Add(this.lblHardwarerevisionValue, 1, 4);
            this.TlpGlobal.Controls.Add(this.cmdHardwarrevision, 2, 4);
            this.TlpGlobal.Controls.Add(this.LbLModuleName, 0, 1);
            this.TlpGlobal.Controls.Add(this.LblDefaultUser, 0, 3);
            this.TlpGlobal.Controls.Add(this.lblHardwareversion, 0, 4);
            this.TlpGlobal.Controls.Add(this.LblLanguage, 0, 0);
            this.TlpGlobal.Controls.Add(this.LblWorkingMode, 0, 2);
            this.TlpGlobal.Controls.Add(this.EdtModuleName, 1, 1);
            this.TlpGlobal.Controls.Add(this.DrpDefaultUser, 1, 3);
            this.TlpGlobal.Controls.Add(this.DrpLanguage, 1, 0);
            this.TlpGlobal.Dock = DockStyle.Fill;
            this.TlpGlobal.Location = new System.Drawing.Point(0, 0);
            this.TlpGlobal.Name = "TlpGlobal";
            this.TlpGlobal.RowCount = 7;
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle());
            this.TlpGlobal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TlpGlobal.Size = new System.Drawing.Size(449, 202);
            this.TlpGlobal.TabIndex = 1;
            // 
            // DrpWorkingMode
            // 
            this.DrpWorkingMode.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.DrpWorkingMode.BackColor = System.Drawing.SystemColors.Window;
            this.TlpGlobal.SetColumnSpan(this.DrpWorkingMode, 2);
            this.DrpWorkingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrpWorkingMode.FormattingEnabled = true;
            this.DrpWorkingMode.Location = new System.Drawing.Point(106, 56);
            this.DrpWorkingMode.Name = "DrpWorkingMode";
            this.DrpWorkingMode.Size = new System.Drawing.Size(295, 21);
            this.DrpWorkingMode.TabIndex = 2;
            // 
            // lblHardwarerevisionValue
            // 
            this.lblHardwarerevisionValue.Anchor = AnchorStyles.Left;
            this.lblHardwarerevisionValue.AutoSize = true;
            this.lblHardwarerevisionValue.Location = new System.Drawing.Point(106, 114);
            this.lblHardwarerevisionValue.Name = "lblHardwarerevisionValue";
            this.lblHardwarerevisionValue.Size = new System.Drawing.Size(58, 13);
            this.lblHardwarerevisionValue.TabIndex = 4;
            this.lblHardwarerevisionValue.Text = "unbekannt";
            // 
            // cmdHardwarrevision
            // 
            this.cmdHardwarrevision.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.cmdHardwarrevision.Location = new System.Drawing.Point(300, 110);
            this.cmdHardwarrevision.Name = "cmdHardwarrevision";
            this.cmdHardwarrevision.Size = new System.Drawing.Size(101, 21);
            this.cmdHardwarrevision.TabIndex = 5;
            this.cmdHardwarrevision.Text = "prüfen";
            this.cmdHardwarrevision.UseVisualStyleBackColor = true;
            // 
            // LbLModuleName
            // 
            this.LbLModuleName.Anchor = AnchorStyles.Left;
            this.LbLModuleName.AutoSize = true;
            this.LbLModuleName.Location = new System.Drawing.Point(3, 33);
            this.LbLModuleName.Name = "LbLModuleName";
            this.LbLModuleName.Size = new System.Drawing.Size(97, 13);
            this.LbLModuleName.TabIndex = 26;
            this.LbLModuleName.Text = "Modulbezeichnung";
            // 
            // LblDefaultUser
            // 
            this.LblDefaultUser.Anchor = AnchorStyles.Left;
            this.LblDefaultUser.AutoSize = true;
            this.LblDefaultUser.Location = new System.Drawing.Point(3, 87);
            this.LblDefaultUser.Name = "LblDefaultUser";
            this.LblDefaultUser.Size = new System.Drawing.Size(82, 13);
            this.LblDefaultUser.TabIndex = 29;
            this.LblDefaultUser.Text = "Defaultbenutzer";
            // 
            // lblHardwareversion
            // 
            this.lblHardwareversion.Anchor = AnchorStyles.Left;
            this.lblHardwareversion.AutoSize = true;
            this.lblHardwareversion.Location = new System.Drawing.Point(3, 114);
            this.lblHardwareversion.Name = "lblHardwareversion";
            this.lblHardwareversion.Size = new System.Drawing.Size(87, 13);
            this.lblHardwareversion.TabIndex = 30;
            this.lblHardwareversion.Text = "Hardwareversion";
            // 
            // LblLanguage
            // 
            this.LblLanguage.Anchor = AnchorStyles.Left;
            this.LblLanguage.AutoSize = true;
            this.LblLanguage.Location = new System.Drawing.Point(3, 7);
            this.LblLanguage.Name = "LblLanguage";
            this.LblLanguage.Size = new System.Drawing.Size(47, 13);
            this.LblLanguage.TabIndex = 23;
            this.LblLanguage.Text = "Sprache";
            // 
            // LblWorkingMode
            // 
            this.LblWorkingMode.Anchor = AnchorStyles.Left;
            this.LblWorkingMode.AutoSize = true;
            this.LblWorkingMode.Location = new System.Drawing.Point(3, 60);
            this.LblWorkingMode.Name = "LblWorkingMode";
            this.LblWorkingMode.Size = new System.Drawing.Size(76, 13);
            this.LblWorkingMode.TabIndex = 28;
            this.LblWorkingMode.Text = "Betriebsmodus";
            // 
            // EdtModuleName
            // 
            this.EdtModuleName.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.TlpGlobal.SetColumnSpan(this.EdtModuleName, 2);
            this.EdtModuleName.Location = new System.Drawing.Point(106, 30);
            this.EdtModuleName.Name = "EdtModuleName";
            this.EdtModuleName.Size = new System.Drawing.Size(295, 20);
            this.EdtModuleName.TabIndex = 1;
            // 
            // DrpDefaultUser
            // 
            this.DrpDefaultUser.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.DrpDefaultUser.BackColor = System.Drawing.SystemColors.Window;
            this.TlpGlobal.SetColumnSpan(this.DrpDefaultUser, 2);
            this.DrpDefaultUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrpDefaultUser.FormattingEnabled = true;
            this.DrpDefaultUser.Location = new System.Drawing.Point(106, 83);
            this.DrpDefaultUser.Name = "DrpDefaultUser";
            this.DrpDefaultUser.Size = new System.Drawing.Size(295, 21);
            this.DrpDefaultUser.TabIndex = 3;
            // 
            // DrpLanguage
            // 
            this.DrpLanguage.Anchor = ((AnchorStyles.Left | AnchorStyles.Right));
            this.TlpGlobal.SetColumnSpan(this.DrpLanguage, 2);
            this.DrpLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrpLanguage.FormattingEnabled = true;
            this.DrpLanguage.Location = new System.Drawing.Point(106, 3);
            this.DrpLanguage.Name = "DrpLanguage";
            this.DrpLanguage.Size = new System.Drawing.Size(295, 21);
            this.DrpLanguage.TabIndex = 0;
            // 
            // UcNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TlpGlobal);
            this.Name = "UcNetwork";
            this.Size = new System.Drawing.Size(449, 202);
            this.TlpGlobal.ResumeLayout(false);
            this.TlpGlobal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
