namespace ObsaTra.Formulare.Auswahllisten
{
    partial class TransactionTableForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button BtnFilter;
        private System.Windows.Forms.DataGridView dgvLog;
        private System.Windows.Forms.DateTimePicker dtpckStartDate;
        private System.Windows.Forms.DateTimePicker dtpckStartTime;
        private System.Windows.Forms.DateTimePicker dtpckEndTime;
        private System.Windows.Forms.DateTimePicker dtpckEndDate;
        private System.Windows.Forms.Label startDate;
        private System.Windows.Forms.Label endDate;
        public System.Windows.Forms.Button BtnDownload;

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
            this.BtnFilter = new System.Windows.Forms.Button();
            this.dgvLog = new System.Windows.Forms.DataGridView();
            this.dtpckStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpckStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndDate = new System.Windows.Forms.DateTimePicker();
            this.startDate = new System.Windows.Forms.Label();
            this.endDate = new System.Windows.Forms.Label();
            this.BtnDownload = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnFilter
            // 
            this.BtnFilter.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.BtnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnFilter.Location = new System.Drawing.Point(240, 8);
            this.BtnFilter.Name = "BtnFilter";
            this.BtnFilter.Size = new System.Drawing.Size(121, 48);
            this.BtnFilter.TabIndex = 0;
            this.BtnFilter.Text = "Filter anwenden";
            this.BtnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnFilter.UseVisualStyleBackColor = true;
            this.BtnFilter.Click += new System.EventHandler(this.BtnFilter_Click);
            // 
            // dgvLog
            // 
            this.dgvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Location = new System.Drawing.Point(12, 68);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(817, 327);
            this.dgvLog.TabIndex = 4;
            this.dgvLog.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DataGridView1_RowPostPaint);
            // 
            // dtpckStartDate
            // 
            this.dtpckStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckStartDate.Location = new System.Drawing.Point(68, 10);
            this.dtpckStartDate.Name = "dtpckStartDate";
            this.dtpckStartDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartDate.TabIndex = 22;
            // 
            // dtpckStartTime
            // 
            this.dtpckStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckStartTime.Location = new System.Drawing.Point(154, 11);
            this.dtpckStartTime.Name = "dtpckStartTime";
            this.dtpckStartTime.ShowUpDown = true;
            this.dtpckStartTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartTime.TabIndex = 23;
            // 
            // dtpckEndTime
            // 
            this.dtpckEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckEndTime.Location = new System.Drawing.Point(154, 36);
            this.dtpckEndTime.Name = "dtpckEndTime";
            this.dtpckEndTime.ShowUpDown = true;
            this.dtpckEndTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndTime.TabIndex = 24;
            // 
            // dtpckEndDate
            // 
            this.dtpckEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckEndDate.Location = new System.Drawing.Point(68, 36);
            this.dtpckEndDate.Name = "dtpckEndDate";
            this.dtpckEndDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndDate.TabIndex = 25;
            // 
            // startDate
            // 
            this.startDate.AutoSize = true;
            this.startDate.Location = new System.Drawing.Point(12, 13);
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(26, 13);
            this.startDate.TabIndex = 26;
            this.startDate.Text = "Von";
            // 
            // endDate
            // 
            this.endDate.AutoSize = true;
            this.endDate.Location = new System.Drawing.Point(14, 40);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(21, 13);
            this.endDate.TabIndex = 27;
            this.endDate.Text = "Bis";
            // 
            // BtnDownload
            // 
            this.BtnDownload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnDownload.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnDownload.Image = global::ObsaTra.Properties.Resources.Download_16px;
            this.BtnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDownload.Location = new System.Drawing.Point(367, 8);
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Size = new System.Drawing.Size(155, 46);
            this.BtnDownload.TabIndex = 29;
            this.BtnDownload.Text = "&Download Transactionl";
            this.BtnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDownload.UseVisualStyleBackColor = false;
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // TransactionTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 407);
            this.Controls.Add(this.BtnDownload);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.dtpckEndDate);
            this.Controls.Add(this.dtpckEndTime);
            this.Controls.Add(this.dtpckStartTime);
            this.Controls.Add(this.dtpckStartDate);
            this.Controls.Add(this.dgvLog);
            this.Controls.Add(this.BtnFilter);
            this.Name = "TransactionTableForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionTableForm_FormClosing);
            this.Load += new System.EventHandler(this.TransactionTableForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

    }
}
