/*
 * Shows five "disallowed" flags of a key as checkboxes next to translated labels, and writes each
 * checkbox change straight back into the Key of the held KeyComponentsAssembly. The constructor
 * builds the controls, styles the frame, loads the flags through SetData, then replaces the
 * placeholder texts. The CheckedChanged handlers are wired before SetData runs, so loading a flag
 * that is true fires its handler, which writes the same value back.
 */
using ObsaTra.Model.Components;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public partial class UcWaiterRights : UserControl
    {
        /// <summary>
        /// Assembly whose Key all handlers modify; each SetData call replaces it.
        /// </summary>
        private KeyComponentsAssembly keyComponentsAssembly;
        public UcWaiterRights(KeyComponentsAssembly keyComponentsAssembly)
        {
            InitializeComponent();
            FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
            FormUtils.SetMainFrameMidColor(this);
            this.SetData(keyComponentsAssembly);
            this.TranslateComponent();
        }

        public void SetData(KeyComponentsAssembly keyComponentsAssembly)
        {
            // Must be set before the Checked assignments, because changing Checked raises
            // CheckedChanged and the handlers dereference this field.
            this.keyComponentsAssembly = keyComponentsAssembly;
            this.chkUserDisallowed.Checked = keyComponentsAssembly.Key.UserDisallowed;
            this.chkPredrawWaiterDisallowed.Checked = keyComponentsAssembly.Key.PredrawWaiterDisallowed;
            this.chkCleaningDisallowed.Checked = keyComponentsAssembly.Key.CleaningDisallowed;
            this.chkManagerDisallowed.Checked = keyComponentsAssembly.Key.ManagerDisallowed;
            this.chkDebitWaiterDisallowed.Checked = keyComponentsAssembly.Key.DebitWaiterDisallowed;
        }

        private void TranslateComponent()
        {
            lblUserDisallowed.Text = Ausgabetexte.UserDisallowed;
            lblPredrawWaiterDisallowed.Text = Ausgabetexte.PredrawWaiterDisallowed;
            lblCleaningDisallowed.Text = Ausgabetexte.CleaningDisallowed;
            lblManagerDisallowed.Text = Ausgabetexte.ManagerDisallowed;
            lblDebitWaiterDisallowed.Text = Ausgabetexte.DebitWaiterDisallowed;
            // The checkboxes get no text because the label in column 0 of the same row carries the
            // caption; otherwise the designer placeholder name would show.
            this.chkUserDisallowed.Text = string.Empty;
            this.chkPredrawWaiterDisallowed.Text = string.Empty;
            this.chkCleaningDisallowed.Text = string.Empty;
            this.chkManagerDisallowed.Text = string.Empty;
            this.chkDebitWaiterDisallowed.Text = string.Empty;
        }

        /// <summary>
        /// Copies the checkbox state into the matching Key flag without further checks; the four
        /// handlers below follow the same pattern.
        /// </summary>
        private void ChkUserDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.keyComponentsAssembly.Key.UserDisallowed = chkUserDisallowed.Checked;
        }

        private void ChkManagerDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.keyComponentsAssembly.Key.ManagerDisallowed = chkManagerDisallowed.Checked;
        }

        private void ChkCleaningDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.keyComponentsAssembly.Key.CleaningDisallowed = chkCleaningDisallowed.Checked;
        }

        private void ChkPredrawWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.keyComponentsAssembly.Key.PredrawWaiterDisallowed = chkPredrawWaiterDisallowed.Checked;
        }

        private void ChkDebitWaiterDisallowed_CheckedChanged(object sender, EventArgs e)
        {
            this.keyComponentsAssembly.Key.DebitWaiterDisallowed = chkDebitWaiterDisallowed.Checked;
        }
    }
}
