namespace ObsaTra.Formulare
{
    partial class FrmSelectObsatra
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
            this.selectToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.mnstrpDownload = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSearchingLAN = new System.Windows.Forms.Label();
            this.btnRefreshLan = new System.Windows.Forms.Button();
            this.lblSearchRunning = new System.Windows.Forms.Label();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.tmrConnection = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            this.mnstrpDownload.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.mnstrpDownload);
            this.pnlMain.Controls.Add(this.lblSearchingLAN);
            this.pnlMain.Controls.Add(this.btnRefreshLan);
            this.pnlMain.Controls.Add(this.lblSearchRunning);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(633, 499);
            this.pnlMain.TabIndex = 0;
            // 
            // mnstrpDownload
            // 
            this.mnstrpDownload.Dock = System.Windows.Forms.DockStyle.None;
            this.mnstrpDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.mnstrpDownload.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.mnstrpDownload.Location = new System.Drawing.Point(42, 72);
            this.mnstrpDownload.Name = "mnstrpDownload";
            this.mnstrpDownload.Size = new System.Drawing.Size(114, 26);
            this.mnstrpDownload.TabIndex = 19;
            this.mnstrpDownload.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Image = global::ObsaTra.Properties.Resources.Info_On_16px;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.toolStripMenuItem1.Text = "Searching...";
            // 
            // lblSearchingLAN
            // 
            this.lblSearchingLAN.AutoSize = true;
            this.lblSearchingLAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchingLAN.Location = new System.Drawing.Point(24, 27);
            this.lblSearchingLAN.Name = "lblSearchingLAN";
            this.lblSearchingLAN.Size = new System.Drawing.Size(172, 25);
            this.lblSearchingLAN.TabIndex = 18;
            this.lblSearchingLAN.Text = "lblSearchingLAN";
            // 
            // btnRefreshLan
            // 
            this.btnRefreshLan.FlatAppearance.BorderSize = 0;
            this.btnRefreshLan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshLan.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.btnRefreshLan.Location = new System.Drawing.Point(202, 29);
            this.btnRefreshLan.Name = "btnRefreshLan";
            this.btnRefreshLan.Size = new System.Drawing.Size(20, 26);
            this.btnRefreshLan.TabIndex = 20;
            this.btnRefreshLan.UseVisualStyleBackColor = true;
            this.btnRefreshLan.Click += new System.EventHandler(this.BtnRefreshLan_Click);
            // 
            // lblSearchRunning
            // 
            this.lblSearchRunning.AutoSize = true;
            this.lblSearchRunning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchRunning.Location = new System.Drawing.Point(228, 34);
            this.lblSearchRunning.Name = "lblSearchRunning";
            this.lblSearchRunning.Size = new System.Drawing.Size(123, 18);
            this.lblSearchRunning.TabIndex = 21;
            this.lblSearchRunning.Text = "lblSearchRunning";
            this.lblSearchRunning.Visible = false;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.pnlMain);
            this.pnlSelect.Controls.Add(this.pnlButton);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(633, 549);
            this.pnlSelect.TabIndex = 2;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.BtnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 499);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(633, 50);
            this.pnlButton.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCancel.Location = new System.Drawing.Point(515, 6);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnCancel.Size = new System.Drawing.Size(106, 36);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "&Abbrechen";
            this.BtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tmrConnection
            // 
            this.tmrConnection.Enabled = true;
            this.tmrConnection.Interval = 5000;
            this.tmrConnection.Tick += new System.EventHandler(this.TmrConnection_Tick);
            // 
            // FrmSelectObsatra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 549);
            this.Controls.Add(this.pnlSelect);
            this.Name = "FrmSelectObsatra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelectObsatra";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.mnstrpDownload.ResumeLayout(false);
            this.mnstrpDownload.PerformLayout();
            this.pnlSelect.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip selectToolTip;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblSearchingLAN;
        private System.Windows.Forms.Button btnRefreshLan;
        private System.Windows.Forms.Label lblSearchRunning;
        private System.Windows.Forms.Timer tmrConnection;
        private System.Windows.Forms.MenuStrip mnstrpDownload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.Button BtnCancel;
    }
}
