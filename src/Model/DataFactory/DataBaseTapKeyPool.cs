/*
 * Maps three linked configuration tables of a module database (TapKeys, TapLayouts and TapPools)
 * to TapKey, TapLayout and TapPool objects and writes them back. As in the other SmartFactory
 * subclasses, each constructor sets sqlTableName and sqlSelectText, NewSmartProduct turns the
 * current reader row into an object, and UpdateData, AddData and DeleteData return the
 * ExecuteNonQuery row count, or -1 if no command ran. Optional foreign ids are read as
 * int.MinValue when absent and then become null references. The reverse also holds: null
 * references, or an id of int.MinValue, are written as NULL, so an empty link survives a read and
 * write round trip. TapLayout and TapPool resolve their linked objects eagerly through
 * DBUtilities.CreateSmartProduct while the row is read.
 */
using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class TapKeyFactory : SmartFactory
    {
        public TapKeyFactory()
        {

            sqlTableName = "TapKeys";
            sqlSelectText = "SELECT * FROM TapKeys";
        }

        /// <summary>
        /// The key is wrapped through CreateDbKeyNullable, while the start key below is checked by
        /// hand for int.MinValue and then built directly from moduleNr and the id.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            TapKey tapKey = new TapKey(moduleNr);
            tapKey.SetKey(new Key(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "KEYID"))));
            int startKeyId = GetInt32FieldValue(sQLiteDataReader, "STARTKEYID");
            // int.MinValue in STARTKEYID means no start key, and a null start key is set
            // explicitly. For example, a stored value of 12 gives new Key(moduleNr, 12), and
            // int.MinValue gives null.
            if (startKeyId != int.MinValue)
            {
                tapKey.SetStartKey(new Key(moduleNr, startKeyId));
            }
            else
            {
                tapKey.SetStartKey(null);
            }
            tapKey.StartStopBehaviour = (StartStopBehaviourEnum)GetInt32FieldValue(sQLiteDataReader, "STARTSTOPBEHAVIOUR");
            return tapKey;
        }

        /// <summary>
        /// TapKeys rows are identified by keyId, so dbKey.Key1 supplies that key id and only
        /// startStopBehaviour and startKeyId are rewritten. The key itself cannot be changed
        /// through an update.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            TapKey drinkKey = (TapKey)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "TapKeys");
                cmd.AddParameterInt32("keyId", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("startStopBehaviour", (int)drinkKey.StartStopBehaviour);
                // A missing start key, or one whose Id is int.MinValue, is stored as NULL. This
                // mirrors the int.MinValue test in NewSmartProduct, so the empty case reads back
                // as null.
                if (drinkKey.StartKey != null && drinkKey.StartKey.Id != int.MinValue)
                {
                    cmd.AddParameterInt32("startKeyId", drinkKey.StartKey.Id);
                }
                else
                {
                    cmd.AddParameterInt32("startKeyId", null);
                }
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        /// <summary>
        /// No generated id is read back after the insert, because the row is keyed by the existing
        /// key's Id, which the TapKey already holds.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapKey drinkKey = (TapKey)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO TapKeys (keyId, startStopBehaviour, startKeyId) VALUES (:keyId, :startStopBehaviour, :startKeyId)";
                sqlCommand.Parameters.Add("keyId", DbType.Int32).Value = drinkKey.Key.Id;
                sqlCommand.Parameters.Add("startStopBehaviour", DbType.Int32).Value = (int)drinkKey.StartStopBehaviour;
                // Same start-key rule as in UpdateData: null or int.MinValue becomes NULL.
                if (drinkKey.StartKey != null && drinkKey.StartKey.Id != int.MinValue)
                {
                    sqlCommand.Parameters.Add("startKeyId", DbType.Int32).Value = drinkKey.StartKey.Id;
                }
                else
                {
                    sqlCommand.Parameters.Add("startKeyId", DbType.Int32).Value = null;
                }
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            drinkKey.SetKey(drinkKey.Key);
            return rowsEffected;
        }

        /// <summary>
        /// Deletes the row matching this TapKey's Key.Id. The object therefore needs a non-null
        /// Key.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapKey drinkKey = (TapKey)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM TapKeys WHERE keyId=:keyId";
                sqlCommand.Parameters.Add("keyId", DbType.Int32).Value = drinkKey.Key.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
    public class TapLayoutFactory : SmartFactory
    {


        /// <summary>
        /// Later SQL in this class is built from sqlTableName, so the table name set here also
        /// decides which table the INSERT and DELETE statements address.
        /// </summary>
        public TapLayoutFactory()
        {
            sqlTableName = "TapLayouts";
            sqlSelectText = "SELECT * FROM TapLayouts";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            TapLayout drinkRecipe = new TapLayout(moduleNr);
            drinkRecipe.ModuleNr = moduleNr;
            drinkRecipe.ModuleNr = moduleNr;
            drinkRecipe.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            // Only values defined in TapLayoutTypeEnum are cast. Any other stored number maps to
            // TapLayoutTypeEnum.INVALD rather than to an undefined enum value, so a stray number
            // in TYPE does not leak into the model.
            if (Enum.IsDefined(typeof(TapLayoutTypeEnum), GetInt32FieldValue(sQLiteDataReader, "TYPE")))
            {
                drinkRecipe.Type = (TapLayoutTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE");
            }
            else
            {
                drinkRecipe.Type = TapLayoutTypeEnum.INVALD;
            }
            drinkRecipe.MixValveGroupId = GetInt32FieldValue(sQLiteDataReader, "MIXVALVEGROUPID");
            drinkRecipe.EmptyCorrectionMl = GetInt32FieldValue(sQLiteDataReader, "EMPTYCORRECTIONML");

            // Each optional link follows the same rule: int.MinValue gives a null reference, and
            // any other id loads the linked object right away. For example, FLOWCOUNTERID 7 yields
            // CreateSmartProduct(new DBKey(moduleNr, 7), typeof(FlowCounter)), cast to
            // FlowCounter.
            if (GetInt32FieldValue(sQLiteDataReader, "FLOWCOUNTERID") != int.MinValue)
            {
                drinkRecipe.SetFlowCounter((FlowCounter)DBUtilities.CreateSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "FLOWCOUNTERID")), typeof(FlowCounter)));
            }
            else
            {
                drinkRecipe.SetFlowCounter(null);
            }
            // The valve is loaded in the same module as the layout, by VALVEID.
            if (GetInt32FieldValue(sQLiteDataReader, "VALVEID") != int.MinValue)
            {
                drinkRecipe.SetValve((Valve)DBUtilities.CreateSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "VALVEID")), typeof(Valve)));
            }
            else
            {
                drinkRecipe.SetValve(null);
            }
            // The empty indicator is loaded by EMPTYINDICATORID, or set to null for int.MinValue.
            if (GetInt32FieldValue(sQLiteDataReader, "EMPTYINDICATORID") != int.MinValue)
            {
                drinkRecipe.SetEmptyIndicator((EmptyIndicator)DBUtilities.CreateSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "EMPTYINDICATORID")), typeof(EmptyIndicator)));
            }
            else
            {
                drinkRecipe.SetEmptyIndicator(null);
            }
            // The tap pool is loaded by TAPPOOLID through CreateSmartProduct, which runs the
            // pool's own read, including its billable key lookup.
            if (GetInt32FieldValue(sQLiteDataReader, "TAPPOOLID") != int.MinValue)
            {
                drinkRecipe.SetTapPool((TapPool)DBUtilities.CreateSmartProduct(new DBKey(moduleNr, GetInt32FieldValue(sQLiteDataReader, "TAPPOOLID")), typeof(TapPool)));
            }
            else
            {
                drinkRecipe.SetTapPool(null);
            }
            return drinkRecipe;
        }

        /// <summary>
        /// The table name comes from sqlTableName, and the row from dbKey.Key1. Linked objects are
        /// reduced to their key values or NULL by GetIntOrNullKey1, which is the reverse of the
        /// int.MinValue checks in NewSmartProduct.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            TapLayout drinkRecipe = (TapLayout)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("type", (int)drinkRecipe.Type);
                cmd.AddParameterInt32("flowCounterId", DBUtilities.GetIntOrNullKey1(drinkRecipe.FlowCounter));
                cmd.AddParameterInt32("emptyIndicatorId", DBUtilities.GetIntOrNullKey1(drinkRecipe.EmptyIndicator));
                cmd.AddParameterInt32("valveId", DBUtilities.GetIntOrNullKey1(drinkRecipe.Valve));
                cmd.AddParameterInt32("tapPoolId", DBUtilities.GetIntOrNullKey1(drinkRecipe.TapPool));
                cmd.AddParameterInt32("mixValveGroupId", drinkRecipe.MixValveGroupId);
                cmd.AddParameterInt32("emptyCorrectionMl", drinkRecipe.EmptyCorrectionMl);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapLayout drinkRecipe = (TapLayout)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // The id column is left out, so the database assigns it. It is read back below
                // with GetIndexOfRow.
                sqlCommand.CommandText = "INSERT INTO " + sqlTableName + " (type, flowCounterId, emptyIndicatorId, valveId, tapPoolId, mixValveGroupId, emptyCorrectionMl) VALUES (:type, :flowCounterId, :emptyIndicatorId, :valveId, :tapPoolId, :mixValveGroupId, :emptyCorrectionMl)";
                sqlCommand.Parameters.Add("type", DbType.Int32).Value = (int)drinkRecipe.Type;
                sqlCommand.Parameters.Add("flowCounterId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(drinkRecipe.FlowCounter);
                sqlCommand.Parameters.Add("emptyIndicatorId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(drinkRecipe.EmptyIndicator);
                sqlCommand.Parameters.Add("valveId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(drinkRecipe.Valve);
                sqlCommand.Parameters.Add("tapPoolId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(drinkRecipe.TapPool);
                // In contrast to the UpdateData path, these two plain integers pass through
                // GetIntOrNull before they are bound.
                sqlCommand.Parameters.Add("mixValveGroupId", DbType.Int32).Value = DBUtilities.GetIntOrNull(drinkRecipe.MixValveGroupId);
                sqlCommand.Parameters.Add("emptyCorrectionMl", DbType.Int32).Value = DBUtilities.GetIntOrNull(drinkRecipe.EmptyCorrectionMl);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                // ModuleNr and Id are set only when ExecuteNonQuery did not return -1. The id is
                // fetched from the TapLayouts.id column of the same module database.
                if (rowsEffected != -1)
                {
                    drinkRecipe.ModuleNr = smartProduct.ModuleNr;
                    drinkRecipe.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "TapLayouts", "id");
                }
            }
            return rowsEffected;
        }

        /// <summary>
        /// Deletes by drinkRecipe.Id, which must already be set from the row or by AddData.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapLayout drinkRecipe = (TapLayout)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM " + sqlTableName + " WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = drinkRecipe.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
    public class TapPoolFactory : SmartFactory
    {


        public TapPoolFactory()
        {
            sqlTableName = "TapPools";
            // sqlSelectText is built from sqlTableName, so the table name has to be assigned
            // first. Swapping these two lines would leave the select without its table name.
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        /// <summary>
        /// PRICE is still read into Price_Obsolete and written by both UpdateData and AddData, so
        /// the column stays part of the TapPools schema.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            TapPool drinkPool = new TapPool(moduleNr)
            {
                ModuleNr = moduleNr,
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Price_Obsolete = GetDoubleFieldValue(sQLiteDataReader, "PRICE"),
                MinAmountMl = GetInt32FieldValue(sQLiteDataReader, "MINAMOUNTML"),
                PreDrawAllowed = GetBooleanFieldValue(sQLiteDataReader, "PREDRAWALLOWED"),
                DrawPauseSeconds = GetInt32FieldValue(sQLiteDataReader, "DRAWPAUSESECONDS"),
                DrawBreakSeconds = GetInt32FieldValue(sQLiteDataReader, "DRAWBREAKSECONDS"),
                SinglePortionDelayMs = GetInt32FieldValue(sQLiteDataReader, "SINGLEPORTIONDELAYMS"),
                OverToleranceMl = GetInt32FieldValue(sQLiteDataReader, "OVERTOLERANCEML"),
                OverToleranceMaxMl = GetInt32FieldValue(sQLiteDataReader, "OVERTOLERANCEMAXML"),
                OverToleranceRangePercent = GetInt32FieldValue(sQLiteDataReader, "OVERTOLERANCERANGEPERCENT"),
                LowTolerancePercent = GetInt32FieldValue(sQLiteDataReader, "LOWTOLERANCEPERCENT")
            };
            // The display lock is built directly from LOCKTYPE and LOCKINDEX, not loaded from
            // another table.
            drinkPool.SetLockDisplayLock(new Lock(moduleNr, (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));
            // Only the article id is kept here; a DrinkArticle is created from it without loading
            // anything further.
            drinkPool.SetDrinkArticle(new DrinkArticle(GetInt32FieldValue(sQLiteDataReader, "ARTICLEID")));
            // BILLABLEKEYID passes through CreateDbKeyNullable before CreateSmartProduct, and
            // BillableKey is cast from that result. The writers below accept a null BillableKey
            // and store it as NULL.
            drinkPool.SetBillableKey((Key)DBUtilities.CreateSmartProduct(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "BILLABLEKEYID")), typeof(Key)));
            // The MODE column is copied as a raw integer into ModeFlags, and it is written back
            // unchanged under the name mode.
            drinkPool.ModeFlags = GetInt32FieldValue(sQLiteDataReader, "MODE");
            return drinkPool;
        }

        /// <summary>
        /// DrinkArticle and LockDisplayLock are dereferenced without null checks, because
        /// NewSmartProduct always assigns both. A pool created elsewhere must set them before it is
        /// saved.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            TapPool drinkPool = (TapPool)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "TapPools");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("articleId", drinkPool.DrinkArticle.Id);
                cmd.AddParameterInt32("lockType", (int)drinkPool.LockDisplayLock.Type);
                cmd.AddParameterInt32("lockIndex", drinkPool.LockDisplayLock.Index);
                // A null BillableKey is written as a NULL billableKeyId. Otherwise the key's Id is
                // written.
                if (drinkPool.BillableKey != null)
                {
                    cmd.AddParameterInt32("billableKeyId", drinkPool.BillableKey.Id);
                }
                else
                {
                    cmd.AddParameterInt32("billableKeyId", null);
                }

                cmd.AddParameterInt32("mode", drinkPool.ModeFlags);
                cmd.AddParameterDouble("price", drinkPool.Price_Obsolete);
                cmd.AddParameterInt32("minAmountMl", drinkPool.MinAmountMl);
                cmd.AddParameterBoolean("preDrawAllowed", drinkPool.PreDrawAllowed);
                cmd.AddParameterInt32("drawPauseSeconds", drinkPool.DrawPauseSeconds);
                cmd.AddParameterInt32("drawBreakSeconds", drinkPool.DrawBreakSeconds);
                cmd.AddParameterInt32("singlePortionDelayMs", drinkPool.SinglePortionDelayMs);
                cmd.AddParameterInt32("overToleranceMl", drinkPool.OverToleranceMl);
                cmd.AddParameterInt32("overToleranceMaxMl", drinkPool.OverToleranceMaxMl);
                cmd.AddParameterInt32("overToleranceRangePercent", drinkPool.OverToleranceRangePercent);
                cmd.AddParameterInt32("lowTolerancePercent", drinkPool.LowTolerancePercent);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        /// <summary>
        /// All columns except id are inserted, and the generated id is copied back afterwards so
        /// later updates and deletes find this row.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapPool drinkPool = (TapPool)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO TapPools (articleId, lockType, lockIndex, billableKeyId, mode, price, minAmountMl, preDrawAllowed, drawPauseSeconds, drawBreakSeconds, singlePortionDelayMs, overToleranceMl, overToleranceMaxMl, overToleranceRangePercent, lowTolerancePercent) VALUES (:articleId, :lockType, :lockIndex, :billableKeyId, :mode, :price, :minAmountMl, :preDrawAllowed, :drawPauseSeconds, :drawBreakSeconds, :singlePortionDelayMs, :overToleranceMl, :overToleranceMaxMl, :overToleranceRangePercent, :lowTolerancePercent)";
                sqlCommand.Parameters.Add("articleId", DbType.Int32).Value = drinkPool.DrinkArticle.Id;
                sqlCommand.Parameters.Add("lockType", DbType.Int32).Value = drinkPool.LockDisplayLock.Type;
                sqlCommand.Parameters.Add("lockIndex", DbType.Int32).Value = drinkPool.LockDisplayLock.Index;
                // Same billable key rule as in UpdateData, with the null check reversed.
                if (drinkPool.BillableKey == null)
                {
                    sqlCommand.Parameters.Add("billableKeyId", DbType.Int32).Value = null;
                }
                else
                {
                    sqlCommand.Parameters.Add("billableKeyId", DbType.Int32).Value = drinkPool.BillableKey.Id;
                }

                sqlCommand.Parameters.Add("mode", DbType.Int32).Value = drinkPool.ModeFlags;
                sqlCommand.Parameters.Add("price", DbType.Double).Value = drinkPool.Price_Obsolete;
                sqlCommand.Parameters.Add("minAmountMl", DbType.Int32).Value = drinkPool.MinAmountMl;
                sqlCommand.Parameters.Add("preDrawAllowed", DbType.Boolean).Value = drinkPool.PreDrawAllowed;
                sqlCommand.Parameters.Add("drawPauseSeconds", DbType.Int32).Value = drinkPool.DrawPauseSeconds;
                sqlCommand.Parameters.Add("drawBreakSeconds", DbType.Int32).Value = drinkPool.DrawBreakSeconds;
                sqlCommand.Parameters.Add("singlePortionDelayMs", DbType.Int32).Value = drinkPool.SinglePortionDelayMs;
                sqlCommand.Parameters.Add("overToleranceMl", DbType.Int32).Value = drinkPool.OverToleranceMl;
                sqlCommand.Parameters.Add("overToleranceMaxMl", DbType.Int32).Value = drinkPool.OverToleranceMaxMl;
                sqlCommand.Parameters.Add("overToleranceRangePercent", DbType.Int32).Value = drinkPool.OverToleranceRangePercent;
                sqlCommand.Parameters.Add("lowTolerancePercent", DbType.Int32).Value = drinkPool.LowTolerancePercent;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                // The new id is looked up with GetIndexOfRow on the TapPools.id column of the same
                // module database, unless ExecuteNonQuery returned -1.
                if (rowsEffected != -1)
                {
                    drinkPool.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "TapPools", "id");
                }
            }
            return rowsEffected;
        }

        /// <summary>
        /// Deletes by drinkPool.Id. TapLayout rows that point to this pool through tapPoolId are
        /// not touched here.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            TapPool drinkPool = (TapPool)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM TapPools WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = drinkPool.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
