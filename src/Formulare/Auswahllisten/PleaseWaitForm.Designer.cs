namespace ObsaTra.Formulare.Auswahllisten
{
    partial class PleaseWaitForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.pleaseWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlPleaseWait = new System.Windows.Forms.Panel();
            this.pnlPleaseWaitPos = new System.Windows.Forms.Panel();
            this.btnDone = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.transferCheckTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlPleaseWait.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pleaseWaitTimer
            // 
            this.pleaseWaitTimer.Interval = 10;
            this.pleaseWaitTimer.Tick += new System.EventHandler(this.PleaseWaitTimer_Tick);
            // 
            // pnlPleaseWait
            // 
            this.pnlPleaseWait.BackColor = System.Drawing.SystemColors.Desktop;
            this.pnlPleaseWait.Controls.Add(this.pnlPleaseWaitPos);
            this.pnlPleaseWait.Location = new System.Drawing.Point(468, 12);
            this.pnlPleaseWait.Name = "pnlPleaseWait";
            this.pnlPleaseWait.Size = new System.Drawing.Size(217, 43);
            this.pnlPleaseWait.TabIndex = 6;
            // 
            // pnlPleaseWaitPos
            // 
            this.pnlPleaseWaitPos.BackColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.pnlPleaseWaitPos.Location = new System.Drawing.Point(3, 3);
            this.pnlPleaseWaitPos.Name = "pnlPleaseWaitPos";
            this.pnlPleaseWaitPos.Size = new System.Drawing.Size(23, 37);
            this.pnlPleaseWaitPos.TabIndex = 5;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Image = global::ObsaTra.Properties.Resources.Ok_On_32px;
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(316, 69);
            this.btnDone.Name = "btnDone";
            this.btnDone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDone.Size = new System.Drawing.Size(95, 41);
            this.btnDone.TabIndex = 7;
            this.btnDone.Text = "Done";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(0, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(423, 43);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "lblInfo";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transferCheckTimer
            // 
            this.transferCheckTimer.Tick += new System.EventHandler(this.TransferCheckTimer_Tick);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.btnDone);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Location = new System.Drawing.Point(0, 5);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(423, 122);
            this.pnlInfo.TabIndex = 8;
            // 
            // PleaseWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 130);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlPleaseWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PleaseWaitForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please Wait";
            this.Shown += new System.EventHandler(this.PleaseWaitForm_Shown);
            this.pnlPleaseWait.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer pleaseWaitTimer;
        private System.Windows.Forms.Panel pnlPleaseWait;
        private System.Windows.Forms.Panel pnlPleaseWaitPos;
        public System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Timer transferCheckTimer;
        private System.Windows.Forms.Panel pnlInfo;
    }
}
