/*
 * Maps rows of the Scanners and SerialInterfaces tables in a module's configuration database to
 * Scanner and SerialInterface objects, and writes those objects back. Each factory's constructor
 * sets the table name and select text it inherits from SmartFactory. NewSmartProduct builds one
 * object from the current reader row. UpdateData, AddData and DeleteData each open a command on
 * the CONFIG_MODULE connection for the object's ModuleNr and return the ExecuteNonQuery count, or
 * -1 if nothing ran. A scanner row references its serial interface by type plus interface id,
 * which is resolved through the data loader's serial interface controller when the scanner is
 * read.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class ScannerFactory : SmartFactory
    {
        public ScannerFactory()
        {
            sqlTableName = "Scanners";
            sqlSelectText = "SELECT * FROM Scanners";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            InterfaceBaseTypeEnum type = (InterfaceBaseTypeEnum)GetInt32FieldValue(sQLiteDataReader, "INTERFACETYPE");
            Scanner scanner = new Scanner(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                ModuleNr = moduleNr,
                Type = (ScannerTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION"),
            };
            // The interface is found by module, interface type and the row's INTERFACEID through
            // the data loader singleton. The writers below also handle a null SerialInterface, so
            // a scanner can exist without an attached interface.
            scanner.SetSerialInterface(DataLoaderFactory.Instance.GetDataLoader().GetSerialInterfaceCtl().GetInterfaceOrNull(moduleNr, type, GetInt32FieldValue(sQLiteDataReader, "INTERFACEID")), type);
            return scanner;
        }

        /// <summary>
        /// Builds the UPDATE through SqlCommandGenerator. The row id comes from dbKey.Key1 rather
        /// than from scanner.Id, and it is the only parameter passed with the extra true flag.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            Scanner scanner = (Scanner)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "Scanners");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("type", (int)scanner.Type);
                cmd.AddParameterString("description", scanner.Description);
                // A missing interface, or one flagged for deletion, stores the scanner's own
                // InterfaceBaseType with a NULL interfaceId, so the row keeps no reference to a
                // port. Otherwise the attached interface's type and Port are written, which
                // matches the type and id pair that NewSmartProduct uses for its lookup.
                if (scanner.SerialInterface == null || scanner.SerialInterface.DeleteMeFlag)
                {
                    cmd.AddParameterInt32("interfaceType", (int)scanner.InterfaceBaseType);
                    cmd.AddParameterInt32("interfaceId", null);
                }
                else
                {
                    cmd.AddParameterInt32("interfaceType", (int)scanner.SerialInterface.InterfaceBaseType);
                    cmd.AddParameterInt32("interfaceId", scanner.SerialInterface.Port);
                }
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        /// <summary>
        /// Inserts without an id column, which leaves the id to the database, and then copies the
        /// generated id back onto the scanner.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Scanner scanner = (Scanner)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO Scanners (interfaceType, interfaceId, type, description) VALUES (:interfaceType, :interfaceId, :type, :description)";
                // Same interface rule as in UpdateData: a null or deleted interface gives the
                // scanner's own type and a NULL interfaceId.
                if (scanner.SerialInterface == null || scanner.SerialInterface.DeleteMeFlag)
                {
                    sqlCommand.Parameters.Add("interfaceType", DbType.Int32).Value = (int)scanner.InterfaceBaseType;
                    sqlCommand.Parameters.Add("interfaceId", DbType.Int32).Value = null;
                }
                else
                {
                    sqlCommand.Parameters.Add("interfaceType", DbType.Int32).Value = scanner.SerialInterface.InterfaceBaseType;
                    sqlCommand.Parameters.Add("interfaceId", DbType.Int32).Value = scanner.SerialInterface.Port;
                }
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = scanner.Type;
                sqlCommand.Parameters.Add("description", DbType.String).Value = scanner.Description;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                // The new id is fetched with GetIndexOfRow on the same module database and
                // Scanners.id column, so that later updates and deletes on this object address the
                // inserted row.
                if (rowsEffected != -1)
                {
                    scanner.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Scanners", "id");
                }
            }
            return rowsEffected;
        }

        /// <summary>
        /// Deletes by scanner.Id, so the object must carry the id assigned by AddData or read from
        /// the row.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Scanner scanner = (Scanner)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM Scanners WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = scanner.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    public class SerialInterfaceFactory : SmartFactory
    {
        public SerialInterfaceFactory()
        {

            sqlTableName = "SerialInterfaces";
            // rowid is selected explicitly because SELECT * in SQLite does not return it unless a
            // column aliases it. NewSmartProduct reads it as ROWID, and it is the only identity
            // this table is updated and deleted by.
            sqlSelectText = "SELECT rowid, * FROM SerialInterfaces";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SerialInterface serialInterface = new SerialInterface(moduleNr)
            {
                RowID = GetInt32FieldValue(sQLiteDataReader, "ROWID"),
            };
            // Type and port are set together through SetTypeAndPort rather than as separate
            // properties. Together they form the pair that ScannerFactory stores as interfaceType
            // and interfaceId.
            serialInterface.SetTypeAndPort((InterfaceBaseTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"), GetInt32FieldValue(sQLiteDataReader, "PORT"));
            serialInterface.Baud = GetInt32FieldValue(sQLiteDataReader, "BAUD");
            serialInterface.Bits = GetInt32FieldValue(sQLiteDataReader, "BITS");
            serialInterface.Parity = GetStringFieldValue(sQLiteDataReader, "PARITY");
            serialInterface.Stop = GetInt32FieldValue(sQLiteDataReader, "STOP");
            return serialInterface;
        }

        /// <summary>
        /// The rowid in the WHERE part comes from dbKey.Key1, while the other parameters come from
        /// the object's current settings.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            SerialInterface serialInterface = (SerialInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "SerialInterfaces");
                cmd.AddParameterInt32("rowid", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("type", (int)serialInterface.InterfaceBaseType);
                cmd.AddParameterInt32("port", serialInterface.Port);
                cmd.AddParameterInt32("baud", serialInterface.Baud);
                cmd.AddParameterInt32("bits", serialInterface.Bits);
                cmd.AddParameterString("parity", serialInterface.Parity.ToString());
                cmd.AddParameterInt32("stop", serialInterface.Stop);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            SerialInterface serialInterface = (SerialInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO SerialInterfaces (type, port, baud, bits, parity, stop) VALUES (:type, :port, :baud, :bits, :parity, :stop)";
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = serialInterface.InterfaceBaseType;
                sqlCommand.Parameters.Add("port", DbType.Int32).Value = serialInterface.Port;
                sqlCommand.Parameters.Add("baud", DbType.Int32).Value = serialInterface.Baud;
                sqlCommand.Parameters.Add("bits", DbType.Int32).Value = serialInterface.Bits;
                sqlCommand.Parameters.Add("parity", DbType.String).Value = serialInterface.Parity;
                sqlCommand.Parameters.Add("stop", DbType.Int32).Value = serialInterface.Stop;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    // The new row's identity is taken from the connection's LastInsertRowId, cast
                    // from long to int, instead of being queried the way the scanner id is.
                    // DeleteData relies on this RowID afterwards.
                    serialInterface.RowID = (int)GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr).LastInsertRowId;
                }
            }
            return rowsEffected;
        }

        /// <summary>
        /// Deletes by RowID, so the object must come from NewSmartProduct or from a successful
        /// AddData.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            SerialInterface serialInterface = (SerialInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM SerialInterfaces WHERE rowid=:rowid";
                sqlCommand.Parameters.Add("rowid", DbType.Int32).Value = serialInterface.RowID;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
