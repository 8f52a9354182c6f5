using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists users in the "Users" table of the global database; the user group is read as a
    /// placeholder carrying only its id and resolved by the UserCtl.
    /// </summary>
    public class UserFactory : SmartFactory
    {
        public UserFactory()
        {
            this.sqlTableName = "Users";
            this.sqlSelectText = "SELECT * FROM Users";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            User user = new User(GetInt32FieldValue(sQLiteDataReader, "ID"));
            user.CustomName = GetStringFieldValue(sQLiteDataReader, "CUSTOMNAME");
            int userGroupId = GetInt32FieldValue(sQLiteDataReader, "USERGROUPID");
            user.SetUserGroup(userGroupId == int.MinValue ? null : new UserGroup(userGroupId));
            user.Team = GetInt32FieldValue(sQLiteDataReader, "TEAM");
            user.Deletable = GetInt32FieldValue(sQLiteDataReader, "DELETABLE");
            user.BillingGroup = GetInt32FieldValue(sQLiteDataReader, "BILLINGGROUP");
            return user;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            User user = (User)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "Users");
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("customName", user.CustomName);
                sqlCmdGen.AddParameterInt32("userGroupId", DBUtilities.GetIntOrNullKey1(user.UserGroup));
                sqlCmdGen.AddParameterInt32("team", user.Team);
                sqlCmdGen.AddParameterInt32("deletable", user.Deletable);
                sqlCmdGen.AddParameterInt32("billingGroup", user.BillingGroup);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            User user = (User)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO Users (id, customName, userGroupId, team, deletable, billingGroup) " +
                                      "VALUES (:id, :customName, :userGroupId, :team, :deletable, :billingGroup)";
                command.Parameters.Add("id", DbType.Int32).Value = DBUtilities.GetIntOrNull(user.Id);
                command.Parameters.Add("customName", DbType.String).Value = user.CustomName;
                command.Parameters.Add("userGroupId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(user.UserGroup);
                command.Parameters.Add("team", DbType.Int32).Value = user.Team;
                command.Parameters.Add("deletable", DbType.Int32).Value = user.Deletable;
                command.Parameters.Add("billingGroup", DbType.Int32).Value = user.BillingGroup;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    user.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "Users", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            User user = (User)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM Users WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = user.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
