using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the billing settings in the "BillingSettings" table of the global database, keyed
    /// by name (e.g. "default").
    /// </summary>
    public class BillingSettingFactory : SmartFactory
    {
        public BillingSettingFactory()
        {
            this.sqlTableName = "BillingSettings";
            this.sqlSelectText = "SELECT * FROM BillingSettings";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            BillingSetting billingSetting = new BillingSetting(GetStringFieldValue(sQLiteDataReader, "NAME"));
            billingSetting.AutoBilling = GetBooleanFieldValue(sQLiteDataReader, "AUTOBILLING");
            billingSetting.UserStartDisabled = GetBooleanFieldValue(sQLiteDataReader, "USERSTARTDISABLED");
            billingSetting.ListCredits = (ListCreditsEnum)GetInt32FieldValue(sQLiteDataReader, "LISTCREDITS", 0);
            billingSetting.ListPools = GetBooleanFieldValue(sQLiteDataReader, "LISTPOOLS");
            billingSetting.PoolsDetailed = GetBooleanFieldValue(sQLiteDataReader, "POOLSDETAILED");
            billingSetting.AutomaticBillingGroup = GetInt32FieldValue(sQLiteDataReader, "AUTOMATICBILLINGGROUP");
            billingSetting.ShiftTransitionMinutes = GetInt32FieldValue(sQLiteDataReader, "SHIFTTRANSITIONMINUTES", 0);
            billingSetting.ListModeUnauthDrawings = (UnauthDrawingsEnum)GetInt32FieldValue(sQLiteDataReader, "LISTMODEUNAUTHDRAWINGS", 0);
            billingSetting.ListModeUnauthTapActivities = GetInt32FieldValue(sQLiteDataReader, "LISTMODEUNAUTHTAPACTIVITIES", 0);
            billingSetting.ListModeUnusedCredits = GetInt32FieldValue(sQLiteDataReader, "LISTMODEUNUSEDCREDITS", 0);
            billingSetting.ListErrors = GetBooleanFieldValue(sQLiteDataReader, "LISTERRORS");
            billingSetting.ListLogEvents = GetBooleanFieldValue(sQLiteDataReader, "LISTLOGEVENTS");
            billingSetting.ListFlowCounterValues = GetBooleanFieldValue(sQLiteDataReader, "LISTFLOWCOUNTERVALUES");
            billingSetting.ExportFile = GetBooleanFieldValue(sQLiteDataReader, "EXPORTFILE");
            billingSetting.EmailSettings = (EmailSettingsEnum)GetInt32FieldValue(sQLiteDataReader, "EMAILSETTINGS", 0);
            billingSetting.SummarizedUserView = (SummarizedUserViewEnum)GetInt32FieldValue(sQLiteDataReader, "SUMMARIZEDUSERVIEW", 0);
            billingSetting.ShiftReport = GetBooleanFieldValue(sQLiteDataReader, "SHIFTREPORT");
            billingSetting.SetShiftDayTimes(GetStringFieldValue(sQLiteDataReader, "SHIFTDAYTIMES", ""));
            return billingSetting;
        }

        private void AddParameters(SqlCommandGenerator sqlCmdGen, BillingSetting billingSetting)
        {
            sqlCmdGen.AddParameterBoolean("autoBilling", billingSetting.AutoBilling);
            sqlCmdGen.AddParameterBoolean("userStartDisabled", billingSetting.UserStartDisabled);
            sqlCmdGen.AddParameterInt32("listCredits", (int)billingSetting.ListCredits);
            sqlCmdGen.AddParameterBoolean("listPools", billingSetting.ListPools);
            sqlCmdGen.AddParameterBoolean("poolsDetailed", billingSetting.PoolsDetailed);
            sqlCmdGen.AddParameterInt32("automaticBillingGroup", DBUtilities.GetIntOrNull(billingSetting.AutomaticBillingGroup));
            sqlCmdGen.AddParameterInt32("shiftTransitionMinutes", billingSetting.ShiftTransitionMinutes);
            sqlCmdGen.AddParameterInt32("listModeUnauthDrawings", (int)billingSetting.ListModeUnauthDrawings);
            sqlCmdGen.AddParameterInt32("listModeUnauthTapActivities", billingSetting.ListModeUnauthTapActivities);
            sqlCmdGen.AddParameterInt32("listModeUnusedCredits", billingSetting.ListModeUnusedCredits);
            sqlCmdGen.AddParameterBoolean("listErrors", billingSetting.ListErrors);
            sqlCmdGen.AddParameterBoolean("listLogEvents", billingSetting.ListLogEvents);
            sqlCmdGen.AddParameterBoolean("listFlowCounterValues", billingSetting.ListFlowCounterValues);
            sqlCmdGen.AddParameterBoolean("exportFile", billingSetting.ExportFile);
            sqlCmdGen.AddParameterInt32("emailSettings", (int)billingSetting.EmailSettings);
            sqlCmdGen.AddParameterInt32("summarizedUserView", (int)billingSetting.SummarizedUserView);
            sqlCmdGen.AddParameterBoolean("shiftReport", billingSetting.ShiftReport);
            sqlCmdGen.AddParameterString("shiftDayTimes", billingSetting.ShiftDayTimes);
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "BillingSettings");
                sqlCmdGen.AddParameterString("name", dbKey.Key1.KeyString, updateOrWhereCondition: true);
                AddParameters(sqlCmdGen, (BillingSetting)smartProduct);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            BillingSetting billingSetting = (BillingSetting)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO BillingSettings (name) VALUES (:name)";
                command.Parameters.Add("name", DbType.String).Value = billingSetting.Name;
                count = command.ExecuteNonQuery();
            }
            if (count >= 1)
            {
                count = UpdateData(billingSetting, billingSetting.DBKey);
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            BillingSetting billingSetting = (BillingSetting)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM BillingSettings WHERE name=:name";
                command.Parameters.Add("name", DbType.String).Value = billingSetting.Name;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
