namespace ObsaTra.Formulare {
    partial class SynchronisationForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.lblObsatraChanged = new System.Windows.Forms.Label();
            this.lblConfigurationChanged = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblConfigurationName = new System.Windows.Forms.Label();
            this.lblIPAddressLastDate = new System.Windows.Forms.Label();
            this.lblConfigurationLasteDate = new System.Windows.Forms.Label();
            this.BtnExit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlObsatra = new System.Windows.Forms.Panel();
            this.btnSendToSSA = new System.Windows.Forms.Button();
            this.btnSendToPC = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblObsatraChanged
            // 
            this.lblObsatraChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblObsatraChanged.BackColor = System.Drawing.Color.LightSalmon;
            this.lblObsatraChanged.Location = new System.Drawing.Point(473, 8);
            this.lblObsatraChanged.Name = "lblObsatraChanged";
            this.lblObsatraChanged.Size = new System.Drawing.Size(157, 91);
            this.lblObsatraChanged.TabIndex = 4;
            this.lblObsatraChanged.Text = "lbl Obsatra Changed";
            this.lblObsatraChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConfigurationChanged
            // 
            this.lblConfigurationChanged.BackColor = System.Drawing.Color.LightSalmon;
            this.lblConfigurationChanged.Location = new System.Drawing.Point(24, 19);
            this.lblConfigurationChanged.Name = "lblConfigurationChanged";
            this.lblConfigurationChanged.Size = new System.Drawing.Size(158, 91);
            this.lblConfigurationChanged.TabIndex = 5;
            this.lblConfigurationChanged.Text = "lblConfigurationChanged";
            this.lblConfigurationChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(493, 267);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(65, 13);
            this.lblIPAddress.TabIndex = 6;
            this.lblIPAddress.Text = "lblIPAddress";
            // 
            // lblConfigurationName
            // 
            this.lblConfigurationName.AutoSize = true;
            this.lblConfigurationName.Location = new System.Drawing.Point(24, 267);
            this.lblConfigurationName.Name = "lblConfigurationName";
            this.lblConfigurationName.Size = new System.Drawing.Size(107, 13);
            this.lblConfigurationName.TabIndex = 7;
            this.lblConfigurationName.Text = "lblConfigurationName";
            // 
            // lblIPAddressLastDate
            // 
            this.lblIPAddressLastDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIPAddressLastDate.AutoSize = true;
            this.lblIPAddressLastDate.Location = new System.Drawing.Point(493, 290);
            this.lblIPAddressLastDate.Name = "lblIPAddressLastDate";
            this.lblIPAddressLastDate.Size = new System.Drawing.Size(108, 13);
            this.lblIPAddressLastDate.TabIndex = 9;
            this.lblIPAddressLastDate.Text = "lblIPAddressLastDate";
            // 
            // lblConfigurationLasteDate
            // 
            this.lblConfigurationLasteDate.AutoSize = true;
            this.lblConfigurationLasteDate.Location = new System.Drawing.Point(24, 290);
            this.lblConfigurationLasteDate.Name = "lblConfigurationLasteDate";
            this.lblConfigurationLasteDate.Size = new System.Drawing.Size(128, 13);
            this.lblConfigurationLasteDate.TabIndex = 10;
            this.lblConfigurationLasteDate.Text = "lblConfigurationLasteDate";
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExit.Location = new System.Drawing.Point(514, 336);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnExit.Size = new System.Drawing.Size(116, 41);
            this.BtnExit.TabIndex = 8;
            this.BtnExit.Text = "&Exit";
            this.BtnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::ObsaTra.Properties.Resources.Laptop;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(27, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 150);
            this.panel2.TabIndex = 3;
            // 
            // pnlObsatra
            // 
            this.pnlObsatra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.SA21_Module;
            this.pnlObsatra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlObsatra.Location = new System.Drawing.Point(476, 113);
            this.pnlObsatra.Name = "pnlObsatra";
            this.pnlObsatra.Size = new System.Drawing.Size(150, 150);
            this.pnlObsatra.TabIndex = 2;
            // 
            // btnSendToSSA
            // 
            this.btnSendToSSA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendToSSA.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToRight_inactive;
            this.btnSendToSSA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendToSSA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendToSSA.Location = new System.Drawing.Point(188, 111);
            this.btnSendToSSA.Name = "btnSendToSSA";
            this.btnSendToSSA.Size = new System.Drawing.Size(280, 74);
            this.btnSendToSSA.TabIndex = 1;
            this.btnSendToSSA.Text = "btnSendToSSA";
            this.btnSendToSSA.UseVisualStyleBackColor = true;
            this.btnSendToSSA.Click += new System.EventHandler(this.BtnUplad_ClickAsync);
            // 
            // btnSendToPC
            // 
            this.btnSendToPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendToPC.BackgroundImage = global::ObsaTra.Properties.Resources.ArrowToLeft_inactive;
            this.btnSendToPC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendToPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendToPC.Location = new System.Drawing.Point(188, 191);
            this.btnSendToPC.Name = "btnSendToPC";
            this.btnSendToPC.Size = new System.Drawing.Size(280, 70);
            this.btnSendToPC.TabIndex = 0;
            this.btnSendToPC.Text = "btnSendToPC";
            this.btnSendToPC.UseVisualStyleBackColor = true;
            this.btnSendToPC.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // SynchronisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 389);
            this.Controls.Add(this.lblConfigurationLasteDate);
            this.Controls.Add(this.lblIPAddressLastDate);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.lblConfigurationName);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblConfigurationChanged);
            this.Controls.Add(this.lblObsatraChanged);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlObsatra);
            this.Controls.Add(this.btnSendToSSA);
            this.Controls.Add(this.btnSendToPC);
            this.Name = "SynchronisationForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SynchronisationForm_FormClosing);
            this.Load += new System.EventHandler(this.SynchronisationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSendToPC;
        private System.Windows.Forms.Button btnSendToSSA;
        private System.Windows.Forms.Panel pnlObsatra;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblObsatraChanged;
        private System.Windows.Forms.Label lblConfigurationChanged;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblConfigurationName;
        public System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.Label lblIPAddressLastDate;
        private System.Windows.Forms.Label lblConfigurationLasteDate;
    }
}
