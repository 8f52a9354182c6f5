using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps Valves rows. The CAN node and the mix partner are read as placeholders holding only
    /// their key; ValveCtl.SetCanNodes / SetMixPartners swap in the loaded records.
    /// </summary>
    public class ValveFactory : SmartFactory
    {
        public ValveFactory()
        {
            sqlTableName = "Valves";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Valve valve = new Valve(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                Type = (ValveTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE", 0),
                MixRatio = GetInt32FieldValue(sQLiteDataReader, "MIXRATIO"),
                RefreshIntervalSeconds = GetInt32FieldValue(sQLiteDataReader, "REFRESHINTERVALSECONDS"),
                DefaultPowerPercent = GetInt32FieldValue(sQLiteDataReader, "DEFAULTPOWERPERCENT"),
                OpenTimeMs = GetInt32FieldValue(sQLiteDataReader, "OPENTIMEMS"),
                FlowTimePerLiterMs = GetInt32FieldValue(sQLiteDataReader, "FLOWTIMEPERLITERMS"),
                FlowTimePerLiterMsAt100 = GetInt32FieldValue(sQLiteDataReader, "FLOWTIMEPERLITERMSAT100"),
                FlowTimePerLiterMsAt75 = GetInt32FieldValue(sQLiteDataReader, "FLOWTIMEPERLITERMSAT75"),
                FlowTimePerLiterMsAt50 = GetInt32FieldValue(sQLiteDataReader, "FLOWTIMEPERLITERMSAT50"),
                FlowTimePerLiterMsAt25 = GetInt32FieldValue(sQLiteDataReader, "FLOWTIMEPERLITERMSAT25"),
                TimeoutSeconds = GetInt16FieldValue(sQLiteDataReader, "TIMEOUTSECONDS"),
                PumpMinPowerPercent = GetInt32FieldValue(sQLiteDataReader, "PUMPMINPOWERPERCENT")
            };
            valve.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            valve.SetMixPartner((Valve)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "MIXPARTNERID")), typeof(Valve)));
            return valve;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            Valve valve = (Valve)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(valve.CanNode));
                cmd.AddParameterInt32("number", valve.Number);
                cmd.AddParameterString("name", valve.Name);
                cmd.AddParameterInt32("type", (int)valve.Type);
                cmd.AddParameterInt32("mixPartnerId", DBUtilities.GetIntOrNullKey1(valve.MixPartner));
                cmd.AddParameterInt32("mixRatio", valve.MixRatio);
                cmd.AddParameterInt32("refreshIntervalSeconds", valve.RefreshIntervalSeconds);
                cmd.AddParameterInt32("defaultPowerPercent", valve.DefaultPowerPercent);
                cmd.AddParameterInt32("openTimeMs", valve.OpenTimeMs);
                cmd.AddParameterInt32("flowTimePerLiterMs", valve.FlowTimePerLiterMs);
                cmd.AddParameterInt32("flowTimePerLiterMsAt100", valve.FlowTimePerLiterMsAt100);
                cmd.AddParameterInt32("flowTimePerLiterMsAt75", valve.FlowTimePerLiterMsAt75);
                cmd.AddParameterInt32("flowTimePerLiterMsAt50", valve.FlowTimePerLiterMsAt50);
                cmd.AddParameterInt32("flowTimePerLiterMsAt25", valve.FlowTimePerLiterMsAt25);
                cmd.AddParameterInt32("timeoutSeconds", valve.TimeoutSeconds);
                cmd.AddParameterInt32("pumpMinPowerPercent", valve.PumpMinPowerPercent);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Valve valve = (Valve)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO Valves (canNodeId, number, name, type, mixPartnerId, mixRatio, refreshIntervalSeconds, defaultPowerPercent, openTimeMs, flowTimePerLiterMs, flowTimePerLiterMsAt100, flowTimePerLiterMsAt75, flowTimePerLiterMsAt50, flowTimePerLiterMsAt25, timeoutSeconds, pumpMinPowerPercent) VALUES (:canNodeId, :number, :name, :type, :mixPartnerId, :mixRatio, :refreshIntervalSeconds, :defaultPowerPercent, :openTimeMs, :flowTimePerLiterMs, :flowTimePerLiterMsAt100, :flowTimePerLiterMsAt75, :flowTimePerLiterMsAt50, :flowTimePerLiterMsAt25, :timeoutSeconds, :pumpMinPowerPercent)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(valve.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = valve.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = valve.Name;
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = (int)valve.Type;
                sqlCommand.Parameters.Add("mixPartnerId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(valve.MixPartner);
                sqlCommand.Parameters.Add("mixRatio", DbType.Int32).Value = valve.MixRatio;
                sqlCommand.Parameters.Add("refreshIntervalSeconds", DbType.Int32).Value = valve.RefreshIntervalSeconds;
                sqlCommand.Parameters.Add("defaultPowerPercent", DbType.Int32).Value = valve.DefaultPowerPercent;
                sqlCommand.Parameters.Add("openTimeMs", DbType.Int32).Value = valve.OpenTimeMs;
                sqlCommand.Parameters.Add("flowTimePerLiterMs", DbType.Int32).Value = valve.FlowTimePerLiterMs;
                sqlCommand.Parameters.Add("flowTimePerLiterMsAt100", DbType.Int32).Value = valve.FlowTimePerLiterMsAt100;
                sqlCommand.Parameters.Add("flowTimePerLiterMsAt75", DbType.Int32).Value = valve.FlowTimePerLiterMsAt75;
                sqlCommand.Parameters.Add("flowTimePerLiterMsAt50", DbType.Int32).Value = valve.FlowTimePerLiterMsAt50;
                sqlCommand.Parameters.Add("flowTimePerLiterMsAt25", DbType.Int32).Value = valve.FlowTimePerLiterMsAt25;
                sqlCommand.Parameters.Add("timeoutSeconds", DbType.Int32).Value = valve.TimeoutSeconds;
                sqlCommand.Parameters.Add("pumpMinPowerPercent", DbType.Int32).Value = valve.PumpMinPowerPercent;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    valve.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Valve valve = (Valve)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM Valves WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = valve.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Valve factory of the configurations from major version 52 on (same table).
    /// </summary>
    public class ValveFactory_52 : ValveFactory
    {
    }
}
