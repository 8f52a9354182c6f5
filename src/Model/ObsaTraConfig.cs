using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare;

namespace ObsaTra.Model
{
    public partial class ObsaTraConfig
    {
        private static readonly string[] emptyDbFiles = { "ConfigGlobal", "ConfigModule", "ConfigImages" };

        public UpdateDemand.HandleLog UpdateClass { get; set; }

        /// <summary>
        /// Zoom of the key list per hardware platform (Module.hwPlattform).
        /// </summary>
        public Dictionary<int, double> PageZooms { get; set; } = new Dictionary<int, double>();

        public bool ShowElementsOfDomain { get; set; }

        public bool DownloadIncSystemJournal { get; set; } = true;

        /// <summary>
        /// Folder holding the empty template databases (ConfigGlobal.sqlite, ConfigModule.1.sqlite,
        /// ConfigImages.sqlite) of a version. They are made on first use, and again whenever a file of
        /// Schema/*.sql beside the program is newer, by running all Schema/&lt;Db&gt;.*.sql files.
        /// </summary>
        public string GetEmptyDBFilePath(string version)
        {
            string folder = Path.Combine(IniPath, "EmptyDB", version);
            string schemaFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
            string[] schemaFiles = Directory.Exists(schemaFolder) ? Directory.GetFiles(schemaFolder, "*.sql") : new string[0];
            string moduleFile = Path.Combine(folder, "ConfigModule.1.sqlite");
            if (File.Exists(moduleFile) && schemaFiles.All(f => File.GetLastWriteTime(f) <= File.GetLastWriteTime(moduleFile)))
            {
                return folder;
            }

            string buildFolder = folder + ".new";
            if (Directory.Exists(buildFolder))
            {
                Directory.Delete(buildFolder, true);
            }
            Directory.CreateDirectory(buildFolder);
            foreach (string db in emptyDbFiles)
            {
                string dbFile = Path.Combine(buildFolder, db.Equals("ConfigModule") ? "ConfigModule.1.sqlite" : db + ".sqlite");
                SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(dbFile);
                try
                {
                    IEnumerable<string> dbSchemaFiles = schemaFiles
                        .Where(f => Path.GetFileName(f).StartsWith(db + ".", StringComparison.OrdinalIgnoreCase))
                        .OrderBy(f => Path.GetFileName(f).Equals(db + ".base.sql", StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                        .ThenBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
                    foreach (string schemaFile in dbSchemaFiles)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "Leere Datenbank " + dbFile + ": " + Path.GetFileName(schemaFile));
                        using (SQLiteCommand sQLiteCommand = new SQLiteCommand(File.ReadAllText(schemaFile), sQLiteConnection))
                        {
                            sQLiteCommand.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    DBUtilities.CloseFinalizers(sQLiteConnection);
                }
            }
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.Move(buildFolder, folder);
            return folder;
        }

        public string GetConfigValueStr(ObsaTraConfigEnum obsaTraConfigEnum, string defaultValue = null, bool createDirectory = false)
        {
            string value;
            switch (obsaTraConfigEnum)
            {
                case ObsaTraConfigEnum.TEMP_DIRECTORY:
                    value = TempDirectory;
                    break;
                case ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY:
                    value = DefaultDatabaseDirectory;
                    break;
                case ObsaTraConfigEnum.DALRETIA_FTP:
                    value = DalretiaFtp;
                    break;
                case ObsaTraConfigEnum.ACTIVE_SCHEME_NAME:
                    value = ActiveSchemeName;
                    break;
                default:
                    value = GetConfigValueBool(obsaTraConfigEnum, false).ToString();
                    break;
            }
            if (string.IsNullOrEmpty(value))
            {
                value = defaultValue;
            }
            if (createDirectory && !string.IsNullOrEmpty(value) && !Directory.Exists(value))
            {
                Directory.CreateDirectory(value);
            }
            return value;
        }

        public bool GetConfigValueBool(ObsaTraConfigEnum obsaTraConfigEnum, bool defaultValue)
        {
            switch (obsaTraConfigEnum)
            {
                case ObsaTraConfigEnum.UC_KEY_SELECT_ARTIKEL_ONLY_UNUSED: return UcKeySelectArtikelOnlyUnused;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_CONF_VALID: return KeyListShowPictureConfValid;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KEY_TYPE: return KeyListShowPictureKeyType;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_FOLLOW_LOANS: return KeyListShowPictureFollowLoans;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE: return KeyListShowPictureNotActive;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_ACTIVE: return KeyListShowPictureActive;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_PERSONAL: return KeyListShowPicturePersonal;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_BREAKFIRST: return KeyListShowPictureBreakfirst;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_DAUERPORTION: return KeyListShowPictureDauerportion;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KREDITAUTOSTART: return KeyListShowPictureKreditautostart;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_START_STOP_VERHALTEN: return KeyListShowPictureStartStopVerhalten;
            }
            return defaultValue;
        }

        public void SetConfigValue(ObsaTraConfigEnum obsaTraConfigEnum, object value)
        {
            switch (obsaTraConfigEnum)
            {
                case ObsaTraConfigEnum.TEMP_DIRECTORY: TempDirectory = (string)value; break;
                case ObsaTraConfigEnum.DEFAULT_DATABASE_DIRECTORY: DefaultDatabaseDirectory = (string)value; break;
                case ObsaTraConfigEnum.ACTIVE_SCHEME_NAME: ActiveSchemeName = (string)value; break;
                case ObsaTraConfigEnum.UC_KEY_SELECT_ARTIKEL_ONLY_UNUSED: UcKeySelectArtikelOnlyUnused = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_CONF_VALID: KeyListShowPictureConfValid = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KEY_TYPE: KeyListShowPictureKeyType = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_FOLLOW_LOANS: KeyListShowPictureFollowLoans = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_NOT_ACTIVE: KeyListShowPictureNotActive = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_ACTIVE: KeyListShowPictureActive = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_PERSONAL: KeyListShowPicturePersonal = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_BREAKFIRST: KeyListShowPictureBreakfirst = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_DAUERPORTION: KeyListShowPictureDauerportion = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KREDITAUTOSTART: KeyListShowPictureKreditautostart = (bool)value; break;
                case ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_START_STOP_VERHALTEN: KeyListShowPictureStartStopVerhalten = (bool)value; break;
                default: LogWriter.Instance.Log(MessageType.WARNING, "Nicht änderbarer Wert " + obsaTraConfigEnum); break;
            }
        }

        /// <summary>
        /// Puts the form at its stored place; with withSize the stored size is applied as well.
        /// </summary>
        public void LoadFormPosition(int id, Form form, bool withSize = false)
        {
            FormPossition formPossition = FormPossitions.Find(x => x.Id == id);
            if (formPossition == null)
            {
                return;
            }
            if (withSize)
            {
                formPossition.SetFormPos(form);
            }
            else
            {
                form.Top = formPossition.Top;
                form.Left = formPossition.Left;
            }
        }

        public void UpdateFormPosition(int id, Form form)
        {
            FormPossitions.RemoveAll(x => x.Id == id);
            if (form.WindowState == FormWindowState.Normal)
            {
                FormPossitions.Add(new FormPossition(id, form.Height, form.Width, form.Top, form.Left, form.WindowState));
            }
            else
            {
                FormPossitions.Add(new FormPossition(id, form.RestoreBounds.Height, form.RestoreBounds.Width, form.RestoreBounds.Top, form.RestoreBounds.Left, form.WindowState));
            }
        }

        public SscUserLevel GetSscUserLevel()
        {
            return SscUserLevel;
        }

        public Tools.Scheme GetActiveScheme()
        {
            if (Schemes == null)
            {
                LoadSchemes(ActiveSchemeName);
            }
            return Schemes.Find(x => x.Name.Equals(ActiveSchemeName)) ?? Schemes[0];
        }

        public double GetPageZoom(int hwPlattform)
        {
            double zoom;
            if (PageZooms != null && PageZooms.TryGetValue(hwPlattform, out zoom))
            {
                return zoom;
            }
            return 1.0;
        }

        public void SetPageZoom(double zoom, int hwPlattform)
        {
            if (PageZooms == null)
            {
                PageZooms = new Dictionary<int, double>();
            }
            PageZooms[hwPlattform] = zoom;
        }

        public bool GetShowElementsOfDomain()
        {
            return ShowElementsOfDomain;
        }

        public bool GetDownloadIncSystemJournal()
        {
            return DownloadIncSystemJournal;
        }

        public float GetDsp2800FontSize()
        {
            return Dsp2800FontSize;
        }
    }
}
