/*
 * Shows log entries in a grid, reloading them through LogWriter.Instance.SendToDataGridView on a
 * manual button click or a timer tick, then hiding rows below a minimum level chosen in a combo
 * box. The intDone flag stops FilterGrid from touching the grid's DataSource or the combo
 * selection until the constructor has finished its setup. The auto-refresh checkbox enables both
 * the timer and the interval spinner, and the spinner sets the timer period in seconds. Window
 * position is restored on load and saved on closing under the same key, 72.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare.Auswahllisten
{
  public class LogForm : Form
  {
    /// <summary>
    /// Stays false while the constructor runs, so FilterGrid ignores the refresh and the
    /// SelectedIndex change that happen during setup.
    /// </summary>
    private bool intDone = false;
    /// <summary>
    /// Owns the refresh timer, so Dispose releases it along with the form.
    /// </summary>
    private global::System.ComponentModel.IContainer components = null;
    
    private Button BtnAddTapPool;
    private Timer tmrLogRefresh;
    private NumericUpDown nmUpDwnRefresh;
    private CheckBox chkbxAutoRefresh;
    private DataGridView dgvLog;
    private ComboBox cmbxLogLevel;
    private Label label1;

    public LogForm()
    {
      InitializeComponent();
      Text = Ausgabetexte.MN_DisplayLogToolStripMenuItem;
      nmUpDwnRefresh.Minimum = 1M;
      nmUpDwnRefresh.Maximum = 120M;
      // Setting Value raises ValueChanged, which enables the timer; the next call must come after
      // this to turn it off again.
      nmUpDwnRefresh.Value = 10M;
      chkbxAutoRefresh.Checked = false;
      // Forces the timer and spinner state to match the unchecked box, because the designer leaves
      // the timer enabled.
      ChkbxAutoRefresh_CheckedChanged(null, null);
      RefreshLog();
      FillLogLevel();
      cmbxLogLevel.SelectedIndex = 0;
      intDone= true;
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
      if ((int)nmUpDwnRefresh.Value == 0)
      {
        tmrLogRefresh.Interval = 60000;
        tmrLogRefresh.Enabled = false;
      }
      else
      {
        // The spinner counts seconds, for example 10 gives an interval of 10000 ms.
        tmrLogRefresh.Interval = 1000 * (int)nmUpDwnRefresh.Value;
        tmrLogRefresh.Enabled = true;
      }
    }

    private void ChkbxAutoRefresh_CheckedChanged(object sender, EventArgs e)
    {
      tmrLogRefresh.Enabled = chkbxAutoRefresh.Checked;
      nmUpDwnRefresh.Enabled = chkbxAutoRefresh.Checked;
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      FilterGrid();
    }

    private void FilterGrid()
    {
      if (intDone)
      {
        ((DataTable)dgvLog.DataSource).DefaultView.RowFilter ="TypeId >= " + cmbxLogLevel.SelectedIndex;
      }
    }

    /// <summary>
    /// Draws the value of the row's first cell centred in the row header, after the row itself is
    /// painted.
    /// </summary>
    private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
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

    private void LogForm_Load(object sender, EventArgs e)
    {
      var config = ObsaTraConfig.Instance;
      config.LoadFormPosition(72, this);
    }

    private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      var config = ObsaTraConfig.Instance;
      config.UpdateFormPosition(72, this);
    }

    /// <summary>
    /// disposes of all the resources that are used
    /// </summary>
    /// <param name="disposing"></param>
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
      this.dgvLog.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
      // 
      // cmbxLogLevel
      // 
      this.cmbxLogLevel.FormattingEnabled = true;
      this.cmbxLogLevel.Location = new System.Drawing.Point(666, 10);
      this.cmbxLogLevel.Name = "cmbxLogLevel";
      this.cmbxLogLevel.Size = new System.Drawing.Size(121, 21);
      this.cmbxLogLevel.TabIndex = 3;
      this.cmbxLogLevel.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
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
  }
}
