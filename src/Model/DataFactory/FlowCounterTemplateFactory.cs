using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps FlowCounterTemplates rows of the global database.
    /// </summary>
    public class FlowCounterTemplateFactory : SmartFactory
    {
        public FlowCounterTemplateFactory()
        {
            sqlTableName = "FlowCounterTemplates";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            FlowCounterTemplate template = new FlowCounterTemplate
            {
                ModuleNr = moduleNr,
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                ImpulsesPerLiter = GetInt32FieldValue(sQLiteDataReader, "IMPULSESPERLITER"),
                MinImpulsesPerLiter = GetInt32FieldValue(sQLiteDataReader, "MINIMPULSESPERLITER"),
                MaxImpulsesPerLiter = GetInt32FieldValue(sQLiteDataReader, "MAXIMPULSESPERLITER"),
                ThresholdLowImpPerSec = GetInt32FieldValue(sQLiteDataReader, "THRESHOLDLOWIMPPERSEC"),
                StopCorrectionImpulses = GetInt32FieldValue(sQLiteDataReader, "STOPCORRECTIONIMPULSES"),
                IsDefault = GetBooleanFieldValue(sQLiteDataReader, "ISDEFAULT"),
                IsHolzfass = GetBooleanFieldValue(sQLiteDataReader, "ISHOLZFASS")
            };
            return template;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            FlowCounterTemplate template = (FlowCounterTemplate)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("name", template.Name);
                cmd.AddParameterInt32("impulsesPerLiter", template.ImpulsesPerLiter);
                cmd.AddParameterInt32("minImpulsesPerLiter", template.MinImpulsesPerLiter);
                cmd.AddParameterInt32("maxImpulsesPerLiter", template.MaxImpulsesPerLiter);
                cmd.AddParameterInt32("thresholdLowImpPerSec", template.ThresholdLowImpPerSec);
                cmd.AddParameterInt32("stopCorrectionImpulses", template.StopCorrectionImpulses);
                cmd.AddParameterBoolean("isDefault", template.IsDefault);
                cmd.AddParameterBoolean("isHolzfass", template.IsHolzfass);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            FlowCounterTemplate template = (FlowCounterTemplate)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "INSERT INTO FlowCounterTemplates (name, impulsesPerLiter, minImpulsesPerLiter, maxImpulsesPerLiter, thresholdLowImpPerSec, stopCorrectionImpulses, isDefault, isHolzfass) VALUES (:name, :impulsesPerLiter, :minImpulsesPerLiter, :maxImpulsesPerLiter, :thresholdLowImpPerSec, :stopCorrectionImpulses, :isDefault, :isHolzfass)";
                sqlCommand.Parameters.Add("name", DbType.String).Value = template.Name;
                sqlCommand.Parameters.Add("impulsesPerLiter", DbType.Int32).Value = template.ImpulsesPerLiter;
                sqlCommand.Parameters.Add("minImpulsesPerLiter", DbType.Int32).Value = template.MinImpulsesPerLiter;
                sqlCommand.Parameters.Add("maxImpulsesPerLiter", DbType.Int32).Value = template.MaxImpulsesPerLiter;
                sqlCommand.Parameters.Add("thresholdLowImpPerSec", DbType.Int32).Value = template.ThresholdLowImpPerSec;
                sqlCommand.Parameters.Add("stopCorrectionImpulses", DbType.Int32).Value = template.StopCorrectionImpulses;
                sqlCommand.Parameters.Add("isDefault", DbType.Boolean).Value = template.IsDefault;
                sqlCommand.Parameters.Add("isHolzfass", DbType.Boolean).Value = template.IsHolzfass;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    template.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            FlowCounterTemplate template = (FlowCounterTemplate)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "DELETE FROM FlowCounterTemplates WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = template.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
