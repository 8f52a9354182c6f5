using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using ObsaTra;
using ObsaTra.Model;

namespace ObsaTra.Basic
{
    /// <summary>
    /// Shared backup packaging logic.
    /// Creates (and optionally restores) .tar.bz2 backup archives.
    /// </summary>
    internal static class BackupFileHelper
    {
        private static readonly string DEVICE_DB_SUBPATH = Path.Combine("var", "obsatra", "db");
        private const string DEVICE_ROOT_DIR = "var";

        /// <summary>
        /// Packages the sqlite files in tempFolder into a .tar.bz2 file stored under var/obsatra/db.
        /// </summary>
        internal static void CreateBackupFile(string tempFolder, string targetFileName, List<string> excludeFiles)
        {
            // Everything is staged under an "Export" subfolder of tempFolder, so the archive root
            // holds the device layout var/obsatra/db.
            string exportFolder = Path.Combine(tempFolder, "Export");
            string varFolder = Path.Combine(exportFolder, DEVICE_ROOT_DIR);
            if (Directory.Exists(varFolder))
            {
                // A var tree left from an earlier run is removed first, so stale databases cannot
                // get into the new archive.
                Directory.Delete(varFolder, true);
            }
            string targetFolder = Path.Combine(exportFolder, DEVICE_DB_SUBPATH);
            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }
            DirectoryInfo sourceDirInfo = new DirectoryInfo(tempFolder);
            FileInfo[] sqliteFiles = sourceDirInfo.GetFiles("*.sqlite");
            foreach (FileInfo dbFile in sqliteFiles)
            {
                // Only the file names in excludeFiles are compared, so an entry with any directory
                // part excludes every sqlite file of that name. A null list throws here.
                if (!excludeFiles.Any(exclude => Path.GetFileName(exclude) == dbFile.Name))
                {
                    // File.Copy without overwrite is used. The target folder holds no files at
                    // this point because its var tree was just deleted.
                    File.Copy(dbFile.FullName, Path.Combine(targetFolder, dbFile.Name));
                }
            }
            LogWriter.Instance.Log(MessageType.INFO, ("Packen " + (exportFolder + (" --> " + targetFileName))));

            try
            {
                FileUtilities.CreateTarBZip2(exportFolder, targetFileName, excludeFiles);
            }
            finally
            {
                // The staging folder is deleted also when packing throws (e.g. an empty target
                // name), so it can't get into the configuration saved next.
                Directory.Delete(exportFolder, true);
            }
        }

        /// <summary>
        /// Extracts a local backup .tar.bz2 SSC configuration file into a temp folder and moves the database files
        /// to the root of that temp folder.
        /// </summary>
        internal static void ExtractBackupFile(string backupFileName, string timeStamp)
        {
            var tempDirectory = FileUtilities.ExtractTarBZip2ToTempFolder(backupFileName, timeStamp);
            DirectoryInfo dbFolder = new DirectoryInfo(Path.Combine(tempDirectory, DEVICE_DB_SUBPATH));
            if (dbFolder.Exists)
            {
                dbFolder.GetFiles("*.sqlite").ToList().ForEach(f =>
                {
                    // Cutting the subpath out of the full path moves each file from
                    // .../var/obsatra/db/x.sqlite up to the root of the temp folder. If the same
                    // text appears elsewhere in the path, that part is cut as well.
                    File.Move(f.FullName, f.FullName.Replace(DEVICE_DB_SUBPATH, ""));
                });
            }
            // This throws if the archive held no top-level var folder, because Directory.Delete
            // requires the folder to exist.
            Directory.Delete(Path.Combine(tempDirectory, DEVICE_ROOT_DIR), true);
        }
    }
}
