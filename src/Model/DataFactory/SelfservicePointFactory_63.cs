/*
 * Loads and saves self-service points in a module's SelfservicePoints table. Here the point type
 * is not a column of its own but is embedded in the parameters text. Reading splits it out:
 * ReadPointType takes the type from the text and StripPointType removes it, so PointType and
 * Parameters are held separately in memory. Writing merges them again with EmbedPointType. Linked
 * lock, scanner and remote point are stored as ids only and rebuilt on read as objects carrying
 * just those ids.
 */
using System;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class SelfservicePointFactory_63 : SelfservicePointFactory
    {
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SelfservicePoint selfservicePoint = new SelfservicePoint(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID")
            };
            // The linked lock and scanner are created as new objects from the stored values alone.
            // Nothing is looked up, so their other properties are not loaded here.
            selfservicePoint.SetLockDisplayLock(new LockDisplayLock(moduleNr, (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));
            selfservicePoint.SetScanner(new Scanner(moduleNr, GetInt32FieldValue(sQLiteDataReader, "SCANNERID")));
            // The remote point is always created with 0 as its first argument and
            // SA_PRE_ORDER_LOCAL as its kind; only its id comes from the row.
            selfservicePoint.SetSelfserviceRemotePoint(new SelfserviceRemotePoint(0, GetInt32FieldValue(sQLiteDataReader, "REMOTESELFSERVICEPOINT"), SelfserviceRemotePointEnum.SA_PRE_ORDER_LOCAL));
            selfservicePoint.Parameters = GetStringFieldValue(sQLiteDataReader, "PARAMETERS");
            // The type must be read before the strip on the next line removes it from the text;
            // swapping the two lines would lose the type.
            selfservicePoint.PointType = SelfservicePointParameter.ReadPointType(selfservicePoint.Parameters);
            selfservicePoint.Parameters = SelfservicePointParameter.StripPointType(selfservicePoint.Parameters);
            return selfservicePoint;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            SelfservicePoint selfservicePoint = (SelfservicePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "SelfservicePoints");
                // The row is chosen by dbKey's first key, not by selfservicePoint.Id.
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                // Each missing link is only logged, and its parameters are not added to the
                // update, which still runs with the remaining columns.
                if (selfservicePoint.LockDisplayLock != null)
                {
                    sqlCommandGenerator.AddParameterInt32("lockType", (int)selfservicePoint.LockDisplayLock.Type);
                    sqlCommandGenerator.AddParameterInt32("lockIndex", selfservicePoint.LockDisplayLock.Index);
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Achtung: Dem SelfservicePoint ist kein Lock zugeordnet?");
                    LogWriter.Instance.Log(MessageType.ERROR, "SelfservicePoint: ", selfservicePoint);
                }
                if (selfservicePoint.Scanner != null)
                {
                    sqlCommandGenerator.AddParameterInt32("scannerId", selfservicePoint.Scanner.Id);
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Achtung: Dem SelfservicePoint ist kein Scanner zugeordnet?");
                    LogWriter.Instance.Log(MessageType.ERROR, "SelfservicePoint: ", selfservicePoint);
                }
                if (selfservicePoint.SelfserviceRemotePoint != null)
                {
                    sqlCommandGenerator.AddParameterInt32("remoteSelfservicePoint", selfservicePoint.SelfserviceRemotePoint.Id);
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Achtung: Dem SelfservicePoint ist kein RemoteSelfservicePoint zugeordnet?");
                    LogWriter.Instance.Log(MessageType.ERROR, "SelfservicePoint: ", selfservicePoint);
                }
                // Puts PointType back into the parameters text, the inverse of the split done in
                // NewSmartProduct.
                string parameters = SelfservicePointParameter.EmbedPointType(selfservicePoint.Parameters, selfservicePoint.PointType);
                sqlCommandGenerator.AddParameterString("parameters", parameters);
                result = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }
            return result;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int result = -1;
            SelfservicePoint selfservicePoint = (SelfservicePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // id is omitted so the database assigns it; it is read back after the insert.
                sQLiteCommand.CommandText = "INSERT INTO SelfservicePoints (lockType, lockIndex, remoteSelfservicePoint, scannerId, parameters) VALUES (:lockType, :lockIndex, :remoteSelfservicePoint, :scannerId, :parameters)";
                // Unlike UpdateData, missing links are not logged here. A missing lock binds both
                // lock columns as null, a missing scanner binds -1 and a missing remote point
                // binds null.
                if (selfservicePoint.LockDisplayLock != null)
                {
                    sQLiteCommand.Parameters.Add("lockType", System.Data.DbType.Int32).Value = selfservicePoint.LockDisplayLock.Type;
                    sQLiteCommand.Parameters.Add("lockIndex", System.Data.DbType.Int32).Value = selfservicePoint.LockDisplayLock.Index;
                }
                else
                {
                    sQLiteCommand.Parameters.Add("lockType", System.Data.DbType.Int32).Value = null;
                    sQLiteCommand.Parameters.Add("lockIndex", System.Data.DbType.Int32).Value = null;
                }
                if (selfservicePoint.Scanner != null)
                {
                    sQLiteCommand.Parameters.Add("scannerId", System.Data.DbType.Int32).Value = selfservicePoint.Scanner.Id;
                }
                else
                {
                    sQLiteCommand.Parameters.Add("scannerId", System.Data.DbType.Int32).Value = -1;
                }
                if (selfservicePoint.SelfserviceRemotePoint != null)
                {
                    sQLiteCommand.Parameters.Add("remoteSelfservicePoint", System.Data.DbType.Int32).Value = selfservicePoint.SelfserviceRemotePoint.Id;
                }
                else
                {
                    sQLiteCommand.Parameters.Add("remoteSelfservicePoint", System.Data.DbType.Int32).Value = null;
                }
                // The point type is embedded into the parameters text exactly as in UpdateData, so
                // inserted and updated rows carry the same format.
                string parameters = SelfservicePointParameter.EmbedPointType(selfservicePoint.Parameters, selfservicePoint.PointType);
                sQLiteCommand.Parameters.Add("parameters", System.Data.DbType.String).Value = parameters;
                result = sQLiteCommand.ExecuteNonQuery();
                // Only a result other than -1 makes the method fetch the new id through
                // GetIndexOfRow and store it in selfservicePoint.Id.
                if (result != -1)
                {
                    selfservicePoint.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "SelfservicePoints", "id");
                }
            }
            return result;
        }
    }
}
