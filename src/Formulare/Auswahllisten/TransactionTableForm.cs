/*
 * Shows transaction journal entries between two chosen points in time in a grid, and can replace
 * that journal with one downloaded from the address held in SscComposite. All rows come through
 * the TransactionTableCtl that the data loader returns. LoadData opens the journal, loads the
 * controller's default range into the grid, and then sets picker limits and values from that
 * controller. BtnFilter_Click builds a new range from the four pickers and reloads through
 * RefreshLog. The journal is closed before a download and when the form closes.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class TransactionTableForm : Form
    {
        /// <summary>
        /// False while LoadData sets up the pickers and true once they hold their values;
        /// FilterGrid acts only when it is true.
        /// </summary>
        private bool dataLoaded;
        public TransactionTableForm()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            // Wide fixed limits are set first, so that on a later call after a download the
            // controller's new min and max can be applied one by one without the new MinDate
            // exceeding the old MaxDate, which DateTimePicker rejects.
            this.dtpckStartDate.MinDate = new System.DateTime(1999, 1, 1, 0, 0, 0);
            this.dtpckStartDate.MaxDate = new System.DateTime(3000, 1, 1, 0, 0, 0);
            this.dtpckEndDate.MinDate = new System.DateTime(1999, 1, 1, 0, 0, 0);
            this.dtpckEndDate.MaxDate = new System.DateTime(3000, 1, 1, 0, 0, 0);
            // The journal must be open before the controller is asked for ranges or rows; after a
            // download BtnDownload_Click calls LoadData again, which reopens it here.
            DataLoaderFactory.Instance.GetDataLoader().OpenTransactionJournal();
            dataLoaded = false;
            Text = Ausgabetexte.MN_TransaktionenToolStripMenuItem;

            DateTime start = GetTransactionTableCtl().StartDateTime;
            DateTime end = GetTransactionTableCtl().EndDateTime;
            RefreshLog(start, end);
            // These limits are set after RefreshLog; start and end must fall inside them, or the
            // Value assignments below throw.
            dtpckStartDate.MinDate = GetTransactionTableCtl().MinDateTime;
            dtpckStartDate.MaxDate = GetTransactionTableCtl().MaxDateTime;
            dtpckEndDate.MinDate = GetTransactionTableCtl().MinDateTime;
            dtpckEndDate.MaxDate = GetTransactionTableCtl().MaxDateTime;

            dtpckStartDate.Value = start;
            dtpckEndDate.Value = end;
            // The time pickers cover whole days whatever times start and end carry; for example,
            // an end at 14:30 shows 23:59:59.
            dtpckStartTime.Value = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
            dtpckEndTime.Value = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);
            dataLoaded = true;
        }

        /// <summary>
        /// Each refresh clears the controller, reloads it for the range, and then pushes the result
        /// into dgvLog.
        /// </summary>
        private void RefreshLog(DateTime start, DateTime end)
        {
            GetTransactionTableCtl().ClearData();
            GetTransactionTableCtl().RefreshLog(start, end);
            GetTransactionTableCtl().SendToDataGridView(dgvLog);
            FilterGrid();
        }


        private void BtnFilter_Click(object sender, EventArgs e)
        {
            DateTime startDate = dtpckStartDate.Value;
            DateTime startTime = dtpckStartTime.Value;
            DateTime endDate = dtpckEndDate.Value;
            DateTime endTime = dtpckEndTime.Value;

            // The date part comes from the date picker and the time part from the time picker; for
            // example, a chosen day with 08:15:30 gives that day at 08:15:30, and milliseconds are
            // dropped.
            DateTime start = new DateTime(startDate.Year, startDate.Month, startDate.Day,
                startTime.Hour, startTime.Minute, startTime.Second);

            DateTime end = new DateTime(endDate.Year, endDate.Month, endDate.Day,
                endTime.Hour, endTime.Minute, endTime.Second);
            RefreshLog(start, end);
        }
        /// <summary>
        /// Fetched from the data loader on every call rather than kept in a field.
        /// </summary>
        private Model.DataCtl.TransactionTableCtl GetTransactionTableCtl()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetTransactionTableCtl(false);
        }
        private void FilterGrid()
        {
            if (dataLoaded)
            {
                var ds = (System.Data.DataTable)this.dgvLog.DataSource;
            }
        }
        /// <summary>
        /// Writes the value of each row's first cell, centred, into that row's header area; rows
        /// whose first cell has no value get no header text.
        /// </summary>
        private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid.Rows[e.RowIndex] != null && grid.Rows[e.RowIndex].Cells != null
                && grid.Rows[e.RowIndex].Cells[0] != null && grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string rowNumber = grid.Rows[e.RowIndex].Cells[0].Value.ToString();
                StringFormat centerFormat = new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };

                var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
                e.Graphics.DrawString(rowNumber, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);

            }
        }
        /// <summary>
        /// Needs a non-empty address and a Yes from the user. The journal is closed before the
        /// token and download calls. LoadData then reopens it and reloads the grid even after a
        /// failure, once the error message has been shown.
        /// </summary>
        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            string actIp = DataLoaderFactory.Instance.SscComposite.IpAddress;
            string message = Ausgabetexte.Upload + " " + Ausgabetexte.MN_TransaktionenToolStripMenuItem + " " + Ausgabetexte.From
                + " " + actIp;
            if (string.IsNullOrEmpty(actIp))
            {
                MessageBox.Show(Ausgabetexte.NoConnectionTo + " obsatra", Ausgabetexte.Error,
                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show(message, Ausgabetexte.Connected, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    .Equals(DialogResult.Yes))
            {
                DataLoaderFactory.Instance.GetDataLoader().CloseTransactionJournal();
                try
                {
                    Model.Client.SscmToken token = await Model.Client.ObsaTraClientProzessor.GetToken(actIp,false);
                    // The downloaded file goes to the loader's temp folder under the name
                    // TransactionJournal.sqlite.
                    await Model.Client.ObsaTraClientProzessor.Download(actIp, token, DataLoaderFactory.Instance.GetTempFolder(), "TransactionJournal.sqlite");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                LoadData();
            }
        }

        private void TransactionTableForm_Leave(object sender, EventArgs e)
        {

        }

        private void TransactionTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The position is saved under key 69, the key Load restores from, and the journal that
            // LoadData opened is closed here.
            ObsaTraConfig.Instance.UpdateFormPosition(69, this);
            DataLoaderFactory.Instance.GetDataLoader().CloseTransactionJournal();

        }

        private void TransactionTableForm_Load(object sender, EventArgs e)
        {
            ObsaTraConfig.Instance.LoadFormPosition(69, this);
        }
    }
}
