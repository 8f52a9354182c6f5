using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class DspiDeviceFactory : SmartFactory
    {
        public DspiDeviceFactory()
        {
            sqlTableName = "DspiDevices";
            sqlSelectText = "SELECT * FROM DspiDevices";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            DspiDevice dspiDevice = new DspiDevice(moduleNr);
            dspiDevice.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            dspiDevice.Address = GetInt32FieldValue(sQLiteDataReader, "ADDRESS");
            dspiDevice.BillingActive = GetBooleanFieldValue(sQLiteDataReader, "BILLINGACTIVE");
            dspiDevice.SetDevice(DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDeviceCtl().GetReservoir()
                .GetSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "DEVICEID")), true));
            return dspiDevice;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            DspiDevice dspiDevice = (DspiDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "DspiDevices");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("deviceId", DBUtilities.GetIntOrNullKey1(dspiDevice.Device));
                cmd.AddParameterInt32("address", dspiDevice.Address);
                cmd.AddParameterBoolean("billingActive", dspiDevice.BillingActive);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            DspiDevice dspiDevice = (DspiDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO DspiDevices (deviceId, address, billingActive) VALUES (:deviceId, :address, :billingActive)";
                sqlCommand.Parameters.Add("deviceId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(dspiDevice.Device);
                sqlCommand.Parameters.Add("address", DbType.Int32).Value = dspiDevice.Address;
                sqlCommand.Parameters.Add("billingActive", DbType.Boolean).Value = dspiDevice.BillingActive;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    dspiDevice.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "DspiDevices", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            DspiDevice dspiDevice = (DspiDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM DspiDevices WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dspiDevice.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
