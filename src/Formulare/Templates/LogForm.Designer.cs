namespace ObsaTra.Formulare.Templates
{
    partial class LogForm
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
            this.components = new System.ComponentModel.Container();
            this.BtnAddTapPool = new System.Windows.Forms.Button();
            this.tmrLogRefresh = new System.Windows.Forms.Timer(this.components);
            this.nmUpDwnRefresh = new System.Windows.Forms.NumericUpDown();
            this.chkbxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.dgvLog = new System.Windows.Forms.DataGridView();
            this.cmbxLogLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDwnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnAddTapPool
            // 
            this.BtnAddTapPool.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.BtnAddTapPool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnAddTapPool.Location = new System.Drawing.Point(12, 12);
            this.BtnAddTapPool.Name = "BtnAddTapPool";
            this.BtnAddTapPool.Size = new System.Drawing.Size(80, 26);
            this.BtnAddTapPool.TabIndex = 0;
            this.BtnAddTapPool.Text = "Refresh";
            this.BtnAddTapPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnAddTapPool.UseVisualStyleBackColor = true;
            this.BtnAddTapPool.Click += new System.EventHandler(this.BtnAddTapPool_Click);
            // 
            // tmrLogRefresh
            // 
            this.tmrLogRefresh.Enabled = true;
            this.tmrLogRefresh.Interval = 1000;
            this.tmrLogRefresh.Tick += new System.EventHandler(this.TmrLogRefresh_Tick);
            // 
            // nmUpDwnRefresh
            // 
            this.nmUpDwnRefresh.Location = new System.Drawing.Point(192, 17);
            this.nmUpDwnRefresh.Name = "nmUpDwnRefresh";
            this.nmUpDwnRefresh.Size = new System.Drawing.Size(52, 20);
            this.nmUpDwnRefresh.TabIndex = 2;
            this.nmUpDwnRefresh.ValueChanged += new System.EventHandler(this.NmUpDwnRefresh_ValueChanged);
            // 
            // chkbxAutoRefresh
            // 
            this.chkbxAutoRefresh.AutoSize = true;
            this.chkbxAutoRefresh.Location = new System.Drawing.Point(98, 18);
            this.chkbxAutoRefresh.Name = "chkbxAutoRefresh";
            this.chkbxAutoRefresh.Size = new System.Drawing.Size(88, 17);
            this.chkbxAutoRefresh.TabIndex = 1;
            this.chkbxAutoRefresh.Text = "Auto Refresh";
            this.chkbxAutoRefresh.UseVisualStyleBackColor = true;
            this.chkbxAutoRefresh.CheckedChanged += new System.EventHandler(this.ChkbxAutoRefresh_CheckedChanged);
            // 
            // dgvLog
            // 
            this.dgvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Location = new System.Drawing.Point(12, 44);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(775, 307);
            this.dgvLog.TabIndex = 4;
            this.dgvLog.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvLog_RowPostPaint);
            // 
            // cmbxLogLevel
            // 
            this.cmbxLogLevel.FormattingEnabled = true;
            this.cmbxLogLevel.Location = new System.Drawing.Point(666, 10);
            this.cmbxLogLevel.Name = "cmbxLogLevel";
            this.cmbxLogLevel.Size = new System.Drawing.Size(121, 21);
            this.cmbxLogLevel.TabIndex = 3;
            this.cmbxLogLevel.SelectedIndexChanged += new System.EventHandler(this.CmbxLogLevel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(606, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Log Level";
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 363);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbxLogLevel);
            this.Controls.Add(this.dgvLog);
            this.Controls.Add(this.chkbxAutoRefresh);
            this.Controls.Add(this.nmUpDwnRefresh);
            this.Controls.Add(this.BtnAddTapPool);
            this.Name = "LogForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogForm_FormClosing);
            this.Load += new System.EventHandler(this.LogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDwnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button BtnAddTapPool;
        private System.Windows.Forms.Timer tmrLogRefresh;
        private System.Windows.Forms.NumericUpDown nmUpDwnRefresh;
        private System.Windows.Forms.CheckBox chkbxAutoRefresh;
        private System.Windows.Forms.DataGridView dgvLog;
        private System.Windows.Forms.ComboBox cmbxLogLevel;
        private System.Windows.Forms.Label label1;
    }
}
