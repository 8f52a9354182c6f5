using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps Keys rows (module database). Article and CAN node are read as placeholders carrying
    /// only their key; KeyCtl.SetDrinkArticle/SetParent swap in the loaded records.
    /// Before major version 49 the device knows no IMMEDIATELY credit mode, so it is stored as ACTIVE.
    /// </summary>
    public class KeyFactory : SmartFactory
    {
        private const string InsertColumns = "type, canNodeId, sequenceNumber, parentId, articleId, description, amount, pieces, price, priceGroup, creditAutomode, restrictions, staffAllowed, breakfastAllowed, breakfastMode, timeLimitationActive, timeEnabled, timeDisabled, permanentDebitAllowed, permanentDebitActive, debitPermPauseMs, userDisallowed, predrawWaiterDisallowed, cleaningDisallowed, managerDisallowed, debitWaiterDisallowed, selfServiceDefaultDisallowed, selfServiceNotDefaultDisallowed, colorScheme, duplicateToCredit, variableAmountAllowed, vncConnection";

        public KeyFactory()
        {
            sqlTableName = "Keys";
            sqlSelectText = "SELECT * FROM Keys";
        }

        protected virtual CreditAutomodeEnum StoredCreditAutomode(CreditAutomodeEnum creditAutomode)
        {
            return creditAutomode == CreditAutomodeEnum.IMMEDIATELY ? CreditAutomodeEnum.ACTIVE : creditAutomode;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Key key = new Key(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Type = (KeyTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"),
                SequenceNumber = GetInt32FieldValue(sQLiteDataReader, "SEQUENCENUMBER"),
                ParentId = GetInt32FieldValue(sQLiteDataReader, "PARENTID"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION", ""),
                Amount = GetInt32FieldValue(sQLiteDataReader, "AMOUNT", 0),
                Pieces = GetInt32FieldValue(sQLiteDataReader, "PIECES", 1),
                Price_Obsolte = GetInt32FieldValue(sQLiteDataReader, "PRICE", 0),
                PriceGroup = GetInt32FieldValue(sQLiteDataReader, "PRICEGROUP"),
                CreditAutomode = (CreditAutomodeEnum)GetInt32FieldValue(sQLiteDataReader, "CREDITAUTOMODE", 0),
                Restrictions = (TastenfreigabeEnum)GetInt32FieldValue(sQLiteDataReader, "RESTRICTIONS", 0),
                StaffAllowed = GetBooleanFieldValue(sQLiteDataReader, "STAFFALLOWED"),
                BreakfastAllowed = GetBooleanFieldValue(sQLiteDataReader, "BREAKFASTALLOWED"),
                BreakfastMode = GetBooleanFieldValue(sQLiteDataReader, "BREAKFASTMODE"),
                TimeLimitationActive = GetBooleanFieldValue(sQLiteDataReader, "TIMELIMITATIONACTIVE"),
                TimeEnabled = GetStringFieldValue(sQLiteDataReader, "TIMEENABLED", "00:00"),
                TimeDisabled = GetStringFieldValue(sQLiteDataReader, "TIMEDISABLED", "23:59"),
                PermanentDebitAllowed = GetBooleanFieldValue(sQLiteDataReader, "PERMANENTDEBITALLOWED"),
                PermanentDebitActive = GetBooleanFieldValue(sQLiteDataReader, "PERMANENTDEBITACTIVE"),
                DebitPermPauseMs = GetInt32FieldValue(sQLiteDataReader, "DEBITPERMPAUSEMS", 0),
                UserDisallowed = GetBooleanFieldValue(sQLiteDataReader, "USERDISALLOWED"),
                PredrawWaiterDisallowed = GetBooleanFieldValue(sQLiteDataReader, "PREDRAWWAITERDISALLOWED"),
                CleaningDisallowed = GetBooleanFieldValue(sQLiteDataReader, "CLEANINGDISALLOWED"),
                ManagerDisallowed = GetBooleanFieldValue(sQLiteDataReader, "MANAGERDISALLOWED"),
                DebitWaiterDisallowed = GetBooleanFieldValue(sQLiteDataReader, "DEBITWAITERDISALLOWED"),
                SelfServiceDefaultDisallowed = GetBooleanFieldValue(sQLiteDataReader, "SELFSERVICEDEFAULTDISALLOWED"),
                SelfServiceNotDefaultDisallowed = GetBooleanFieldValue(sQLiteDataReader, "SELFSERVICENOTDEFAULTDISALLOWED"),
                ColorScheme = GetInt32FieldValue(sQLiteDataReader, "COLORSCHEME", 0),
                DuplicateToCredit = GetBooleanFieldValue(sQLiteDataReader, "DUPLICATETOCREDIT"),
                VariableAmountAllowed = GetBooleanFieldValue(sQLiteDataReader, "VARIABLEAMOUNTALLOWED"),
                VncConnection = GetStringFieldValue(sQLiteDataReader, "VNCCONNECTION")
            };
            key.SetCanNode((CanNode)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID")), typeof(CanNode)));
            int articleId = GetInt32FieldValue(sQLiteDataReader, "ARTICLEID");
            key.SetDrinkArticle(articleId != int.MinValue ? new DrinkArticle(articleId) : null);
            return key;
        }

        /// <summary>
        /// Reads one key again (KeyCtl.ReloadData); null when the row is gone.
        /// </summary>
        internal Key ReadKey(short moduleNr, int id)
        {
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, moduleNr)))
            {
                sqlCommand.CommandText = "SELECT * FROM Keys WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = id;
                using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return (Key)NewSmartProduct(moduleNr, reader);
                    }
                }
            }
            return null;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            Key key = (Key)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("type", (int)key.Type);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(key.CanNode));
                cmd.AddParameterInt32("sequenceNumber", DBUtilities.GetIntOrNull(key.SequenceNumber));
                cmd.AddParameterInt32("parentId", DBUtilities.GetIntOrNull(key.ParentId));
                cmd.AddParameterInt32("articleId", DBUtilities.GetIntOrNullKey1(key.DrinkArticle));
                cmd.AddParameterString("description", key.Description);
                cmd.AddParameterInt32("amount", key.Amount);
                cmd.AddParameterInt32("pieces", key.Pieces);
                cmd.AddParameterInt32("price", key.Price_Obsolte);
                cmd.AddParameterInt32("priceGroup", DBUtilities.GetIntOrNull(key.PriceGroup));
                cmd.AddParameterInt32("creditAutomode", (int)StoredCreditAutomode(key.CreditAutomode));
                cmd.AddParameterInt32("restrictions", (int)key.Restrictions);
                cmd.AddParameterBoolean("staffAllowed", key.StaffAllowed);
                cmd.AddParameterBoolean("breakfastAllowed", key.BreakfastAllowed);
                cmd.AddParameterBoolean("breakfastMode", key.BreakfastMode);
                cmd.AddParameterBoolean("timeLimitationActive", key.TimeLimitationActive);
                cmd.AddParameterString("timeEnabled", key.TimeEnabled);
                cmd.AddParameterString("timeDisabled", key.TimeDisabled);
                cmd.AddParameterBoolean("permanentDebitAllowed", key.PermanentDebitAllowed);
                cmd.AddParameterBoolean("permanentDebitActive", key.PermanentDebitActive);
                cmd.AddParameterInt32("debitPermPauseMs", key.DebitPermPauseMs);
                cmd.AddParameterBoolean("userDisallowed", key.UserDisallowed);
                cmd.AddParameterBoolean("predrawWaiterDisallowed", key.PredrawWaiterDisallowed);
                cmd.AddParameterBoolean("cleaningDisallowed", key.CleaningDisallowed);
                cmd.AddParameterBoolean("managerDisallowed", key.ManagerDisallowed);
                cmd.AddParameterBoolean("debitWaiterDisallowed", key.DebitWaiterDisallowed);
                cmd.AddParameterBoolean("selfServiceDefaultDisallowed", key.SelfServiceDefaultDisallowed);
                cmd.AddParameterBoolean("selfServiceNotDefaultDisallowed", key.SelfServiceNotDefaultDisallowed);
                cmd.AddParameterInt32("colorScheme", key.ColorScheme);
                cmd.AddParameterBoolean("duplicateToCredit", key.DuplicateToCredit);
                cmd.AddParameterBoolean("variableAmountAllowed", key.VariableAmountAllowed);
                cmd.AddParameterString("vncConnection", key.VncConnection);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Key key = (Key)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO Keys (" + InsertColumns + ") VALUES (:" + InsertColumns.Replace(", ", ", :") + ")";
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = (int)key.Type;
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(key.CanNode);
                sqlCommand.Parameters.Add("sequenceNumber", DbType.Int32).Value = DBUtilities.GetIntOrNull(key.SequenceNumber);
                sqlCommand.Parameters.Add("parentId", DbType.Int32).Value = DBUtilities.GetIntOrNull(key.ParentId);
                sqlCommand.Parameters.Add("articleId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(key.DrinkArticle);
                sqlCommand.Parameters.Add("description", DbType.String).Value = key.Description;
                sqlCommand.Parameters.Add("amount", DbType.Int32).Value = key.Amount;
                sqlCommand.Parameters.Add("pieces", DbType.Int32).Value = key.Pieces;
                sqlCommand.Parameters.Add("price", DbType.Int32).Value = key.Price_Obsolte;
                sqlCommand.Parameters.Add("priceGroup", DbType.Int32).Value = DBUtilities.GetIntOrNull(key.PriceGroup);
                sqlCommand.Parameters.Add("creditAutomode", DbType.Int32).Value = (int)StoredCreditAutomode(key.CreditAutomode);
                sqlCommand.Parameters.Add("restrictions", DbType.Int32).Value = (int)key.Restrictions;
                sqlCommand.Parameters.Add("staffAllowed", DbType.Boolean).Value = key.StaffAllowed;
                sqlCommand.Parameters.Add("breakfastAllowed", DbType.Boolean).Value = key.BreakfastAllowed;
                sqlCommand.Parameters.Add("breakfastMode", DbType.Boolean).Value = key.BreakfastMode;
                sqlCommand.Parameters.Add("timeLimitationActive", DbType.Boolean).Value = key.TimeLimitationActive;
                sqlCommand.Parameters.Add("timeEnabled", DbType.String).Value = key.TimeEnabled;
                sqlCommand.Parameters.Add("timeDisabled", DbType.String).Value = key.TimeDisabled;
                sqlCommand.Parameters.Add("permanentDebitAllowed", DbType.Boolean).Value = key.PermanentDebitAllowed;
                sqlCommand.Parameters.Add("permanentDebitActive", DbType.Boolean).Value = key.PermanentDebitActive;
                sqlCommand.Parameters.Add("debitPermPauseMs", DbType.Int32).Value = key.DebitPermPauseMs;
                sqlCommand.Parameters.Add("userDisallowed", DbType.Boolean).Value = key.UserDisallowed;
                sqlCommand.Parameters.Add("predrawWaiterDisallowed", DbType.Boolean).Value = key.PredrawWaiterDisallowed;
                sqlCommand.Parameters.Add("cleaningDisallowed", DbType.Boolean).Value = key.CleaningDisallowed;
                sqlCommand.Parameters.Add("managerDisallowed", DbType.Boolean).Value = key.ManagerDisallowed;
                sqlCommand.Parameters.Add("debitWaiterDisallowed", DbType.Boolean).Value = key.DebitWaiterDisallowed;
                sqlCommand.Parameters.Add("selfServiceDefaultDisallowed", DbType.Boolean).Value = key.SelfServiceDefaultDisallowed;
                sqlCommand.Parameters.Add("selfServiceNotDefaultDisallowed", DbType.Boolean).Value = key.SelfServiceNotDefaultDisallowed;
                sqlCommand.Parameters.Add("colorScheme", DbType.Int32).Value = key.ColorScheme;
                sqlCommand.Parameters.Add("duplicateToCredit", DbType.Boolean).Value = key.DuplicateToCredit;
                sqlCommand.Parameters.Add("variableAmountAllowed", DbType.Boolean).Value = key.VariableAmountAllowed;
                sqlCommand.Parameters.Add("vncConnection", DbType.String).Value = key.VncConnection;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    key.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Keys", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            Key key = (Key)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM Keys WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = key.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Keys from major version 49 on: the IMMEDIATELY credit mode is stored as such.
    /// </summary>
    public class KeyFactory_49 : KeyFactory
    {
        protected override CreditAutomodeEnum StoredCreditAutomode(CreditAutomodeEnum creditAutomode)
        {
            return creditAutomode;
        }
    }
}
