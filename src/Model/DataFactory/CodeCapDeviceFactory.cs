/*
 * Maps rows of the CodeCapDevices table in a module's configuration database to CodeCapDevice
 * objects and writes them back. NewSmartProduct reads the plain columns and turns the scanner id,
 * valve id and lock type and index columns into Scanner, Valve and LockDisplayLock objects bound
 * to the same module. UpdateData, AddData and DeleteData reduce those objects back to their ids
 * and address a row by its integer id. After an insert, the new id is read back so that the object
 * can later be updated or deleted.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    public class CodeCapDeviceFactory : SmartFactory
    {
        public CodeCapDeviceFactory()
        {
            sqlTableName = "CodeCapDevices";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Data.CodeCapDevice codeCapDevice = new Data.CodeCapDevice(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION"),
                OnIntervalMs = GetInt32FieldValue(sQLiteDataReader, "ONINTERVALMS"),
                OffIntervalMs = GetInt32FieldValue(sQLiteDataReader, "OFFINTERVALMS"),
            };

            // The linked objects are built from the row's reference columns and the same moduleNr;
            // the valve id goes through DBUtilities.CreateDbKeyNullable, while the scanner takes
            // the raw integer.
            codeCapDevice.SetScanner(new Data.Scanner(moduleNr, GetInt32FieldValue(sQLiteDataReader, "SCANNERID")));
            codeCapDevice.SetValve(new Data.Valve(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "VALVEID"))));
            // LOCKTYPE is stored as an integer and cast straight to LockTypeEnum without a range
            // check, so a stored number outside the enum gives a value with no name.
            codeCapDevice.SetLockDisplayLock(new Data.LockDisplayLock(moduleNr, (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));

            return codeCapDevice;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;

            Data.CodeCapDevice p_this = (Data.CodeCapDevice)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "CodeCapDevices");

                // The id that addresses the row comes from dbKey rather than from p_this.Id.
                // Scanner, Valve and LockDisplayLock must be non-null here, because their members
                // are read without checks.
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("scannerId", p_this.Scanner.Id);
                sqlCommandGenerator.AddParameterInt32("valveId", p_this.Valve.Id);
                sqlCommandGenerator.AddParameterString("description", p_this.Description);
                sqlCommandGenerator.AddParameterInt32("lockIndex", p_this.LockDisplayLock.Index);
                sqlCommandGenerator.AddParameterInt32("lockType", (int)p_this.LockDisplayLock.Type);
                sqlCommandGenerator.AddParameterInt32("onIntervalMs", p_this.OnIntervalMs);
                sqlCommandGenerator.AddParameterInt32("offIntervalMs", p_this.OffIntervalMs);

                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            Data.CodeCapDevice p_this = (Data.CodeCapDevice)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqliteCommand.CommandText = "INSERT INTO CodeCapDevices (scannerId, valveId, description, lockType, lockIndex, onIntervalMs, offIntervalMs)" +
                    " VALUES (:scannerId, :valveId, :description, :lockType, :lockIndex, :onIntervalMs, :offIntervalMs)";

                sqliteCommand.Parameters.Add("scannerId", DbType.Int32).Value = p_this.Scanner.Id;
                sqliteCommand.Parameters.Add("valveId", DbType.Int32).Value = p_this.Valve.Id;
                sqliteCommand.Parameters.Add("description", DbType.String).Value = p_this.Description;
                // Parameters bind by name, so adding lockIndex before lockType, out of the order
                // in the SQL text, has no effect on the insert.
                sqliteCommand.Parameters.Add("lockIndex", DbType.Int32).Value = p_this.LockDisplayLock.Index;
                sqliteCommand.Parameters.Add("lockType", DbType.Int32).Value = p_this.LockDisplayLock.Type;
                sqliteCommand.Parameters.Add("onIntervalMs", DbType.Int32).Value = p_this.OnIntervalMs;
                sqliteCommand.Parameters.Add("offIntervalMs", DbType.Int32).Value = p_this.OffIntervalMs;

                sqlResult = sqliteCommand.ExecuteNonQuery();

                // ExecuteNonQuery returns the number of inserted rows, 1 on success. The id is
                // then fetched with GetIndexOfRow, so later UpdateData and DeleteData calls on
                // this object address the new row.
                if (sqlResult != -1)
                {
                    p_this.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "CodeCapDevices", "id");
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            Data.CodeCapDevice p_this = (Data.CodeCapDevice)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqliteCommand.CommandText = "DELETE FROM CodeCapDevices WHERE id=:id";

                // Relies on p_this.Id having been set by NewSmartProduct or by a successful
                // AddData; the return value is the number of rows removed.
                sqliteCommand.Parameters.Add("id", DbType.Int32).Value = p_this.Id;

                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
