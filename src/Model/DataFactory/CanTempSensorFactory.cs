using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanTempSensors rows; the node is a placeholder until CanTempSensorCtl resolves it.
    /// </summary>
    public class CanTempSensorFactory : SmartFactory
    {
        public CanTempSensorFactory()
        {
            sqlTableName = "CanTempSensors";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            CanTempSensor canTempSensor = new CanTempSensor(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                DisplayIds = GetStringFieldValue(sQLiteDataReader, "DISPLAYIDS", "0")
            };
            canTempSensor.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            return canTempSensor;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanTempSensor canTempSensor = (CanTempSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(canTempSensor.CanNode));
                cmd.AddParameterInt32("number", canTempSensor.Number);
                cmd.AddParameterString("name", canTempSensor.Name);
                cmd.AddParameterString("displayIds", canTempSensor.DisplayIds);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanTempSensor canTempSensor = (CanTempSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO CanTempSensors (canNodeId, number, name, displayIds) VALUES (:canNodeId, :number, :name, :displayIds)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(canTempSensor.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = canTempSensor.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = canTempSensor.Name;
                sqlCommand.Parameters.Add("displayIds", DbType.String).Value = canTempSensor.DisplayIds;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    canTempSensor.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanTempSensor canTempSensor = (CanTempSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanTempSensors WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = canTempSensor.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
