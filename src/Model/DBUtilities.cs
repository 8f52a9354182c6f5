using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObsaTra.Model
{
    /// <summary>
    /// Hilfsfunktionen rund um die SQLite-Datenbanken und die DBKeys der Datensätze.
    /// </summary>
    public static class DBUtilities
    {
        private const string CONFIG_GLOBAL_FILE = "ConfigGlobal.sqlite";
        private const string CONFIG_MODULE_PREFIX = "ConfigModule.";
        private const string CONFIG_IMAGES_FILE = "ConfigImages.sqlite";
        private const string TRANSACTION_JOURNAL_FILE = "TransactionJournal.sqlite";
        private const string SYSTEM_JOURNAL_FILE = "SystemJournal.sqlite";
        private const string SQLITE_EXTENSION = ".sqlite";

        private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #region Feldwerte aus dem DataReader

        private static bool IsNull(SQLiteDataReader sQLiteDataReader, int index)
        {
            return index < 0 || sQLiteDataReader.IsDBNull(index);
        }

        public static short GetInt16FieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return Int16.MinValue;
            return Convert.ToInt16(sQLiteDataReader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static int GetInt32FieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return Int32.MinValue;
            return Convert.ToInt32(sQLiteDataReader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static long GetInt64FieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return Int64.MinValue;
            return Convert.ToInt64(sQLiteDataReader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static DateTime GetDateTimeFieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return DateTime.MinValue;
            object value = sQLiteDataReader.GetValue(index);
            if (value is DateTime dateTime) return dateTime;
            if (value is string text) return DateTime.Parse(text, CultureInfo.InvariantCulture);
            return FromUnixTimeUTC(Convert.ToInt64(value, CultureInfo.InvariantCulture)).ToLocalTime();
        }

        public static string GetStringFieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return null;
            return Convert.ToString(sQLiteDataReader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static bool GetBooleanFieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return false;
            object value = sQLiteDataReader.GetValue(index);
            if (value is bool flag) return flag;
            if (value is string text)
            {
                bool result;
                if (bool.TryParse(text, out result)) return result;
                return text.Trim() != "0" && text.Trim() != "";
            }
            return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
        }

        public static double GetDoubleFieldValue(SQLiteDataReader sQLiteDataReader, int index)
        {
            if (IsNull(sQLiteDataReader, index)) return Double.MinValue;
            return Convert.ToDouble(sQLiteDataReader.GetValue(index), CultureInfo.InvariantCulture);
        }

        #endregion

        #region DBKey

        /// <summary>
        /// Schlüssel aus einer Fremdschlüsselspalte; ein leerer Schlüssel, wenn die Spalte NULL ist.
        /// </summary>
        public static DBKey CreateDbKeyNullable(short moduleNr, int id)
        {
            if (id == Int32.MinValue)
            {
                DBKey dbKey = new DBKey();
                dbKey.ModuleNr = moduleNr;
                return dbKey;
            }
            return new DBKey(moduleNr, id);
        }

        /// <summary>
        /// Platzhalter des angegebenen Typs, der nur den Schlüssel trägt; null bei leerem Schlüssel.
        /// </summary>
        public static SmartProduct CreateSmartProduct(DBKey dbKey, Type type)
        {
            if (IsNullOrEmpty(dbKey)) return null;
            SmartProduct smartProduct = (SmartProduct)Activator.CreateInstance(type, true);
            smartProduct.ModuleNr = dbKey.ModuleNr;
            smartProduct.DBKey.SetKey1(dbKey.Key1);
            smartProduct.DBKey.SetKey2(dbKey.Key2);
            smartProduct.DBKey.SetKey3(dbKey.Key3);
            return smartProduct;
        }

        public static int? GetIntOrNullKey1(SmartProduct smartProduct)
        {
            if (smartProduct == null || IsNullOrEmpty(smartProduct.DBKey) || smartProduct.DBKey.Key1.KeyInt32 == Int32.MinValue)
            {
                return null;
            }
            return smartProduct.DBKey.Key1.KeyInt32;
        }

        public static int? GetIntOrNull(int value)
        {
            if (value == Int32.MinValue) return null;
            return value;
        }

        public static DBKey GetDbKeyOrNull(SmartProduct smartProduct)
        {
            return smartProduct == null ? null : smartProduct.DBKey;
        }

        public static bool IsNullOrEmpty(DBKey dbKey)
        {
            return dbKey == null || dbKey.IsEmpty;
        }

        public static bool DBKeyEquals(SmartProduct smartProduct1, SmartProduct smartProduct2)
        {
            if (smartProduct1 == null && smartProduct2 == null) return true;
            if (smartProduct1 == null || smartProduct2 == null) return false;
            return smartProduct1.DBKey.Equals(smartProduct2.DBKey);
        }

        public static int GetHashCodeDBKey(SmartProduct smartProduct)
        {
            return smartProduct == null ? 0 : smartProduct.DBKey.GetHashCode();
        }

        #endregion

        #region Dateien und Verbindungen

        public static string GetModuleName(int moduleNr)
        {
            return moduleNr.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dateiname der Datenbank; für CONFIG_MODULE "ConfigModule.&lt;moduleName&gt;.sqlite".
        /// </summary>
        public static string GetDbFileName(DbId dbId, string moduleName)
        {
            switch (dbId)
            {
                case DbId.CONFIG_GLOBAL:
                    return CONFIG_GLOBAL_FILE;
                case DbId.CONFIG_MODULE:
                    return CONFIG_MODULE_PREFIX + moduleName + SQLITE_EXTENSION;
                case DbId.CONFIG_IMAGES:
                    return CONFIG_IMAGES_FILE;
                case DbId.TRANSACTION_JOURNAL:
                    return TRANSACTION_JOURNAL_FILE;
                case DbId.SYSTEM_JOURNAL:
                    return SYSTEM_JOURNAL_FILE;
            }
            throw new ArgumentException("Unbekannte DbId " + dbId);
        }

        public static string CrtConnectionString(DbId dbId, string folder, string moduleName = null)
        {
            return CrtConnectionString(Path.Combine(folder, GetDbFileName(dbId, moduleName)));
        }

        public static string GetConnectionString(DbId dbId, string configFilePath, string moduleName)
        {
            return CrtConnectionString(dbId, configFilePath, moduleName);
        }

        private static string CrtConnectionString(string filePath)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = filePath;
            builder.Version = 3;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Öffnet eine einzelne SQLite-Datei (z.B. Journale), um sie abzuschließen (VACUUM).
        /// </summary>
        public static SQLiteConnection OpenFinalizers(string filePath)
        {
            SQLiteConnection sQLiteConnection = new SQLiteConnection(CrtConnectionString(filePath));
            sQLiteConnection.Open();
            return sQLiteConnection;
        }

        public static SQLiteSscConnection OpenFinalizers(string filePath, short moduleId)
        {
            SQLiteSscConnection sQLiteSscConnection = new SQLiteSscConnection(CrtConnectionString(filePath), moduleId);
            sQLiteSscConnection.Open();
            return sQLiteSscConnection;
        }

        public static void Vacuum(SQLiteConnection sQLiteConnection)
        {
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
            {
                sQLiteCommand.CommandText = "VACUUM";
                sQLiteCommand.ExecuteNonQuery();
            }
        }

        public static void CloseFinalizers(SQLiteConnection sQLiteConnection)
        {
            if (sQLiteConnection == null) return;
            sQLiteConnection.Close();
            sQLiteConnection.Dispose();
            SQLiteConnection.ClearAllPools();
        }

        /// <summary>
        /// Führt das Reparatur-SQL eines gemeldeten Fehlers auf dessen Datenbank aus.
        /// </summary>
        public static void PerformErrorAndSolution(SscErrorAndSolution sscErrorAndSolution)
        {
            using (SQLiteConnection sQLiteConnection = new SQLiteConnection(sscErrorAndSolution.SqlConnection))
            {
                sQLiteConnection.Open();
                using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sscErrorAndSolution.SqlString, sQLiteConnection))
                {
                    int rows = sQLiteCommand.ExecuteNonQuery();
                    LogWriter.Instance.Log(MessageType.INFO, "PerformErrorAndSolution: " + sscErrorAndSolution.SqlString + " -> " + rows);
                }
            }
        }

        #endregion

        #region Version und Zeit

        /// <summary>
        /// Hauptversion (führende Zahl) eines Versionstextes wie "66.2.1"; Int32.MinValue, wenn keine
        /// Zahl enthalten ist.
        /// </summary>
        public static int GetSystemVersion(string version)
        {
            if (string.IsNullOrEmpty(version)) return Int32.MinValue;
            StringBuilder digits = new StringBuilder();
            foreach (char c in version)
            {
                if (char.IsDigit(c))
                {
                    digits.Append(c);
                }
                else if (digits.Length > 0)
                {
                    break;
                }
            }
            int result;
            if (digits.Length > 0 && int.TryParse(digits.ToString(), out result)) return result;
            return Int32.MinValue;
        }

        public static int GetMajorVersion(string version)
        {
            return GetSystemVersion(version);
        }

        public static long ToUnixTime(DateTime dateTime)
        {
            return (long)(dateTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static long ToUnixTimeUTC(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - unixEpoch).TotalSeconds;
        }

        public static DateTime FromUnixTimeUTC(long seconds)
        {
            return unixEpoch.AddSeconds(seconds);
        }

        #endregion

        /// <summary>
        /// Text der geänderten Werte zwischen altem und neuem Datensatz ("Feld: alt -> neu"); leer,
        /// wenn sich nichts geändert hat. withDescription stellt die technische Beschreibung voran,
        /// withSubObjects vergleicht auch untergeordnete Objekte.
        /// </summary>
        public static string DeltaString(SmartProduct oldSmartProduct, SmartProduct newSmartProduct, bool withDescription = true, bool withSubObjects = true)
        {
            if (oldSmartProduct == null && newSmartProduct == null) return "";
            if (oldSmartProduct == null || newSmartProduct == null)
            {
                SmartProduct existing = newSmartProduct ?? oldSmartProduct;
                return (newSmartProduct == null ? "DELETE: " : "NEW: ") + existing.GetTechnicalDescription();
            }

            JObject oldJson = JObject.Parse(oldSmartProduct.ToJson());
            JObject newJson = JObject.Parse(newSmartProduct.ToJson());
            StringBuilder stringBuilder = new StringBuilder();
            foreach (JProperty newProperty in newJson.Properties())
            {
                JToken oldValue = oldJson[newProperty.Name];
                JToken newValue = newProperty.Value;
                if (!withSubObjects && (newValue.Type == JTokenType.Object || newValue.Type == JTokenType.Array))
                {
                    continue;
                }
                if (!JToken.DeepEquals(oldValue, newValue))
                {
                    if (stringBuilder.Length > 0) stringBuilder.Append("; ");
                    stringBuilder.Append(newProperty.Name).Append(": ")
                        .Append(oldValue == null ? "" : oldValue.ToString(Formatting.None))
                        .Append(" -> ")
                        .Append(newValue.ToString(Formatting.None));
                }
            }
            if (stringBuilder.Length == 0) return "";
            if (withDescription)
            {
                return newSmartProduct.GetTechnicalDescription() + " " + stringBuilder.ToString();
            }
            return stringBuilder.ToString();
        }
    }
}
