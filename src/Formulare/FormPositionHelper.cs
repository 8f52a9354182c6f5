using System.Windows.Forms;
using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Stores and restores window places by form id in the user settings (ObsaTraConfig).
    /// </summary>
    internal static class FormPositionHelper
    {
        internal static void LoadFormPosition(int id, Form form, bool withSize)
        {
            ObsaTraConfig.Instance.LoadFormPosition(id, form, withSize);
        }

        internal static void SaveFormPosition(int id, Form form)
        {
            ObsaTraConfig.Instance.UpdateFormPosition(id, form);
        }
    }
}
