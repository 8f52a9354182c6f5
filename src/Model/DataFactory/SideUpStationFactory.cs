using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class SideUpStationFactory : SmartFactory
    {
        public SideUpStationFactory()
        {
            sqlTableName = "SideUpStations";
            sqlSelectText = "SELECT * FROM SideUpStations";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SideUpStation sideUpStation = new SideUpStation(moduleNr);
            sideUpStation.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            sideUpStation.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION");
            return sideUpStation;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            SideUpStation sideUpStation = (SideUpStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "SideUpStations");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("description", sideUpStation.Description);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            SideUpStation sideUpStation = (SideUpStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO SideUpStations (description) VALUES (:description)";
                sqlCommand.Parameters.Add("description", DbType.String).Value = sideUpStation.Description;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    sideUpStation.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "SideUpStations", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            SideUpStation sideUpStation = (SideUpStation)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM SideUpStations WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = sideUpStation.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
