/*
 * Shows the application log file in a read-only grid that can be filtered by message level,
 * refreshed by button or optionally on a timer, and closed with Escape. Each refresh rereads the
 * whole file through LogWriter, rebuilds a DataTable with one row per line and binds it to the
 * grid; FilterGrid then applies the level filter to that table's default view. The checkbox turns
 * the timer on or off, and the numeric box sets its period in seconds. The window position is
 * restored on load and saved on closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ObsaTra.Properties;

namespace ObsaTra.Formulare
{
    public partial class LogForm : Form
    {
        private readonly string WikiPage = "obsatra Logging";
        /// <summary>
        /// Stays false until the constructor finishes, so FilterGrid ignores calls made during
        /// setup.
        /// </summary>
        private readonly bool intDone;

        public LogForm()
        {
            InitializeComponent();
            Text = Ausgabetexte.MN_mniDisplayLog;

            // Setting Value to 10 fires NmUpDwnRefresh_ValueChanged, which enables the timer with
            // a 10000 ms interval.
            nmUpDwnRefresh.Minimum = 1;
            nmUpDwnRefresh.Maximum = 120;
            nmUpDwnRefresh.Value = 10;

            chkbxAutoRefresh.Checked = false;
            // Checked is already false, so no event fires; the handler is called directly to turn
            // the timer and the numeric box off after the step above enabled the timer.
            ChkbxAutoRefresh_CheckedChanged(null, null);

            RefreshLog();

            FillLogLevel();

            // This fires CmbxLogLevel_SelectedIndexChanged, but FilterGrid returns early because
            // intDone is still false.
            cmbxLogLevel.SelectedIndex = 0;

            intDone = true;
        }

        private void FillLogLevel()
        {
            cmbxLogLevel.Items.Clear();

            cmbxLogLevel.Items.Add("Alles");
            cmbxLogLevel.Items.Add("Info");
            cmbxLogLevel.Items.Add("Warnung");
            cmbxLogLevel.Items.Add("Fehler");
            cmbxLogLevel.Items.Add("Schwerer Fehler");
        }

        private void RefreshLog()
        {
            // The grid is rebuilt from the file first, because the new DataTable replaces the
            // DataSource and would drop any earlier filter.
            SendToDataGridView(dgvLog);
            FilterGrid();
        }

        internal void SendToDataGridView(DataGridView dataGridView)
        {
            DataTable dataTable;

            var strOutput = new StringBuilder();

            // The whole file is read in one pass; each refresh reparses every line.
            using (var sr = new StreamReader(LogWriter.Instance.GetLogFilePathAndName()))
            {
                strOutput.Append(sr.ReadToEnd());
            }

            dataTable = new DataTable();
            dataTable.Columns.Add("Line");
            dataTable.Columns.Add("TypeId");
            dataTable.Columns.Add("Type");
            dataTable.Columns.Add("Time");
            dataTable.Columns.Add("Text");

            // Counts file lines from 1 and fills the hidden Line column, so each row keeps its
            // file line number after filtering.
            int intLines = 0;

            var sscMessage = new SscMessage();

            using (var r = new StringReader(strOutput.ToString()))
            {
                for (string strLine = r.ReadLine(); strLine != null; strLine = r.ReadLine())
                {
                    // Each message is created from the previous one before its own line is parsed,
                    // so whatever that constructor copies is passed on from line to line.
                    var sscMessageNew = new SscMessage(sscMessage);

                    sscMessageNew.CreateFromLogString(strLine);

                    intLines += 1;

                    dataTable.Rows.Add(intLines, (int)sscMessageNew.MessageType, sscMessageNew.MessageType,
                        sscMessageNew.MessageTime, $"{sscMessageNew.MessageLocation} {sscMessageNew.MessageText}");

                    sscMessage = sscMessageNew;
                }
            }

            dataGridView.DataSource = dataTable;

            dataGridView.ReadOnly = true;

            dataGridView.AutoResizeColumns(
                DataGridViewAutoSizeColumnsMode.AllCells);

            // Line and TypeId stay in the table only for the row header and the filter.
            dataGridView.Columns[0].Visible = false;
            dataGridView.Columns[1].Visible = false;

            dataGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Moves the selection to the newest entry at the bottom. With no rows the selection
            // is left as it is.
            if (dataGridView.RowCount > 0)
            {
                dataGridView.CurrentCell = dataGridView[2, dataGridView.RowCount - 1];
            }

            // Numbers the headers by grid position, for example 1, 2, 3.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                row.HeaderCell.Value = $"{row.Index + 1}";
            }
        }

        private void BtnAddTapPool_Click(object sender, EventArgs e)
        {
            RefreshLog();
        }

        private void TmrLogRefresh_Tick(object sender, EventArgs e)
        {
            RefreshLog();
        }

        private void NmUpDwnRefresh_ValueChanged(object sender, EventArgs e)
        {
            if (decimal.ToInt32(nmUpDwnRefresh.Value) == 0)
            {
                tmrLogRefresh.Interval = 60000;

                tmrLogRefresh.Enabled = false;
            }
            else
            {
                // Seconds to milliseconds, for example 120 gives 120000.
                tmrLogRefresh.Interval = decimal.ToInt32(nmUpDwnRefresh.Value) * 1000;

                tmrLogRefresh.Enabled = true;
            }
        }

        private void ChkbxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The numeric box is disabled together with the timer, so its period can only change
            // while auto refresh is on.
            tmrLogRefresh.Enabled = chkbxAutoRefresh.Checked;
            nmUpDwnRefresh.Enabled = chkbxAutoRefresh.Checked;
        }

        private void CmbxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterGrid();
        }

        private void FilterGrid()
        {
            // Guards against the calls made during construction. After that, choosing Fehler
            // (index 3), for example, sets "TypeId >= 4".
            if (intDone == false)
            {
                return;
            }

            // The list is Alles, Info, Warnung, Fehler, Schwerer Fehler; TypeId is the MessageType
            // value (INFO 2 ... ERROR_SERIOUS 5), so a level n > 0 starts at TypeId n + 1.
            ((DataTable)dgvLog.DataSource).DefaultView.RowFilter = "TypeId >= " + (cmbxLogLevel.SelectedIndex == 0 ? 0 : cmbxLogLevel.SelectedIndex + 1);
        }

        private void DgvLog_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = sender as DataGridView;

            // Rows without a Line value, such as the new row at the end of the grid, get no drawn
            // number.
            if (grid.Rows[e.RowIndex] != null && grid.Rows[e.RowIndex].Cells != null &&
                grid.Rows[e.RowIndex].Cells[0] != null && grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string rowNumber = grid.Rows[e.RowIndex].Cells[0].Value.ToString();

                var format = new StringFormat
                {
                    Alignment = StringAlignment.Center,

                    LineAlignment = StringAlignment.Center
                };

                // The text is centred in the row header area at the row's left edge, using the
                // form's font.
                var headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth,
                    e.RowBounds.Height);

                e.Graphics.DrawString(rowNumber, Font, SystemBrushes.ControlText, headerBounds, format);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                FormUtils.CalInfoPage(WikiPage);
            }

            if (keyData == Keys.Escape)
            {
                Close();
            }

            // F1 and Escape are handled here, but the key is still passed on to the base class.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LogForm_Load(object sender, EventArgs e)
        {
            // The stored position is restored under the FormLog key, and LogForm_FormClosing saves
            // it back under the same key.
            FormPositionHelper.LoadFormPosition(FormPositions.FormLog, this, true);
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormPositionHelper.SaveFormPosition(FormPositions.FormLog, this);
        }
    }
}
