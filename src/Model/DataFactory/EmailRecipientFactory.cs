using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists e-mail recipients in the "EmailRecipients" table of the global database; the
    /// account is read as a placeholder carrying only its id and resolved by the EmailRecipientCtl.
    /// </summary>
    public class EmailRecipientFactory : SmartFactory
    {
        public EmailRecipientFactory()
        {
            this.sqlTableName = "EmailRecipients";
            this.sqlSelectText = "SELECT * FROM EmailRecipients";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            EmailRecipient emailRecipient = new EmailRecipient();
            emailRecipient.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            emailRecipient.Email = GetStringFieldValue(sQLiteDataReader, "EMAIL");
            emailRecipient.EmailAction = GetInt32FieldValue(sQLiteDataReader, "EMAILACTION", 0);
            int emailAccountId = GetInt32FieldValue(sQLiteDataReader, "EMAILACCOUNTID");
            if (emailAccountId != int.MinValue)
            {
                EmailAccount emailAccount = new EmailAccount();
                emailAccount.Id = emailAccountId;
                emailRecipient.SetEmailAccount(emailAccount);
            }
            return emailRecipient;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            EmailRecipient emailRecipient = (EmailRecipient)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "EmailRecipients");
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("email", emailRecipient.Email);
                sqlCmdGen.AddParameterInt32("emailAction", emailRecipient.EmailAction);
                sqlCmdGen.AddParameterInt32("emailAccountId", DBUtilities.GetIntOrNullKey1(emailRecipient.EmailAccount));
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            EmailRecipient emailRecipient = (EmailRecipient)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO EmailRecipients (email, emailAction, emailAccountId) VALUES (:email, :emailAction, :emailAccountId)";
                command.Parameters.Add("email", DbType.String).Value = emailRecipient.Email;
                command.Parameters.Add("emailAction", DbType.Int32).Value = emailRecipient.EmailAction;
                command.Parameters.Add("emailAccountId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(emailRecipient.EmailAccount);
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    emailRecipient.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "EmailRecipients", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            EmailRecipient emailRecipient = (EmailRecipient)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM EmailRecipients WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = emailRecipient.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
