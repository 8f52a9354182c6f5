/*
 * Shows a UserControl in a fixed-size modal dialog with OK and Cancel buttons, and passes the
 * control to a callback only when the user confirms. The public overloads either create the
 * control with its parameterless constructor plus a configure step, or take it from a factory. All
 * of them use the same private helpers: a base form, a bottom button panel that also sets the
 * form's accept and cancel buttons, and a size estimate. The control and form are disposed when
 * the call returns, so any reading must happen in the OK callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Auswahllisten_und_Forms
{
    public static class DialogHost
    {
        /// <summary>
        /// Ein konkretes UserControl (z.B. ModuleEditUserControl) in einem
        /// modalen Dialog anzeigen und bei OK auslesen.
        /// </summary>
        public static DialogResult ShowDialog<TControl>(
            IWin32Window owner,
            string title,
            Action<TControl> configure,
            Action<TControl> onOk) where TControl : UserControl, new()
        {
            using (var control = new TControl())
            {
                // Configuration runs before the control is docked or given a parent form.
                configure?.Invoke(control);

                using (var form = CreateBaseForm(title))
                {
                    control.Dock = DockStyle.Fill;
                    // Adding the fill control before the bottom-docked panel keeps it ahead in
                    // z-order, so WinForms docks the panel first and the control only fills the
                    // space above the buttons.
                    form.Controls.Add(control);

                    var buttonPanel = CreateButtonPanel(form);
                    form.Controls.Add(buttonPanel);

                    form.ClientSize = CalculateInitialSize(control, buttonPanel);

                    var result = form.ShowDialog(owner);

                    if (result == DialogResult.OK)
                    {
                        // Runs only on OK and before disposal; Cancel, Esc or closing the window
                        // skip it.
                        onOk?.Invoke(control);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Generische Variante: Factory erzeugt das Control selbst.
        /// </summary>
        public static DialogResult ShowDialog<TControl>(
            IWin32Window owner,
            string title,
            Func<TControl> factory,
            Action<TControl> onOk) where TControl : UserControl
        {
            if (factory == null) throw new ArgumentNullException(nameof(factory));

            using (var control = factory())
            using (var form = CreateBaseForm(title))
            {
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);

                var buttonPanel = CreateButtonPanel(form);
                form.Controls.Add(buttonPanel);

                form.ClientSize = CalculateInitialSize(control, buttonPanel);

                var result = form.ShowDialog(owner);

                if (result == DialogResult.OK)
                {
                    onOk?.Invoke(control);
                }

                return result;
            }
        }

        public static DialogResult ShowDialog<TControl>(
            IWin32Window owner,
            string title,
            Func<TControl> factory) where TControl : UserControl
        {
            // No OK callback is passed, so only the dialog result is reported. The null argument
            // resolves to the factory overload because a Func cannot bind to the configure Action.
            return ShowDialog(owner, title, factory, null);
        }

        // ---------- private helper ----------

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
            // Right-to-left flow puts the first added button, OK, at the right edge with Cancel to
            // its left.
            var panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Padding = new Padding(8)
            };

            var btnOk = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                AutoSize = true
            };

            var btnCancel = new Button
            {
                Text = Ausgabetexte.Cancel,
                DialogResult = DialogResult.Cancel,
                AutoSize = true
            };

            panel.Controls.Add(btnOk);
            panel.Controls.Add(btnCancel);

            // Enter clicks OK and Esc clicks Cancel, and each button's DialogResult closes the
            // modal form with that result.
            form.AcceptButton = btnOk;
            form.CancelButton = btnCancel;

            return panel;
        }

        private static Size CalculateInitialSize(Control content, Control buttonPanel)
        {
            // Einfache, aber brauchbare Heuristik:
            // - Breite: breitesten Wert von Control + ein bisschen Rand
            // - Höhe: PreferredSize des Controls + Buttonbereich
            var pref = content.PreferredSize;
            // Example: a control preferring 250×180 with a 40-pixel button panel gives 300 by 240,
            // because the 300 minimum wins over 270.
            var width = Math.Max(pref.Width + 20, 300);
            var height = pref.Height + buttonPanel.Height + 20;

            return new Size(width, height);
        }
    }
}
