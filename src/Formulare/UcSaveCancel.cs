using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Button bar with Save and Cancel.
    /// </summary>
    public class UcSaveCancel : UcFooter
    {
        // ReSharper disable once InconsistentNaming
        public Button btnSave, btnCancel;
        private Panel pnlGlobal;

        public Button BtnSave => btnSave;
        public Button BtnCancel => btnCancel;

        public UcSaveCancel()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            FormUtils.SetMainFrameFooterScheme(this, null);
            btnSave.Text = Ausgabetexte.Save;
            btnCancel.Text = Ausgabetexte.Cancel;
            SetSaveCancelExitButton(btnSave, btnCancel, null, null);
            SetDataChangedControl(true);
        }

        private void InitializeComponent()
        {
            btnSave = UcSaveCancelDelete.NewFooterButton("btnSave", Properties.Resources.Speichern_On_32px, DockStyle.Left, 111, 0);
            btnCancel = UcSaveCancelDelete.NewFooterButton("btnCancel", Properties.Resources.Abbruch_On_32px, DockStyle.Left, 120, 1);
            pnlGlobal = new Panel
            {
                Dock = DockStyle.Fill,
                Name = "pnlGlobal",
                Padding = new Padding(5),
            };
            SuspendLayout();
            pnlGlobal.Controls.Add(btnCancel);
            pnlGlobal.Controls.Add(btnSave);
            Controls.Add(pnlGlobal);
            Name = "UcSaveCancel";
            Size = new Size(974, 44);
            ResumeLayout(false);
        }
    }
}
