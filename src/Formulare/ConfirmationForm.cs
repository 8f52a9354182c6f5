using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Shows the changes about to be saved and asks whether to save them: Yes = OK (save),
    /// No = No (do not save), Cancel = Cancel (back to editing).
    /// </summary>
    public class ConfirmationForm : Form
    {
        private readonly Label lblMessage;
        private readonly Label lblWarning;
        private readonly TextBox txtDetails;
        private readonly FlowLayoutPanel pnlButtons;

        public ConfirmationForm(string message, string warning, string details)
        {
            Text = Ausgabetexte.Save;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 420);

            lblMessage = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, Padding = new Padding(6), Text = message };
            lblWarning = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, Padding = new Padding(6), ForeColor = Color.Red, Text = warning, Visible = !string.IsNullOrEmpty(warning) };
            txtDetails = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = details };

            Button btnYes = new Button { Text = Ausgabetexte.Yes, DialogResult = DialogResult.OK, AutoSize = true };
            Button btnNo = new Button { Text = Ausgabetexte.No, DialogResult = DialogResult.No, AutoSize = true };
            Button btnCancel = new Button { Text = Ausgabetexte.Cancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(4) };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnNo);
            pnlButtons.Controls.Add(btnYes);

            Controls.Add(txtDetails);
            Controls.Add(lblWarning);
            Controls.Add(lblMessage);
            Controls.Add(pnlButtons);

            AcceptButton = btnYes;
            CancelButton = btnCancel;
        }
    }
}
