using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Formulare.Moduleinstellungen;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Basic settings page of the active module: shows name, language, working mode and time zone;
    /// the settings themselves are edited in the dialogs UcBasicSettingsInit, UcPinSystemadmin and
    /// UcNetwork.
    /// </summary>
    public class UcBasicSettings : SmartUserControl
    {
        private readonly FrmMain frmMain;
        private readonly ModuleCtl moduleCtl;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblModuleName;
        private Label txtModuleName;
        private Label lblLanguage;
        private Label txtLanguage;
        private Label lblWorkingMode;
        private Label txtWorkingMode;
        private Label lblTimeZone;
        private Label txtTimeZone;
        private Button btnBasicSettings;
        private Button btnPinSystemAdmin;
        private Button btnNetwork;

        public UcBasicSettings(FormConnector formConnector, FrmMain frmMain)
        {
            InitializeComponent();
            this.frmMain = frmMain;

            UcHeader ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            moduleCtl = GetDataLoader().GetModuleCtl();

            lblModuleName.Text = Ausgabetexte.ModuleName;
            lblLanguage.Text = Ausgabetexte.Language;
            lblWorkingMode.Text = Ausgabetexte.WorkingMode;
            lblTimeZone.Text = Ausgabetexte.TimeZone;
            btnBasicSettings.Text = Ausgabetexte.BaseSettings;
            btnPinSystemAdmin.Text = "Pin Systemadmin";
            btnNetwork.Text = "Network";

            SetEditable(LoadData());
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            return null;
        }

        protected override void DisplayData()
        {
            Module module = moduleCtl.GetReservoir().GetModule(GetActModuleNr());
            txtModuleName.Text = module?.Name ?? "";
            txtLanguage.Text = module?.Language ?? "";
            txtWorkingMode.Text = module == null ? "" : Util.EnumTranslate(module.WorkingMode);
            txtTimeZone.Text = string.IsNullOrEmpty(module?.Timezone) ? Ausgabetexte.NoSynchronisation : module.Timezone;
        }

        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            return true;
        }

        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// Shows one of the settings controls in its own dialog; the control puts itself into the
        /// form and closes it when it has saved.
        /// </summary>
        private void ShowDialog(Func<Form, Control> createControl)
        {
            using (Form form = new Form())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.Icon = frmMain?.Icon;
                createControl(form);
                form.ShowDialog(this);
            }
            DisplayData();
        }

        private void BtnBasicSettings_Click(object sender, EventArgs e)
        {
            ShowDialog(form => new UcBasicSettingsInit(form, false));
        }

        private void BtnPinSystemAdmin_Click(object sender, EventArgs e)
        {
            ShowDialog(form => new UcPinSystemadmin(form));
        }

        private void BtnNetwork_Click(object sender, EventArgs e)
        {
            ShowDialog(form => new UcNetwork(form));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label NewLabel(string name)
        {
            return new Label { Anchor = AnchorStyles.Left, AutoSize = true, Name = name };
        }

        private void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel();
            lblModuleName = NewLabel("lblModuleName");
            txtModuleName = NewLabel("txtModuleName");
            lblLanguage = NewLabel("lblLanguage");
            txtLanguage = NewLabel("txtLanguage");
            lblWorkingMode = NewLabel("lblWorkingMode");
            txtWorkingMode = NewLabel("txtWorkingMode");
            lblTimeZone = NewLabel("lblTimeZone");
            txtTimeZone = NewLabel("txtTimeZone");
            btnBasicSettings = new Button { AutoSize = true, Name = "btnBasicSettings" };
            btnPinSystemAdmin = new Button { AutoSize = true, Name = "btnPinSystemAdmin" };
            btnNetwork = new Button { AutoSize = true, Name = "btnNetwork" };
            btnBasicSettings.Click += BtnBasicSettings_Click;
            btnPinSystemAdmin.Click += BtnPinSystemAdmin_Click;
            btnNetwork.Click += BtnNetwork_Click;
            tlpGlobal.SuspendLayout();
            SuspendLayout();
            tlpGlobal.AutoSize = true;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.Controls.Add(lblModuleName, 0, 0);
            tlpGlobal.Controls.Add(txtModuleName, 1, 0);
            tlpGlobal.Controls.Add(lblLanguage, 0, 1);
            tlpGlobal.Controls.Add(txtLanguage, 1, 1);
            tlpGlobal.Controls.Add(lblWorkingMode, 0, 2);
            tlpGlobal.Controls.Add(txtWorkingMode, 1, 2);
            tlpGlobal.Controls.Add(lblTimeZone, 0, 3);
            tlpGlobal.Controls.Add(txtTimeZone, 1, 3);
            tlpGlobal.Controls.Add(btnBasicSettings, 1, 4);
            tlpGlobal.Controls.Add(btnPinSystemAdmin, 1, 5);
            tlpGlobal.Controls.Add(btnNetwork, 1, 6);
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 7;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcBasicSettings";
            Size = new Size(467, 230);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
