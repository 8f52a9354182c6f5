using System.Windows.Forms;
using ObsaTra.DataManager;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Wiederverwendbarer Check "hat der aktuelle Module-Content ungespeicherte
    /// Änderungen?".
    ///
    /// Ungespeicherte Bearbeitungsdaten dürfen nicht still überschrieben
    /// werden: Nutzer fragen, speichern/verwerfen, sonst abort.
    ///
    /// Liefert TRUE = "Auslöser abbrechen / nicht wechseln" (aufrufende
    /// Methode `return`t), FALSE = mit regulärem Reload fortfahren.
    /// </summary>
    internal static class UnsavedDataGuard
    {
        internal static bool AbortDueToUnsavedData(SmartUserControl actUserControl)
        {
            // Without a control, with a closed data loader, or with a multiselect-locked control
            // there is nothing to guard, so the switch goes ahead.
            if (actUserControl == null)
                return false;
            if (DataLoaderFactory.Instance.IsClosed())
                return false;
            if (actUserControl.IsMultiselectLocked)
                return false;

            if (!actUserControl.DataChanged())
                return false;

            DialogResult dialogResult = MessageBox.Show(
                Ausgabetexte.SaveDataYesNoCancel,
                Ausgabetexte.DataChanged,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            // Cancel and closing the message box both reach the last branch and abort the switch.
            if (dialogResult == DialogResult.Yes)
            {
                // A failed save aborts the switch, so the edits stay on screen.
                return !actUserControl.SaveDataAndNotify();
            }
            else if (dialogResult == DialogResult.No)
            {
                // This discards the edits; the caller then goes on with its reload.
                actUserControl.ResetData();
                return false;
            }
            else
            {
                //Operation abbrechen
                return true;
            }
        }
    }
}
