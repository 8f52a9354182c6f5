using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists e-mail accounts in the "EmailAccounts" table of the global database.
    /// </summary>
    public class EmailAccountFactory : SmartFactory
    {
        public EmailAccountFactory()
        {
            this.sqlTableName = "EmailAccounts";
            this.sqlSelectText = "SELECT * FROM EmailAccounts";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            EmailAccount emailAccount = new EmailAccount();
            emailAccount.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            emailAccount.Host = GetStringFieldValue(sQLiteDataReader, "HOST");
            emailAccount.Port = GetInt32FieldValue(sQLiteDataReader, "PORT", 0);
            emailAccount.Auth = GetStringFieldValue(sQLiteDataReader, "AUTH");
            emailAccount.User = GetStringFieldValue(sQLiteDataReader, "USER");
            emailAccount.Sender = GetStringFieldValue(sQLiteDataReader, "SENDER");
            emailAccount.SetPassword(GetStringFieldValue(sQLiteDataReader, "PASSWORD"));
            emailAccount.DefaultAccount = GetBooleanFieldValue(sQLiteDataReader, "DEFAULTACCOUNT");
            return emailAccount;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            EmailAccount emailAccount = (EmailAccount)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "EmailAccounts");
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("host", emailAccount.Host);
                sqlCmdGen.AddParameterInt32("port", emailAccount.Port);
                sqlCmdGen.AddParameterString("auth", emailAccount.Auth);
                sqlCmdGen.AddParameterString("user", emailAccount.User);
                sqlCmdGen.AddParameterString("sender", emailAccount.Sender);
                sqlCmdGen.AddParameterString("password", emailAccount.Password);
                sqlCmdGen.AddParameterBoolean("defaultAccount", emailAccount.DefaultAccount);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            EmailAccount emailAccount = (EmailAccount)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO EmailAccounts (host, port, auth, user, sender, password, defaultAccount) " +
                                      "VALUES (:host, :port, :auth, :user, :sender, :password, :defaultAccount)";
                command.Parameters.Add("host", DbType.String).Value = emailAccount.Host;
                command.Parameters.Add("port", DbType.Int32).Value = emailAccount.Port;
                command.Parameters.Add("auth", DbType.String).Value = emailAccount.Auth;
                command.Parameters.Add("user", DbType.String).Value = emailAccount.User;
                command.Parameters.Add("sender", DbType.String).Value = emailAccount.Sender;
                command.Parameters.Add("password", DbType.String).Value = emailAccount.Password;
                command.Parameters.Add("defaultAccount", DbType.Boolean).Value = emailAccount.DefaultAccount;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    emailAccount.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "EmailAccounts", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            EmailAccount emailAccount = (EmailAccount)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM EmailAccounts WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = emailAccount.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
