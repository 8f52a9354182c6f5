/*
 * Maps rows of the Devices table in a module's configuration database to Device objects and writes
 * them back. Besides the plain columns, a row names a lock by type and index and a serial
 * interface by interface type and id. NewSmartProduct turns these into a LockDisplayLock and into
 * an interface looked up through the data loader's serial interface control. When a device is
 * written, the interface is reduced to its base type and port. A device without a usable interface
 * is stored as MDB with no id when its protocol is MDBMASTER, and as NONE otherwise. Rows are
 * addressed by an integer id, which AddData reads back after the insert.
 */
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    public class DeviceFactory : SmartFactory
    {
        public DeviceFactory()
        {
            sqlTableName = "Devices";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        /// <summary>
        /// PROTOCOL and MODE are stored as integers and cast to their enums without range checks.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Data.Device device = new Data.Device(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION"),
                Protocol = (DeviceProtocolEnum)GetInt32FieldValue(sQLiteDataReader, "PROTOCOL"),
                TimeoutMs = GetInt32FieldValue(sQLiteDataReader, "TIMEOUTMS"),
                Mode = (DeviceEntryOperatingModeEnum)GetInt32FieldValue(sQLiteDataReader, "MODE"),
                PreDraw = GetBooleanFieldValue(sQLiteDataReader, "PREDRAW"),
                OfflineNotification = GetBooleanFieldValue(sQLiteDataReader, "OFFLINENOTIFICATION"),
                PollingIntervalMs = GetInt32FieldValue(sQLiteDataReader, "POLLINGINTERVALMS"),
            };
            // Flags is set through SetFlag rather than in the initializer; UpdateData and AddData
            // later write the Flags property back as a single integer.
            device.SetFlag(GetInt32FieldValue(sQLiteDataReader, "FLAGS"));

            // The interface type is read first because, together with the module and INTERFACEID,
            // it selects the interface in the lookup below.
            var interfaceType = (InterfaceBaseTypeEnum)GetInt32FieldValue(sQLiteDataReader, "INTERFACETYPE");

            device.SetLockDisplayLock(new Data.LockDisplayLock(
                moduleNr,
                (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"),
                GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));

            // The lookup result is stored as it is, so SerialInterface may be null; UpdateData and
            // AddData both handle a null interface by writing a fallback interface type.
            device.SetSerialInterface(
                DataManager.DataLoaderFactory.Instance.GetDataLoader().GetSerialInterfaceCtl()
                .GetInterfaceOrNull(
                    moduleNr,
                    interfaceType,
                    GetInt32FieldValue(sQLiteDataReader, "INTERFACEID")
                )
            );

            return device;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;

            Data.Device p_this = (Data.Device)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "Devices");

                // The id that addresses the row comes from dbKey rather than from p_this.Id.
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);

                // An interface marked with DeleteMeFlag counts as missing, so the row stops
                // pointing at it. For example, an MDBMASTER device whose interface was flagged is
                // saved with interfaceType MDB and interfaceId null.
                if (p_this.SerialInterface == null || p_this.SerialInterface.DeleteMeFlag)
                {
                    if(p_this.Protocol == DeviceProtocolEnum.MDBMASTER)
                    {
                        sqlCommandGenerator.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.MDB);
                        sqlCommandGenerator.AddParameterInt32("interfaceId", null);
                    }
                    else
                    {
                        sqlCommandGenerator.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.NONE);
                        sqlCommandGenerator.AddParameterInt32("interfaceId", null);
                    }
                }
                else
                {
                    sqlCommandGenerator.AddParameterInt32("interfaceType", (int)p_this.SerialInterface.InterfaceBaseType);
                    // The interface's Port is stored as interfaceId, the value that
                    // NewSmartProduct later passes to GetInterfaceOrNull as INTERFACEID.
                    sqlCommandGenerator.AddParameterInt32("interfaceId", p_this.SerialInterface.Port);
                }

                sqlCommandGenerator.AddParameterString("description", p_this.Description);
                sqlCommandGenerator.AddParameterInt32("protocol", (int) p_this.Protocol);
                sqlCommandGenerator.AddParameterInt32("flags", p_this.Flags);
                sqlCommandGenerator.AddParameterInt32("timeoutMs", p_this.TimeoutMs);
                sqlCommandGenerator.AddParameterInt32("mode", (int) p_this.Mode);
                sqlCommandGenerator.AddParameterBoolean("preDraw", p_this.PreDraw);

                // When no lock is assigned, no lock parameters are added to the update and an
                // error naming the device is logged; the rest of the row is still written.
                if (p_this.LockDisplayLock != null)
                {
                    sqlCommandGenerator.AddParameterInt32("lockType", (int)p_this.LockDisplayLock.Type);
                    sqlCommandGenerator.AddParameterInt32("lockIndex", p_this.LockDisplayLock.Index);
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Achtung: Dem Device ist kein Lock zugeordnet?");
                    LogWriter.Instance.Log(MessageType.ERROR, "Device: ", p_this);
                }

                sqlCommandGenerator.AddParameterBoolean("offlineNotification", p_this.OfflineNotification);
                sqlCommandGenerator.AddParameterInt32("pollingIntervalMs", p_this.PollingIntervalMs);

                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            Data.Device p_device = (Data.Device)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqliteCommand.CommandText = "INSERT INTO Devices (interfaceType, interfaceId, description, protocol, flags, timeoutMs, mode, preDraw, lockType, lockIndex, offlineNotification, pollingIntervalMs)" +
                    " VALUES (:interfaceType, :interfaceId, :description, :protocol, :flags, :timeoutMs, :mode, :preDraw, :lockType, :lockIndex, :offlineNotification, :pollingIntervalMs)";

                // Unlike UpdateData, DeleteMeFlag is not checked here, so any non-null interface
                // is written with its base type and port.
                if (p_device.SerialInterface != null)
                {
                    sqliteCommand.Parameters.Add("interfaceType", DbType.Int32).Value = p_device.SerialInterface.InterfaceBaseType;
                    sqliteCommand.Parameters.Add("interfaceId", DbType.Int32).Value = p_device.SerialInterface.Port;
                }
                else if(p_device.Protocol == DeviceProtocolEnum.MDBMASTER)
                {
                    sqliteCommand.Parameters.Add("interfaceType", DbType.Int32).Value = InterfaceBaseTypeEnum.MDB;
                    sqliteCommand.Parameters.Add("interfaceId", DbType.Int32).Value = null;
                }
                else
                {
                    sqliteCommand.Parameters.Add("interfaceType", DbType.Int32).Value = InterfaceBaseTypeEnum.NONE;
                    sqliteCommand.Parameters.Add("interfaceId", DbType.Int32).Value = null;
                }

                sqliteCommand.Parameters.Add("description", DbType.String).Value = p_device.Description;
                sqliteCommand.Parameters.Add("protocol", DbType.Int32).Value = p_device.Protocol;
                sqliteCommand.Parameters.Add("flags", DbType.Int32).Value = p_device.Flags;
                sqliteCommand.Parameters.Add("timeoutMs", DbType.Int32).Value = p_device.TimeoutMs;
                sqliteCommand.Parameters.Add("mode", DbType.Int32).Value = p_device.Mode;
                sqliteCommand.Parameters.Add("preDraw", DbType.Boolean).Value = p_device.PreDraw;

                // Without a lock, both lock columns get a null value, whereas UpdateData adds no
                // lock parameters at all.
                if (p_device.LockDisplayLock != null)
                {
                    sqliteCommand.Parameters.Add("lockType", DbType.Int32).Value = p_device.LockDisplayLock.Type;
                    sqliteCommand.Parameters.Add("lockIndex", DbType.Int32).Value = p_device.LockDisplayLock.Index;
                }
                else
                {
                    sqliteCommand.Parameters.Add("lockType", DbType.Int32).Value = null;
                    sqliteCommand.Parameters.Add("lockIndex", DbType.Int32).Value = null;
                }

                sqliteCommand.Parameters.Add("offlineNotification", DbType.Boolean).Value = p_device.OfflineNotification;
                // PollingIntervalMs passes through DBUtilities.GetIntOrNull here, while UpdateData
                // writes the raw value.
                sqliteCommand.Parameters.Add("pollingIntervalMs", DbType.Int32).Value = DBUtilities.GetIntOrNull(p_device.PollingIntervalMs);

                sqlResult = sqliteCommand.ExecuteNonQuery();

                // A successful insert affects one row. The new id is then fetched with
                // GetIndexOfRow, so the object can be updated or deleted later.
                if (sqlResult != -1)
                {
                    p_device.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Devices", "id");
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            Data.Device p_device = (Data.Device)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqliteCommand.CommandText = "DELETE FROM Devices WHERE id=:id";

                // Relies on p_device.Id having been set by NewSmartProduct or by a successful
                // AddData; the result is the number of rows removed.
                sqliteCommand.Parameters.Add("id", DbType.Int32).Value = p_device.Id;

                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
