using System.ComponentModel;

namespace ObsaTra.Formulare
{
    public partial class RestartForm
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

        private System.Windows.Forms.ComboBox cmbxConfigs;
        private System.Windows.Forms.ListBox lstbxDateTime;
        private System.Windows.Forms.Button btnLoadConfig;

        private void InitializeComponent()
        {
            this.cmbxConfigs = new System.Windows.Forms.ComboBox();
            this.lstbxDateTime = new System.Windows.Forms.ListBox();
            this.btnLoadConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbxConfigs
            // 
            this.cmbxConfigs.FormattingEnabled = true;
            this.cmbxConfigs.Location = new System.Drawing.Point(12, 50);
            this.cmbxConfigs.Name = "cmbxConfigs";
            this.cmbxConfigs.Size = new System.Drawing.Size(291, 21);
            this.cmbxConfigs.TabIndex = 0;
            this.cmbxConfigs.SelectedIndexChanged += new System.EventHandler(this.CmbxConfigs_SelectedIndexChanged);
            // 
            // lstbxDateTime
            // 
            this.lstbxDateTime.FormattingEnabled = true;
            this.lstbxDateTime.Location = new System.Drawing.Point(13, 87);
            this.lstbxDateTime.Name = "lstbxDateTime";
            this.lstbxDateTime.Size = new System.Drawing.Size(290, 264);
            this.lstbxDateTime.TabIndex = 1;
            // 
            // btnLoadConfig
            // 
            this.btnLoadConfig.Location = new System.Drawing.Point(12, 372);
            this.btnLoadConfig.Name = "btnLoadConfig";
            this.btnLoadConfig.Size = new System.Drawing.Size(75, 23);
            this.btnLoadConfig.TabIndex = 2;
            this.btnLoadConfig.Text = "button1";
            this.btnLoadConfig.UseVisualStyleBackColor = true;
            this.btnLoadConfig.Click += new System.EventHandler(this.BtnLoadConfig_Click);
            // 
            // RestartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 407);
            this.Controls.Add(this.btnLoadConfig);
            this.Controls.Add(this.lstbxDateTime);
            this.Controls.Add(this.cmbxConfigs);
            this.Name = "RestartForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestartForm_FormClosing);
            this.Load += new System.EventHandler(this.RestartForm_Load);
            this.ResumeLayout(false);
        }
    }
}
