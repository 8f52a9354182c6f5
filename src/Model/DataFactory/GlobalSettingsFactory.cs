using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the global settings in the "GlobalSettings" table of the global database, keyed by
    /// name (e.g. "default"); the obsolete unused-credits user is kept as a user id.
    /// </summary>
    public class GlobalSettingsFactory : SmartFactory
    {
        public GlobalSettingsFactory()
        {
            this.sqlTableName = "GlobalSettings";
            this.sqlSelectText = "SELECT * FROM GlobalSettings";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            GlobalSettings globalSettings = new GlobalSettings(GetStringFieldValue(sQLiteDataReader, "NAME"));
            globalSettings.CurrencySymbol = GetStringFieldValue(sQLiteDataReader, "CURRENCYSYMBOL");
            globalSettings.CurrencyText = GetStringFieldValue(sQLiteDataReader, "CURRENCYTEXT");
            globalSettings.MinusCreditDeleteMinutes = GetInt32FieldValue(sQLiteDataReader, "MINUSCREDITDELETEMINUTES");
            globalSettings.PoolDebitConversionMinutes = GetInt32FieldValue(sQLiteDataReader, "POOLDEBITCONVERSIONMINUTES");
            globalSettings.CreditDeleteMinutes = GetInt32FieldValue(sQLiteDataReader, "CREDITDELETEMINUTES");
            globalSettings.HeelDeleteMinutes = GetInt32FieldValue(sQLiteDataReader, "HEELDELETEMINUTES");
            globalSettings.LowerDeleteMinutes = GetInt32FieldValue(sQLiteDataReader, "LOWERDELETEMINUTES");
            globalSettings.PoolSettleMinutes = GetInt32FieldValue(sQLiteDataReader, "POOLSETTLEMINUTES");
            globalSettings.FreeDrawingsToCash = GetBooleanFieldValue(sQLiteDataReader, "FREEDRAWINGSTOCASH");
            globalSettings.AllDebitToCash = GetBooleanFieldValue(sQLiteDataReader, "ALLDEBITTOCASH");
            globalSettings.CashShowWarnings = GetBooleanFieldValue(sQLiteDataReader, "CASHSHOWWARNINGS");
            globalSettings.SelfserviceToCash = GetBooleanFieldValue(sQLiteDataReader, "SELFSERVICETOCASH");
            globalSettings.SetDayChangeTime(GetInt32FieldValue(sQLiteDataReader, "DAYCHANGETIME", 0));
            int unusedCreditsUserId = GetInt32FieldValue(sQLiteDataReader, "UNUSEDCREDITSUSERID");
            globalSettings.SetUnusedCreditsUser_Old(unusedCreditsUserId == int.MinValue ? null : new User(unusedCreditsUserId));
            return globalSettings;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            GlobalSettings globalSettings = (GlobalSettings)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "GlobalSettings");
                sqlCmdGen.AddParameterString("name", dbKey.Key1.KeyString, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("currencySymbol", globalSettings.CurrencySymbol);
                sqlCmdGen.AddParameterString("currencyText", globalSettings.CurrencyText);
                sqlCmdGen.AddParameterInt32("minusCreditDeleteMinutes", globalSettings.MinusCreditDeleteMinutes);
                sqlCmdGen.AddParameterInt32("poolDebitConversionMinutes", globalSettings.PoolDebitConversionMinutes);
                sqlCmdGen.AddParameterInt32("creditDeleteMinutes", globalSettings.CreditDeleteMinutes);
                sqlCmdGen.AddParameterInt32("heelDeleteMinutes", globalSettings.HeelDeleteMinutes);
                sqlCmdGen.AddParameterInt32("lowerDeleteMinutes", globalSettings.LowerDeleteMinutes);
                sqlCmdGen.AddParameterInt32("poolSettleMinutes", globalSettings.PoolSettleMinutes);
                sqlCmdGen.AddParameterBoolean("freeDrawingsToCash", globalSettings.FreeDrawingsToCash);
                sqlCmdGen.AddParameterBoolean("allDebitToCash", globalSettings.AllDebitToCash);
                sqlCmdGen.AddParameterBoolean("cashShowWarnings", globalSettings.CashShowWarnings);
                sqlCmdGen.AddParameterBoolean("selfserviceToCash", globalSettings.SelfserviceToCash);
                sqlCmdGen.AddParameterInt32("dayChangeTime", globalSettings.DayChangeTime);
                sqlCmdGen.AddParameterInt32("unusedCreditsUserId", DBUtilities.GetIntOrNullKey1(globalSettings.UnusedCreditsUser_Obsolete));
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            GlobalSettings globalSettings = (GlobalSettings)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO GlobalSettings (name, currencySymbol, currencyText, minusCreditDeleteMinutes, poolDebitConversionMinutes, " +
                                      "creditDeleteMinutes, heelDeleteMinutes, lowerDeleteMinutes, poolSettleMinutes, freeDrawingsToCash, allDebitToCash, " +
                                      "cashShowWarnings, selfserviceToCash, dayChangeTime, unusedCreditsUserId) " +
                                      "VALUES (:name, :currencySymbol, :currencyText, :minusCreditDeleteMinutes, :poolDebitConversionMinutes, " +
                                      ":creditDeleteMinutes, :heelDeleteMinutes, :lowerDeleteMinutes, :poolSettleMinutes, :freeDrawingsToCash, :allDebitToCash, " +
                                      ":cashShowWarnings, :selfserviceToCash, :dayChangeTime, :unusedCreditsUserId)";
                command.Parameters.Add("name", DbType.String).Value = globalSettings.Name;
                command.Parameters.Add("currencySymbol", DbType.String).Value = globalSettings.CurrencySymbol;
                command.Parameters.Add("currencyText", DbType.String).Value = globalSettings.CurrencyText;
                command.Parameters.Add("minusCreditDeleteMinutes", DbType.Int32).Value = globalSettings.MinusCreditDeleteMinutes;
                command.Parameters.Add("poolDebitConversionMinutes", DbType.Int32).Value = globalSettings.PoolDebitConversionMinutes;
                command.Parameters.Add("creditDeleteMinutes", DbType.Int32).Value = globalSettings.CreditDeleteMinutes;
                command.Parameters.Add("heelDeleteMinutes", DbType.Int32).Value = globalSettings.HeelDeleteMinutes;
                command.Parameters.Add("lowerDeleteMinutes", DbType.Int32).Value = globalSettings.LowerDeleteMinutes;
                command.Parameters.Add("poolSettleMinutes", DbType.Int32).Value = globalSettings.PoolSettleMinutes;
                command.Parameters.Add("freeDrawingsToCash", DbType.Boolean).Value = globalSettings.FreeDrawingsToCash;
                command.Parameters.Add("allDebitToCash", DbType.Boolean).Value = globalSettings.AllDebitToCash;
                command.Parameters.Add("cashShowWarnings", DbType.Boolean).Value = globalSettings.CashShowWarnings;
                command.Parameters.Add("selfserviceToCash", DbType.Boolean).Value = globalSettings.SelfserviceToCash;
                command.Parameters.Add("dayChangeTime", DbType.Int32).Value = globalSettings.DayChangeTime;
                command.Parameters.Add("unusedCreditsUserId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(globalSettings.UnusedCreditsUser_Obsolete);
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            GlobalSettings globalSettings = (GlobalSettings)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM GlobalSettings WHERE name=:name";
                command.Parameters.Add("name", DbType.String).Value = globalSettings.Name;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
