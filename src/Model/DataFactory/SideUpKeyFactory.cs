/*
 * Loads and saves side-up keys: rows of a module's SideUpKeys table that pair a key id with a
 * station id. Rows are identified by SQLite's rowid instead of an id column. The constructor sets
 * the table name and a select that includes rowid, which NewSmartProduct stores as RowID.
 * UpdateData, AddData and DeleteData then address the row through that value.
 */
using System;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class SideUpKeyFactory : SmartFactory
    {
        public SideUpKeyFactory()
        {
            sqlTableName = "SideUpKeys";
            // rowid is selected explicitly because SELECT * does not return it; NewSmartProduct
            // reads it back as ROWID.
            sqlSelectText = "SELECT rowid, * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SideUpKey sideUpKey = new SideUpKey(moduleNr)
            {
                ModuleNr = moduleNr,
                RowID = GetInt32FieldValue(sQLiteDataReader, "ROWID")
            };
            // The key is a new Key holding only the id from KEYID; its other properties are not
            // loaded here.
            sideUpKey.SetKey(new Key(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "KEYID"))));
            sideUpKey.StationId = GetInt32FieldValue(sQLiteDataReader, "STATIONID");
            return sideUpKey;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            SideUpKey sideUpKey = (SideUpKey)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "SideUpKeys");
                // The row is chosen by dbKey's first key, which has to hold the rowid.
                sqlCommandGenerator.AddParameterInt32("rowid", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("keyId", sideUpKey.Key.Id);
                sqlCommandGenerator.AddParameterInt32("stationId", sideUpKey.StationId);
                result = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }
            return result;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int result = -1;
            SideUpKey sideUpKey = (SideUpKey)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sQLiteCommand.CommandText = "INSERT INTO SideUpKeys (keyId, stationId) VALUES (:keyId, :stationId)";
                sQLiteCommand.Parameters.Add("keyId", System.Data.DbType.Int32).Value = sideUpKey.Key.Id;
                sQLiteCommand.Parameters.Add("stationId", System.Data.DbType.Int32).Value = sideUpKey.StationId;
                result = sQLiteCommand.ExecuteNonQuery();
                if (result != -1)
                {
                    // LastInsertRowId is kept per connection, so this relies on GetConnection
                    // returning the same connection the insert ran on. The 64-bit value is cast to
                    // int.
                    sideUpKey.RowID = (int)GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr).LastInsertRowId;
                }
            }
            return result;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int result = -1;
            SideUpKey sideUpKey = (SideUpKey)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sQLiteCommand.CommandText = "DELETE FROM SideUpKeys WHERE rowid=:rowid";
                // RowID has to be set, either by NewSmartProduct or by AddData, for this to delete
                // the intended row.
                sQLiteCommand.Parameters.Add("rowid", System.Data.DbType.Int32).Value = sideUpKey.RowID;
                result = sQLiteCommand.ExecuteNonQuery();
            }
            return result;
        }
    }
}
