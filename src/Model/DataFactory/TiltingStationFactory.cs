using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class TiltingStationFactory : SmartFactory
    {
        public TiltingStationFactory()
        {
            sqlTableName = "TiltingStations";
            sqlSelectText = "SELECT * FROM TiltingStations";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            TiltingStation tiltingStation = new TiltingStation(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"));
            tiltingStation.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION");
            tiltingStation.StartDelayMs = GetInt32FieldValue(sQLiteDataReader, "STARTDELAYMS");
            tiltingStation.DeactivationPercent = GetInt32FieldValue(sQLiteDataReader, "DEACTIVATIONPERCENT");
            tiltingStation.State = GetInt32FieldValue(sQLiteDataReader, "STATE");
            tiltingStation.Valve = GetValve(moduleNr, GetInt32FieldValue(sQLiteDataReader, "VALVEID"));
            tiltingStation.DescentValve = GetValve(moduleNr, GetInt32FieldValue(sQLiteDataReader, "DESCENTVALVEID"));
            return tiltingStation;
        }

        private static Valve GetValve(short moduleNr, int valveId)
        {
            DBKey dBKey = DBUtilities.CreateDbKeyNullable(moduleNr, valveId);
            if (dBKey.IsEmpty)
            {
                return null;
            }
            return DataManager.DataLoaderFactory.Instance.GetDataLoader().GetValveCtl().GetReservoir().GetSmartProduct(dBKey, true);
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            TiltingStation tiltingStation = (TiltingStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "TiltingStations");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("description", tiltingStation.Description);
                cmd.AddParameterInt32("valveId", DBUtilities.GetIntOrNullKey1(tiltingStation.Valve));
                cmd.AddParameterInt32("descentValveId", DBUtilities.GetIntOrNullKey1(tiltingStation.DescentValve));
                cmd.AddParameterInt32("startDelayMs", tiltingStation.StartDelayMs);
                cmd.AddParameterInt32("deactivationPercent", tiltingStation.DeactivationPercent);
                cmd.AddParameterInt32("state", tiltingStation.State);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TiltingStation tiltingStation = (TiltingStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO TiltingStations (description, valveId, descentValveId, startDelayMs, deactivationPercent, state) VALUES (:description, :valveId, :descentValveId, :startDelayMs, :deactivationPercent, :state)";
                sqlCommand.Parameters.Add("description", DbType.String).Value = tiltingStation.Description;
                sqlCommand.Parameters.Add("valveId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(tiltingStation.Valve);
                sqlCommand.Parameters.Add("descentValveId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(tiltingStation.DescentValve);
                sqlCommand.Parameters.Add("startDelayMs", DbType.Int32).Value = tiltingStation.StartDelayMs;
                sqlCommand.Parameters.Add("deactivationPercent", DbType.Int32).Value = tiltingStation.DeactivationPercent;
                sqlCommand.Parameters.Add("state", DbType.Int32).Value = tiltingStation.State;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    tiltingStation.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "TiltingStations", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TiltingStation tiltingStation = (TiltingStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM TiltingStations WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = tiltingStation.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
