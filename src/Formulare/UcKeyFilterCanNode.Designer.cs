using System.ComponentModel;

namespace ObsaTra.Formulare
{
    public partial class UcKeyFilterCanNode
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel pnlFilterModule;

        private System.Windows.Forms.GroupBox grbxFilterModule;
        private System.Windows.Forms.Button btnAllModule;
        private System.Windows.Forms.Button btnNoModule;
        private System.Windows.Forms.CheckedListBox chklstbxModul;
        private System.Windows.Forms.PictureBox pbxClose;

        private void InitializeComponent()
        {
            this.pnlFilterModule = new System.Windows.Forms.Panel();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.btnAllModule = new System.Windows.Forms.Button();
            this.btnNoModule = new System.Windows.Forms.Button();
            this.grbxFilterModule = new System.Windows.Forms.GroupBox();
            this.chklstbxModul = new System.Windows.Forms.CheckedListBox();
            this.pnlFilterModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.grbxFilterModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilterModule
            // 
            this.pnlFilterModule.AutoScroll = true;
            this.pnlFilterModule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFilterModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFilterModule.Controls.Add(this.pbxClose);
            this.pnlFilterModule.Controls.Add(this.btnAllModule);
            this.pnlFilterModule.Controls.Add(this.btnNoModule);
            this.pnlFilterModule.Controls.Add(this.grbxFilterModule);
            this.pnlFilterModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterModule.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterModule.Name = "pnlFilterModule";
            this.pnlFilterModule.Padding = new System.Windows.Forms.Padding(3);
            this.pnlFilterModule.Size = new System.Drawing.Size(218, 258);
            this.pnlFilterModule.TabIndex = 3;
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbxClose.Image = global::ObsaTra.Properties.Resources.Search_Cancel_16px;
            this.pbxClose.Location = new System.Drawing.Point(198, 2);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(16, 15);
            this.pbxClose.TabIndex = 105;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.PbxClose_Click);
            // 
            // btnAllModule
            // 
            this.btnAllModule.BackColor = System.Drawing.SystemColors.Info;
            this.btnAllModule.Location = new System.Drawing.Point(12, 6);
            this.btnAllModule.Name = "btnAllModule";
            this.btnAllModule.Size = new System.Drawing.Size(60, 24);
            this.btnAllModule.TabIndex = 103;
            this.btnAllModule.Text = "Alle";
            this.btnAllModule.UseVisualStyleBackColor = false;
            this.btnAllModule.Click += new System.EventHandler(this.BtnAllModule_Click);
            // 
            // btnNoModule
            // 
            this.btnNoModule.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNoModule.Location = new System.Drawing.Point(83, 6);
            this.btnNoModule.Name = "btnNoModule";
            this.btnNoModule.Size = new System.Drawing.Size(60, 24);
            this.btnNoModule.TabIndex = 104;
            this.btnNoModule.Text = "Keine";
            this.btnNoModule.UseVisualStyleBackColor = false;
            this.btnNoModule.Click += new System.EventHandler(this.BtnNoModule_Click);
            // 
            // grbxFilterModule
            // 
            this.grbxFilterModule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbxFilterModule.Controls.Add(this.chklstbxModul);
            this.grbxFilterModule.Location = new System.Drawing.Point(9, 35);
            this.grbxFilterModule.Name = "grbxFilterModule";
            this.grbxFilterModule.Size = new System.Drawing.Size(198, 208);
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
            this.chklstbxModul.Size = new System.Drawing.Size(192, 189);
            this.chklstbxModul.TabIndex = 102;
            this.chklstbxModul.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChklstbxModul_ItemCheck);
            // 
            // UcKeyFilterCanNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFilterModule);
            this.Name = "UcKeyFilterCanNode";
            this.Size = new System.Drawing.Size(218, 258);
            this.pnlFilterModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.grbxFilterModule.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
