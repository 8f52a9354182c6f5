using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra;

namespace ObsaTra.Basic
{
    /// <summary>
    /// Reusable template for embedding a <see cref="UserControl"/> in a modal dialog.
    ///
    /// The factory function is called fresh each time the dialog is shown, giving the
    /// control a clean initial state. The OK button is wired to
    /// <see cref="Form.AcceptButton"/> (Enter key) and Cancel to
    /// <see cref="Form.CancelButton"/> (Escape key) automatically.
    ///
    /// Example:
    /// <code>
    /// var result = DialogHost.ShowDialog(owner, "My Dialog",
    ///     () => new MyControl(),
    ///     ctrl => DoSomethingWith(ctrl));
    /// </code>
    /// </summary>
    public static class DialogHost
    {
        /// <typeparam name="TControl">Any <see cref="UserControl"/> that should appear inside the dialog.</typeparam>
        /// <param name="owner">Parent window (sets the dialog position and ownership).</param>
        /// <param name="title">Title shown in the dialog's title bar.</param>
        /// <param name="factory">Creates a fresh control instance for each invocation.</param>
        /// <param name="onOk">Called when the user confirms; receives the populated control. May be <c>null</c>.</param>
        /// <returns><see cref="DialogResult.OK"/> or <see cref="DialogResult.Cancel"/>.</returns>
        public static DialogResult ShowDialog<TControl>(
            IWin32Window owner,
            string title,
            Func<TControl> factory,
            Action<TControl> onOk)
            where TControl : UserControl
        {
            // The factory is checked before anything is built, so a bad call leaves no form or
            // control to dispose.
            if (factory == null) throw new ArgumentNullException("factory");

            TControl control = default(TControl);
            Form form = null;

            try
            {
                control = factory();

                // The control is docked Fill and added before the button panel. In WinForms the
                // control added last is docked first, so the panel takes the bottom strip and the
                // content fills the rest.
                form = CreateBaseForm(title);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);

                FlowLayoutPanel buttonPanel = CreateButtonPanel(form);
                form.Controls.Add(buttonPanel);
                // The size is calculated after the panel is added, so its AutoSize height is
                // included.
                form.ClientSize = CalculateInitialSize(control, buttonPanel);

                DialogResult result = form.ShowDialog(owner);
                if (result == DialogResult.OK && onOk != null)
                {
                    // onOk runs while the dialog is still alive, so it can read the control's
                    // values before disposal.
                    onOk(control);
                }
                return result;
            }
            finally
            {
                // Disposing the form also disposes its child controls. The control is disposed on
                // its own only if the exception came before a form existed.
                if (form != null) form.Dispose();
                else if (control != null) control.Dispose();
            }
        }

        // --- Private helpers (shared boilerplate) ---------------------------------

        private static Form CreateBaseForm(string title)
        {
            return new Form
            {
                Text = title,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false
            };
        }

        private static FlowLayoutPanel CreateButtonPanel(Form form)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Padding = new Padding(8)
            };

            Button btnOk = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                AutoSize = true
            };
            Button btnCancel = new Button
            {
                Text = Ausgabetexte.Cancel,
                DialogResult = DialogResult.Cancel,
                AutoSize = true
            };

            // With RightToLeft flow, the first control added sits at the far right, so OK is
            // rightmost and Cancel is to its left.
            panel.Controls.Add(btnOk);
            panel.Controls.Add(btnCancel);
            form.AcceptButton = btnOk;
            form.CancelButton = btnCancel;

            return panel;
        }

        private static Size CalculateInitialSize(Control content, Control buttonPanel)
        {
            Size contentSize = content.PreferredSize;
            // Width: at least 300, or content width + 20 px margin
            int width = Math.Max(contentSize.Width + 20, 300);
            // Height: content + button panel + 20 px margin
            int height = contentSize.Height + buttonPanel.Height + 20;
            return new Size(width, height);
        }
    }
}
