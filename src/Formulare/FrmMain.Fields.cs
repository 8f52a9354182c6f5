using System;
using System.Windows.Forms;
using ObsaTra.Formulare.Auswahllisten_und_Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        private UcAdminFields ucAdminFields;

        partial void AddPageFieldsMenu()
        {
            ToolStripMenuItem mniPageFields = new ToolStripMenuItem(Ausgabetexte.AdditionalParams);
            mniPageFields.Click += MniPageFields_Click;
            mniTechnician.DropDownItems.Add(mniPageFields);
        }

        /// <summary>
        /// Which fields of the open page are visible from which user level. The window stays open
        /// beside the main window: a click on a field of the current page lists it or takes it off.
        /// </summary>
        private void MniPageFields_Click(object sender, EventArgs e)
        {
            if (actUserControl?.FormConnector == null || ucAdminFields != null) return;
            Form popup = FormUtils.CreateSmartPopup(Icon, Ausgabetexte.AdditionalParams);
            ucAdminFields = new UcAdminFields(popup, actUserControl.FormConnector, actUserControl);
            popup.FormClosed += (s, a) =>
            {
                ucAdminFields = null;
                actUserControl?.SetComponentVisible();
            };
            TrackPageFields(actUserControl);
            popup.Show(this);
        }

        partial void TrackPageFields(SmartUserControl smartUserControl)
        {
            if (ucAdminFields == null) return;
            foreach (Control control in FormUtils.GetAllControlls(smartUserControl))
            {
                control.MouseDown += PageField_MouseDown;
            }
        }

        /// <summary>
        /// Hands the clicked field (for a part of a control without a name: the control) to the
        /// page-fields window.
        /// </summary>
        private void PageField_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            while (string.IsNullOrEmpty(control.Name) && control.Parent != null)
            {
                control = control.Parent;
            }
            ucAdminFields?.AddComponend(actUserControl.FormConnector, actUserControl, control.Name);
        }
    }
}
