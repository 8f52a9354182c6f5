using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps MixSequences rows (module database). Key and tap layout are read as placeholders;
    /// MixSequenceCtl.SetKeys/SetTapLayouts swap in the loaded records.
    /// </summary>
    public class MixSequenceFactory : SmartFactory
    {
        public MixSequenceFactory()
        {
            sqlTableName = "MixSequences";
            sqlSelectText = "SELECT * FROM MixSequences";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            MixSequence mixSequence = new MixSequence(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Type = (MixSequenceTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"),
                SequenceNumber = GetInt32FieldValue(sQLiteDataReader, "SEQUENCENUMBER"),
                StepAmountMl = GetInt32FieldValue(sQLiteDataReader, "STEPAMOUNTML"),
                AdditionRatio = GetDoubleFieldValue(sQLiteDataReader, "ADDITIONRATIO"),
                RinseAmountMl = GetInt32FieldValue(sQLiteDataReader, "RINSEAMOUNTML"),
                ValvePulsingAmountMl = GetInt32FieldValue(sQLiteDataReader, "VALVEPULSINGAMOUNTML"),
                PauseMs = GetInt32FieldValue(sQLiteDataReader, "PAUSEMS"),
                PumpPowerPercent = GetInt32FieldValue(sQLiteDataReader, "PUMPPOWERPERCENT"),
                FoamIntervalMs = GetInt32FieldValue(sQLiteDataReader, "FOAMINTERVALMS", 0)
            };
            mixSequence.SetKey((Key)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "KEYID")), typeof(Key)));
            mixSequence.ModuleNr = moduleNr;
            mixSequence.SetTapLayout((TapLayout)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "TAPLAYOUTID")), typeof(TapLayout)));
            return mixSequence;
        }

        private static void AddValues(SQLiteCommand sqlCommand, MixSequence mixSequence)
        {
            sqlCommand.Parameters.Add("keyId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(mixSequence.Key);
            sqlCommand.Parameters.Add("tapLayoutId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(mixSequence.TapLayout);
            sqlCommand.Parameters.Add("type", DbType.Int32).Value = (int)mixSequence.Type;
            sqlCommand.Parameters.Add("sequenceNumber", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.SequenceNumber);
            sqlCommand.Parameters.Add("stepAmountMl", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.StepAmountMl);
            sqlCommand.Parameters.Add("additionRatio", DbType.Double).Value = mixSequence.AdditionRatio == double.MinValue ? (object)null : mixSequence.AdditionRatio;
            sqlCommand.Parameters.Add("rinseAmountMl", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.RinseAmountMl);
            sqlCommand.Parameters.Add("valvePulsingAmountMl", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.ValvePulsingAmountMl);
            sqlCommand.Parameters.Add("pauseMs", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.PauseMs);
            sqlCommand.Parameters.Add("pumpPowerPercent", DbType.Int32).Value = DBUtilities.GetIntOrNull(mixSequence.PumpPowerPercent);
            sqlCommand.Parameters.Add("foamIntervalMs", DbType.Int32).Value = mixSequence.FoamIntervalMs;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            MixSequence mixSequence = (MixSequence)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "UPDATE MixSequences SET keyId=:keyId, tapLayoutId=:tapLayoutId, type=:type, sequenceNumber=:sequenceNumber, stepAmountMl=:stepAmountMl, additionRatio=:additionRatio, rinseAmountMl=:rinseAmountMl, valvePulsingAmountMl=:valvePulsingAmountMl, pauseMs=:pauseMs, pumpPowerPercent=:pumpPowerPercent, foamIntervalMs=:foamIntervalMs WHERE id=:id";
                AddValues(sqlCommand, mixSequence);
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            MixSequence mixSequence = (MixSequence)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO MixSequences (keyId, tapLayoutId, type, sequenceNumber, stepAmountMl, additionRatio, rinseAmountMl, valvePulsingAmountMl, pauseMs, pumpPowerPercent, foamIntervalMs) VALUES (:keyId, :tapLayoutId, :type, :sequenceNumber, :stepAmountMl, :additionRatio, :rinseAmountMl, :valvePulsingAmountMl, :pauseMs, :pumpPowerPercent, :foamIntervalMs)";
                AddValues(sqlCommand, mixSequence);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    mixSequence.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "MixSequences", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            MixSequence mixSequence = (MixSequence)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM MixSequences WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = mixSequence.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
