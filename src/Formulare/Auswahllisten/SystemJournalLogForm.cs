/*
 * Shows the system journal between a start and an end time in a grid and filters it by one exact
 * log level. LoadData opens the journal, takes its default range and bounds from
 * SystemJournalLogCtl, fills the grid and then sets the date and time pickers. The filter button
 * joins each date picker's date with its time picker's time and reloads that range. The download
 * button fetches SystemJournal.sqlite from the connected address after confirmation, with the
 * journal closed during the transfer, and then runs LoadData again. loadDataDone keeps level
 * filtering off while a load is still in progress.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare.Auswahllisten
{
  public class SystemJournalLogForm : Form
  {
    /// <summary>
    /// Cleared at the start of each LoadData and set at its end, so FilterGrid does nothing while
    /// the grid and combo box are being rebuilt.
    /// </summary>
    private bool loadDataDone = false;
    private readonly global::System.ComponentModel.IContainer components = null;
    
    private Button BtnFilter;
    private DataGridView dgvLog;
    private ComboBox cmbxLogLevel;
    private Label label1;
    private DateTimePicker dtpckStartDate;
    private DateTimePicker dtpckStartTime;
    private DateTimePicker dtpckEndTime;
    private DateTimePicker dtpckEndDate;
    private Label startDate;
    private Label endDate;
    public Button BtnDownload;

    public SystemJournalLogForm()
    {
      InitializeComponent();
      Text = Ausgabetexte.MN_SystemJournalToolStripMenuItem;
      LoadData();
    }

    private void LoadData()
    {
      // A DateTimePicker throws if MinDate would be later than MaxDate, so the bounds are first
      // widened, letting a reloaded journal's range be assigned below whatever range was set
      // before.
      dtpckStartDate.MinDate = new DateTime(1999,1, 1, 0, 0, 0);
      dtpckStartDate.MaxDate =new DateTime(3000, 1, 1, 0, 0, 0);
      dtpckEndDate.MinDate = new DateTime(1999, 1, 1, 0, 0, 0);
      dtpckEndDate.MaxDate = new DateTime(3000, 1, 1, 0, 0, 0);

      DataLoaderFactory.Instance.GetDataLoader().OpenSystemJournal();
      // Reset here as well, because after a download LoadData runs again while the flag is still
      // true.
      loadDataDone = false;
      DateTime s=GetSystemJournalLogCtl().StartDateTime;
      DateTime e=GetSystemJournalLogCtl().EndDateTime;
      FilterLog(s, e);
      FillLogLevel();
      cmbxLogLevel.SelectedIndex = 0;
      
      // The journal's own bounds are applied before the values, because Value must lie inside
      // MinDate..MaxDate.
      dtpckStartDate.MinDate = GetSystemJournalLogCtl().MinDateTime;
      dtpckStartDate.MaxDate = GetSystemJournalLogCtl().MaxDateTime;
      dtpckEndDate.MinDate = GetSystemJournalLogCtl().MinDateTime;
      dtpckEndDate.MaxDate = GetSystemJournalLogCtl().MaxDateTime;
      dtpckStartDate.Value = s;
      dtpckEndDate.Value = e;
      
      // Only the time part of these pickers is used later, defaulting the range to the start of
      // the first day through 23:59:59 of the last day.
      dtpckStartTime.Value = new DateTime(s.Year,s.Month,s.Day,0,0,0);
      dtpckEndTime.Value = new DateTime(e.Year, e.Month, e.Day, 23, 59, 59);

      loadDataDone = true;
    }

    private void FillLogLevel()
    {
      Selector selector = new Selector(typeof(SystemJournalLogLevel));
      cmbxLogLevel.Items.Clear();
      cmbxLogLevel.Items.AddRange(selector.GetSelectors());
      cmbxLogLevel.DisplayMember = selector.DisplayMember;
    }

    private void FilterLog(DateTime start, DateTime end)
    {
      // Drops the previous rows, loads the requested range, rebinds the grid and then reapplies
      // the level filter.
      GetSystemJournalLogCtl().ClearData();
      GetSystemJournalLogCtl().RefreshLog(start,end);
      GetSystemJournalLogCtl().SendToDataGridView(dgvLog);
      FilterGrid();
    }

    private SystemJournalLogCtl GetSystemJournalLogCtl()
    {
      return DataLoaderFactory.Instance.GetDataLoader().GetSystemJournalLogCtl(false);
    }

    private void Cmbx_SelectedIndexChanged(object sender, EventArgs e)
    {
      FilterGrid();
    }

    private void FilterGrid()
    {
      if (loadDataDone)
      {
        DataTable table = (DataTable)dgvLog.DataSource;
        // Index 0 shows every row through "TypeId >= -1". A higher index keeps only rows with
        // exactly that TypeId, for example index 3 keeps TypeId = 3 alone.
        if (cmbxLogLevel.SelectedIndex > 0)
        {
          table.DefaultView.RowFilter = "TypeId = " + cmbxLogLevel.SelectedIndex;
          return;
        }
        table.DefaultView.RowFilter = "TypeId >= -1";
      }
    }

    private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      //Zeilenindex hinzufügen
      DataGridView grid = (sender as DataGridView);
      if (grid.Rows[e.RowIndex] != null
          && grid.Rows[e.RowIndex].Cells != null
          && grid.Rows[e.RowIndex].Cells[0] != null
          && grid.Rows[e.RowIndex].Cells[0].Value != null
      )
      {
        string rowIndex = grid.Rows[e.RowIndex].Cells[0].Value.ToString();
        StringFormat centerFormat =
          new StringFormat
          {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
          };
        Rectangle headerBounds = new Rectangle(
          e.RowBounds.Left,
          e.RowBounds.Top,
          grid.RowHeadersWidth, e.RowBounds.Height);
        e.Graphics.DrawString(
          rowIndex, Font,
          SystemBrushes.ControlText,
          headerBounds, centerFormat);
      }
    }

    private void BtnFilter_Click(object sender, EventArgs e)
    {//filtert Daten
      DateTime sd = dtpckStartDate.Value;
      DateTime st = dtpckStartTime.Value;
      DateTime ed = dtpckEndDate.Value;
      DateTime et = dtpckEndTime.Value;
      // The date comes from the date picker and the time from the time picker, so a start time of
      // 08:30:00 gives 08:30:00 on the chosen start day.
      DateTime s = new DateTime(sd.Year,sd.Month,sd.Day,st.Hour,st.Minute,st.Second);
      DateTime end = new DateTime(ed.Year, ed.Month, ed.Day, et.Hour, et.Minute,et.Second);
      FilterLog(s, end);
    }

    /// <summary>
    /// async void event handler, so errors from the token request or the download are caught here
    /// and shown in a message box.
    /// </summary>
    private async void BtnDownload_Click(object sender, EventArgs e)
    {
      string actIp = DataLoaderFactory.Instance.SscComposite.IpAddress;
      string txt = Ausgabetexte.Upload + " "+Ausgabetexte.MN_SystemJournalToolStripMenuItem+" " + Ausgabetexte.From +" "+ actIp;
      // An empty address means no connection, so the user is told and nothing is asked or closed.
      if (string.IsNullOrEmpty(actIp))      {
        MessageBox.Show($"{Ausgabetexte.NoConnectionTo} obsatra", Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (MessageBox.Show(txt,
          Ausgabetexte.Connected, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
      {
        // The journal stays closed for the download and is reopened by LoadData afterwards,
        // whether the transfer succeeded or failed.
        DataLoaderFactory.Instance.GetDataLoader().CloseSystemJournal();
        try
        {
          SscmToken token = await ObsaTraClientProzessor.GetToken(actIp, false);
          await ObsaTraClientProzessor.Download(actIp, token, DataLoaderFactory.Instance.GetTempFolder(), "SystemJournal.sqlite");
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        LoadData();
      }
    }

    private void SystemJournalLogForm_Load(object sender, EventArgs e)
    {
      // Uses the same key, 70, as UpdateFormPosition on closing, so the window returns where it
      // was last closed.
      ObsaTraConfig.Instance.LoadFormPosition(70, this);
    }

    private void SystemJournalLogForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      ObsaTraConfig.Instance.UpdateFormPosition(70, this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.BtnFilter = new System.Windows.Forms.Button();
      this.dgvLog = new System.Windows.Forms.DataGridView();
      this.cmbxLogLevel = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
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
      this.BtnFilter.Size = new System.Drawing.Size(119, 48);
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
      // cmbxLogLevel
      // 
      this.cmbxLogLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbxLogLevel.FormattingEnabled = true;
      this.cmbxLogLevel.Location = new System.Drawing.Point(708, 10);
      this.cmbxLogLevel.Name = "cmbxLogLevel";
      this.cmbxLogLevel.Size = new System.Drawing.Size(121, 21);
      this.cmbxLogLevel.TabIndex = 3;
      this.cmbxLogLevel.SelectedIndexChanged += new System.EventHandler(this.Cmbx_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(638, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(54, 13);
      this.label1.TabIndex = 21;
      this.label1.Text = "Log Level";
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
      // BtnDownload
      // 
      this.BtnDownload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BtnDownload.BackColor = System.Drawing.SystemColors.ControlLight;
      this.BtnDownload.Image = global::ObsaTra.Properties.Resources.Download_16px;
      this.BtnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.BtnDownload.Location = new System.Drawing.Point(365, 10);
      this.BtnDownload.Name = "BtnDownload";
      this.BtnDownload.Size = new System.Drawing.Size(123, 46);
      this.BtnDownload.TabIndex = 28;
      this.BtnDownload.Text = "&Download Journal";
      this.BtnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.BtnDownload.UseVisualStyleBackColor = false;
      this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
      // 
      // SystemJournalLogForm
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
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cmbxLogLevel);
      this.Controls.Add(this.dgvLog);
      this.Controls.Add(this.BtnFilter);
      this.Name = "SystemJournalLogForm";
      this.Text = "Form1";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemJournalLogForm_FormClosing);
      this.Load += new System.EventHandler(this.SystemJournalLogForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
