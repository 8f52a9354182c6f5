using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Button bar with Save (own caption possible) and Exit.
    /// </summary>
    public class UcSaveExit : UcFooter
    {
        // ReSharper disable once InconsistentNaming
        public Button btnSave, btnExit;
        private Panel pnlGlobal;

        public UcSaveExit(string btnSaveText = null)
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            FormUtils.SetMainFrameFooterScheme(this, null);
            btnSave.Text = string.IsNullOrEmpty(btnSaveText) ? Ausgabetexte.Save : btnSaveText;
            btnExit.Text = Ausgabetexte.Exit;
            SetSaveCancelExitButton(btnSave, null, btnExit, null);
            SetDataChangedControl(true);
        }

        private void InitializeComponent()
        {
            btnSave = UcSaveCancelDelete.NewFooterButton("btnSave", Properties.Resources.Speichern_On_32px, DockStyle.Left, 140, 0);
            btnExit = UcSaveCancelDelete.NewFooterButton("btnExit", Properties.Resources.Abbruch_On_32px, DockStyle.Right, 111, 1);
            pnlGlobal = new Panel
            {
                Dock = DockStyle.Fill,
                Name = "pnlGlobal",
                Padding = new Padding(5),
            };
            SuspendLayout();
            pnlGlobal.Controls.Add(btnExit);
            pnlGlobal.Controls.Add(btnSave);
            Controls.Add(pnlGlobal);
            Name = "UcSaveExit";
            Size = new Size(974, 44);
            ResumeLayout(false);
        }
    }
}
