using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Settings of the composite (several modules working as one system): the IP address under which
    /// the composite is reached; the serial number of the master is shown.
    /// </summary>
    public class UcCompositeSettings : SmartUserControl
    {
        private readonly KeyValueStoreCtl keyValueStoreCtl;
        private readonly UcHeader ucHeader;
        private string compositeIp;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblCompositeIp;
        private TextBox edtCompositeIp;
        private Label lblSerialNumberMaster;
        private Label txtSerialNumberMaster;

        public UcCompositeSettings(FormConnector formConnector)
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

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            keyValueStoreCtl = GetDataLoader().GetKeyValueStoreCtl();
            lblCompositeIp.Text = "IP";
            lblSerialNumberMaster.Text = "Master";
            SetEditable(LoadData());
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            compositeIp = keyValueStoreCtl?.GetValue("CompositeIp") ?? DataLoaderFactory.Instance.SscComposite?.IpAddress ?? "";
            return null;
        }

        protected override void DisplayData()
        {
            edtCompositeIp.Text = compositeIp;
            txtSerialNumberMaster.Text = keyValueStoreCtl?.GetSerialNumberMaster() ?? "";
            edtCompositeIp.Enabled = keyValueStoreCtl != null;
        }

        protected override void UpdateData()
        {
        }

        protected override bool DataValid()
        {
            SscMessageContainer = new SscMessageContainer("Composite");
            string ip = edtCompositeIp.Text.Trim();
            if (!string.IsNullOrEmpty(ip) && !Util.IsIP(ip))
            {
                SscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.IpAdresse));
            }
            return DataValid(null, ucHeader, true, false, true);
        }

        public override bool SaveData()
        {
            if (keyValueStoreCtl == null || !DataValid())
            {
                return false;
            }
            bool success = keyValueStoreCtl.SetCompositeIp(edtCompositeIp.Text.Trim());
            if (success)
            {
                LoadData();
                DisplayData();
            }
            return success;
        }

        internal override bool DataChanged()
        {
            return !string.Equals(edtCompositeIp.Text.Trim(), compositeIp ?? "");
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
            tlpGlobal = new TableLayoutPanel();
            lblCompositeIp = new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = "lblCompositeIp" };
            edtCompositeIp = new TextBox { Name = "edtCompositeIp", Size = new Size(200, 20) };
            lblSerialNumberMaster = new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = "lblSerialNumberMaster" };
            txtSerialNumberMaster = new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = "txtSerialNumberMaster" };
            tlpGlobal.SuspendLayout();
            SuspendLayout();
            tlpGlobal.AutoSize = true;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.Controls.Add(lblCompositeIp, 0, 0);
            tlpGlobal.Controls.Add(edtCompositeIp, 1, 0);
            tlpGlobal.Controls.Add(lblSerialNumberMaster, 0, 1);
            tlpGlobal.Controls.Add(txtSerialNumberMaster, 1, 1);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 2;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpGlobal);
            Name = "UcCompositeSettings";
            Size = new Size(467, 100);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
