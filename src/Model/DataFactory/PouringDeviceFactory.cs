using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class PouringDeviceFactory : SmartFactory
    {
        public PouringDeviceFactory()
        {
            sqlTableName = "PouringDevices";
            sqlSelectText = "SELECT * FROM PouringDevices";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            PouringDevice pouringDevice = new PouringDevice(moduleNr);
            pouringDevice.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            pouringDevice.StartDelayMs = GetInt32FieldValue(sQLiteDataReader, "STARTDELAYMS");
            pouringDevice.HeelCorrectionMs = GetInt32FieldValue(sQLiteDataReader, "HEELCORRECTIONMS");
            pouringDevice.PauseMs = GetInt32FieldValue(sQLiteDataReader, "PAUSEMS");
            pouringDevice.Aeration = GetBooleanFieldValue(sQLiteDataReader, "AERATION");
            pouringDevice.SetDevice(DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDeviceCtl().GetReservoir()
                .GetSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "DEVICEID")), true));
            return pouringDevice;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "PouringDevices");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("deviceId", DBUtilities.GetIntOrNullKey1(pouringDevice.Device));
                cmd.AddParameterInt32("startDelayMs", pouringDevice.StartDelayMs);
                cmd.AddParameterInt32("heelCorrectionMs", pouringDevice.HeelCorrectionMs);
                cmd.AddParameterInt32("pauseMs", pouringDevice.PauseMs);
                cmd.AddParameterBoolean("aeration", pouringDevice.Aeration);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO PouringDevices (deviceId, startDelayMs, heelCorrectionMs, pauseMs, aeration) VALUES (:deviceId, :startDelayMs, :heelCorrectionMs, :pauseMs, :aeration)";
                sqlCommand.Parameters.Add("deviceId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(pouringDevice.Device);
                sqlCommand.Parameters.Add("startDelayMs", DbType.Int32).Value = pouringDevice.StartDelayMs;
                sqlCommand.Parameters.Add("heelCorrectionMs", DbType.Int32).Value = pouringDevice.HeelCorrectionMs;
                sqlCommand.Parameters.Add("pauseMs", DbType.Int32).Value = pouringDevice.PauseMs;
                sqlCommand.Parameters.Add("aeration", DbType.Boolean).Value = pouringDevice.Aeration;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    pouringDevice.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "PouringDevices", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            PouringDevice pouringDevice = (PouringDevice)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM PouringDevices WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = pouringDevice.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
