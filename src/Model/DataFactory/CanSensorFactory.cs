using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanSensors rows; the node is a placeholder until CanSensorCtl resolves it.
    /// </summary>
    public class CanSensorFactory : SmartFactory
    {
        public CanSensorFactory()
        {
            sqlTableName = "CanSensors";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            CanSensor canSensor = new CanSensor(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                SensorTypeEnum = (CanSensorTypeEnum)GetInt32FieldValue(sQLiteDataReader, "SENSORTYPE", 0)
            };
            canSensor.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            return canSensor;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanSensor canSensor = (CanSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(canSensor.CanNode));
                cmd.AddParameterInt32("number", canSensor.Number);
                cmd.AddParameterString("name", canSensor.Name);
                cmd.AddParameterInt32("sensorType", (int)canSensor.SensorTypeEnum);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanSensor canSensor = (CanSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO CanSensors (canNodeId, number, name, sensorType) VALUES (:canNodeId, :number, :name, :sensorType)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(canSensor.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = canSensor.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = canSensor.Name;
                sqlCommand.Parameters.Add("sensorType", DbType.Int32).Value = (int)canSensor.SensorTypeEnum;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    canSensor.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanSensor canSensor = (CanSensor)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanSensors WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = canSensor.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
