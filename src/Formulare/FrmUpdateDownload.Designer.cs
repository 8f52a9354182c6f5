using System.ComponentModel;

namespace ObsaTra.Formulare
{
    public partial class FrmUpdateDownload
    {
        private IContainer components;

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar prgDownload;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblStatus = new System.Windows.Forms.Label();
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 13);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 32);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "lblStatus";
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(15, 52);
            this.prgDownload.Maximum = 1000;
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(397, 23);
            this.prgDownload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgDownload.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmUpdateDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 121);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.prgDownload);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateDownload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmUpdateDownload_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdateDownload_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
