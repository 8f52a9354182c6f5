using System;
using System.Windows.Forms;
using ObsaTra.Formulare.Auswahllisten_und_Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        partial void AddPageFieldsMenu()
        {
            ToolStripMenuItem mniPageFields = new ToolStripMenuItem(Ausgabetexte.AdditionalParams);
            mniPageFields.Click += MniPageFields_Click;
            mniTechnician.DropDownItems.Add(mniPageFields);
        }

        /// <summary>
        /// Which fields of the open page are visible from which user level.
        /// </summary>
        private void MniPageFields_Click(object sender, EventArgs e)
        {
            if (actUserControl?.FormConnector == null) return;
            using (Form popup = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.AdditionalParams))
            {
                new UcAdminFields(popup, actUserControl.FormConnector, actUserControl);
                popup.ShowDialog(this);
            }
            actUserControl.SetComponentVisible();
        }
    }
}
