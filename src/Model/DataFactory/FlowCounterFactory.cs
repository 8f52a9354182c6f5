using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps FlowCounters rows; node and template are placeholders until FlowCounterCtl resolves
    /// them.
    /// </summary>
    public class FlowCounterFactory : SmartFactory
    {
        public FlowCounterFactory()
        {
            sqlTableName = "FlowCounters";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            FlowCounter flowCounter = new FlowCounter(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                ImpulsesPerLiter = GetInt32FieldValue(sQLiteDataReader, "IMPULSESPERLITER"),
                ThresholdLowImpPerSec = GetInt32FieldValue(sQLiteDataReader, "THRESHOLDLOWIMPPERSEC"),
                StopCorrectionImpulses = GetInt32FieldValue(sQLiteDataReader, "STOPCORRECTIONIMPULSES"),
                State = GetInt32FieldValue(sQLiteDataReader, "STATE")
            };
            flowCounter.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            flowCounter.SetFlowCounterTemplate((FlowCounterTemplate)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(0, GetInt32FieldValue(sQLiteDataReader, "FLOWCOUNTERTEMPLATEID")), typeof(FlowCounterTemplate)));
            return flowCounter;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            FlowCounter flowCounter = (FlowCounter)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(flowCounter.CanNode));
                cmd.AddParameterInt32("number", flowCounter.Number);
                cmd.AddParameterString("name", flowCounter.Name);
                cmd.AddParameterInt32("flowCounterTemplateId", DBUtilities.GetIntOrNullKey1(flowCounter.FlowCounterTemplate));
                cmd.AddParameterInt32("impulsesPerLiter", flowCounter.ImpulsesPerLiter);
                cmd.AddParameterInt32("thresholdLowImpPerSec", flowCounter.ThresholdLowImpPerSec);
                cmd.AddParameterInt32("stopCorrectionImpulses", flowCounter.StopCorrectionImpulses);
                cmd.AddParameterInt32("state", flowCounter.State);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            FlowCounter flowCounter = (FlowCounter)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO FlowCounters (canNodeId, number, name, flowCounterTemplateId, impulsesPerLiter, thresholdLowImpPerSec, stopCorrectionImpulses, state) VALUES (:canNodeId, :number, :name, :flowCounterTemplateId, :impulsesPerLiter, :thresholdLowImpPerSec, :stopCorrectionImpulses, :state)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(flowCounter.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = flowCounter.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = flowCounter.Name;
                sqlCommand.Parameters.Add("flowCounterTemplateId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(flowCounter.FlowCounterTemplate);
                sqlCommand.Parameters.Add("impulsesPerLiter", DbType.Int32).Value = flowCounter.ImpulsesPerLiter;
                sqlCommand.Parameters.Add("thresholdLowImpPerSec", DbType.Int32).Value = flowCounter.ThresholdLowImpPerSec;
                sqlCommand.Parameters.Add("stopCorrectionImpulses", DbType.Int32).Value = flowCounter.StopCorrectionImpulses;
                sqlCommand.Parameters.Add("state", DbType.Int32).Value = flowCounter.State;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    flowCounter.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            FlowCounter flowCounter = (FlowCounter)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM FlowCounters WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = flowCounter.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
