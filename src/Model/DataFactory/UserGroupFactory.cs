using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists user groups in the "UserGroups" table of the global database.
    /// </summary>
    public class UserGroupFactory : SmartFactory
    {
        public UserGroupFactory()
        {
            this.sqlTableName = "UserGroups";
            this.sqlSelectText = "SELECT * FROM UserGroups";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            UserGroup userGroup = new UserGroup(GetInt32FieldValue(sQLiteDataReader, "ID"));
            userGroup.Name = GetStringFieldValue(sQLiteDataReader, "NAME");
            userGroup.Displayable = GetBooleanFieldValue(sQLiteDataReader, "DISPLAYABLE");
            return userGroup;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            UserGroup userGroup = (UserGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "UserGroups");
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("name", userGroup.Name);
                sqlCmdGen.AddParameterBoolean("displayable", userGroup.Displayable);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            UserGroup userGroup = (UserGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO UserGroups (id, name, displayable) VALUES (:id, :name, :displayable)";
                command.Parameters.Add("id", DbType.Int32).Value = DBUtilities.GetIntOrNull(userGroup.Id);
                command.Parameters.Add("name", DbType.String).Value = userGroup.Name;
                command.Parameters.Add("displayable", DbType.Boolean).Value = userGroup.Displayable;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    userGroup.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "UserGroups", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            UserGroup userGroup = (UserGroup)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM UserGroups WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = userGroup.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
