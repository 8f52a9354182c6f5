using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ObsaTra.Basic;
using ObsaTra.Model;
using ObsaTra.Model.Data;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Process-wide owner of the opened configuration: the working folder below the temp folder
    /// that holds its SQLite files, one open connection per database and module, the modules and
    /// the DataLoader with the records.
    /// </summary>
    public partial class DataLoaderFactory
    {
        private const string CONFIG_GLOBAL_FILE = "ConfigGlobal.sqlite";
        private static readonly Regex moduleFilePattern = new Regex(@"^ConfigModule\.(\d+)\.sqlite$", RegexOptions.IgnoreCase);

        private static DataLoaderFactory instance;

        public static DataLoaderFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DataLoaderFactory();
                }
                return instance;
            }
        }

        private DataLoader dataLoader;
        private string tempFolder;
        private short activeModuleNr = Int16.MinValue;
        private readonly List<ObsaTraModule> moduls = new List<ObsaTraModule>();
        private readonly Dictionary<KeyValuePair<DbId, short>, SQLiteSscConnection> connections = new Dictionary<KeyValuePair<DbId, short>, SQLiteSscConnection>();

        public SscComposite SscComposite { get; private set; }
        public SscBasicSettings SscBasicSettings { get; private set; }

        /// <summary>
        /// The opened configuration file (*.ssc, backup or loose ConfigGlobal.sqlite).
        /// </summary>
        public string FullPath { get; private set; }

        public string FileName
        {
            get { return FullPath == null ? null : Path.GetFileName(FullPath); }
        }

        /// <summary>
        /// Set while the opened configuration is a download from a device and not a file of the user.
        /// </summary>
        public bool ActTarFileIsDownload { get; set; }

        public string IpAddress
        {
            get { return SscComposite.IpAddress; }
            set { SscComposite.IpAddress = value; }
        }

        public IEnumerable<short> ModuleNumbers
        {
            get { return moduls.Select(x => x.Number).ToList(); }
        }

        private DataLoaderFactory()
        {
            SscComposite = new SscComposite();
            SscBasicSettings = new SscBasicSettings();
        }

        public bool IsClosed()
        {
            return dataLoader == null;
        }

        public DataLoader GetDataLoader()
        {
            return dataLoader;
        }

        public int GetMajorVersion()
        {
            if (dataLoader == null)
            {
                return int.MinValue;
            }
            return dataLoader.GetMajorVersion();
        }

        public short GetActiveModuleNr()
        {
            return activeModuleNr;
        }

        public string GetTempFolder()
        {
            return tempFolder;
        }

        public List<ObsaTraModule> GetModuls()
        {
            return moduls;
        }

        public Module GetActModule()
        {
            if (dataLoader == null)
            {
                return null;
            }
            return dataLoader.GetModuleCtl().GetModule(activeModuleNr);
        }

        public Module GetActiveModule()
        {
            return GetActModule();
        }

        /// <summary>
        /// Version text of the opened configuration: its major version, with details the name of the
        /// newest applied schema script.
        /// </summary>
        public string GetVersion(bool details)
        {
            if (dataLoader == null)
            {
                return "";
            }
            ChangeLog changeLog = dataLoader.GetChangeLogCtl().GetNewest(activeModuleNr);
            if (changeLog == null)
            {
                return "";
            }
            if (details)
            {
                return changeLog.Version + " (" + changeLog.ScriptName + ", " + changeLog.Applied.ToString("yyyy-MM-dd") + ")";
            }
            return changeLog.Version.ToString();
        }

        public string GetModulSQLiteName(int moduleNr)
        {
            return DBUtilities.GetDbFileName(DbId.CONFIG_MODULE, DBUtilities.GetModuleName(moduleNr));
        }

        public string CreateNewTimeStamp()
        {
            DateTime now = DateTime.Now;
            return string.Concat(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        public SQLiteSscConnection GetConnection(DbId dbId)
        {
            return GetConnection(dbId, 0);
        }

        /// <summary>
        /// The cached connection of a database; module databases by module number (0 = the active
        /// module), the others under module 0. A missing connection is opened on first use.
        /// </summary>
        public SQLiteSscConnection GetConnection(DbId dbId, short moduleNr)
        {
            if (dbId != DbId.CONFIG_MODULE)
            {
                moduleNr = 0;
            }
            else if (moduleNr <= 0)
            {
                moduleNr = activeModuleNr;
            }
            KeyValuePair<DbId, short> key = new KeyValuePair<DbId, short>(dbId, moduleNr);
            SQLiteSscConnection connection;
            if (!connections.TryGetValue(key, out connection))
            {
                string moduleName = dbId == DbId.CONFIG_MODULE ? DBUtilities.GetModuleName(moduleNr) : null;
                connection = new SQLiteSscConnection(DBUtilities.CrtConnectionString(dbId, tempFolder, moduleName), moduleNr);
                connection.Open();
                connections.Add(key, connection);
            }
            return connection;
        }

        /// <summary>
        /// The connections of all module databases, as (module number, connection).
        /// </summary>
        public List<KeyValuePair<short, SQLiteSscConnection>> GetModuleConnections()
        {
            List<KeyValuePair<short, SQLiteSscConnection>> result = new List<KeyValuePair<short, SQLiteSscConnection>>();
            foreach (ObsaTraModule obsaTraModule in moduls)
            {
                result.Add(new KeyValuePair<short, SQLiteSscConnection>(obsaTraModule.Number, GetConnection(DbId.CONFIG_MODULE, obsaTraModule.Number)));
            }
            return result;
        }

        public void OpenKonfigConnections()
        {
            if (tempFolder == null)
            {
                return;
            }
            GetConnection(DbId.CONFIG_GLOBAL);
            if (File.Exists(Path.Combine(tempFolder, DBUtilities.GetDbFileName(DbId.CONFIG_IMAGES, null))))
            {
                GetConnection(DbId.CONFIG_IMAGES);
            }
            GetModuleConnections();
        }

        public void CloseKonfigConnections()
        {
            foreach (SQLiteSscConnection connection in connections.Values)
            {
                connection.Close();
                connection.SQLiteConnection.Dispose();
            }
            connections.Clear();
            SQLiteConnection.ClearAllPools();
        }

        public void CloseConnections()
        {
            CloseKonfigConnections();
        }

        internal void CloseConnection(SQLiteSscConnection sQLiteSscConnection)
        {
            KeyValuePair<DbId, short> key = connections.FirstOrDefault(x => x.Value == sQLiteSscConnection).Key;
            if (connections.Remove(key))
            {
                sQLiteSscConnection.Close();
                sQLiteSscConnection.SQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Opens a configuration file: a *.ssc archive, a backup (*.bz2) or a loose ConfigGlobal.sqlite
        /// whose folder holds the module databases.
        /// </summary>
        public void Open(string fullPath)
        {
            string folder;
            if (Path.GetFileName(fullPath).Equals(CONFIG_GLOBAL_FILE, StringComparison.OrdinalIgnoreCase))
            {
                folder = Path.GetDirectoryName(Path.GetFullPath(fullPath));
            }
            else if (fullPath.EndsWith(".bz2", StringComparison.OrdinalIgnoreCase))
            {
                string timeStamp = CreateNewTimeStamp();
                BackupFileHelper.ExtractBackupFile(fullPath, timeStamp);
                folder = FileUtilities.GetTempFolder(fullPath, timeStamp);
            }
            else
            {
                folder = FileUtilities.ExtractTarBZip2ToTempFolder(fullPath, CreateNewTimeStamp());
            }
            OpenFolder(folder, fullPath);
        }

        /// <summary>
        /// Loads the configuration whose SQLite files lie in folder; fullPath is the file it belongs to.
        /// </summary>
        public void OpenFolder(string folder, string fullPath)
        {
            Close();
            LogWriter.Instance.Log(MessageType.INFO, "Konfiguration öffnen: " + fullPath + " in " + folder);
            tempFolder = folder;
            FullPath = fullPath;
            SscComposite = new SscComposite();
            ReadModuls();
            if (moduls.Count == 0)
            {
                tempFolder = null;
                FullPath = null;
                throw new FileNotFoundException("Keine Moduldatenbank in " + folder);
            }
            short lastModuleNr = (short)ObsaTraConfig.Instance.ActiveModuleNr;
            activeModuleNr = moduls.Any(x => x.Number == lastModuleNr) ? lastModuleNr : moduls[0].Number;
            OpenKonfigConnections();
            dataLoader = new DataLoader();
            foreach (ObsaTraModule obsaTraModule in moduls)
            {
                Module module = dataLoader.GetModuleCtl().GetModule(obsaTraModule.Number);
                if (module != null && !string.IsNullOrEmpty(module.Name))
                {
                    obsaTraModule.Description = module.Name;
                }
                SscComposite.AddModule(new SscModule(obsaTraModule.Number) { ModuleName = obsaTraModule.Description });
            }
            ObsaTraConfig.Instance.ActiveModuleNr = activeModuleNr;
            ObsaTraConfig.Instance.ActiveSscFile = fullPath;
        }

        private void ReadModuls()
        {
            moduls.Clear();
            foreach (string file in Directory.GetFiles(tempFolder, "*.sqlite"))
            {
                Match match = moduleFilePattern.Match(Path.GetFileName(file));
                if (match.Success)
                {
                    short number = Convert.ToInt16(match.Groups[1].Value);
                    moduls.Add(new ObsaTraModule() { Number = number, FileName = Path.GetFileName(file), Description = Ausgabetexte.Modul + " " + number });
                }
            }
            moduls.Sort((a, b) => a.Number.CompareTo(b.Number));
        }

        /// <summary>
        /// Makes another module the active one; the records are read anew.
        /// </summary>
        public void SetActiveModuleNr(short moduleNr)
        {
            if (moduls.Any(x => x.Number == moduleNr))
            {
                activeModuleNr = moduleNr;
                ObsaTraConfig.Instance.ActiveModuleNr = moduleNr;
                LogWriter.Instance.ClearMessageSnap();
                dataLoader = new DataLoader();
            }
        }

        /// <summary>
        /// Reads the records of the opened configuration anew, e.g. after its files were replaced.
        /// </summary>
        public void Reload()
        {
            if (tempFolder != null)
            {
                OpenFolder(tempFolder, FullPath);
            }
        }

        /// <summary>
        /// Packs the SQLite files of the working folder into fullPath (*.ssc) and makes it the opened file.
        /// </summary>
        public void Save(string fullPath)
        {
            CloseKonfigConnections();
            try
            {
                FileUtilities.CreateTarBZip2(tempFolder, fullPath, new List<string>());
                FullPath = fullPath;
                ActTarFileIsDownload = false;
                ObsaTraConfig.Instance.ActiveSscFile = fullPath;
                LogWriter.Instance.Log(MessageType.INFO, "Konfiguration gespeichert: " + fullPath);
            }
            finally
            {
                OpenKonfigConnections();
            }
        }

        public void Close()
        {
            CloseKonfigConnections();
            LogWriter.Instance.ClearMessageSnap();
            dataLoader = null;
            tempFolder = null;
            FullPath = null;
            moduls.Clear();
            activeModuleNr = Int16.MinValue;
        }

        /// <summary>
        /// Version text of a configuration file: the highest ChangeLog version of its module
        /// databases, read from a copy unpacked into the temp folder.
        /// </summary>
        public string ReadObsaTraVersion(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            string folder;
            if (Path.GetFileName(path).Equals(CONFIG_GLOBAL_FILE, StringComparison.OrdinalIgnoreCase))
            {
                folder = Path.GetDirectoryName(Path.GetFullPath(path));
            }
            else
            {
                folder = FileUtilities.ExtractTarBZip2ToTempFolder(path, "Version" + CreateNewTimeStamp());
            }
            int version = int.MinValue;
            foreach (string file in Directory.GetFiles(folder, "*.sqlite", SearchOption.AllDirectories).Where(f => moduleFilePattern.IsMatch(Path.GetFileName(f))))
            {
                SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(file);
                try
                {
                    using (SQLiteCommand sQLiteCommand = new SQLiteCommand("SELECT MAX(version) FROM ChangeLog", sQLiteConnection))
                    {
                        object result = sQLiteCommand.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                        {
                            version = Math.Max(version, Convert.ToInt32(result));
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    LogWriter.Instance.Log(MessageType.WARNING, "Keine Version in " + file + ": " + ex.Message);
                }
                finally
                {
                    DBUtilities.CloseFinalizers(sQLiteConnection);
                }
            }
            if (!folder.Equals(Path.GetDirectoryName(Path.GetFullPath(path))))
            {
                Directory.Delete(Path.GetDirectoryName(folder), true);
            }
            return version == int.MinValue ? null : version.ToString();
        }

        /// <summary>
        /// Writes the hardware platform into the Module row of a module database of a new configuration.
        /// </summary>
        public void InitModuleHwPlattform(string dir, string dbFile, int hwPlattform)
        {
            SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(Path.Combine(dir, dbFile));
            try
            {
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("UPDATE Module SET hwPlattform = :hwPlattform", sQLiteConnection))
                {
                    sQLiteCommand.Parameters.Add("hwPlattform", DbType.Int32).Value = hwPlattform;
                    sQLiteCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                DBUtilities.CloseFinalizers(sQLiteConnection);
            }
        }

        /// <summary>
        /// Adds module moduleNr to the opened configuration as a copy of the module database
        /// sourceFile (another module or the empty template) under the given name, then reads it anew.
        /// </summary>
        public void AddModule(string sourceFile, short moduleNr, string name)
        {
            string targetFile = Path.Combine(tempFolder, GetModulSQLiteName(moduleNr));
            CloseKonfigConnections();
            File.Copy(sourceFile, targetFile);
            SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(targetFile);
            try
            {
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("UPDATE Module SET name = :name", sQLiteConnection))
                {
                    sQLiteCommand.Parameters.Add("name", DbType.String).Value = name ?? "";
                    sQLiteCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                DBUtilities.CloseFinalizers(sQLiteConnection);
            }
            LogWriter.Instance.Log(MessageType.INFO, "Modul " + moduleNr + " angelegt aus " + sourceFile);
            Reload();
            SscComposite.SetConfigChanged(true, DateTime.Now);
        }

        /// <summary>
        /// Puts the module of a new configuration into bus domain 1 and names that domain.
        /// </summary>
        public void InitDomainPlattform(string name, string description, int moduleNr, string dir)
        {
            const int busDomain = 1;
            SQLiteConnection sQLiteConnection = DBUtilities.OpenFinalizers(Path.Combine(dir, CONFIG_GLOBAL_FILE));
            try
            {
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("INSERT INTO CanDomains (moduleNr, busDomain) VALUES (:moduleNr, :busDomain)", sQLiteConnection))
                {
                    sQLiteCommand.Parameters.Add("moduleNr", DbType.Int32).Value = moduleNr;
                    sQLiteCommand.Parameters.Add("busDomain", DbType.Int32).Value = busDomain;
                    sQLiteCommand.ExecuteNonQuery();
                }
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand("INSERT INTO CanDomainNames (busDomain, name, description) VALUES (:busDomain, :name, :description)", sQLiteConnection))
                {
                    sQLiteCommand.Parameters.Add("busDomain", DbType.Int32).Value = busDomain;
                    sQLiteCommand.Parameters.Add("name", DbType.String).Value = name;
                    sQLiteCommand.Parameters.Add("description", DbType.String).Value = description;
                    sQLiteCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                DBUtilities.CloseFinalizers(sQLiteConnection);
            }
        }
    }
}
