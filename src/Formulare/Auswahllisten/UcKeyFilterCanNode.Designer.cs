namespace ObsaTra.Formulare.Auswahllisten
{
    partial class UcKeyFilterCanNode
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
            this.PnlFilterModule = new System.Windows.Forms.Panel();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.BtnAllModule = new System.Windows.Forms.Button();
            this.BtnNoModule = new System.Windows.Forms.Button();
            this.grbxFilterModule = new System.Windows.Forms.GroupBox();
            this.chklstbxModul = new System.Windows.Forms.CheckedListBox();
            this.PnlFilterModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.grbxFilterModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlFilterModule
            // 
            this.PnlFilterModule.AutoScroll = true;
            this.PnlFilterModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PnlFilterModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlFilterModule.Controls.Add(this.pbxClose);
            this.PnlFilterModule.Controls.Add(this.BtnAllModule);
            this.PnlFilterModule.Controls.Add(this.BtnNoModule);
            this.PnlFilterModule.Controls.Add(this.grbxFilterModule);
            this.PnlFilterModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlFilterModule.Location = new System.Drawing.Point(0, 0);
            this.PnlFilterModule.Name = "PnlFilterModule";
            this.PnlFilterModule.Padding = new System.Windows.Forms.Padding(3);
            this.PnlFilterModule.Size = new System.Drawing.Size(200, 240);
            this.PnlFilterModule.TabIndex = 3;
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbxClose.Image = global::ObsaTra.Properties.Resources.Search_Cancel_16px;
            this.pbxClose.Location = new System.Drawing.Point(180, 2);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(16, 15);
            this.pbxClose.TabIndex = 105;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.PbxClose_Click);
            // 
            // BtnAllModule
            // 
            this.BtnAllModule.BackColor = System.Drawing.SystemColors.Info;
            this.BtnAllModule.Location = new System.Drawing.Point(12, 6);
            this.BtnAllModule.Name = "BtnAllModule";
            this.BtnAllModule.Size = new System.Drawing.Size(60, 24);
            this.BtnAllModule.TabIndex = 103;
            this.BtnAllModule.Text = "Alle";
            this.BtnAllModule.UseVisualStyleBackColor = false;
            this.BtnAllModule.Click += new System.EventHandler(this.BtnAllModule_Click);
            // 
            // BtnNoModule
            // 
            this.BtnNoModule.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BtnNoModule.Location = new System.Drawing.Point(83, 6);
            this.BtnNoModule.Name = "BtnNoModule";
            this.BtnNoModule.Size = new System.Drawing.Size(60, 24);
            this.BtnNoModule.TabIndex = 104;
            this.BtnNoModule.Text = "Keine";
            this.BtnNoModule.UseVisualStyleBackColor = false;
            this.BtnNoModule.Click += new System.EventHandler(this.BtnNoModule_Click);
            // 
            // grbxFilterModule
            // 
            this.grbxFilterModule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbxFilterModule.Controls.Add(this.chklstbxModul);
            this.grbxFilterModule.Location = new System.Drawing.Point(9, 35);
            this.grbxFilterModule.Name = "grbxFilterModule";
            this.grbxFilterModule.Size = new System.Drawing.Size(180, 190);
            this.grbxFilterModule.TabIndex = 2;
            this.grbxFilterModule.TabStop = false;
            this.grbxFilterModule.Text = "Filter Module";
            // 
            // chklstbxModul
            // 
            this.chklstbxModul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chklstbxModul.FormattingEnabled = true;
            this.chklstbxModul.Location = new System.Drawing.Point(3, 16);
            this.chklstbxModul.Name = "chklstbxModul";
            this.chklstbxModul.ScrollAlwaysVisible = true;
            this.chklstbxModul.Size = new System.Drawing.Size(174, 171);
            this.chklstbxModul.TabIndex = 102;
            this.chklstbxModul.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChklstbxModul_ItemCheck);
            // 
            // UcKeyFilterCanNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlFilterModule);
            this.Name = "UcKeyFilterCanNode";
            this.Size = new System.Drawing.Size(200, 240);
            this.PnlFilterModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.grbxFilterModule.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel PnlFilterModule;
        private System.Windows.Forms.GroupBox grbxFilterModule;
        private System.Windows.Forms.Button BtnAllModule;
        private System.Windows.Forms.Button BtnNoModule;
        private System.Windows.Forms.CheckedListBox chklstbxModul;
        private System.Windows.Forms.PictureBox pbxClose;
    }
}
