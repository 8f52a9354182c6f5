using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists named values in the "KeyValueStore" table of the global database.
    /// </summary>
    public class KeyValueStoreFactory : SmartFactory
    {
        public KeyValueStoreFactory()
        {
            this.sqlTableName = "KeyValueStore";
            this.sqlSelectText = "SELECT * FROM KeyValueStore";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new KeyValueStore(GetStringFieldValue(sQLiteDataReader, "STOREKEY"), GetStringFieldValue(sQLiteDataReader, "STOREVALUE"));
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            KeyValueStore keyValueStore = (KeyValueStore)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "KeyValueStore");
                sqlCmdGen.AddParameterString("storeKey", dbKey.Key1.KeyString, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("storeValue", keyValueStore.Value);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            KeyValueStore keyValueStore = (KeyValueStore)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO KeyValueStore (storeKey, storeValue) VALUES (:storeKey, :storeValue)";
                command.Parameters.Add("storeKey", DbType.String).Value = keyValueStore.Key;
                command.Parameters.Add("storeValue", DbType.String).Value = keyValueStore.Value;
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            KeyValueStore keyValueStore = (KeyValueStore)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM KeyValueStore WHERE storeKey=:storeKey";
                command.Parameters.Add("storeKey", DbType.String).Value = keyValueStore.Key;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
