using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the lock group assignment of each module in the "GlobalLocks" table of the global
    /// database; unassigned groups are stored as NULL.
    /// </summary>
    public class GlobalLockFactory : SmartFactory
    {
        public GlobalLockFactory()
        {
            this.sqlTableName = "GlobalLocks";
            this.sqlSelectText = "SELECT * FROM GlobalLocks";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            GlobalLock globalLock = new GlobalLock(GetInt32FieldValue(sQLiteDataReader, "MODULEID"));
            globalLock.LockGroup1 = GetInt32FieldValue(sQLiteDataReader, "LOCKGROUP1");
            globalLock.LockGroup2 = GetInt32FieldValue(sQLiteDataReader, "LOCKGROUP2");
            globalLock.LockGroup3 = GetInt32FieldValue(sQLiteDataReader, "LOCKGROUP3");
            return globalLock;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            GlobalLock globalLock = (GlobalLock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "GlobalLocks");
                sqlCmdGen.AddParameterInt32("moduleId", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("lockGroup1", DBUtilities.GetIntOrNull(globalLock.LockGroup1));
                sqlCmdGen.AddParameterInt32("lockGroup2", DBUtilities.GetIntOrNull(globalLock.LockGroup2));
                sqlCmdGen.AddParameterInt32("lockGroup3", DBUtilities.GetIntOrNull(globalLock.LockGroup3));
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            GlobalLock globalLock = (GlobalLock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO GlobalLocks (moduleId, lockGroup1, lockGroup2, lockGroup3) VALUES (:moduleId, :lockGroup1, :lockGroup2, :lockGroup3)";
                command.Parameters.Add("moduleId", DbType.Int32).Value = globalLock.ModuleId;
                command.Parameters.Add("lockGroup1", DbType.Int32).Value = DBUtilities.GetIntOrNull(globalLock.LockGroup1);
                command.Parameters.Add("lockGroup2", DbType.Int32).Value = DBUtilities.GetIntOrNull(globalLock.LockGroup2);
                command.Parameters.Add("lockGroup3", DbType.Int32).Value = DBUtilities.GetIntOrNull(globalLock.LockGroup3);
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            GlobalLock globalLock = (GlobalLock)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM GlobalLocks WHERE moduleId=:moduleId";
                command.Parameters.Add("moduleId", DbType.Int32).Value = globalLock.ModuleId;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
