using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        partial void AddColorSchemeMenu();

        partial void AddPageFieldsMenu();

        partial void InitTechnicianMenu()
        {
            AddColorSchemeMenu();
            ToolStripMenuItem mniMenuTree = new ToolStripMenuItem(Ausgabetexte.MenuTree);
            mniMenuTree.Click += MniMenuTree_Click;
            mniTechnician.DropDownItems.Add(mniMenuTree);
            AddPageFieldsMenu();
        }

        /// <summary>
        /// Which navigation entries are visible from which user level.
        /// </summary>
        private void MniMenuTree_Click(object sender, EventArgs e)
        {
            if (!AskUnsavedPage()) return;
            using (FrmAdminTree frmAdminTree = new FrmAdminTree())
            {
                frmAdminTree.ShowDialog(this);
            }
            ShowConfiguration();
        }
    }
}
