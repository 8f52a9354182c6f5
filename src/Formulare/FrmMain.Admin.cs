using System;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;
using ObsaTra.Model.Data;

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
            ToolStripMenuItem mniCanNodeObjects = new ToolStripMenuItem(Ausgabetexte.CanNodeObjects);
            mniCanNodeObjects.Click += MniCanNodeObjects_Click;
            mniTechnician.DropDownItems.Add(mniCanNodeObjects);
            ToolStripMenuItem mniCanNodeObjectsParams = new ToolStripMenuItem(Ausgabetexte.CanNode + ": " + Ausgabetexte.DeviceParams);
            mniCanNodeObjectsParams.Click += MniCanNodeObjectsParams_Click;
            mniTechnician.DropDownItems.Add(mniCanNodeObjectsParams);
            ToolStripMenuItem mniTemplateDispencer = new ToolStripMenuItem(Ausgabetexte.TemplateDispencer);
            mniTemplateDispencer.Click += MniTemplateDispencer_Click;
            mniTechnician.DropDownItems.Add(mniTemplateDispencer);
            ToolStripMenuItem mniPlayTemplate = new ToolStripMenuItem(Ausgabetexte.PlayTemplate);
            mniPlayTemplate.Click += MniPlayTemplate_Click;
            mniTechnician.DropDownItems.Add(mniPlayTemplate);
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

        /// <summary>
        /// The stored object parameters of the CAN nodes, per module.
        /// </summary>
        private void MniCanNodeObjects_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed() || !AskUnsavedPage()) return;
            using (FrmCanNodeObjects frmCanNodeObjects = new FrmCanNodeObjects())
            {
                frmCanNodeObjects.ShowDialog(this);
            }
        }

        /// <summary>
        /// The object parameters of the board the open page shows.
        /// </summary>
        private void MniCanNodeObjectsParams_Click(object sender, EventArgs e)
        {
            if (!(actUserControl is UcCanNode) || !(actUserControl.SmartProductCompare is CanNode canNode))
            {
                FormUtils.ShowError(Ausgabetexte.NoValidThing.Replace("{0}", Ausgabetexte.CanNode));
                return;
            }
            if (!AskUnsavedPage()) return;
            using (FrmCanNodeObjectsParams frmCanNodeObjectsParams = new FrmCanNodeObjectsParams(DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl().GetCircuitBoard(canNode, false)))
            {
                if (frmCanNodeObjectsParams.ShowDialog(this) == DialogResult.OK)
                {
                    actUserControl.ResetData();
                }
            }
        }

        /// <summary>
        /// Dispenser templates (program-wide, not part of the configuration).
        /// </summary>
        private void MniTemplateDispencer_Click(object sender, EventArgs e)
        {
            if (DataLoaderFactory.Instance.IsClosed()) return;
            using (Form popup = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.TemplateDispencer))
            {
                new UcTemplateDispencer(popup);
                popup.ShowDialog(this);
            }
        }

        /// <summary>
        /// Plays a template on the open page; the records it made join the page's button menu and
        /// the last one is shown.
        /// </summary>
        private void MniPlayTemplate_Click(object sender, EventArgs e)
        {
            FormConnector formConnector = actUserControl?.FormConnector;
            if (formConnector == null || !AskUnsavedPage()) return;
            UcTemplatePlay ucTemplatePlay;
            using (Form popup = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.PlayTemplate))
            {
                ucTemplatePlay = new UcTemplatePlay(popup, formConnector);
                popup.ShowDialog(this);
            }
            SscButton sscButton = null;
            foreach (SmartProduct smartProduct in ucTemplatePlay.NewSmartProducts)
            {
                sscButton = formConnector.AddNewSscButton(formConnector.GetParent(), smartProduct);
            }
            formConnector.SortAndDisplayButtonMenue();
            formConnector.SetFocusedButton(sscButton);
        }
    }
}
