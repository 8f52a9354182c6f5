/*
 * Loads table rows from SQLite into product objects and hands them to a SmartProductCtl's list,
 * while subclasses supply the SQL text, row mapping and the insert, update and delete writes. A
 * connection comes from FixSQLiteSscConnection when it is set, otherwise from DataLoaderFactory by
 * DbId and module number. The typed field readers resolve column names through fieldOrder, a
 * name-to-index cache shared by all reads, which each query method clears before reading so
 * indexes from an earlier result set are not reused. Messages that LogWriter collects while a row
 * is built are attached to that product and then cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ObsaTra.DataManager;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model
{
    public abstract class SmartFactory
    {
        /// <summary>
        /// Returns the number of rows written; SmartProductCtl.Insert treats 1 or more as success.
        /// </summary>
        internal abstract int AddData(SmartProduct smartProduct);

        /// <summary>
        /// dbKey locates the stored record and can differ from the product's current key when the
        /// key itself changes; SmartProductCtl.UpdateBase treats 0 and -1 as failure.
        /// </summary>
        internal abstract int UpdateData(SmartProduct smartProduct, DBKey dbKey);

        /// <summary>
        /// SmartProductCtl.Delete treats only a count of exactly 1 as success.
        /// </summary>
        internal abstract int DeleteData(SmartProduct smartProduct);

        /// <summary>
        /// When false, a missing column yields index -1 instead of a DataException, and that index
        /// is passed on to DBUtilities.
        /// </summary>
        public bool ThrowError { get; set; }

        /// <summary>
        /// Subclasses replace these defaults; every LoadData and ReloadData runs sqlSelectText
        /// unchanged.
        /// </summary>
        protected string sqlTableName = "Table";
        protected string sqlSelectText = "SELECT * FROM Table";

        public SmartFactory()
        {
            ThrowError = true;
            // Without a fixed connection, every lookup goes through DataLoaderFactory.
            FixSQLiteSscConnection = null;
        }

        protected DataLoader dataLoader;
        protected SQLiteConnection sQLiteConnection;

        /// <summary>
        /// Factory on a given connection (e.g. another module of the domain); all reads and writes
        /// use this connection.
        /// </summary>
        protected SmartFactory(DataLoader dataLoader, SQLiteConnection sQLiteConnection) : this(dataLoader, sQLiteConnection, 0)
        {
        }

        /// <summary>
        /// modulId is cast to short, and the two-argument constructor passes 0; the wrapping
        /// connection pins all later reads to the given SQLiteConnection.
        /// </summary>
        protected SmartFactory(DataLoader dataLoader, SQLiteConnection sQLiteConnection, int modulId) : this()
        {
            this.dataLoader = dataLoader;
            this.sQLiteConnection = sQLiteConnection;
            FixSQLiteSscConnection = new SQLiteSscConnection(sQLiteConnection, (short)modulId);
        }

        internal void LoadData(SmartProductCtl smartProductCtl)
        {
            // Falls back to the config module database of the currently active module.
            LoadData(smartProductCtl, FixSQLiteSscConnection ?? DataLoaderFactory.Instance.GetConnection(DbId.CONFIG_MODULE, DataLoaderFactory.Instance.GetActiveModuleNr()));
        }

        /// <summary>
        /// Reads the record again from the database and replaces it in the control's list.
        /// </summary>
        internal virtual void ReloadData(SmartProductCtl smartProductCtl, SmartProduct smartProduct)
        {
            // Uses the product's own module, not the active one, when no fixed connection is set.
            SQLiteSscConnection connection = FixSQLiteSscConnection ?? DataLoaderFactory.Instance.GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr);
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand(connection.SQLiteConnection))
            {
                // Reads the whole table and maps rows until one has the same DBKey, then replaces
                // that entry through the control and stops; if no row matches, the list is left
                // unchanged.
                sqlite_cmd.CommandText = sqlSelectText;
                // Clearing forces GetIndexDataField to rebuild the cache, which it would otherwise
                // skip for a result set with the same column count but a different column order.
                fieldOrder?.Clear();
                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
                while (sqlite_datareader.Read())
                {
                    SmartProduct newSmartProduct = NewSmartProduct(smartProduct.ModuleNr, sqlite_datareader);
                    if (newSmartProduct.DBKey.Equals(smartProduct.DBKey))
                    {
                        smartProductCtl.UpdateSmartProductFromListe(newSmartProduct, smartProduct.DBKey);
                        break;
                    }
                }
            }
            // The reloaded product does not receive the collected messages, so they are discarded
            // here rather than attached to a later load.
            LogWriter.Instance.MessageCollector.Clear();
        }

        /// <summary>
        /// The base version throws, so a subclass must override this or the two-argument overload.
        /// </summary>
        protected virtual SmartProduct NewSmartProduct(SQLiteDataReader sQLiteReader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns Int32.MinValue when no row has that rowid; tableName and fieldName go into the
        /// SQL text directly, so they must be valid identifiers, while only rowId is bound as a
        /// parameter.
        /// </summary>
        internal int GetIdOfRow(int rowId, string tableName, string fieldName)
        {
            int result = Int32.MinValue;
            // Uses the field sQLiteConnection rather than DataLoaderFactory when no fixed
            // connection is set.
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand(FixSQLiteSscConnection != null ? FixSQLiteSscConnection.SQLiteConnection : sQLiteConnection))
            {
                sqlite_cmd.CommandText = "SELECT " + fieldName + " FROM " + tableName + " WHERE rowid=:rowId";
                sqlite_cmd.Parameters.Add("rowId", DbType.Int32).Value = rowId;
                fieldOrder?.Clear();
                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
                while (sqlite_datareader.Read())
                {
                    result = GetInt32FieldValue(sqlite_datareader, fieldName);
                }
            }
            return result;
        }

        /// <summary>
        /// Every row is tagged with connection.ModuleId through the two-argument NewSmartProduct.
        /// </summary>
        internal void LoadData(SmartProductCtl smartProductCtl, SQLiteSscConnection connection)
        {
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand(connection.SQLiteConnection))
            {
                sqlite_cmd.CommandText = sqlSelectText;
                fieldOrder?.Clear();
                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();

                while (sqlite_datareader.Read())
                {
                    SmartProduct newSmartProduct = NewSmartProduct(connection.ModuleId, sqlite_datareader);
                    smartProductCtl.AddSmartProductToListe(newSmartProduct);
                    // Runs right after each row is built, so messages logged while mapping that
                    // row end up on that product and not on the next one.
                    AddMessageCollector(newSmartProduct);
                }
            }
        }
        /// <summary>
        /// Each pair's key is the module number given to every row read from that connection.
        /// </summary>
        internal void LoadData(SmartProductCtl smartProductCtl, List<KeyValuePair<short, SQLiteSscConnection>> connections)
        {
            foreach (KeyValuePair<short, SQLiteSscConnection> connection in connections)
            {
                // Cleared once per connection, because the module databases may return columns in
                // a different order.
                fieldOrder?.Clear();
                using (SQLiteCommand sqlite_cmd = new SQLiteCommand(connection.Value.SQLiteConnection))
                {
                    sqlite_cmd.CommandText = sqlSelectText;
                    SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();

                    while (sqlite_datareader.Read())
                    {
                        SmartProduct newSmartProduct = NewSmartProduct(connection.Key, sqlite_datareader);
                        smartProductCtl.AddSmartProductToListe(newSmartProduct);
                        AddMessageCollector(newSmartProduct);
                    }
                }
            }
        }

        /// <summary>
        /// A container is created only when messages exist; otherwise the product's
        /// SscMessageContainer is left as it is.
        /// </summary>
        private void AddMessageCollector(SmartProduct smartProduct)
        {
            if (LogWriter.Instance.MessageCollector.Count != 0)
            {
                smartProduct.SscMessageContainer = new SscMessageContainer("");
                foreach (SscMessage sscMessage in LogWriter.Instance.MessageCollector)
                {
                    smartProduct.SscMessageContainer.Add(sscMessage.MessageType, sscMessage.MessageText);
                }
                // Clearing keeps these messages from also being attached to the next row.
                LogWriter.Instance.MessageCollector.Clear();
            }
        }

        protected SQLiteSscConnection FixSQLiteSscConnection;
        /// <summary>
        /// Replaces any earlier fixed connection, and all later loads and connection lookups of
        /// this factory then ignore DbId and module number.
        /// </summary>
        internal void SetFixConnection(SQLiteSscConnection tmpGlobalConnection)
        {
            FixSQLiteSscConnection = tmpGlobalConnection;
            LogWriter.Instance.Log(MessageType.INFO, "Fixe SQLiteSscConnection wurde für die Factory " + this.GetType().ToString() + " gesetzt:" + tmpGlobalConnection.ConnectionString);

        }

        protected SQLiteConnection GetConnection(DbId dbId)
        {
            if (FixSQLiteSscConnection == null)
            {
                // Without a fixed connection, this overload always asks for module 0.
                return DataLoaderFactory.Instance.GetConnection(dbId, 0).SQLiteConnection;
            }
            else
            {
                return FixSQLiteSscConnection.SQLiteConnection;
            }
        }
        protected SQLiteConnection GetConnection(DbId dbId, short modulNr)
        {
            if (FixSQLiteSscConnection == null)
            {
                return DataLoaderFactory.Instance.GetConnection(dbId, modulNr).SQLiteConnection;
            }
            else
            {
                return FixSQLiteSscConnection.SQLiteConnection;
            }
        }


        /// <summary>
        /// Maps uppercase column names to their ordinals in the current result set.
        /// </summary>
        Dictionary<string, int> fieldOrder;
        /// <summary>
        /// Ermittelt aus dem Result-Set die Position des Feldes in dem Result-Set.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <returns>Index 0.. </returns>
        private int GetIndexDataField(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            int index;
            // The cache is rebuilt when it is missing or the column count differs, for example 5
            // cached names against a reader with 7 fields; a result set with equal count but other
            // columns goes undetected, which is why callers clear it first.
            if (fieldOrder == null || fieldOrder.Count != sQLiteDataReader.FieldCount)
            {
                fieldOrder = new Dictionary<string, int>();
                for (int i = 0; i < sQLiteDataReader.FieldCount; i++)
                {
                    // Uppercase keys make lookups case-insensitive; two result columns with the
                    // same name would make Dictionary.Add throw.
                    fieldOrder.Add(sQLiteDataReader.GetName(i).ToUpper(), i);
                }
            }


            index = -1;
            try
            {
                // An unknown name raises KeyNotFoundException, which is handled below.
                index = fieldOrder[fieldName.ToUpper()];
            }
            catch (Exception)
            {
                // When ThrowError is false, the method returns -1 without logging.
                if (ThrowError)
                {
                    LogWriter.Instance.Log(MessageType.ERROR, " Fehler beim Einlesen der Daten aus einer Tabelle.");
                    string text = "Datenbankfeld " + fieldName + " ist nicht in der Tabelle: " + sQLiteDataReader.GetTableName(0) + ".\n\r\n\rVerfügbare Daten aus dem Reader:";
                    // Appends the current row's values to the error text so the log shows what the
                    // reader actually returned.
                    foreach (var item in sQLiteDataReader.GetValues())
                    {
                        text = text + item.ToString() + " ";
                    }
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, text);
                    throw new DataException(text);
                }
            }

            return index;
        }

        /// <summary>
        /// Returns an empty string when no connection is found.
        /// </summary>
        internal string GetConnectionString(short moduleNr , DbId dbId)
        {
            SQLiteConnection tmp = GetConnection(dbId, moduleNr);
            return GetConnectionString(tmp);
        }

        private string GetConnectionString(SQLiteConnection sQLiteConnection)
        {
            if (sQLiteConnection != null)
            {
                return sQLiteConnection.ConnectionString;
            }
            return "";
        }

        /// <summary>
        /// Setting ModuleNr also writes the module into the product's DBKey, so keys compared in
        /// ReloadData include the module.
        /// </summary>
        protected virtual SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteReader)
        {
            SmartProduct smartProduct = NewSmartProduct(sQLiteReader);
            smartProduct.ModuleNr = moduleNr;
            return smartProduct;
        }


        internal short GetInt16FieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetInt16FieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }

        /// <summary>
        /// Gibt das Feld als Int32 zurück.
        /// Ist das Feld in der Datenbank null, so wird Int32.MinValue zurückgegeben.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        internal int GetInt32FieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetInt32FieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }

        /// <summary>
        /// Gibt das Feld als Int32 zurück.
        /// Ist das Feld in der Datenbank null, so wird der Wert von fallback zurück gegeben.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <param name="fallback"></param>
        /// <returns></returns>
        internal int GetInt32FieldValue(SQLiteDataReader sQLiteDataReader, string fieldName, int fallback)
        {
            // DBUtilities reports NULL as Int32.MinValue, so a stored Int32.MinValue is also
            // replaced by fallback.
            int fromDb = DBUtilities.GetInt32FieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
            if (fromDb == Int32.MinValue) return fallback;
            return fromDb;
        }

        internal long GetInt64FieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetInt64FieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }
        /// <summary>
        /// Gibt das Feld als DateTime zurück.
        /// Ist das Feld in der Datenbank null, so wird DateTime.MinValue zurückgegeben.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        internal DateTime GetDateTimeFieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetDateTimeFieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }

        /// <summary>
        /// Gibt das Feld als string zurück.
        /// Ist das Feld in der Datenbank null, so wird null zurückgegeben.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        internal string GetStringFieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetStringFieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }

        /// <summary>
        /// Gibt das Feld als string zurück.
        /// Ist das Feld in der Datenbank null, so wird der Wert von fallback zurück gegeben.
        /// </summary>
        /// <param name="sQLiteDataReader"></param>
        /// <param name="fieldName"></param>
        /// <param name="fallback"></param>
        /// <returns></returns>
        internal string GetStringFieldValue(SQLiteDataReader sQLiteDataReader, string fieldName, string fallback)
        {
            // Only NULL is replaced; an empty string is returned as it is.
            string fromDb = DBUtilities.GetStringFieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
            if (fromDb == null) return fallback;
            return fromDb;
        }

        internal bool GetBooleanFieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetBooleanFieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }

        /// <summary>
        /// Ermittelt den im DataReader zuletzt eingefügzen index.
        /// Nur sinnvoll bei einem Datensatz je DataReader. 
        /// Wird der Datensatz vorher geändert (Insert, Update) so hat der Datareader noch immer den alten Datensatz.
        /// </summary>    
        /// <param name="moduleNr"></param>
        /// <param name="dbId"></param>
        /// <returns>Gibt Int32.MinValue zurück, wenn der Datensatz nicht gefunden wird</returns>
        internal int GetIndexOfRow(DbId dbId, short moduleNr, string tableName, string fieldName)
        {
            // LastInsertRowId is the rowid of the latest insert on this connection, so this must
            // run right after the insert on the same connection; Convert.ToInt32 throws
            // OverflowException for rowids above Int32.MaxValue.
            SQLiteConnection sQLiteConnection = GetConnection(dbId, moduleNr);
            int rowid = Convert.ToInt32(sQLiteConnection.LastInsertRowId);
            int result = Int32.MinValue;
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand(sQLiteConnection))
            {
                sqlite_cmd.CommandText = "SELECT " + fieldName + " FROM " + tableName + " WHERE rowid=:rowId";
                sqlite_cmd.Parameters.Add("rowId", DbType.Int32).Value = rowid;
                fieldOrder?.Clear();
                SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader();
                while (sqlite_datareader.Read())
                {
                    // Uppercasing here does not change matching, because GetIndexDataField
                    // uppercases the name as well.
                    result = GetInt32FieldValue(sqlite_datareader, fieldName.ToUpper());
                }
            }
            return result;
        }

        internal double GetDoubleFieldValue(SQLiteDataReader sQLiteDataReader, string fieldName)
        {
            return DBUtilities.GetDoubleFieldValue(sQLiteDataReader, GetIndexDataField(sQLiteDataReader, fieldName));
        }
    }
}
