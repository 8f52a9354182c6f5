using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Table service of the module: whether a table must be chosen, highest place number, clearing and release times and the table offset.
    /// </summary>
    public class UcTableSettings : SmartUserControl
    {
        private readonly ModuleCtl moduleCtl;
        private readonly UcHeader ucHeader;
        private Module cloneModule;

        private IContainer components;
        private TableLayoutPanel tlpGlobal;
        private Label lblTableObligatory;
        private CheckBox chkTableObligatory;
        private Label lblPlaceNumberMax;
        private NumericUpDown nmPlaceNumberMax;
        private Label lblTableClearingSeconds;
        private NumericUpDown nmTableClearingSeconds;
        private Label lblTableReleaseMinutes;
        private NumericUpDown nmTableReleaseMinutes;
        private Label lblTableOffset;
        private NumericUpDown nmTableOffset;

        public UcTableSettings(FormConnector formConnector) : base()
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
            chkTableObligatory.Checked = cloneModule.TableObligatory;
            FormUtils.SetNmValue(nmPlaceNumberMax, cloneModule.PlaceNumberMax);
            FormUtils.SetNmValue(nmTableClearingSeconds, cloneModule.TableClearingSeconds);
            FormUtils.SetNmValue(nmTableReleaseMinutes, cloneModule.TableReleaseMinutes);
            FormUtils.SetNmValue(nmTableOffset, cloneModule.TableOffset);
        }

        protected override void UpdateData()
        {
            if (cloneModule == null)
            {
                return;
            }
            cloneModule.TableObligatory = chkTableObligatory.Checked;
            cloneModule.PlaceNumberMax = decimal.ToInt32(nmPlaceNumberMax.Value);
            cloneModule.TableClearingSeconds = decimal.ToInt32(nmTableClearingSeconds.Value);
            cloneModule.TableReleaseMinutes = decimal.ToInt32(nmTableReleaseMinutes.Value);
            cloneModule.TableOffset = decimal.ToInt32(nmTableOffset.Value);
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
            lblTableObligatory.Text = "Table obligatory";
            lblPlaceNumberMax.Text = "Highest place number";
            lblTableClearingSeconds.Text = "Table clearing (s)";
            lblTableReleaseMinutes.Text = "Table release (min)";
            lblTableOffset.Text = "Table offset";
        }

        private void InitFormComponendTracker()
        {
            formComponentTracker = new FormComponentTracker();
            formComponentTracker.InitComponentBool(chkTableObligatory, lblTableObligatory, cloneModule.TableObligatory);
            formComponentTracker.InitComponentInt(nmPlaceNumberMax, lblPlaceNumberMax, cloneModule.PlaceNumberMax);
            formComponentTracker.InitComponentInt(nmTableClearingSeconds, lblTableClearingSeconds, cloneModule.TableClearingSeconds);
            formComponentTracker.InitComponentInt(nmTableReleaseMinutes, lblTableReleaseMinutes, cloneModule.TableReleaseMinutes);
            formComponentTracker.InitComponentInt(nmTableOffset, lblTableOffset, cloneModule.TableOffset);
        }

        private void CheckFormComponendTracker()
        {
            if (formComponentTracker == null || cloneModule == null)
            {
                return;
            }
            formComponentTracker.SetColorIfChangedBool(chkTableObligatory, lblTableObligatory, cloneModule.TableObligatory);
            formComponentTracker.SetColorIfChangedInt(nmPlaceNumberMax, lblPlaceNumberMax, cloneModule.PlaceNumberMax);
            formComponentTracker.SetColorIfChangedInt(nmTableClearingSeconds, lblTableClearingSeconds, cloneModule.TableClearingSeconds);
            formComponentTracker.SetColorIfChangedInt(nmTableReleaseMinutes, lblTableReleaseMinutes, cloneModule.TableReleaseMinutes);
            formComponentTracker.SetColorIfChangedInt(nmTableOffset, lblTableOffset, cloneModule.TableOffset);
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
            lblTableObligatory = new Label();
            chkTableObligatory = new CheckBox();
            lblPlaceNumberMax = new Label();
            nmPlaceNumberMax = new NumericUpDown { Maximum = int.MaxValue };
            lblTableClearingSeconds = new Label();
            nmTableClearingSeconds = new NumericUpDown { Maximum = int.MaxValue };
            lblTableReleaseMinutes = new Label();
            nmTableReleaseMinutes = new NumericUpDown { Maximum = int.MaxValue };
            lblTableOffset = new Label();
            nmTableOffset = new NumericUpDown { Maximum = int.MaxValue };
            tlpGlobal.SuspendLayout();
            SuspendLayout();
            tlpGlobal.AutoSize = true;
            tlpGlobal.ColumnCount = 2;
            tlpGlobal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpGlobal.ColumnStyles.Add(new ColumnStyle());
            tlpGlobal.Name = "tlpGlobal";
            tlpGlobal.RowCount = 5;
            AddRow(0, lblTableObligatory, "TableObligatory", chkTableObligatory);
            AddRow(1, lblPlaceNumberMax, "PlaceNumberMax", nmPlaceNumberMax);
            AddRow(2, lblTableClearingSeconds, "TableClearingSeconds", nmTableClearingSeconds);
            AddRow(3, lblTableReleaseMinutes, "TableReleaseMinutes", nmTableReleaseMinutes);
            AddRow(4, lblTableOffset, "TableOffset", nmTableOffset);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tlpGlobal);
            Name = "UcTableSettings";
            Size = new Size(467, 130);
            tlpGlobal.ResumeLayout(false);
            tlpGlobal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
