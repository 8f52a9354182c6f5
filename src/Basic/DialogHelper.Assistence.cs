using System.Windows.Forms;
using ObsaTra.Auswertung;
using ObsaTra.DataManager;
using ObsaTra.Formulare;

namespace ObsaTra.Basic
{
    internal static partial class DialogHelper
    {
        /// <summary>
        /// Makes a new configuration with the assistant and opens it.
        /// </summary>
        internal static bool NewConfigurationAssistant(IWin32Window owner)
        {
            AssistenceCtl assistenceCtl = new AssistenceCtl(GetNewestVersion(), GetDefaultDirectory());
            using (FrmAssitence frmAssitence = new FrmAssitence(assistenceCtl))
            {
                if (frmAssitence.ShowDialog(owner) != DialogResult.OK || assistenceCtl.CreatedFileName == null || !OpenConfigurationFile(assistenceCtl.CreatedFileName))
                {
                    return false;
                }
                foreach (ObsaTraModule obsaTraModule in DataLoaderFactory.Instance.GetModuls())
                {
                    InitNewModule(owner, obsaTraModule.Number);
                }
                return true;
            }
        }
    }
}
