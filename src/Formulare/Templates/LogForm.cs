/*
 * Shows the program's log in a grid and lets the user filter it by minimum level. The log can be
 * reloaded by button, or on a timer when auto refresh is checked. RefreshLog has the LogWriter
 * singleton fill the grid, then FilterGrid sets a row filter on the grid's DataTable. Until the
 * constructor sets intDone, FilterGrid does nothing. The form's position is loaded on Load and
 * saved on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Templates
{
    public partial class LogForm : Form
    {
        private string WikiPage = "obsatra Logging";
        /// <summary>
        /// False while the constructor runs, so FilterGrid skips the events raised during setup,
        /// such as the SelectedIndex assignment below.
        /// </summary>
        bool intDone;

        public LogForm()
        {
            InitializeComponent();

            Text = Ausgabetexte.MN_mniDisplayLog;

            //Refresh Intervall
            nmUpDwnRefresh.Minimum = 1;
            nmUpDwnRefresh.Maximum = 120;    //120 Sekunden = 2 Minuten

            nmUpDwnRefresh.Value = 10;      //10 Secunden
            chkbxAutoRefresh.Checked = false;
            // Setting Value above enables the timer through NmUpDwnRefresh_ValueChanged. The box
            // is already unchecked, so no event fires; this direct call turns the timer off again
            // and greys out the interval field.
            ChkbxAutoRefresh_CheckedChanged(null, null);

            RefreshLog();

            FillLogLevel();
            // Index 0 ("Alles") gives the filter TypeId >= 0, which shows every row.
            cmbxLogLevel.SelectedIndex = 0;

            intDone = true;
        }

        private void FillLogLevel()
        {
            // Order matters because FilterGrid uses the selected index as the lowest TypeId shown.
            // For example, "Fehler" at index 3 shows rows with TypeId 3 or more.
            cmbxLogLevel.Items.Clear();
            cmbxLogLevel.Items.Add("Alles");
            cmbxLogLevel.Items.Add("Info");
            cmbxLogLevel.Items.Add("Warnung");
            cmbxLogLevel.Items.Add("Fehler");
            cmbxLogLevel.Items.Add("Schwerer Fehler");
        }

        private void RefreshLog()
        {
            LogWriter.Instance.SendToDataGridView(dgvLog);

            FilterGrid();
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
            // A value of 0 stops the timer, but with Minimum set to 1 the field cannot reach 0.
            if ((int)nmUpDwnRefresh.Value == 0)
            {
                tmrLogRefresh.Interval = 60000;
                tmrLogRefresh.Enabled = false;
            }
            else
            {
                // Converts seconds to milliseconds, so 10 becomes 10000.
                tmrLogRefresh.Interval = (int)nmUpDwnRefresh.Value * 1000;
                tmrLogRefresh.Enabled = true;
            }
        }

        private void ChkbxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            tmrLogRefresh.Enabled = chkbxAutoRefresh.Checked;
            nmUpDwnRefresh.Enabled = chkbxAutoRefresh.Checked;
        }

        private void CmbxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterGrid();
        }

        private void FilterGrid()
        {
            //Bestimmen welche Datensätze angezeigt werden sollen
            if (intDone)
                ((System.Data.DataTable)dgvLog.DataSource).DefaultView.RowFilter = "TypeId >= " + cmbxLogLevel.SelectedIndex;
        }

        private void DgvLog_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            // Draws the first cell's value centred in the row header. Rows with no value in column
            // 0 get no header text.
            if (grid.Rows[e.RowIndex] != null && grid.Rows[e.RowIndex].Cells != null && grid.Rows[e.RowIndex].Cells[0] != null && grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                string rowIdx = (grid.Rows[e.RowIndex].Cells[0].Value.ToString());

                StringFormat centerFormat = new StringFormat()
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };

                Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                    grid.RowHeadersWidth, e.RowBounds.Height);
                e.Graphics.DrawString(rowIdx, Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Both keys are still passed on to base after being handled.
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

        private void LogForm_Load(object sender, EventArgs e)
        {
            // Uses the same key, 72, as UpdateFormPosition in LogForm_FormClosing.
            ObsaTraConfig.Instance.LoadFormPosition(72, this, true);
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ObsaTraConfig.Instance.UpdateFormPosition(72, this);
        }
    }
}
