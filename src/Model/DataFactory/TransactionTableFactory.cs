using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Reads the device's transaction journal (table TransactionTable of TransactionJournal.sqlite);
    /// the journal is written by the device only.
    /// </summary>
    public class TransactionTableFactory : SmartFactory
    {
        public TransactionTableFactory()
        {
            sqlTableName = "TransactionTable";
            sqlSelectText = "SELECT rowid AS Id, * FROM TransactionTable";
        }

        /// <summary>
        /// The entries with start &lt;= TimeCreated &lt;= end (Unix seconds), oldest first.
        /// </summary>
        internal void LoadData(SmartProductCtl smartProductCtl, SQLiteSscConnection connection, long start, long end)
        {
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand(connection.SQLiteConnection))
            {
                sqlite_cmd.CommandText = sqlSelectText + " WHERE TimeCreated >= :start AND TimeCreated <= :end ORDER BY TimeCreated";
                sqlite_cmd.Parameters.Add("start", DbType.Int64).Value = start;
                sqlite_cmd.Parameters.Add("end", DbType.Int64).Value = end;
                using (SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader())
                {
                    while (sqlite_datareader.Read())
                    {
                        smartProductCtl.AddSmartProductToListe(NewSmartProduct(connection.ModuleId, sqlite_datareader));
                    }
                }
            }
        }

        /// <summary>
        /// Oldest and newest TimeCreated (Unix seconds); false when the journal is empty.
        /// </summary>
        internal bool GetTimeRange(SQLiteSscConnection connection, out long min, out long max)
        {
            min = 0;
            max = 0;
            using (SQLiteCommand sqlite_cmd = new SQLiteCommand("SELECT MIN(TimeCreated), MAX(TimeCreated) FROM TransactionTable", connection.SQLiteConnection))
            using (SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader())
            {
                if (!sqlite_datareader.Read() || sqlite_datareader.IsDBNull(0))
                {
                    return false;
                }
                min = sqlite_datareader.GetInt64(0);
                max = sqlite_datareader.GetInt64(1);
                return true;
            }
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new TransactionTable
            {
                ModuleNr = moduleNr,
                Id = GetInt32FieldValue(sQLiteDataReader, "Id"),
                TimeCreated = GetInt64FieldValue(sQLiteDataReader, "TimeCreated"),
                CreditID = GetStringFieldValue(sQLiteDataReader, "CreditID", ""),
                CashPLU = GetStringFieldValue(sQLiteDataReader, "CashPLU", ""),
                KeyUsed = GetStringFieldValue(sQLiteDataReader, "KeyUsed", ""),
                ProductID = GetStringFieldValue(sQLiteDataReader, "ProductID", ""),
                ArticleName = GetStringFieldValue(sQLiteDataReader, "ArticleName", ""),
                WorkingMode = GetStringFieldValue(sQLiteDataReader, "WorkingMode", ""),
            };
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            throw new NotSupportedException();
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            throw new NotSupportedException();
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            throw new NotSupportedException();
        }
    }
}
