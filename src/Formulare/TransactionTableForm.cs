/*
 * Shows the device's transaction journal in a read-only grid, filtered by a date and time range.
 * When the form is created, and on each Download click, it closes the local journal connection and
 * asks the device at the current IP address for a token. If a token arrives, it downloads
 * TransactionJournal.sqlite into the temp folder, and then it reloads. LoadData sets the picker
 * ranges and values from the transaction controller and runs the first filter. After that, every
 * picker change goes through BtnFilter_Click and FilterLog, which refresh the controller and
 * rebuild the grid.
 */
using ObsaTra.Model.Client;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model;
using System;
using System.Windows.Forms;
using System.Data;
using ObsaTra.DataManager;
using System.Drawing;

namespace ObsaTra.Formulare
{
    public class TransactionTableForm : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dgvLog;

        /// <summary>
        /// Page name handed to FormUtils.CalInfoPage when F1 is pressed.
        /// </summary>
        private readonly string WikiPage = "TransactionTable";
        private DateTimePicker dtpckStartDate;
        private DateTimePicker dtpckStartTime;
        private DateTimePicker dtpckEndTime;
        private DateTimePicker dtpckEndDate;
        private Label startDate;
        private Label endDate;
        /// <summary>
        /// Gate for FilterLog: it is false while LoadData assigns picker values, whose ValueChanged
        /// events would otherwise each trigger a refresh with half-updated bounds.
        /// </summary>
        private bool loadDataDone = false;
        public Button BtnDownload;

        public TransactionTableForm()
        {
            InitializeComponent();
            Text = Ausgabetexte.MN_mniTransaktionen;
            // Starts the download-and-load sequence directly; because the handler is async void,
            // the constructor returns once the first pending await is reached and the grid fills
            // later.
            BtnDownload_Click(null, null);
        }

        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            // Sicherstellen das die Datenbank geschlossen wird.
            DataLoaderFactory.Instance.GetDataLoader().CloseConnection(DataLoaderFactory.Instance.GetConnection(DbId.TRANSACTION_JOURNAL));
            string actIp = DataLoaderFactory.Instance.IpAddress;
            SscmToken token = await ObsaTraClientProzessor.GetToken(actIp, false);
            // Without a token (device not reachable) the journal already there is shown.
            if (token != null)
            {
                await ObsaTraClientProzessor.Download(actIp, token, DataLoaderFactory.Instance.GetTempFolder(), "", "TransactionJournal.sqlite");
            }
            // Runs whether or not a download happened, so the grid shows whatever journal the
            // controller reads at this point.
            LoadData();
        }

        private void LoadData()
        {
            GetTransactionTableCtl();
            loadDataDone = false;
            Text = Ausgabetexte.MN_mniTransaktionen;
            DateTime startTime = GetTransactionTableCtl().StartDateTime;
            DateTime endTime = GetTransactionTableCtl().EndDateTime;

            // Ranges are set before values because a DateTimePicker rejects a Value outside
            // MinDate to MaxDate.
            dtpckStartDate.MinDate = GetTransactionTableCtl().MinDateTime;
            dtpckStartDate.MaxDate = GetTransactionTableCtl().MaxDateTime;
            dtpckEndDate.MinDate = GetTransactionTableCtl().MinDateTime;
            dtpckEndDate.MaxDate = GetTransactionTableCtl().MaxDateTime;
            dtpckStartDate.Value = startTime;
            dtpckEndDate.Value = endTime;
            // BtnFilter_Click reads only hour, minute and second from the time pickers, so the
            // default window runs from the start day at 00:00:00 through the end day at 23:59:59.
            dtpckStartTime.Value = new DateTime(startTime.Year, startTime.Month, startTime.Day, 00, 00, 00);
            dtpckEndTime.Value = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);
            loadDataDone = true;
            // Filters with the controller's start and end as returned, not with the values
            // composed from the pickers.
            FilterLog(startTime, endTime);
        }

        private void FilterLog(DateTime start, DateTime end)
        {
            if (loadDataDone == true)
            {
                // Clearing before RefreshLog keeps rows from an earlier range out of the reservoir
                // that SendToDataGridView reads.
                GetTransactionTableCtl().ClearData();
                // Wieder einlesen
                GetTransactionTableCtl().RefreshLog(start, end);
                SendToDataGridView(dgvLog);
            }
        }

        private TransactionTableCtl GetTransactionTableCtl()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetTransactionTableCtl(false);
        }

        internal void SendToDataGridView(DataGridView dataGridView)
        {
            // A new table is built on each call and replaces the grid's DataSource; columns are
            // added by name only, so every column holds strings.
            DataTable dataTable1 = new();
            dataTable1.Columns.Add("Line");
            dataTable1.Columns.Add("CreditID");
            dataTable1.Columns.Add("CashPLU");
            dataTable1.Columns.Add("KeyUsed");
            dataTable1.Columns.Add("TimeCreated");
            dataTable1.Columns.Add("ProductID");
            dataTable1.Columns.Add("ArticleName");
            dataTable1.Columns.Add("WorkingMode");
            int i = 0;
            foreach (Model.Data.TransactionTable transactionTable in GetTransactionTableCtl().GetReservoir().GetSmartProducts())
            {
                i++;
                // TimeCreated is a Unix timestamp, shown as the current culture's short date
                // followed by its long time.
                DateTime dateTime = DBUtilities.FromUnixTimeUTC(transactionTable.TimeCreated);
                dataTable1.Rows.Add(new object[] {
                    i,
                    transactionTable.CreditID,
                    transactionTable.CashPLU,
                    transactionTable.KeyUsed,
                    dateTime.ToShortDateString() + " " + dateTime.ToLongTimeString(),
                    transactionTable.ProductID,
                    transactionTable.ArticleName,
                    transactionTable.WorkingMode
                });
            }
            dataGridView.DataSource = dataTable1;
            dataGridView.ReadOnly = true;
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            if (dataGridView.RowCount > 0)
            {
                // Setting the current cell in the last row moves the grid there (column 2 is
                // CashPLU); the RowCount guard avoids row index -1 on an empty result.
                dataGridView.CurrentCell = dataGridView[2, dataGridView.RowCount - 1];
            }
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            DateTime startDate = dtpckStartDate.Value;
            DateTime startTime = dtpckStartTime.Value;
            DateTime endDate = dtpckEndDate.Value;
            DateTime endTime = dtpckEndTime.Value;
            // The date comes from the date picker and the time of day from the time picker, to
            // whole seconds; start date D with time 08:30:15 gives D 08:30:15, and milliseconds
            // are dropped.
            DateTime start = new(startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, startTime.Second);
            DateTime end = new(endDate.Year, endDate.Month, endDate.Day, endTime.Hour, endTime.Minute, endTime.Second);
            FilterLog(start, end);
        }

        private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView theDataGridView = sender as DataGridView;

            // Rows whose first cell has no value get no header number.
            if (theDataGridView.Rows[e.RowIndex] != null &&
                theDataGridView.Rows[e.RowIndex].Cells != null &&
                theDataGridView.Rows[e.RowIndex].Cells[0] != null &&
                theDataGridView.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string rowIndex = theDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                StringFormat centerFormat = new() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                // The number is centred in the row header strip, from the row's left edge across
                // RowHeadersWidth.
                Rectangle headerBounds = new(e.RowBounds.Left, e.RowBounds.Top, theDataGridView.RowHeadersWidth, e.RowBounds.Height);
                e.Graphics.DrawString(rowIndex, Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Both keys are still passed on to the base handler after being acted on.
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage);
            }
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TransactionTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same key 69 that Load restores from, so saved and restored positions match
            // for this form.
            FormPositionHelper.SaveFormPosition(69, this);
            DataLoaderFactory.Instance.GetDataLoader().CloseConnection(DataLoaderFactory.Instance.GetConnection(DbId.TRANSACTION_JOURNAL));
        }

        private void TransactionTableForm_Load(object sender, EventArgs e)
        {
            FormPositionHelper.LoadFormPosition(69, this, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// All four pickers send ValueChanged to BtnFilter_Click, so every date or time change
        /// reloads the grid once loadDataDone is true.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvLog = new System.Windows.Forms.DataGridView();
            this.dtpckStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpckStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpckEndDate = new System.Windows.Forms.DateTimePicker();
            this.startDate = new System.Windows.Forms.Label();
            this.endDate = new System.Windows.Forms.Label();
            this.BtnDownload = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLog
            // 
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Location = new System.Drawing.Point(12, 68);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(817, 327);
            this.dgvLog.TabIndex = 4;
            this.dgvLog.RowPostPaint += DataGridView1_RowPostPaint;
            // 
            // dtpckStartDate
            // 
            this.dtpckStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckStartDate.Location = new System.Drawing.Point(68, 10);
            this.dtpckStartDate.Name = "dtpckStartDate";
            this.dtpckStartDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartDate.TabIndex = 22;
            this.dtpckStartDate.ValueChanged += BtnFilter_Click;

            // 
            // dtpckStartTime
            // 
            this.dtpckStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckStartTime.Location = new System.Drawing.Point(154, 11);
            this.dtpckStartTime.Name = "dtpckStartTime";
            this.dtpckStartTime.ShowUpDown = true;
            this.dtpckStartTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckStartTime.TabIndex = 23;
            this.dtpckStartTime.ValueChanged += BtnFilter_Click;
            // 
            // dtpckEndTime
            // 
            this.dtpckEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpckEndTime.Location = new System.Drawing.Point(154, 36);
            this.dtpckEndTime.Name = "dtpckEndTime";
            this.dtpckEndTime.ShowUpDown = true;
            this.dtpckEndTime.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndTime.TabIndex = 24;
            this.dtpckEndTime.ValueChanged += BtnFilter_Click;
            // 
            // dtpckEndDate
            // 
            this.dtpckEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpckEndDate.Location = new System.Drawing.Point(68, 36);
            this.dtpckEndDate.Name = "dtpckEndDate";
            this.dtpckEndDate.Size = new System.Drawing.Size(80, 20);
            this.dtpckEndDate.TabIndex = 25;
            this.dtpckEndDate.ValueChanged += BtnFilter_Click;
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
            BtnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            BtnDownload.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BtnDownload.BackColor = SystemColors.ControlLight;
            BtnDownload.Image = ObsaTra.Properties.Resources.Refresh_16px;
            BtnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnDownload.Location = new System.Drawing.Point(672, 13);
            BtnDownload.Name = "BtnDownload";
            BtnDownload.Size = new System.Drawing.Size(157, 23);
            BtnDownload.TabIndex = 29;
            BtnDownload.Text = "&Download Transactionl";
            BtnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnDownload.UseVisualStyleBackColor = false;
            BtnDownload.Click += BtnDownload_Click;
            // 
            // TransactionTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 407);
            this.Controls.Add(BtnDownload);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.dtpckEndDate);
            this.Controls.Add(this.dtpckEndTime);
            this.Controls.Add(this.dtpckStartTime);
            this.Controls.Add(this.dtpckStartDate);
            this.Controls.Add(this.dgvLog);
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
