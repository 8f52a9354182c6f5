using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        partial void AddColorSchemeMenu()
        {
            ToolStripMenuItem mniColorScheme = new ToolStripMenuItem(Ausgabetexte.ColorScheme, Properties.Resources.ColorEdit_16px);
            mniColorScheme.Click += MniColorScheme_Click;
            mniTechnician.DropDownItems.Add(mniColorScheme);
        }

        /// <summary>
        /// Colour scheme of the main window (applied at once with "refresh").
        /// </summary>
        private void MniColorScheme_Click(object sender, EventArgs e)
        {
            using (Form popup = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.ColorScheme))
            {
                new UcObsaTraConfigScheme(popup, actUserControl, pnlPage.Controls, this);
                popup.ShowDialog(this);
            }
            SetSchemes(SchemeManager.GetActiveScheme());
        }
    }
}
