using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps AccessCodes rows (ConfigGlobal). The user is read as a placeholder carrying only its
    /// key; AccessCodeCtl.SetUsers swaps in the loaded users.
    /// </summary>
    public class AccessCodeFactory : SmartFactory
    {
        public AccessCodeFactory()
        {
            sqlTableName = "AccessCodes";
            sqlSelectText = "SELECT * FROM AccessCodes";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            AccessCode accessCode = new AccessCode(GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Code = GetStringFieldValue(sQLiteDataReader, "CODE", "")
            };
            int userId = GetInt32FieldValue(sQLiteDataReader, "USERID");
            accessCode.SetUser(userId != int.MinValue ? new User(userId) : null);
            return accessCode;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            AccessCode accessCode = (AccessCode)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("code", accessCode.Code);
                cmd.AddParameterInt32("userId", DBUtilities.GetIntOrNullKey1(accessCode.User));
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            AccessCode accessCode = (AccessCode)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "INSERT INTO AccessCodes (code, userId) VALUES (:code, :userId)";
                sqlCommand.Parameters.Add("code", DbType.String).Value = accessCode.Code;
                sqlCommand.Parameters.Add("userId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(accessCode.User);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    accessCode.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "AccessCodes", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            AccessCode accessCode = (AccessCode)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "DELETE FROM AccessCodes WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = accessCode.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
