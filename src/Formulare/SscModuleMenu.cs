/*
 * Builds menu entries for SSC modules and keeps each entry's icon and tooltip in step with that
 * module's network state. AddModule creates an item, stores the module in its Tag, sets the state
 * image and appends the item to the target collection. RefreshStateImages later walks a collection
 * and re-applies the state image to every item whose Tag holds a module, so only items created
 * that way are updated. GetSelectableModules supplies the modules to list.
 */
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Mux;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    internal static class SscModuleMenu
    {
        /// <summary>
        /// Creates a new discovery control on each call and returns the transferable modules it
        /// reports.
        /// </summary>
        internal static IEnumerable<SscModule> GetSelectableModules()
        {
            return new SscModuleDiscoveryCtl().GetTransferableModules();
        }

        /// <summary>
        /// The same onClick handler can serve every entry, because it can read the module back from
        /// the sender's Tag; a null font keeps the menu's default font.
        /// </summary>
        internal static ToolStripMenuItem AddModule(ToolStripItemCollection target, SscModule sscModule, EventHandler onClick, bool enabled = true, Font font = null)
        {
            ToolStripMenuItem submenuItemDownload = new ToolStripMenuItem(sscModule.DisplayMember);
            submenuItemDownload.Click += onClick;
            submenuItemDownload.Enabled = enabled;
            // The Tag is the only link from the item back to its module, and RefreshStateImages
            // depends on it.
            submenuItemDownload.Tag = sscModule;
            if (font != null)
            {
                submenuItemDownload.Font = font;
            }

            SetStateImage(submenuItemDownload, sscModule);

            target.Add(submenuItemDownload);
            return submenuItemDownload;
        }

        internal static void SetStateImage(ToolStripMenuItem submenuItemDownload, SscModule sscModule)
        {
            // A null module gets the error icon and tooltip instead of a network state.
            if (sscModule == null)
            {
                submenuItemDownload.Image = Properties.Resources.Error_On_16px;
                submenuItemDownload.ToolTipText = Ausgabetexte.Error;
                return;
            }

            switch (MuxSscModule.GetNetworkState(sscModule))
            {
                case SscModuleNetworkState.ONLINE:
                    submenuItemDownload.Image = Properties.Resources.Online_16px;
                    submenuItemDownload.ToolTipText = Ausgabetexte.Online;
                    break;
                case SscModuleNetworkState.NO_RESPONSE:
                    submenuItemDownload.Image = Properties.Resources.NoResponce_16px;
                    submenuItemDownload.ToolTipText = Ausgabetexte.NoResponce;
                    break;
                case SscModuleNetworkState.OFFLINE:
                    submenuItemDownload.Image = Properties.Resources.Offline_16px;
                    submenuItemDownload.ToolTipText = Ausgabetexte.Offline;
                    break;
                // Any state other than the three handled above shows the warning icon with an
                // "unknown" tooltip.
                default:
                    submenuItemDownload.Image = Properties.Resources.Warning_On_16px;
                    submenuItemDownload.ToolTipText = Ausgabetexte.Unknown;
                    break;
            }
        }

        internal static void RefreshStateImages(ToolStripItemCollection items)
        {
            // OfType skips separators and other non-menu items, and ToArray iterates over a
            // snapshot of the collection.
            foreach (ToolStripMenuItem submenuItemDownload in items.OfType<ToolStripMenuItem>().ToArray())
            {
                // Items with a null or non-module Tag are left unchanged.
                if (submenuItemDownload.Tag is SscModule sscModule)
                {
                    SetStateImage(submenuItemDownload, sscModule);
                }
            }
        }
    }
}
