using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;

namespace ObsaTra.Model
{
    /// <summary>
    /// File helpers: text files, the *.ssc naming rule (name.version.ssc) and the tar.bz2 archives
    /// that hold the SQLite files of a configuration.
    /// </summary>
    internal static class FileUtilities
    {
        internal const string SSC_EXTENSION = ".ssc";

        internal static string LoadTextFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    return File.ReadAllText(fileName);
                }
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Datei " + fileName + " konnte nicht gelesen werden: " + ex.Message);
            }
            return "";
        }

        internal static bool SaveTextFile(string fileName, string text)
        {
            try
            {
                File.WriteAllText(fileName, text);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Datei " + fileName + " konnte nicht geschrieben werden: " + ex.Message);
                return false;
            }
        }

        internal static bool SaveTextFile(string fileName, List<string> lines)
        {
            try
            {
                File.WriteAllLines(fileName, lines);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Datei " + fileName + " konnte nicht geschrieben werden: " + ex.Message);
                return false;
            }
        }

        internal static bool IsValidFileName(string fileName)
        {
            return !string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        internal static string RemoveVersion(string fileName, string version)
        {
            string versionPart = "." + version;
            if (fileName.EndsWith(versionPart + SSC_EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                return fileName.Substring(0, fileName.Length - versionPart.Length - SSC_EXTENSION.Length) + SSC_EXTENSION;
            }
            if (fileName.EndsWith(versionPart, StringComparison.OrdinalIgnoreCase))
            {
                return fileName.Substring(0, fileName.Length - versionPart.Length);
            }
            return fileName;
        }

        internal static string SetSscExtension(string fileName, string version)
        {
            string name = RemoveVersion(fileName, version);
            if (name.EndsWith(SSC_EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - SSC_EXTENSION.Length);
            }
            name = RemoveVersion(name, version);
            return name + "." + version + SSC_EXTENSION;
        }

        /// <summary>
        /// SHA-1 of the file as lowercase hex; "-1" for a missing file, as the device answers for a
        /// database it doesn't have.
        /// </summary>
        internal static string GetFileHashSH1(string fileName)
        {
            if (!File.Exists(fileName)) return "-1";
            using (FileStream stream = File.OpenRead(fileName))
            using (SHA1 sha1 = SHA1.Create())
            {
                return string.Concat(sha1.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }

        internal static void CreateTarBZip2(string sourceFolder, string targetFileName, List<string> excludeFiles)
        {
            string rootFolder = Path.GetFullPath(sourceFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            using (FileStream outStream = File.Create(targetFileName))
            using (BZip2OutputStream bzipStream = new BZip2OutputStream(outStream))
            using (TarArchive tarArchive = TarArchive.CreateOutputTarArchive(bzipStream, Encoding.UTF8))
            {
                foreach (string file in Directory.GetFiles(rootFolder, "*", SearchOption.AllDirectories))
                {
                    if (excludeFiles != null && excludeFiles.Any(exclude => Path.GetFileName(exclude) == Path.GetFileName(file)))
                    {
                        continue;
                    }
                    TarEntry tarEntry = TarEntry.CreateEntryFromFile(file);
                    tarEntry.Name = file.Substring(rootFolder.Length + 1).Replace('\\', '/');
                    tarArchive.WriteEntry(tarEntry, false);
                }
            }
        }

        internal static string GetTempFolder(string archiveFileName, string subFolder)
        {
            string name = Path.GetFileNameWithoutExtension(Path.GetFileName(archiveFileName).ToLower()).Replace(SSC_EXTENSION, "");
            return Path.Combine(Util.GetSscTmpFolder(), subFolder, name);
        }

        internal static string ExtractTarBZip2ToTempFolder(string archiveFileName, string subFolder)
        {
            string tempFolder = GetTempFolder(archiveFileName, subFolder);
            Directory.CreateDirectory(tempFolder);
            using (FileStream inStream = File.OpenRead(archiveFileName))
            using (BZip2InputStream bzipStream = new BZip2InputStream(inStream))
            using (TarArchive tarArchive = TarArchive.CreateInputTarArchive(bzipStream, Encoding.UTF8))
            {
                tarArchive.ExtractContents(tempFolder);
            }
            LogWriter.Instance.Log(MessageType.INFO, "Entpackt " + archiveFileName + " --> " + tempFolder);
            return tempFolder;
        }
    }
}
