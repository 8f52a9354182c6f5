using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Illumination of the module: brightness in percent for high, low and power-save operation.
    /// </summary>
    public class UcIllumination : SmartUserControl
    {
        private readonly ModuleCtl moduleCtl;
        private readonly UcHeader ucHeader;
        private Module cloneModule;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblIlluminationHighPercent;
        private NumericUpDown nmIlluminationHighPercent;
        private Label lblIlluminationLowPercent;
        private NumericUpDown nmIlluminationLowPercent;
        private Label lblIlluminationPowersavePercent;
        private NumericUpDown nmIlluminationPowersavePercent;

        public UcIllumination(FormConnector formConnector) : base()
        {
            InitializeComponent();
            UcSaveCancel ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.btnSave.Click += new System.EventHandler(SaveData);
            ucSaveCancel.btnCancel.Click += new System.EventHandler(Cancel);
            ucSaveCancel.Dock = DockStyle.Bottom;
            SetButtomControl(ucSaveCancel);

            ucHeader = new UcHeader(formConnector);
            ucHeader.SetHeaderText(formConnector.Text);
            ucHeader.Dock = DockStyle.Top;
            SetTopControl(ucHeader);

            tlpGlobal.Dock = DockStyle.None;
            tlpGlobal.Top = 2;

            SetFormConnector(formConnector);
            moduleCtl = GetDataLoader().GetModuleCtl();
            TranslateComponent();
            SetEditable(LoadData());
            DisplayData();
        }

        protected override SmartProduct LoadData()
        {
            cloneModule = Module.Clone(moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
            SmartProductCompare = moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true);
            if (cloneModule != null)
            {
                InitFormComponendTracker();
            }
            return cloneModule;
        }

        protected override void DisplayData()
        {
            if (cloneModule == null)
            {
                return;
            }
            FormUtils.SetNmValue(nmIlluminationHighPercent, cloneModule.IlluminationHighPercent);
            FormUtils.SetNmValue(nmIlluminationLowPercent, cloneModule.IlluminationLowPercent);
            FormUtils.SetNmValue(nmIlluminationPowersavePercent, cloneModule.IlluminationPowersavePercent);
        }

        protected override void UpdateData()
        {
            if (cloneModule == null)
            {
                return;
            }
            cloneModule.IlluminationHighPercent = decimal.ToInt32(nmIlluminationHighPercent.Value);
            cloneModule.IlluminationLowPercent = decimal.ToInt32(nmIlluminationLowPercent.Value);
            cloneModule.IlluminationPowersavePercent = decimal.ToInt32(nmIlluminationPowersavePercent.Value);
            CheckFormComponendTracker();
        }

        public override bool SaveData()
        {
            UpdateData();
            bool success = cloneModule != null && moduleCtl.Update(cloneModule, FormConnector.DBKey);
            if (success)
            {
                SetEditable(LoadData());
            }
            return success;
        }

        internal override bool DataChanged()
        {
            if (cloneModule == null)
            {
                return false;
            }
            UpdateData();
            return !cloneModule.Equals(moduleCtl.GetReservoir().GetSmartProduct(FormConnector.DBKey, true));
        }

        private void TranslateComponent()
        {
            lblIlluminationHighPercent.Text = "High (%)";
            lblIlluminationLowPercent.Text = "Low (%)";
            lblIlluminationPowersavePercent.Text = "Power save (%)";
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentInt(nmIlluminationHighPercent, lblIlluminationHighPercent, cloneModule.IlluminationHighPercent);
            formComponentTracker.InitComponentInt(nmIlluminationLowPercent, lblIlluminationLowPercent, cloneModule.IlluminationLowPercent);
            formComponentTracker.InitComponentInt(nmIlluminationPowersavePercent, lblIlluminationPowersavePercent, cloneModule.IlluminationPowersavePercent);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneModule == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedInt(nmIlluminationHighPercent, lblIlluminationHighPercent, cloneModule.IlluminationHighPercent);
            formComponentTracker.SetColorIfChangedInt(nmIlluminationLowPercent, lblIlluminationLowPercent, cloneModule.IlluminationLowPercent);
            formComponentTracker.SetColorIfChangedInt(nmIlluminationPowersavePercent, lblIlluminationPowersavePercent, cloneModule.IlluminationPowersavePercent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AddRow(int row, Label label, string name, Control control)
        {
            label.Anchor = AnchorStyles.Left;
            label.AutoSize = true;
            label.Name = "lbl" + name;
            control.Anchor = AnchorStyles.Left;
            control.Name = (control is NumericUpDown ? "nm" : "chk") + name;
            control.Size = new Size(101, 20);
            tlpGlobal.Controls.Add(label, 0, row);
            tlpGlobal.Controls.Add(control, 1, row);
        }

        private void InitializeComponent()
        {
            tlpGlobal = new TableLayoutPanel();
            lblIlluminationHighPercent = new Label();
            nmIlluminationHighPercent = new NumericUpDown { Maximum = 100 };
            lblIlluminationLowPercent = new Label();
            nmIlluminationLowPercent = new NumericUpDown { Maximum = 100 };
            lblIlluminationPowersavePercent = new Label();
            nmIlluminationPowersavePercent = new NumericUpDown { Maximum = 100 };
            tlpGlobal.SuspendLayout();
            SuspendLayout();
            tlpGlobal.AutoSize = true;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 3;
            AddRow(0, lblIlluminationHighPercent, "IlluminationHighPercent", nmIlluminationHighPercent);
            AddRow(1, lblIlluminationLowPercent, "IlluminationLowPercent", nmIlluminationLowPercent);
            AddRow(2, lblIlluminationPowersavePercent, "IlluminationPowersavePercent", nmIlluminationPowersavePercent);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcIllumination";
            Size = new Size(467, 130);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
