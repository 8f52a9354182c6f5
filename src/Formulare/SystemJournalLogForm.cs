/*
 * Shows a system journal as three linked views: event groups, the events of the selected group,
 * and the single log entries of the selected event in a grid. The journal is read through
 * SystemJournalLogCtl when the form is first shown and again after the download button runs. The
 * four date and time pickers set a time window, and every change to them filters again. FilterData
 * fills the group list and selects its first row; that selection fills the event list, and
 * selecting an event fills the grid. The initData flag stops filtering while SetTimeRange writes
 * the pickers, because each picker's ValueChanged calls FilterData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.DataManager;
using ObsaTra.Model.Client;

namespace ObsaTra.Formulare
{
    public partial class SystemJournalLogForm : Form
    {
        /// <summary>
        /// Set only inside SetTimeRange; while true, FilterData and LoadData return at once, so
        /// writing four pickers does not rebuild the lists four times.
        /// </summary>
        bool initData = false;
        readonly Model.DataCtl.SystemJournalLogCtl SystemJournalLogCtl;
        /// <summary>
        /// Event definition for the row FillLog is building; FillLog resets it to null at the start
        /// of each call.
        /// </summary>
        Model.Data.SystemJournalEvent systemJournalEvent;
        readonly string WikiPage = "SystemJournal";
        /// <summary>
        /// Toggled by BtnZoomLogGroups_click: true means the splitter sits at half height and the
        /// event list is enabled.
        /// </summary>
        bool zoomLogGroups = true;

        public SystemJournalLogForm()
        {
            InitializeComponent();

            this.Text = Ausgabetexte.MN_mniSystemJournal;

            // The controller is fetched once here and used by LoadData and FilterData for the
            // whole life of the form.
            SystemJournalLogCtl = DataLoaderFactory.Instance.GetDataLoader().GetSystemJournalLogCtl(false);

            TranslateComponent();
        }

        private void TranslateComponent()
        {
            lstvEventGroup.Columns[0].Text = Ausgabetexte.Kind;
            lstvEventGroup.Columns[1].Text = Ausgabetexte.Count;

            lstvEvent.Columns[0].Text = Ausgabetexte.Typ;
            lstvEvent.Columns[1].Text = Ausgabetexte.Count;

            startDate.Text = Ausgabetexte.FromDate;
            endDate.Text = Ausgabetexte.UntilDate;
            btnDownload.Text = Ausgabetexte.Refresh;
            btnDay.Text = Ausgabetexte.OneDay;
            btnWeek.Text = Ausgabetexte.OneWeek;
            btnMonth.Text  = Ausgabetexte.OneMonth;
            btn3Month.Text = Ausgabetexte.ThreeMonth;
        }

        /// <summary>
        /// F1 opens the help page named by WikiPage and Escape closes the form; in both cases the
        /// key still goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage);
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void SystemJournalLogForm_Load(object sender, EventArgs e)
        {
            // The same position key is passed to SaveFormPosition in the FormClosing handler, so
            // both must use one value for the saved position to come back.
            FormPositionHelper.LoadFormPosition(70, this, true);
        }
        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            string actIp = DataLoaderFactory.Instance.IpAddress;
            SscmToken sscmToken = await ObsaTraClientProzessor.GetToken(actIp, false);
            // Without a token (device not reachable) the journal already there is shown again.
            if (sscmToken != null)
            {
                await ObsaTraClientProzessor.Download(actIp, sscmToken, DataLoaderFactory.Instance.GetTempFolder(), "", "SystemJournal.sqlite");
            }

            // LoadData runs whether or not a file was downloaded; only if it succeeds is the
            // window reset to the last seven days and the lists rebuilt, otherwise the views keep
            // their old content.
            if (LoadData())
            {
                SetTimeRange(DateTime.Now.AddDays(-7));
                FilterData();
            }
        }

        /// <summary>
        /// Each preset puts the end at now and the start at now minus the period, then filters
        /// once; SetTimeRange itself filters nothing, so the FilterData call is needed.
        /// </summary>
        private void BtnDay_Click(object sender, EventArgs e)
        {
            SetTimeRange(DateTime.Now.AddDays(-1));
            FilterData();
        }

        private void BtnWeek_Click(object sender, EventArgs e)
        {
            SetTimeRange(DateTime.Now.AddDays(-7));
            FilterData();
        }

        private void BtnMonth_Click(object sender, EventArgs e)
        {
            SetTimeRange(DateTime.Now.AddMonths(-1));
            FilterData();
        }

        private void Btn3Month_Click(object sender, EventArgs e)
        {
            SetTimeRange(DateTime.Now.AddMonths(-3));
            FilterData();
        }

        /// <summary>
        /// Start values are clamped to each picker's MinDate, since a DateTimePicker throws when
        /// given a value below it. Example: if the journal begins ten days ago, LoadData sets the
        /// start date's MinDate to eleven days ago, and the three-month preset lands there.
        /// </summary>
        private void SetTimeRange(DateTime startDate)
        {
            initData = true;

            dtpckEndTime.Value = DateTime.Now;
            dtpckEndDate.Value = DateTime.Now;

            if (startDate < dtpckStartDate.MinDate)
            {
                dtpckStartDate.Value = dtpckStartDate.MinDate;
            }
            else
            {
                dtpckStartDate.Value = startDate;
            }
            if (startDate < dtpckStartTime.MinDate)
            {
                dtpckStartTime.Value = dtpckStartTime.MinDate;
            }
            else
            {
                dtpckStartTime.Value = startDate;
            }
            initData = false;
        }

        private void SystemJournalLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormPositionHelper.SaveFormPosition(70, this);
        }

        private void SystemJournalLogForm_Shown(object sender, EventArgs e)
        {
            // The first load uses the same seven-day window as a refresh after a download.
            if (LoadData())
            {
                SetTimeRange(DateTime.Now.AddDays(-7));
                FilterData();
            }
        }

        private void BtnZoomLogGroups_click(object sender, EventArgs e)
        {
            zoomLogGroups = !zoomLogGroups;
            if (zoomLogGroups)
            {
                // Half height shows both lists; collapsing to Panel1MinSize gives the grid most of
                // the room and disables the event list.
                this.splitContainer1.SplitterDistance = this.splitContainer1.Height / 2;
                lstvEvent.Enabled = true;
            }
            else
            {
                this.splitContainer1.SplitterDistance = this.splitContainer1.Panel1MinSize;
                lstvEvent.Enabled = false;
            }
        }

        private void DateTime_Click(object sender, EventArgs e)
        {
            FilterData();
        }

        private void FilterData()
        {
            if (initData)
            {
                return;
            }

            // All three views are emptied first, so rows from an earlier window never remain; with
            // no group in the new window they all stay empty.
            lstvEventGroup.Items.Clear();
            lstvEvent.Items.Clear();
            ClearLog();

            FillEventGroups(SystemJournalLogCtl.GetReservoir().GetSmartProducts());
            if (lstvEventGroup.Items.Count != 0)
            {
                // Selecting the first group raises SelectedIndexChanged, which fills the event
                // list and clears the grid.
                lstvEventGroup.Items[0].Selected = true;
            }
        }

        private bool LoadData()
        {
            if (initData)
            {
                return false;
            }

            // The controller is cleared before loading so a new read does not mix with the
            // previous journal.
            SystemJournalLogCtl.ClearData();
            if (SystemJournalLogCtl.LoadData())
            {
                // Date pickers range from one day before the earliest entry to tomorrow, so the
                // Now values set by SetTimeRange always fit.
                dtpckStartDate.MinDate = SystemJournalLogCtl.MinDateTime.AddDays(-1);
                dtpckStartDate.MaxDate = DateTime.Now.AddDays(1);

                dtpckEndDate.MinDate = SystemJournalLogCtl.MinDateTime.AddDays(-1);
                dtpckEndDate.MaxDate = DateTime.Now.AddDays(1);
                return true;
            }
            return false;
        }

        internal void FillEventGroups(List<Model.Data.SystemJournalLog> systemJournalLogs)
        {
            lstvEventGroup.Items.Clear();

            // Window bounds join the date picker's day with the time picker's time of day, e.g. a
            // day at midnight plus 08:30 gives that day at 08:30, then convert to UTC Unix
            // seconds; Convert.ToInt32 throws OverflowException outside the Int32 range.
            var startDateTime = Convert.ToInt32(DBUtilities.ToUnixTimeUTC(dtpckStartDate.Value.Date + dtpckStartTime.Value.TimeOfDay));
            var endDateTime = Convert.ToInt32(DBUtilities.ToUnixTimeUTC(dtpckEndDate.Value.Date + dtpckEndTime.Value.TimeOfDay));

            // Both bounds are inclusive. Sorting before GroupBy yields groups in ascending
            // EventGroupId, since GroupBy keeps the order in which keys first appear.
            var eventGroups = systemJournalLogs.Where(d => d.EventTime >= startDateTime && d.EventTime <= endDateTime).OrderBy(x => x.EventGroupId).GroupBy(x => x.EventGroupId).Select(grp => grp.ToList()).ToList();


            foreach (var eventGroup in eventGroups)
            {
                // This count skips entries whose EventActive is 0; e.g. three entries with 0, 1
                // and 2 show 2. The event list below counts every entry.
                ListViewItem item = new ListViewItem(new string[] { GetEventGroupText(eventGroup[0]), eventGroup.Where(x=>x.EventActive != 0).ToList().Count.ToString() });
                // The Tag holds the group's entries, which LstvEventGroup_SelectedIndexChanged
                // passes to FillEvents.
                item.Tag = eventGroup;
                lstvEventGroup.Items.Add(item);
            }
        }

        private string GetEventGroupText(Model.Data.SystemJournalLog systemJournalLog)
        {
            if (systemJournalLog != null)
            {
                // The group id is cast to SystemJournalEventGroup and translated; a null entry
                // yields "?".
                return Util.EnumTranslate((SystemJournalEventGroup)systemJournalLog.EventGroupId);
            }
            return "?";
        }

        private void LstvEventGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstvEventGroup.SelectedItems.Count != 0)
            {
                var item = lstvEventGroup.SelectedItems[0];
                if (item.Tag != null)
                {
                    FillEvents(item.Tag as List<Model.Data.SystemJournalLog>);
                }
                // The grid stays empty until an event is picked in the second list.
                ClearLog();
            }
        }

        private void LstvEventGroup_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Both lists are owner-drawn: headers get a light gray background with the default
            // text, while rows use default drawing.
            e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            e.DrawText();
        }

        private void LstvEventGroup_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        internal void FillEvents(List<Model.Data.SystemJournalLog> systemJournalLogs)
        {
            lstvEvent.Items.Clear();

            var startDateTime = Convert.ToInt32(DBUtilities.ToUnixTimeUTC(dtpckStartDate.Value.Date + dtpckStartTime.Value.TimeOfDay));
            var endDateTime = Convert.ToInt32(DBUtilities.ToUnixTimeUTC(dtpckEndDate.Value.Date + dtpckEndTime.Value.TimeOfDay));

            // The window is applied again with bounds computed the same way, and entries are
            // grouped by EventId in ascending order.
            var events = systemJournalLogs.Where(d => d.EventTime >= startDateTime && d.EventTime <= endDateTime).OrderBy(x => x.EventId).GroupBy(x => x.EventId).Select(grp => grp.ToList()).ToList();

            foreach (var eventItem in events)
            {
                // Unlike the group count, this count includes every entry in the window, whatever
                // its EventActive value.
                ListViewItem item = new ListViewItem(new string[] { GetSystemJournalEventMessage(eventItem[0].EventId), eventItem.Count.ToString() });
                item.Tag = eventItem;
                lstvEvent.Items.Add(item);
            }
        }

        private void LstvEvent_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void LstvEvent_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            e.DrawText();
        }

        private void LstvEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstvEvent.SelectedItems.Count != 0)
            {
                var item = lstvEvent.SelectedItems[0];
                if (item.Tag != null)
                {
                    FillLog(item.Tag as List<Model.Data.SystemJournalLog>);
                }
            }
        }

        internal void ClearLog()
        {
            // Binding an empty list builds a table with headers but no rows.
            FillLog(new List<Model.Data.SystemJournalLog>());
        }

        internal void FillLog(List<Model.Data.SystemJournalLog> systemJournalLogs)
        {
            DataTable table = new DataTable();
            // Column names come from translated texts; the first column holds the 1-based row
            // number that DgvLog_RowPostPaint draws.
            table.Columns.Add(Ausgabetexte.Number);
            table.Columns.Add(Ausgabetexte.Date);
            table.Columns.Add(Ausgabetexte.Modul);
            table.Columns.Add(Ausgabetexte.Text);
            table.Columns.Add(Ausgabetexte.ProblemSolved);

            int actEventId = -1;
            int rowCount = 0;
            systemJournalEvent = null;

            SscMessage sscMessage = new SscMessage();

            // Newest entries come first, so row number 1 is the latest event.
            foreach (var systemJournalLog in systemJournalLogs.OrderByDescending(x => x.EventTime))
            {
                rowCount++;
                DateTime date = DBUtilities.FromUnixTimeUTC(systemJournalLog.EventTime);

                if (systemJournalEvent == null || actEventId == -1 || actEventId != systemJournalLog.EventId)
                {
                    systemJournalEvent = ObsaTraConfig.Instance.SystemJournalEventCtl.GetSystemJournalEvent(systemJournalLog.EventId);
                }

                // Text parts and the three event values are joined with single spaces; empty parts
                // still add their spaces.
                var content = systemJournalEvent.TextBaustein0 + " " + systemJournalEvent.TextBaustein1 + " " + systemJournalLog.EventValue1 + " " + systemJournalEvent.TextBaustein2 + " " + systemJournalLog.EventValue2 + " " + systemJournalEvent.TextBaustein3 + " " + systemJournalLog.EventValue3;


                table.Rows.Add(new object[] { rowCount
                    , date.ToShortDateString() + " " + date.ToLongTimeString()
                    , systemJournalLog.ModuleId
                    , content
                    , ProblemSolverd(systemJournalLog.EventActive)
                });
            }

            // A new table is bound on each call, so the columns are rebuilt each time.
            dgvLog.DataSource = table;
            dgvLog.ReadOnly = true;
            dgvLog.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            if (rowCount > 0)
            {
                // The number column is hidden because RowPostPaint draws it in the row header; the
                // current cell is put on a visible column, since a hidden cell cannot become
                // current.
                dgvLog.Columns[0].Visible = false;
                dgvLog.CurrentCell = dgvLog[2, 0];
            }
        }

        /// <summary>
        /// Maps EventActive to the grid text: 0 gives Yes, 1 gives No, 2 and 10 give "---", and any
        /// other value shows as its number, e.g. 5 shows "5".
        /// </summary>
        private string ProblemSolverd(int eventActive)
        {
            if (eventActive == 0)
            {
                return Ausgabetexte.Yes;
            }
            if (eventActive == 1)
            {
                return Ausgabetexte.No;
            }
            if (eventActive == 2)
            {
                return "---";
            }
            if (eventActive == 10)
            {
                return "---";
            }
            return eventActive.ToString(); 
        }

        private string GetSystemJournalEventMessage(int eventId)
        {
            return ObsaTraConfig.Instance.SystemJournalEventCtl.GetEventIdDescription(eventId);
        }

        /// <summary>
        /// Draws the value of column 0 centered in the row header area of each row; rows whose
        /// first cell has no value are skipped.
        /// </summary>
        private void DgvLog_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.Rows[e.RowIndex] != null
              && dataGridView.Rows[e.RowIndex].Cells != null
              && dataGridView.Rows[e.RowIndex].Cells[0] != null
              && dataGridView.Rows[e.RowIndex].Cells[0].Value != null)
            {
                var value = dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                var centeredFormat = new StringFormat() { Alignment = StringAlignment.Center,LineAlignment = StringAlignment.Center };
                var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView.RowHeadersWidth, e.RowBounds.Height);

                e.Graphics.DrawString(value, this.Font, SystemBrushes.ControlText, headerBounds, centeredFormat);
            }
        }
    }
}
