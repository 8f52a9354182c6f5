/*
 * Shows one task for the connection's device and writes the user's choices back into that same
 * task object before closing with OK; Cancel closes without further changes. The constructor
 * stores the connection and task, sets the button texts, then calls FillData, whose mode switch
 * decides which rows and buttons are visible. The schedule path (BtnSave_Click) fills ScheduledTs,
 * ExpireTs and TaskDetail2. The tunnel buttons set the tunnel fields instead, and two of them
 * first ask for a module number through InputBoxNumericMaster. The caller reads the results from
 * its own task reference after the dialog closes.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model.PWA;
using ObsaTra.Model;
using ObsaTra.HelpFct;
using System.Collections.Generic;
using System.Net.Sockets;

namespace ObsaTra.Formulare
{
    public partial class FrmPwaCrtTask : Form
    {
        private readonly PwaConnection PwaConnection;
        /// <summary>
        /// This is the caller's task instance, not a copy. Only the reference is readonly, so every
        /// handler that changes its fields changes the caller's task, even when the dialog later
        /// stays open or is cancelled.
        /// </summary>
        private readonly PwaTask IoPwaTask;


        public FrmPwaCrtTask(PwaConnection pwaConnection, PwaTask ioPwaTask, PwaTaskMode pwaTaskMode)
        {
            InitializeComponent();
            FormUtils.SetMainFrameMidScheme(this, null);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;

            this.IoPwaTask = ioPwaTask;

            dtpckScheduledDate.CustomFormat = "dd.MM.yyyy";
            dtpckScheduledDate.Format = DateTimePickerFormat.Long;

            // The HH:mm format with ShowUpDown makes this picker a 24-hour hour/minute spinner
            // with no calendar drop-down. BtnSave_Click uses only its TimeOfDay.
            dtpckScheduledTime.CustomFormat = "HH:mm";
            dtpckScheduledTime.Format = DateTimePickerFormat.Custom;
            dtpckScheduledTime.ShowUpDown = true;

            // The connection must be assigned before TranslateComponent, which reads
            // PwaConnection.PwaDevice.Name for the info line.
            this.PwaConnection = pwaConnection;
            this.btnDelete.Visible = pwaTaskMode == PwaTaskMode.DELETE_TASK;
            this.btnSave.Visible = pwaTaskMode != PwaTaskMode.DELETE_TASK;
            this.TranslateComponent();
            this.FillData(this.IoPwaTask, pwaTaskMode);
        }

        #region Methoden

        private void FillData(PwaTask pwaTask, PwaTaskMode pwaTaskMode)
        {
            // With no task, the controls keep their designer texts and visibility, and no
            // mode-specific setup happens.
            if (pwaTask == null) return;

            this.lblTaskValue.Text = pwaTask.Task;
            this.lblTaskDetail1Value.Text = pwaTask.TaskDetail1;
            this.FillCmxTaskDetail2Value(pwaTask);

            if (pwaTask.ScheduledTs.HasValue)
            {
                // Both pickers get the same local instant. The date picker shows its date part and
                // the time picker its clock part, and BtnSave_Click puts the two parts back
                // together.
                this.dtpckScheduledDate.Value = DBUtilities.FromUnixTimeUTC((long)pwaTask.ScheduledTs).ToLocalTime();
                this.dtpckScheduledTime.Value = DBUtilities.FromUnixTimeUTC((long)pwaTask.ScheduledTs).ToLocalTime();
            }
            if (pwaTask.ExpireTs.HasValue)
            {
                // Any stored expiry shows as 20 minutes, whatever the stored value is. Without
                // one, the spinner keeps its default of 0, so a save then gives ExpireTs equal to
                // ScheduledTs.
                this.nmExpire.Value = 20;
            }

            // Only these three modes show the schedule and expiry rows; every other mode hides
            // them.
            var visibility = pwaTaskMode == PwaTaskMode.ASK_EXECUTE_TIME
                             || pwaTaskMode == PwaTaskMode.DEFAULT_EXECUTE_NOW
                             || pwaTaskMode == PwaTaskMode.DELETE_TASK;

            dtpckScheduledDate.Visible = visibility;
            dtpckScheduledTime.Visible = visibility;
            lblScheduledTime.Visible = visibility;
            nmExpire.Visible = visibility;
            lblScheduled.Visible = visibility;
            lblExpireMinutes.Visible = visibility;
            lblExpireMe.Visible = visibility;

            // Delete mode keeps the schedule visible but read-only, so the user sees when the task
            // was planned without being able to edit it.
            if (pwaTaskMode == PwaTaskMode.DELETE_TASK)
            {
                dtpckScheduledDate.Enabled = false;
                dtpckScheduledTime.Enabled = false;
                lblScheduledTime.Visible = false;
                nmExpire.Enabled = false;
                lblScheduled.Enabled = false;
                lblExpireMinutes.Enabled = false;
                lblExpireMe.Enabled = false;
            }

            this.btnOpenVNC.Visible = pwaTaskMode == PwaTaskMode.ASK_PORT;
            this.btnOpenSlaveVNC.Visible = pwaTaskMode == PwaTaskMode.ASK_PORT;
            this.btnOpenCustomPort.Visible = pwaTaskMode == PwaTaskMode.ASK_PORT;
            this.btnOpenWebInterface.Visible = pwaTaskMode == PwaTaskMode.ASK_PORT;

            // Port mode turns the form into a tunnel chooser. The task rows are hidden, and the
            // four buttons fill their table cells. Save, which the constructor made visible
            // because the mode is not DELETE_TASK, is hidden again here, so only a tunnel button
            // or Cancel can close the form.
            if (pwaTaskMode == PwaTaskMode.ASK_PORT)
            {
                this.lblTask.Visible = false;
                this.lblTaskValue.Visible = false;
                this.lblTaskDetail1.Visible = false;
                this.lblTaskDetail1Value.Visible = false;
                this.lblTaskDetail2.Visible = false;
                this.cmbxTaskDetail2Value.Visible = false;
                dtpckScheduledDate.Enabled = false;
                dtpckScheduledTime.Enabled = false;
                lblScheduledTime.Visible = false;
                nmExpire.Enabled = false;
                lblScheduled.Enabled = false;
                lblExpireMinutes.Enabled = false;
                lblExpireMe.Enabled = false;
                btnOpenVNC.Dock = DockStyle.Fill;
                btnOpenSlaveVNC.Dock = DockStyle.Fill;
                btnOpenCustomPort.Dock = DockStyle.Fill;
                btnOpenWebInterface.Dock = DockStyle.Fill;
                btnSave.Visible = false;
            }
        }

        internal void SetInfo(string infoString)
        {
            lblInfo.Text = infoString;
        }

        /// <summary>
        /// Items are cleared first, so the list holds only the current task's choices.
        /// "upload_logs" and "tunnel" get fixed choice lists with the first entry selected. Any
        /// other task shows its own TaskDetail2 as a single disabled entry. With no TaskDetail2, a
        /// blank entry is added but not selected, so SelectedItem stays null and BtnSave_Click
        /// leaves TaskDetail2 unchanged.
        /// </summary>
        private void FillCmxTaskDetail2Value(PwaTask pwaTask)
        {
            this.cmbxTaskDetail2Value.Items.Clear();

            if (pwaTask.Task.Equals("upload_logs"))
            {
                this.cmbxTaskDetail2Value.Items.Add("all");
                this.cmbxTaskDetail2Value.Items.Add("logs");
                this.cmbxTaskDetail2Value.Items.Add("dbs");
                this.cmbxTaskDetail2Value.Items.Add("messages");
                this.cmbxTaskDetail2Value.Items.Add("processes");
                this.cmbxTaskDetail2Value.SelectedItem = this.cmbxTaskDetail2Value.Items[0];
                this.cmbxTaskDetail2Value.Visible = true;
                return;
            }

            if (pwaTask.Task.Equals("tunnel"))
            {
                this.cmbxTaskDetail2Value.Items.Add("5900");
                this.cmbxTaskDetail2Value.Items.Add("22");
                this.cmbxTaskDetail2Value.Items.Add("80");
                this.cmbxTaskDetail2Value.SelectedItem = this.cmbxTaskDetail2Value.Items[0];
                this.cmbxTaskDetail2Value.Visible = true;
                return;
            }

            if (pwaTask.TaskDetail2 == null)
            {
                this.cmbxTaskDetail2Value.Items.Add("");
                this.cmbxTaskDetail2Value.Visible = false;
                return;
            }

            this.cmbxTaskDetail2Value.Items.Add(pwaTask.TaskDetail2);
            this.cmbxTaskDetail2Value.SelectedItem = this.cmbxTaskDetail2Value.Items[0];
            this.cmbxTaskDetail2Value.Visible = true;
            this.cmbxTaskDetail2Value.Enabled = false;
        }

        private void TranslateComponent()
        {
            // SetInfo can replace this line after construction.
            this.lblInfo.Text = "Folgender Task soll in " + this.PwaConnection.PwaDevice.Name + " gestellt werden.";
            this.btnSave.Text = Ausgabetexte.Execute;
            this.btnDelete.Text = Ausgabetexte.Delete;
            this.BtnCancel.Text = Ausgabetexte.Cancel;
            this.lblTask.Text = "Task";
            this.lblTaskDetail1.Text = "Info 01";
            this.lblTaskDetail2.Text = "Info 02";
            this.lblScheduled.Text = Ausgabetexte.Scheduled;
            this.lblScheduledTime.Text = Ausgabetexte.Time;
            this.lblExpireMinutes.Text = Ausgabetexte.Expire;
            this.lblExpireMe.Text = Ausgabetexte.Minutes;
            this.btnOpenWebInterface.Text = Ausgabetexte.WebInterface;
        }

        #endregion

        #region Events

        /// <summary>
        /// The day comes from the date picker and the clock time from the time picker. Example:
        /// time 14:30 with nmExpire at 20 gives a local schedule of 14:30 on the picked day and an
        /// expiry at 14:50. Both values are converted to UTC before being turned into Unix
        /// timestamps.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            DateTime scheduledDate = this.dtpckScheduledDate.Value;
            TimeSpan scheduledTime = this.dtpckScheduledTime.Value.TimeOfDay;
            var scheduled = scheduledDate.Date + scheduledTime;
            var expire = scheduled.AddMinutes((int) this.nmExpire.Value);

            this.IoPwaTask.ScheduledTs = DBUtilities.ToUnixTimeUTC(scheduled.ToUniversalTime());
            if (this.cmbxTaskDetail2Value.SelectedItem != null)
            {
                this.IoPwaTask.TaskDetail2 = this.cmbxTaskDetail2Value.SelectedItem.ToString();
            }
            this.IoPwaTask.ExpireTs = DBUtilities.ToUnixTimeUTC(expire.ToUniversalTime());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The task is left unchanged; only the OK result distinguishes a delete from a cancel.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Module -1 is the same value InputBoxNumericMaster substitutes when "Master" is typed, so
        /// this button targets the master at port 5900 without asking.
        /// </summary>
        private void BtnOpenVNC_ClickAsync(object sender, EventArgs e)
        {
            this.IoPwaTask.TunnelExpireTime = 30;
            this.IoPwaTask.TunnelPortIntern = 5900;
            this.IoPwaTask.TunnelModuleNr = -1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnOpenWebInterface_Click(object sender, EventArgs e)
        {
            this.IoPwaTask.TunnelExpireTime = 30;
            this.IoPwaTask.TunnelPortIntern = 80;
            this.IoPwaTask.TunnelModuleNr = -1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The prompt starts at "Slave", which does not parse, so the user has to enter a number.
        /// If the prompt is cancelled, the form stays open, but the expire time and port written
        /// above remain on the task.
        /// </summary>
        private void BtnOpenSlaveVNC_Click(object sender, EventArgs e)
        {
            this.IoPwaTask.TunnelExpireTime = 30;
            this.IoPwaTask.TunnelPortIntern = 5900;
            var modulNr = "Slave";

            if (this.InputBoxNumericMaster("Modulnummer", "Modulnummer", ref modulNr) == DialogResult.OK)
            {
                // Only reached with an OK result, so modulNr has already passed short.TryParse.
                this.IoPwaTask.TunnelModuleNr = Convert.ToInt16(modulNr);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// SSH maps to port 22 and WEB-Interface to 80; any other choice, which here means VNC,
        /// falls back to 5900. The module prompt starts at "1". Cancelling either prompt leaves the
        /// form open with the fields set so far still on the task.
        /// </summary>
        private void BtnOpenCustomPort_Click(object sender, EventArgs e)
        {
            this.IoPwaTask.TunnelExpireTime = 30;
            this.IoPwaTask.TunnelModuleNr = -1;
            var l = new List<Object>();
            l.Add("SSH");
            l.Add("WEB-Interface");
            l.Add("VNC");
            object serviceValue = "SSH";
            if (FormUtils.InputBoxComboBox(l, "Service wählen", "Servicefunktion:", ref serviceValue) == DialogResult.OK)
            {
                if ("SSH".Equals((string) serviceValue))
                {
                    this.IoPwaTask.TunnelPortIntern = 22;
                }
                else if ("WEB-Interface".Equals((string) serviceValue))
                {
                    this.IoPwaTask.TunnelPortIntern = 80;
                }
                else
                {
                    this.IoPwaTask.TunnelPortIntern = 5900;
                }

                var modulNr = "1";

                if (this.InputBoxNumericMaster("Modulnummer wählen", "Modulnummer", ref modulNr) == DialogResult.OK)
                {
                    this.IoPwaTask.TunnelModuleNr = Convert.ToInt16(modulNr);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The prompt loops until the user aborts or cancels, or enters text that parses as a
        /// short. "Master" becomes "-1" before parsing. Example: "abc" or "70000" (above 32767)
        /// shows a message and asks again, while "3" returns OK. After a cancel, ioValue holds
        /// whatever was last entered.
        /// </summary>
        private DialogResult InputBoxNumericMaster(string title, string promptText, ref string ioValue)
        {
            DialogResult dialogResult;
            bool check;
            do
            {
                dialogResult = FormUtils.InputBox(title, promptText, ref ioValue, false);
                if (dialogResult == DialogResult.Abort || dialogResult == DialogResult.Cancel) check = true;
                else
                {
                    if ("Master".Equals(ioValue)) ioValue = "-1";
                    // The prompt repeats until the text parses as a 16-bit number, so ioValue is numeric
                    // whenever OK is returned.
                    check = short.TryParse(ioValue, out short itry);
                    // The message text contains a "{0}" placeholder, which is replaced here by the
                    // rejected input.
                    if (!check) MessageBox.Show(Ausgabetexte.InvalidThing.Replace("{0}", ioValue));
                }

            } while (!check);

            return dialogResult;
        }


        #endregion
    }
}
