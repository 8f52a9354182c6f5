using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the locks of a module in the "Locks" table of the module database, keyed by lock
    /// type and index; the default user is kept as a user id and resolved by the LockCtl.
    /// </summary>
    public class LockFactory : SmartFactory
    {
        public LockFactory()
        {
            this.sqlTableName = "Locks";
            this.sqlSelectText = "SELECT * FROM Locks";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Lock newLock = new Lock(moduleNr, (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX"));
            int defaultUserId = GetInt32FieldValue(sQLiteDataReader, "DEFAULTUSERID");
            newLock.SetDefaultUser(defaultUserId == int.MinValue ? null : new User(defaultUserId));
            return newLock;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            Lock myLock = (Lock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "Locks");
                sqlCmdGen.AddParameterInt32("lockType", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("lockIndex", dbKey.Key2.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("defaultUserId", DBUtilities.GetIntOrNullKey1(myLock.DefaultUser));
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            Lock myLock = (Lock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO Locks (lockType, lockIndex, defaultUserId) VALUES (:lockType, :lockIndex, :defaultUserId)";
                command.Parameters.Add("lockType", DbType.Int32).Value = (int)myLock.Type;
                command.Parameters.Add("lockIndex", DbType.Int32).Value = myLock.LockIndex;
                command.Parameters.Add("defaultUserId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(myLock.DefaultUser);
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            Lock myLock = (Lock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM Locks WHERE lockType=:lockType AND lockIndex=:lockIndex";
                command.Parameters.Add("lockType", DbType.Int32).Value = (int)myLock.Type;
                command.Parameters.Add("lockIndex", DbType.Int32).Value = myLock.LockIndex;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
