/*
 * Replaces SelfservicePointFactory_63's reading and writing for a SelfservicePoints table that has
 * its own pointType column. The point type is read from and written to that column. The parameters
 * text passes through StripPointType before it is stored, so a type still embedded in the text, as
 * the older factory writes it, is dropped on the next save. The lock columns are written as 0 on
 * every update and insert, whatever lock the point carries, while reading still builds a lock from
 * them. None of the overrides call the base methods.
 */
using System;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class SelfservicePointFactory_66 : SelfservicePointFactory_63
    {
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SelfservicePoint selfservicePoint = new SelfservicePoint(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID")
            };
            selfservicePoint.SetLockDisplayLock(new LockDisplayLock(moduleNr, (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));
            selfservicePoint.SetScanner(new Scanner(moduleNr, GetInt32FieldValue(sQLiteDataReader, "SCANNERID")));
            // As in the older factory, links are rebuilt from their ids only, and the remote point
            // always gets 0 and SA_PRE_ORDER_LOCAL.
            selfservicePoint.SetSelfserviceRemotePoint(new SelfserviceRemotePoint(0, GetInt32FieldValue(sQLiteDataReader, "REMOTESELFSERVICEPOINT"), SelfserviceRemotePointEnum.SA_PRE_ORDER_LOCAL));
            // The text is taken as stored, with nothing stripped on read. An embedded type in an
            // older row therefore stays in Parameters until the next save.
            selfservicePoint.Parameters = GetStringFieldValue(sQLiteDataReader, "PARAMETERS");
            // The integer column is cast to ServicePointType with no range check.
            selfservicePoint.PointType = (ServicePointType)GetInt32FieldValue(sQLiteDataReader, "POINTTYPE");
            return selfservicePoint;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            SelfservicePoint selfservicePoint = (SelfservicePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "SelfservicePoints");
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                // lockType and lockIndex are always written as 0 without consulting
                // LockDisplayLock, so a point read back afterwards gets a lock built from type 0
                // and index 0.
                sqlCommandGenerator.AddParameterInt32("lockType", 0);
                sqlCommandGenerator.AddParameterInt32("lockIndex", 0);
                // A missing scanner or remote point is only logged, and its parameter is left out
                // of the update.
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
                // Stripping on write keeps the type only in the pointType column. For example, a
                // parameters text that still carries a type from SelfservicePointFactory_63 loses
                // it here.
                string parameters = SelfservicePointParameter.StripPointType(selfservicePoint.Parameters);
                sqlCommandGenerator.AddParameterString("parameters", parameters);
                sqlCommandGenerator.AddParameterInt32("pointType", (int)selfservicePoint.PointType);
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
                sQLiteCommand.CommandText = "INSERT INTO SelfservicePoints (lockType, lockIndex, remoteSelfservicePoint, scannerId, parameters, pointType) VALUES (:lockType, :lockIndex, :remoteSelfservicePoint, :scannerId, :parameters, :pointType)";
                // The lock columns get 0 here too. As in the older factory, a missing scanner
                // binds -1 and a missing remote point binds null, with no logging.
                sQLiteCommand.Parameters.Add("lockType", System.Data.DbType.Int32).Value = 0;
                sQLiteCommand.Parameters.Add("lockIndex", System.Data.DbType.Int32).Value = 0;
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
                string parameters = SelfservicePointParameter.StripPointType(selfservicePoint.Parameters);
                sQLiteCommand.Parameters.Add("parameters", System.Data.DbType.String).Value = parameters;
                sQLiteCommand.Parameters.Add("pointType", System.Data.DbType.Int32).Value = (int)selfservicePoint.PointType;
                result = sQLiteCommand.ExecuteNonQuery();
                // The new id is fetched with GetIndexOfRow only when the insert did not return -1.
                if (result != -1)
                {
                    selfservicePoint.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "SelfservicePoints", "id");
                }
            }
            return result;
        }
    }
}
