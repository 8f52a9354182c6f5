using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps AutoCleanerConfigs rows; node and flow counter are placeholders until
    /// AutoCleanerConfigCtl resolves them.
    /// </summary>
    public class AutoCleanerConfigFactory : SmartFactory
    {
        public AutoCleanerConfigFactory()
        {
            sqlTableName = "AutoCleanerConfigs";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            AutoCleanerConfig config = new AutoCleanerConfig(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                LyeType = (LyeTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LYETYPE", 0),
                MaxWaterFlowMlPerSec = GetInt32FieldValue(sQLiteDataReader, "MAXWATERFLOWMLPERSEC"),
                MaxSodaFlowMlPerSec = GetInt32FieldValue(sQLiteDataReader, "MAXSODAFLOWMLPERSEC"),
                MaxLyeFlowMlPerSec = GetInt32FieldValue(sQLiteDataReader, "MAXLYEFLOWMLPERSEC"),
                LyeContainerVolumeMl = GetInt32FieldValue(sQLiteDataReader, "LYECONTAINERVOLUMEML"),
                SupplyAmountMl = GetInt32FieldValue(sQLiteDataReader, "SUPPLYAMOUNTML"),
                AquastopAmountWaterL = GetInt32FieldValue(sQLiteDataReader, "AQUASTOPAMOUNTWATERL"),
                AquastopAmountSodaL = GetInt32FieldValue(sQLiteDataReader, "AQUASTOPAMOUNTSODAL"),
                InflowRateL10 = GetInt32FieldValue(sQLiteDataReader, "INFLOWRATEL10")
            };
            config.SetCanNode((CanNode)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID")), typeof(CanNode)));
            config.SetFlowCounter((FlowCounter)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "FLOWCOUNTERID")), typeof(FlowCounter)));
            return config;
        }

        private static void AddParameters(SQLiteCommand sqlCommand, AutoCleanerConfig config)
        {
            sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(config.CanNode);
            sqlCommand.Parameters.Add("flowCounterId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(config.FlowCounter);
            sqlCommand.Parameters.Add("lyeType", DbType.Int32).Value = (int)config.LyeType;
            sqlCommand.Parameters.Add("maxWaterFlowMlPerSec", DbType.Int32).Value = config.MaxWaterFlowMlPerSec;
            sqlCommand.Parameters.Add("maxSodaFlowMlPerSec", DbType.Int32).Value = config.MaxSodaFlowMlPerSec;
            sqlCommand.Parameters.Add("maxLyeFlowMlPerSec", DbType.Int32).Value = config.MaxLyeFlowMlPerSec;
            sqlCommand.Parameters.Add("lyeContainerVolumeMl", DbType.Int32).Value = config.LyeContainerVolumeMl;
            sqlCommand.Parameters.Add("supplyAmountMl", DbType.Int32).Value = config.SupplyAmountMl;
            sqlCommand.Parameters.Add("aquastopAmountWaterL", DbType.Int32).Value = config.AquastopAmountWaterL;
            sqlCommand.Parameters.Add("aquastopAmountSodaL", DbType.Int32).Value = config.AquastopAmountSodaL;
            sqlCommand.Parameters.Add("inflowRateL10", DbType.Int32).Value = config.InflowRateL10;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            AutoCleanerConfig config = (AutoCleanerConfig)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "UPDATE AutoCleanerConfigs SET canNodeId=:canNodeId, flowCounterId=:flowCounterId, lyeType=:lyeType, maxWaterFlowMlPerSec=:maxWaterFlowMlPerSec, maxSodaFlowMlPerSec=:maxSodaFlowMlPerSec, maxLyeFlowMlPerSec=:maxLyeFlowMlPerSec, lyeContainerVolumeMl=:lyeContainerVolumeMl, supplyAmountMl=:supplyAmountMl, aquastopAmountWaterL=:aquastopAmountWaterL, aquastopAmountSodaL=:aquastopAmountSodaL, inflowRateL10=:inflowRateL10 WHERE id=:id";
                AddParameters(sqlCommand, config);
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            AutoCleanerConfig config = (AutoCleanerConfig)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO AutoCleanerConfigs (canNodeId, flowCounterId, lyeType, maxWaterFlowMlPerSec, maxSodaFlowMlPerSec, maxLyeFlowMlPerSec, lyeContainerVolumeMl, supplyAmountMl, aquastopAmountWaterL, aquastopAmountSodaL, inflowRateL10) VALUES (:canNodeId, :flowCounterId, :lyeType, :maxWaterFlowMlPerSec, :maxSodaFlowMlPerSec, :maxLyeFlowMlPerSec, :lyeContainerVolumeMl, :supplyAmountMl, :aquastopAmountWaterL, :aquastopAmountSodaL, :inflowRateL10)";
                AddParameters(sqlCommand, config);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    config.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM AutoCleanerConfigs WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = ((AutoCleanerConfig)smartProduct).Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Maps AutoCleaningPrograms rows of the global database; the program number is the key and
    /// may be changed by an update.
    /// </summary>
    public class AutoCleaningProgramFactory : SmartFactory
    {
        public AutoCleaningProgramFactory()
        {
            sqlTableName = "AutoCleaningPrograms";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new AutoCleaningProgram
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION", ""),
                WaitTimeSec = GetInt32FieldValue(sQLiteDataReader, "WAITTIMESEC"),
                CleaningMasterModuleId = GetInt32FieldValue(sQLiteDataReader, "CLEANINGMASTERMODULEID"),
                FlushMedium = (CleaningMediumEnum)GetInt32FieldValue(sQLiteDataReader, "FLUSHMEDIUM", 0),
                RinseMedium = (CleaningMediumEnum)GetInt32FieldValue(sQLiteDataReader, "RINSEMEDIUM", 0)
            };
        }

        private static void AddParameters(SQLiteCommand sqlCommand, AutoCleaningProgram program)
        {
            sqlCommand.Parameters.Add("id", DbType.Int32).Value = program.Id;
            sqlCommand.Parameters.Add("name", DbType.String).Value = program.Name;
            sqlCommand.Parameters.Add("description", DbType.String).Value = program.Description;
            sqlCommand.Parameters.Add("waitTimeSec", DbType.Int32).Value = program.WaitTimeSec;
            sqlCommand.Parameters.Add("cleaningMasterModuleId", DbType.Int32).Value = program.CleaningMasterModuleId;
            sqlCommand.Parameters.Add("flushMedium", DbType.Int32).Value = (int)program.FlushMedium;
            sqlCommand.Parameters.Add("rinseMedium", DbType.Int32).Value = (int)program.RinseMedium;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "UPDATE AutoCleaningPrograms SET id=:id, name=:name, description=:description, waitTimeSec=:waitTimeSec, cleaningMasterModuleId=:cleaningMasterModuleId, flushMedium=:flushMedium, rinseMedium=:rinseMedium WHERE id=:oldId";
                AddParameters(sqlCommand, (AutoCleaningProgram)smartProduct);
                sqlCommand.Parameters.Add("oldId", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "INSERT INTO AutoCleaningPrograms (id, name, description, waitTimeSec, cleaningMasterModuleId, flushMedium, rinseMedium) VALUES (:id, :name, :description, :waitTimeSec, :cleaningMasterModuleId, :flushMedium, :rinseMedium)";
                AddParameters(sqlCommand, (AutoCleaningProgram)smartProduct);
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "DELETE FROM AutoCleaningPrograms WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = ((AutoCleaningProgram)smartProduct).Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Maps AutoCleaningProgramTaplines rows; the tap layout is a placeholder until
    /// AutoCleaningProgramTaplinesCtl resolves it.
    /// </summary>
    public class AutoCleaningProgramTaplinesFactory : SmartFactory
    {
        private static readonly string[] valueColumns = new string[]
        {
            "waterPreFlushMultiplicator10", "lyePreFlushMultiplicator10", "lyePushingAmountMl", "lyePushingPauseSeconds",
            "lyePushingMaxRepeat", "lyeCleaningTimeSeconds", "flushMultiplicator10", "co2CleaningMultiplicator10",
            "disinfectPreFlushMultiplicator10", "disinfectPushingAmountMl", "disinfectPushingPauseSeconds",
            "disinfectPushingMaxRepeat", "disinfectCleaningTimeSeconds", "rinseMultiplicator10", "ventValveOpenTimeSeconds10"
        };

        public AutoCleaningProgramTaplinesFactory()
        {
            sqlTableName = "AutoCleaningProgramTaplines";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        private static int[] GetValues(AutoCleaningProgramTaplines t)
        {
            return new int[]
            {
                t.WaterPreFlushMultiplicator10, t.LyePreFlushMultiplicator10, t.LyePushingAmountMl, t.LyePushingPauseSeconds,
                t.LyePushingMaxRepeat, t.LyeCleaningTimeSeconds, t.FlushMultiplicator10, t.Co2CleaningMultiplicator10,
                t.DisinfectPreFlushMultiplicator10, t.DisinfectPushingAmountMl, t.DisinfectPushingPauseSeconds,
                t.DisinfectPushingMaxRepeat, t.DisinfectCleaningTimeSeconds, t.RinseMultiplicator10, t.VentValveOpenTimeSeconds10
            };
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            int[] v = new int[valueColumns.Length];
            for (int i = 0; i < valueColumns.Length; i++)
            {
                v[i] = GetInt32FieldValue(sQLiteDataReader, valueColumns[i]);
            }
            AutoCleaningProgramTaplines t = new AutoCleaningProgramTaplines(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                ProgramId = GetInt32FieldValue(sQLiteDataReader, "PROGRAMID"),
                WaterPreFlushMultiplicator10 = v[0],
                LyePreFlushMultiplicator10 = v[1],
                LyePushingAmountMl = v[2],
                LyePushingPauseSeconds = v[3],
                LyePushingMaxRepeat = v[4],
                LyeCleaningTimeSeconds = v[5],
                FlushMultiplicator10 = v[6],
                Co2CleaningMultiplicator10 = v[7],
                DisinfectPreFlushMultiplicator10 = v[8],
                DisinfectPushingAmountMl = v[9],
                DisinfectPushingPauseSeconds = v[10],
                DisinfectPushingMaxRepeat = v[11],
                DisinfectCleaningTimeSeconds = v[12],
                RinseMultiplicator10 = v[13],
                VentValveOpenTimeSeconds10 = v[14]
            };
            t.SetTapLayout((TapLayout)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "TAPLAYOUTID")), typeof(TapLayout)));
            return t;
        }

        private static void AddParameters(SQLiteCommand sqlCommand, AutoCleaningProgramTaplines t)
        {
            sqlCommand.Parameters.Add("programId", DbType.Int32).Value = t.ProgramId;
            sqlCommand.Parameters.Add("tapLayoutId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(t.TapLayout);
            int[] v = GetValues(t);
            for (int i = 0; i < valueColumns.Length; i++)
            {
                sqlCommand.Parameters.Add(valueColumns[i], DbType.Int32).Value = v[i];
            }
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "UPDATE AutoCleaningProgramTaplines SET programId=:programId, tapLayoutId=:tapLayoutId, " + string.Join(", ", Array.ConvertAll(valueColumns, c => c + "=:" + c)) + " WHERE id=:id";
                AddParameters(sqlCommand, (AutoCleaningProgramTaplines)smartProduct);
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO AutoCleaningProgramTaplines (programId, tapLayoutId, " + string.Join(", ", valueColumns) + ") VALUES (:programId, :tapLayoutId, " + string.Join(", ", Array.ConvertAll(valueColumns, c => ":" + c)) + ")";
                AddParameters(sqlCommand, (AutoCleaningProgramTaplines)smartProduct);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    ((AutoCleaningProgramTaplines)smartProduct).Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM AutoCleaningProgramTaplines WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = ((AutoCleaningProgramTaplines)smartProduct).Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
