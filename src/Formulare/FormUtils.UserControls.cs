using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    internal static partial class FormUtils
    {
        private static readonly List<SmartUserControl> registeredUserControls = new List<SmartUserControl>();

        #region Registered user controls
        internal static void RegisterUserControl(SmartUserControl smartUserControl)
        {
            if (!registeredUserControls.Contains(smartUserControl))
            {
                registeredUserControls.Add(smartUserControl);
            }
        }

        internal static void UnregisterUserControl(SmartUserControl smartUserControl)
        {
            registeredUserControls.Remove(smartUserControl);
        }

        internal static List<SmartUserControl> GetRegisteredUserControls()
        {
            return registeredUserControls.ToList();
        }
        #endregion Registered user controls

        /// <summary>
        /// Fits the form to the content size of the control plus the form's other docked controls,
        /// within the screen's working area. Before the form is shown every child reads as hidden,
        /// so then all of them count.
        /// </summary>
        internal static void ResizeForm(Form form, SmartUserControl smartUserControl)
        {
            if (form == null || smartUserControl == null) return;

            Size content = smartUserControl.GetPopupContentSize();
            if (content.IsEmpty)
            {
                content = smartUserControl.Size;
            }
            int extraHeight = form.Padding.Vertical;
            foreach (Control control in form.Controls)
            {
                if (control != smartUserControl && (control.Visible || !form.Visible) && (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom))
                {
                    extraHeight += control.Height;
                }
            }
            Rectangle workingArea = Screen.FromControl(form).WorkingArea;
            form.ClientSize = new Size(
                Math.Min(content.Width + form.Padding.Horizontal, workingArea.Width),
                Math.Min(content.Height + extraHeight, workingArea.Height));
        }
    }
}
