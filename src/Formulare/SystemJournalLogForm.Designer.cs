namespace ObsaTra.Formulare
{
    partial class SystemJournalLogForm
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { " ", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(" ");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("");
            this.dtpckStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpckStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndDate = new System.Windows.Forms.DateTimePicker();
            this.startDate = new System.Windows.Forms.Label();
            this.endDate = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lstvEventGroup = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lstvEvent = new System.Windows.Forms.ListView();
            this.eventEnum = new System.Windows.Forms.ColumnHeader();
            this.eventCount = new System.Windows.Forms.ColumnHeader();
            this.dgvLog = new System.Windows.Forms.DataGridView();
            this.btnDay = new System.Windows.Forms.Button();
            this.btnMonth = new System.Windows.Forms.Button();
            this.btnWeek = new System.Windows.Forms.Button();
            this.btn3Month = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpckStartDate
            // 
            this.dtpckStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckStartDate.Location = new System.Drawing.Point(68, 10);
            this.dtpckStartDate.Name = "dtpckStartDate";
            this.dtpckStartDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartDate.TabIndex = 22;
            this.dtpckStartDate.ValueChanged += new System.EventHandler(this.DateTime_Click);
            // 
            // dtpckStartTime
            // 
            this.dtpckStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckStartTime.Location = new System.Drawing.Point(154, 11);
            this.dtpckStartTime.Name = "dtpckStartTime";
            this.dtpckStartTime.ShowUpDown = true;
            this.dtpckStartTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartTime.TabIndex = 23;
            this.dtpckStartTime.ValueChanged += new System.EventHandler(this.DateTime_Click);
            // 
            // dtpckEndTime
            // 
            this.dtpckEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckEndTime.Location = new System.Drawing.Point(154, 36);
            this.dtpckEndTime.Name = "dtpckEndTime";
            this.dtpckEndTime.ShowUpDown = true;
            this.dtpckEndTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndTime.TabIndex = 24;
            this.dtpckEndTime.ValueChanged += new System.EventHandler(this.DateTime_Click);
            // 
            // dtpckEndDate
            // 
            this.dtpckEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckEndDate.Location = new System.Drawing.Point(68, 36);
            this.dtpckEndDate.Name = "dtpckEndDate";
            this.dtpckEndDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndDate.TabIndex = 25;
            this.dtpckEndDate.ValueChanged += new System.EventHandler(this.DateTime_Click);
            // 
            // startDate
            // 
            this.startDate.AutoSize = true;
            this.startDate.Location = new System.Drawing.Point(12, 13);
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(50, 13);
            this.startDate.TabIndex = 26;
            this.startDate.Text = "startDate";
            // 
            // endDate
            // 
            this.endDate.AutoSize = true;
            this.endDate.Location = new System.Drawing.Point(14, 40);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(48, 13);
            this.endDate.TabIndex = 27;
            this.endDate.Text = "endDate";
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDownload.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDownload.Image = global::ObsaTra.Properties.Resources.Refresh_16px;
            this.btnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownload.Location = new System.Drawing.Point(852, 9);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(121, 27);
            this.btnDownload.TabIndex = 28;
            this.btnDownload.Text = "&Download Journal";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 81);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvLog);
            this.splitContainer1.Size = new System.Drawing.Size(959, 538);
            this.splitContainer1.SplitterDistance = 144;
            this.splitContainer1.TabIndex = 30;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lstvEventGroup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstvEvent, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(959, 144);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lstvEventGroup
            // 
            this.lstvEventGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstvEventGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvEventGroup.HideSelection = false;
            this.lstvEventGroup.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lstvEventGroup.Location = new System.Drawing.Point(3, 3);
            this.lstvEventGroup.Name = "lstvEventGroup";
            this.lstvEventGroup.OwnerDraw = true;
            this.lstvEventGroup.Size = new System.Drawing.Size(473, 138);
            this.lstvEventGroup.TabIndex = 3;
            this.lstvEventGroup.UseCompatibleStateImageBehavior = false;
            this.lstvEventGroup.View = System.Windows.Forms.View.Details;
            this.lstvEventGroup.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.LstvEventGroup_DrawColumnHeader);
            this.lstvEventGroup.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.LstvEventGroup_DrawItem);
            this.lstvEventGroup.SelectedIndexChanged += new System.EventHandler(this.LstvEventGroup_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Type";
            this.columnHeader1.Width = 322;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TypeCount";
            this.columnHeader2.Width = 138;
            // 
            // lstvEvent
            // 
            this.lstvEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.eventEnum,
            this.eventCount});
            this.lstvEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvEvent.HideSelection = false;
            this.lstvEvent.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.lstvEvent.Location = new System.Drawing.Point(482, 3);
            this.lstvEvent.Name = "lstvEvent";
            this.lstvEvent.OwnerDraw = true;
            this.lstvEvent.Size = new System.Drawing.Size(474, 138);
            this.lstvEvent.TabIndex = 1;
            this.lstvEvent.UseCompatibleStateImageBehavior = false;
            this.lstvEvent.View = System.Windows.Forms.View.Details;
            this.lstvEvent.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.LstvEvent_DrawColumnHeader);
            this.lstvEvent.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.LstvEvent_DrawItem);
            this.lstvEvent.SelectedIndexChanged += new System.EventHandler(this.LstvEvent_SelectedIndexChanged);
            // 
            // eventEnum
            // 
            this.eventEnum.Text = "Event";
            this.eventEnum.Width = 340;
            // 
            // eventCount
            // 
            this.eventCount.Text = "EventCount";
            this.eventCount.Width = 138;
            // 
            // dgvLog
            // 
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLog.Location = new System.Drawing.Point(0, 0);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(959, 390);
            this.dgvLog.TabIndex = 5;
            this.dgvLog.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvLog_RowPostPaint);
            // 
            // btnDay
            // 
            this.btnDay.Location = new System.Drawing.Point(253, 11);
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new System.Drawing.Size(75, 23);
            this.btnDay.TabIndex = 31;
            this.btnDay.Text = "btnDay";
            this.btnDay.UseVisualStyleBackColor = true;
            this.btnDay.Click += new System.EventHandler(this.BtnDay_Click);
            // 
            // btnMonth
            // 
            this.btnMonth.Location = new System.Drawing.Point(253, 37);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new System.Drawing.Size(75, 23);
            this.btnMonth.TabIndex = 32;
            this.btnMonth.Text = "btnMonth";
            this.btnMonth.UseVisualStyleBackColor = true;
            this.btnMonth.Click += new System.EventHandler(this.BtnMonth_Click);
            // 
            // btnWeek
            // 
            this.btnWeek.Location = new System.Drawing.Point(334, 12);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new System.Drawing.Size(75, 23);
            this.btnWeek.TabIndex = 33;
            this.btnWeek.Text = "btnWeek";
            this.btnWeek.UseVisualStyleBackColor = true;
            this.btnWeek.Click += new System.EventHandler(this.BtnWeek_Click);
            // 
            // btn3Month
            // 
            this.btn3Month.Location = new System.Drawing.Point(334, 37);
            this.btn3Month.Name = "btn3Month";
            this.btn3Month.Size = new System.Drawing.Size(75, 23);
            this.btn3Month.TabIndex = 34;
            this.btn3Month.Text = "btn3Month";
            this.btn3Month.UseVisualStyleBackColor = true;
            this.btn3Month.Click += new System.EventHandler(this.Btn3Month_Click);
            // 
            // SystemJournalLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 631);
            this.Controls.Add(this.btn3Month);
            this.Controls.Add(this.btnWeek);
            this.Controls.Add(this.btnMonth);
            this.Controls.Add(this.btnDay);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.dtpckEndDate);
            this.Controls.Add(this.dtpckEndTime);
            this.Controls.Add(this.dtpckStartTime);
            this.Controls.Add(this.dtpckStartDate);
            this.Name = "SystemJournalLogForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemJournalLogForm_FormClosing);
            this.Load += new System.EventHandler(this.SystemJournalLogForm_Load);
            this.Shown += new System.EventHandler(this.SystemJournalLogForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpckStartDate;
        private System.Windows.Forms.DateTimePicker dtpckStartTime;
        private System.Windows.Forms.DateTimePicker dtpckEndTime;
        private System.Windows.Forms.DateTimePicker dtpckEndDate;
        private System.Windows.Forms.Label startDate;
        private System.Windows.Forms.Label endDate;
        public System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lstvEvent;
        private System.Windows.Forms.ColumnHeader eventEnum;
        private System.Windows.Forms.ColumnHeader eventCount;
        private System.Windows.Forms.DataGridView dgvLog;
        private System.Windows.Forms.ListView lstvEventGroup;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnDay;
        private System.Windows.Forms.Button btnMonth;
        private System.Windows.Forms.Button btnWeek;
        private System.Windows.Forms.Button btn3Month;
    }
}
