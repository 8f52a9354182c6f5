namespace ObsaTra.Formulare.Auswahllisten
{
    partial class SynchronisationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnUplad;
        private System.Windows.Forms.Panel pnlObsatra;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblObsatraChanged;
        private System.Windows.Forms.Label lblConfigurationChanged;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblConfigurationName;
        public System.Windows.Forms.Button BtnExit;
        private System.Windows.Forms.Label lblIPAddressLastDate;
        private System.Windows.Forms.Label lblConfigurationLasteDate;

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
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnUplad = new System.Windows.Forms.Button();
            this.pnlObsatra = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblObsatraChanged = new System.Windows.Forms.Label();
            this.lblConfigurationChanged = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblConfigurationName = new System.Windows.Forms.Label();
            this.BtnExit = new System.Windows.Forms.Button();
            this.lblIPAddressLastDate = new System.Windows.Forms.Label();
            this.lblConfigurationLasteDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Image = global::ObsaTra.Properties.Resources.Arrow_right;
            this.btnDownload.Location = new System.Drawing.Point(179, 121);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(218, 38);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "btnDownload";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // btnUplad
            // 
            this.btnUplad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUplad.Image = global::ObsaTra.Properties.Resources.Arrow_Left;
            this.btnUplad.Location = new System.Drawing.Point(179, 165);
            this.btnUplad.Name = "btnUplad";
            this.btnUplad.Size = new System.Drawing.Size(218, 39);
            this.btnUplad.TabIndex = 1;
            this.btnUplad.Text = "btnUplad";
            this.btnUplad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUplad.UseVisualStyleBackColor = true;
            this.btnUplad.Click += new System.EventHandler(this.BtnUplad_ClickAsync);
            // 
            // pnlObsatra
            // 
            this.pnlObsatra.BackgroundImage = global::ObsaTra.Properties.Resources.obsatra_assistent_32px;
            this.pnlObsatra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlObsatra.Location = new System.Drawing.Point(23, 113);
            this.pnlObsatra.Name = "pnlObsatra";
            this.pnlObsatra.Size = new System.Drawing.Size(135, 102);
            this.pnlObsatra.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.BackgroundImage = global::ObsaTra.Properties.Resources.Save_64px;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Location = new System.Drawing.Point(419, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(135, 102);
            this.panel2.TabIndex = 3;
            // 
            // lblObsatraChanged
            // 
            this.lblObsatraChanged.BackColor = System.Drawing.Color.LightSalmon;
            this.lblObsatraChanged.Location = new System.Drawing.Point(12, 9);
            this.lblObsatraChanged.Name = "lblObsatraChanged";
            this.lblObsatraChanged.Size = new System.Drawing.Size(157, 91);
            this.lblObsatraChanged.TabIndex = 4;
            this.lblObsatraChanged.Text = "lbl Obsatra Changed";
            this.lblObsatraChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConfigurationChanged
            // 
            this.lblConfigurationChanged.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblConfigurationChanged.BackColor = System.Drawing.Color.LightSalmon;
            this.lblConfigurationChanged.Location = new System.Drawing.Point(409, 9);
            this.lblConfigurationChanged.Name = "lblConfigurationChanged";
            this.lblConfigurationChanged.Size = new System.Drawing.Size(158, 91);
            this.lblConfigurationChanged.TabIndex = 5;
            this.lblConfigurationChanged.Text = "lblConfigurationChanged";
            this.lblConfigurationChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(20, 228);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(65, 13);
            this.lblIPAddress.TabIndex = 6;
            this.lblIPAddress.Text = "lblIPAddress";
            // 
            // lblConfigurationName
            // 
            this.lblConfigurationName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblConfigurationName.AutoSize = true;
            this.lblConfigurationName.Location = new System.Drawing.Point(430, 228);
            this.lblConfigurationName.Name = "lblConfigurationName";
            this.lblConfigurationName.Size = new System.Drawing.Size(107, 13);
            this.lblConfigurationName.TabIndex = 7;
            this.lblConfigurationName.Text = "lblConfigurationName";
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnExit.Image = global::ObsaTra.Properties.Resources.Abbruch_On_32px;
            this.BtnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExit.Location = new System.Drawing.Point(451, 302);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BtnExit.Size = new System.Drawing.Size(116, 41);
            this.BtnExit.TabIndex = 8;
            this.BtnExit.Text = "&Exit";
            this.BtnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblIPAddressLastDate
            // 
            this.lblIPAddressLastDate.AutoSize = true;
            this.lblIPAddressLastDate.Location = new System.Drawing.Point(20, 251);
            this.lblIPAddressLastDate.Name = "lblIPAddressLastDate";
            this.lblIPAddressLastDate.Size = new System.Drawing.Size(108, 13);
            this.lblIPAddressLastDate.TabIndex = 9;
            this.lblIPAddressLastDate.Text = "lblIPAddressLastDate";
            // 
            // lblConfigurationLasteDate
            // 
            this.lblConfigurationLasteDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblConfigurationLasteDate.AutoSize = true;
            this.lblConfigurationLasteDate.Location = new System.Drawing.Point(430, 251);
            this.lblConfigurationLasteDate.Name = "lblConfigurationLasteDate";
            this.lblConfigurationLasteDate.Size = new System.Drawing.Size(128, 13);
            this.lblConfigurationLasteDate.TabIndex = 10;
            this.lblConfigurationLasteDate.Text = "lblConfigurationLasteDate";
            // 
            // SynchronisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 355);
            this.Controls.Add(this.lblConfigurationLasteDate);
            this.Controls.Add(this.lblIPAddressLastDate);
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.lblConfigurationName);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblConfigurationChanged);
            this.Controls.Add(this.lblObsatraChanged);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlObsatra);
            this.Controls.Add(this.btnUplad);
            this.Controls.Add(this.btnDownload);
            this.Name = "SynchronisationForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SynchronisationForm_FormClosing);
            this.Load += new System.EventHandler(this.SynchronisationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion






    }
}
