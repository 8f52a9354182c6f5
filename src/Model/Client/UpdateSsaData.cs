using System.IO;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// One file name of the update server's list while it is checked.
    /// </summary>
    public class UpdateSsaData
    {
        public string UpdateFile { get; private set; } = string.Empty;

        public void SetUpdateFile(string updateFile)
        {
            UpdateFile = updateFile ?? string.Empty;
        }

        /// <summary>
        /// The list entry for a file; release candidates are marked.
        /// </summary>
        public static string UpdateConvertToDisplay(string updateFile, bool isDevelopmentMode)
        {
            return isDevelopmentMode ? "RC " + updateFile : updateFile;
        }
    }
}
