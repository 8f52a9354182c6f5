/*
 * Wraps the standard WinForms folder, open and save dialogs as static helpers. Each helper creates
 * its dialog in a using block, sets it up, shows it modally and returns the chosen path or paths
 * only when the user confirms. It returns null otherwise, so callers test for null instead of
 * reading a DialogResult. The filter constants use the WinForms format of alternating display text
 * and pattern, separated by pipes.
 */
using System.Windows.Forms;
using ObsaTra;

namespace ObsaTra.Basic
{
    internal static partial class DialogHelper
    {
        /// <summary>
        /// Returns a path only when the dialog ends with OK and the selection is not blank. Cancel
        /// or an empty selection both give null. A null description leaves the dialog's default
        /// text.
        /// </summary>
        internal static string PickFolder(string initialPath, string description = null)
        {
            using (var folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.SelectedPath = initialPath;
                if (description != null) folderBrowser.Description = description;
                DialogResult result = folderBrowser.ShowDialog();
                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowser.SelectedPath))
                {
                    return folderBrowser.SelectedPath;
                }
                return null;
            }
        }

        /// <summary>
        /// One entry whose display text is obsatra and which lists only files ending in .ssc.
        /// </summary>
        internal const string FILTER_SSC = "obsatra|*.ssc";
        /// <summary>
        /// Three entries. The middle pattern is a full file name, so that entry lists only files
        /// named ConfigGlobal.sqlite, and the last entry lists .bz2 backups.
        /// </summary>
        internal const string FILTER_SSC_SQLITE_BZ2 = "obsatra|*.ssc|Configuration|ConfigGlobal.sqlite|Backup obsatra | *.bz2";

        /// <summary>
        /// The filter defaults to the .ssc-only entry. Callers pass FILTER_SSC_SQLITE_BZ2 to offer
        /// the configuration database and backups as well.
        /// </summary>
        internal static string PickSscFile(string initialDirectory, string filter = FILTER_SSC)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = filter;
                openFileDialog.Title = "Select a Configuration Database File";
                // A null directory keeps the dialog's own starting folder.
                if (initialDirectory != null) openFileDialog.InitialDirectory = initialDirectory;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog.FileName;
                }
                return null;
            }
        }

        /// <summary>
        /// Open a SaveFileDialog pre-set to the .ssc filter and suggest a filename.
        /// Returns the chosen filename, or null if the user cancelled.
        /// </summary>
        internal static string PickSscSaveFileName(string initialDirectory, string suggestedFileName)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = FILTER_SSC;
                saveFileDialog.Title = Ausgabetexte.Save;
                saveFileDialog.FileName = suggestedFileName;
                if (initialDirectory != null) saveFileDialog.InitialDirectory = initialDirectory;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog.FileName;
                }
                return null;
            }
        }

        /// <summary>
        /// Picks an image file and returns an array of file names    
        /// </summary>
        internal static string[] PickImageFile(bool multiselect = false, string initialDirectory = null)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files(PNG |*.png|SVG |*.svg";
                openFileDialog.Multiselect = multiselect;

                if (initialDirectory != null) openFileDialog.InitialDirectory = initialDirectory;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // With multiselect on, this holds every chosen file. Otherwise it is a
                    // one-element array.
                    return openFileDialog.FileNames;
                }
                return null;
            }
        }
    }
}
