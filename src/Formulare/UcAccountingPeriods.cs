using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Accounting periods: the times of day at which a new billing period (shift) starts, kept in
    /// the billing settings.
    /// </summary>
    public class UcAccountingPeriods : SmartUserControl
    {
        private readonly BillingSettingCtl billingSettingCtl;
        private readonly UcHeader ucHeader;
        private BillingSetting cloneBillingSetting;

        private IContainer components;
        private Label lblShiftDayTimes;
        private DataGridView dgvShiftDayTimes;

        public UcAccountingPeriods(FormConnector formConnector)
        {
            InitializeComponent();
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += SaveData;
            ucSaveCancel.btnCancel.Click += Cancel;
            ucSaveCancel.Dock = DockStyle.Bottom;
            SetButtomControl(ucSaveCancel);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            SetFormConnector(formConnector);
            billingSettingCtl = GetDataLoader().GetBillingSettingCtl();
            lblShiftDayTimes.Text = Ausgabetexte.ShiftTimes;
            SetEditable(LoadData());
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            cloneBillingSetting = BillingSetting.Clone(billingSettingCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            SmartProductCompare = billingSettingCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            return cloneBillingSetting;
        }

        protected override void DisplayData()
        {
            dgvShiftDayTimes.Rows.Clear();
            if (cloneBillingSetting == null)
            {
                return;
            }
            foreach (int seconds in cloneBillingSetting.GetShiftDayTimeSeconds())
            {
                dgvShiftDayTimes.Rows.Add(Util.SecondsToTimeStamp(seconds));
            }
        }

        protected override void UpdateData()
        {
            if (cloneBillingSetting == null)
            {
                return;
            }
            List<int> seconds = new List<int>();
            foreach (DataGridViewRow row in dgvShiftDayTimes.Rows)
            {
                string text = row.Cells[0].Value?.ToString();
                if (!row.IsNewRow && !string.IsNullOrWhiteSpace(text) && TimeSpan.TryParse(text.Trim(), out TimeSpan time))
                {
                    seconds.Add((int)time.TotalSeconds);
                }
            }
            cloneBillingSetting.SetShiftDayTimes(seconds);
        }

        public override bool SaveData()
        {
            FormUtils.CommitPendingGridEdits(dgvShiftDayTimes);
            UpdateData();
            bool success = cloneBillingSetting != null && billingSettingCtl.Update(cloneBillingSetting, cloneBillingSetting.DBKey);
            if (success)
            {
                SetEditable(LoadData());
                DisplayData();
            }
            return success;
        }

        internal override bool DataChanged()
        {
            if (cloneBillingSetting == null)
            {
                return false;
            }
            UpdateData();
            return !cloneBillingSetting.Equals(SmartProductCompare);
        }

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
            lblShiftDayTimes = new Label { AutoSize = true, Location = new Point(10, 10), Name = "lblShiftDayTimes" };
            dgvShiftDayTimes = new DataGridView
            {
                Location = new Point(130, 10),
                Size = new Size(200, 200),
                Name = "dgvShiftDayTimes",
                AllowUserToAddRows = true,
                AllowUserToDeleteRows = true,
                RowHeadersVisible = true,
                ColumnHeadersVisible = false
            };
            dgvShiftDayTimes.Columns.Add("colTime", "");
            dgvShiftDayTimes.Columns[0].Width = 120;
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblShiftDayTimes);
            Controls.Add(dgvShiftDayTimes);
            Name = "UcAccountingPeriods";
            Size = new Size(467, 230);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
