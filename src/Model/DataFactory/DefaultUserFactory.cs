using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the time-dependent default users of the locks of a module in the "DefaultUsers"
    /// table of the module database.
    /// </summary>
    public class DefaultUserFactory : SmartFactory
    {
        public DefaultUserFactory()
        {
            this.sqlTableName = "DefaultUsers";
            this.sqlSelectText = "SELECT * FROM DefaultUsers";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            DefaultUser defaultUser = new DefaultUser(moduleNr);
            defaultUser.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            defaultUser.Type = (LockTypeEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE");
            defaultUser.LockIndex = GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX");
            defaultUser.TimeEnabled = GetInt32FieldValue(sQLiteDataReader, "TIMEENABLED");
            int userId = GetInt32FieldValue(sQLiteDataReader, "USERID");
            defaultUser.SetDefaultUser(userId == int.MinValue ? null : new User(userId));
            return defaultUser;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            DefaultUser defaultUser = (DefaultUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "DefaultUsers");
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("lockType", (int)defaultUser.Type);
                sqlCmdGen.AddParameterInt32("lockIndex", defaultUser.LockIndex);
                sqlCmdGen.AddParameterInt32("timeEnabled", defaultUser.TimeEnabled);
                sqlCmdGen.AddParameterInt32("userId", DBUtilities.GetIntOrNullKey1(defaultUser.User));
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            DefaultUser defaultUser = (DefaultUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO DefaultUsers (lockType, lockIndex, timeEnabled, userId) VALUES (:lockType, :lockIndex, :timeEnabled, :userId)";
                command.Parameters.Add("lockType", DbType.Int32).Value = (int)defaultUser.Type;
                command.Parameters.Add("lockIndex", DbType.Int32).Value = defaultUser.LockIndex;
                command.Parameters.Add("timeEnabled", DbType.Int32).Value = defaultUser.TimeEnabled;
                command.Parameters.Add("userId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(defaultUser.User);
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    defaultUser.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "DefaultUsers", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            DefaultUser defaultUser = (DefaultUser)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM DefaultUsers WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = defaultUser.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
