using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Formulare.Templates;
using ObsaTra.Model;

namespace ObsaTra.Basic
{
    /// <summary>
    /// The configuration-file jobs of the File menu. Each returns true when a configuration was
    /// opened or changed, so the caller shows it anew.
    /// </summary>
    internal static partial class DialogHelper
    {
        internal const string FILTER_BACKUP = "Backup obsatra|*.bz2";

        /// <summary>
        /// The newest configuration version the program knows (new configurations are made in it).
        /// </summary>
        internal static string GetNewestVersion()
        {
            return ((int)Enum.GetValues(typeof(MajorVersion)).Cast<MajorVersion>().Max()).ToString();
        }

        private static string GetDefaultDirectory()
        {
            return ObsaTra.Model.ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY, null, true);
        }

        internal static bool NewConfiguration(IWin32Window owner)
        {
            using (NewConfigurationForm newConfigurationForm = new NewConfigurationForm(GetNewestVersion()))
            {
                if (newConfigurationForm.ShowDialog(owner) != DialogResult.OK || !OpenConfigurationFile(newConfigurationForm.FileName))
                {
                    return false;
                }
                InitNewModule(owner, DataLoaderFactory.Instance.GetActiveModuleNr());
                return true;
            }
        }

        /// <summary>
        /// First set-up of a module that has no main lock yet, before the user works on it: the
        /// basic settings in their first call (UcBasicSettingsInit) store the module's defaults,
        /// the main lock with the default user and the admin PIN, then the user checks them and
        /// saves. The active module stays.
        /// </summary>
        private static void InitNewModule(IWin32Window owner, short moduleNr)
        {
            DataLoaderFactory dataLoaderFactory = DataLoaderFactory.Instance;
            if (dataLoaderFactory.GetDataLoader().GetLockCtl().GetReservoir().GetSmartProducts(moduleNr).Any(l => l.IsMainLockOfModule()))
            {
                return;
            }
            short activeModuleNr = dataLoaderFactory.GetActiveModuleNr();
            dataLoaderFactory.SetActiveModuleNr(moduleNr);
            using (Form form = new Form { StartPosition = FormStartPosition.CenterParent })
            {
                new UcBasicSettingsInit(form, true);
                form.ShowDialog(owner);
            }
            dataLoaderFactory.SetActiveModuleNr(activeModuleNr);
        }

        /// <summary>
        /// Opens a *.ssc file, a loose ConfigGlobal.sqlite or a backup (*.bz2).
        /// </summary>
        internal static bool OpenConfiguration(IWin32Window owner)
        {
            string fileName = PickSscFile(GetDefaultDirectory(), FILTER_SSC_SQLITE_BZ2);
            if (fileName == null)
            {
                return false;
            }
            return OpenConfigurationFile(fileName);
        }

        internal static bool RestoreBackup(IWin32Window owner)
        {
            string fileName = PickSscFile(GetDefaultDirectory(), FILTER_BACKUP);
            if (fileName == null)
            {
                return false;
            }
            return OpenConfigurationFile(fileName);
        }

        internal static bool OpenConfigurationFile(string fullPath)
        {
            try
            {
                DataLoaderFactory.Instance.Open(fullPath);
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Konfiguration " + fullPath + " konnte nicht geöffnet werden: " + ex);
                MessageBox.Show(fullPath + "\n" + ex.Message, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            AddLastOpenFile(fullPath);
            return true;
        }

        private static void AddLastOpenFile(string fullPath)
        {
            ObsaTra.Model.ObsaTraConfig.Instance.LastOpenFiles.Remove(fullPath);
            ObsaTra.Model.ObsaTraConfig.Instance.LastOpenFiles.Insert(0, fullPath);
        }

        /// <summary>
        /// Saves into the opened *.ssc file; a configuration opened from another kind of file or
        /// downloaded from a device is saved under a new name.
        /// </summary>
        internal static bool SaveConfiguration(IWin32Window owner)
        {
            DataLoaderFactory dataLoaderFactory = DataLoaderFactory.Instance;
            if (dataLoaderFactory.IsClosed())
            {
                return false;
            }
            if (dataLoaderFactory.ActTarFileIsDownload || dataLoaderFactory.FullPath == null
                || !dataLoaderFactory.FullPath.EndsWith(FileUtilities.SSC_EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                return SaveConfigurationAs(owner);
            }
            dataLoaderFactory.Save(dataLoaderFactory.FullPath);
            return true;
        }

        internal static bool SaveConfigurationAs(IWin32Window owner)
        {
            DataLoaderFactory dataLoaderFactory = DataLoaderFactory.Instance;
            if (dataLoaderFactory.IsClosed())
            {
                return false;
            }
            bool sqlFile = dataLoaderFactory.FullPath != null && !dataLoaderFactory.FullPath.EndsWith(FileUtilities.SSC_EXTENSION, StringComparison.OrdinalIgnoreCase);
            using (SaveConfigDialog saveConfigDialog = new SaveConfigDialog(dataLoaderFactory.FullPath, sqlFile))
            {
                if (saveConfigDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                string fileName = FileUtilities.SetSscExtension(saveConfigDialog.GetFullPath(), dataLoaderFactory.GetMajorVersion().ToString());
                dataLoaderFactory.Save(fileName);
                AddLastOpenFile(fileName);
                return true;
            }
        }

        /// <summary>
        /// Writes a backup (tar.bz2 with var/obsatra/db/*.sqlite) of the opened configuration.
        /// </summary>
        internal static bool SaveBackup(IWin32Window owner)
        {
            DataLoaderFactory dataLoaderFactory = DataLoaderFactory.Instance;
            if (dataLoaderFactory.IsClosed())
            {
                return false;
            }
            string name = dataLoaderFactory.FileName == null ? "" : Path.GetFileNameWithoutExtension(dataLoaderFactory.FileName);
            string suggestion = Path.Combine(GetDefaultDirectory(), dataLoaderFactory.CreateNewTimeStamp() + "_" + name + ".tar.bz2");
            using (FrmSaveFile frmSaveFile = new FrmSaveFile(suggestion))
            {
                if (frmSaveFile.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                dataLoaderFactory.CloseKonfigConnections();
                try
                {
                    BackupFileHelper.CreateBackupFile(dataLoaderFactory.GetTempFolder(), frmSaveFile.FileName, frmSaveFile.ExcludeFileNames);
                }
                catch (Exception ex)
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Backup " + frmSaveFile.FileName + " konnte nicht geschrieben werden: " + ex);
                    MessageBox.Show(frmSaveFile.FileName + "\n" + ex.Message, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    dataLoaderFactory.OpenKonfigConnections();
                }
                return true;
            }
        }

        /// <summary>
        /// Opens a configuration that is still unpacked in the temp folder.
        /// </summary>
        internal static bool ReopenConfiguration(IWin32Window owner)
        {
            using (RestartForm restartForm = new RestartForm())
            {
                if (restartForm.ShowDialog(owner) != DialogResult.OK || restartForm.ReturnPath == null)
                {
                    return false;
                }
                string folderName = Path.GetFileName(restartForm.ReturnPath);
                string fullPath = ObsaTra.Model.ObsaTraConfig.Instance.LastOpenFiles
                    .FirstOrDefault(f => Path.GetFileName(FileUtilities.GetTempFolder(f, "")).Equals(folderName));
                if (fullPath == null)
                {
                    fullPath = Path.Combine(GetDefaultDirectory(), folderName + FileUtilities.SSC_EXTENSION);
                }
                try
                {
                    DataLoaderFactory.Instance.OpenFolder(restartForm.ReturnPath, fullPath);
                }
                catch (Exception ex)
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Konfiguration " + restartForm.ReturnPath + " konnte nicht geöffnet werden: " + ex);
                    MessageBox.Show(restartForm.ReturnPath + "\n" + ex.Message, Ausgabetexte.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Adds a module to the opened configuration, as a copy of a template module or empty.
        /// </summary>
        internal static bool NewModule(IWin32Window owner)
        {
            DataLoaderFactory dataLoaderFactory = DataLoaderFactory.Instance;
            if (dataLoaderFactory.IsClosed())
            {
                return false;
            }
            using (NewModuleForm newModuleForm = new NewModuleForm())
            {
                if (newModuleForm.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                string sourceFile;
                if (newModuleForm.TemplateObsaTraModule != null)
                {
                    sourceFile = Path.Combine(dataLoaderFactory.GetTempFolder(), dataLoaderFactory.GetModulSQLiteName(newModuleForm.TemplateObsaTraModule.Number));
                }
                else
                {
                    sourceFile = Path.Combine(ObsaTra.Model.ObsaTraConfig.Instance.GetEmptyDBFilePath(dataLoaderFactory.GetMajorVersion().ToString()), "ConfigModule.1.sqlite");
                }
                dataLoaderFactory.AddModule(sourceFile, newModuleForm.NewObsaTraModule.Number, newModuleForm.NewObsaTraModule.Description);
                InitNewModule(owner, newModuleForm.NewObsaTraModule.Number);
                return true;
            }
        }
    }
}
