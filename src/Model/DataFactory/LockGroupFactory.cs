using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists lock groups in the "LockGroups" table of the global database.
    /// </summary>
    public class LockGroupFactory : SmartFactory
    {
        public LockGroupFactory()
        {
            this.sqlTableName = "LockGroups";
            this.sqlSelectText = "SELECT * FROM LockGroups";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            LockGroup lockGroup = new LockGroup();
            lockGroup.LockGroupId = GetInt32FieldValue(sQLiteDataReader, "LOCKGROUPID");
            lockGroup.Name = GetStringFieldValue(sQLiteDataReader, "NAME");
            lockGroup.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION");
            return lockGroup;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            LockGroup lockGroup = (LockGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "LockGroups");
                sqlCmdGen.AddParameterInt32("lockGroupId", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("name", lockGroup.Name);
                sqlCmdGen.AddParameterString("description", lockGroup.Description);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            LockGroup lockGroup = (LockGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO LockGroups (lockGroupId, name, description) VALUES (:lockGroupId, :name, :description)";
                command.Parameters.Add("lockGroupId", DbType.Int32).Value = lockGroup.LockGroupId;
                command.Parameters.Add("name", DbType.String).Value = lockGroup.Name;
                command.Parameters.Add("description", DbType.String).Value = lockGroup.Description;
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            LockGroup lockGroup = (LockGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM LockGroups WHERE lockGroupId=:lockGroupId";
                command.Parameters.Add("lockGroupId", DbType.Int32).Value = lockGroup.LockGroupId;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
