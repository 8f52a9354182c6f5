using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class SelfserviceRemotePointFactory : SmartFactory
    {
        public SelfserviceRemotePointFactory()
        {
            sqlTableName = "SelfserviceRemotePoints";
            sqlSelectText = "SELECT * FROM SelfserviceRemotePoints";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SelfserviceRemotePoint selfserviceRemotePoint = new SelfserviceRemotePoint(0, GetInt32FieldValue(sQLiteDataReader, "ID"),
                (SelfserviceRemotePointEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"));
            selfserviceRemotePoint.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION", "");
            selfserviceRemotePoint.Address = GetStringFieldValue(sQLiteDataReader, "ADDRESS", "");
            selfserviceRemotePoint.User = GetStringFieldValue(sQLiteDataReader, "USER", "");
            selfserviceRemotePoint.Password = GetStringFieldValue(sQLiteDataReader, "PASSWORD", "");
            return selfserviceRemotePoint;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            SelfserviceRemotePoint remotePoint = (SelfserviceRemotePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sQLiteCommand, "SelfserviceRemotePoints");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("type", (int)remotePoint.Type);
                cmd.AddParameterString("description", remotePoint.Description);
                cmd.AddParameterString("address", remotePoint.Address);
                cmd.AddParameterString("user", remotePoint.User);
                cmd.AddParameterString("password", remotePoint.Password);
                result = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return result;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int result = -1;
            SelfserviceRemotePoint remotePoint = (SelfserviceRemotePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sQLiteCommand.CommandText = "INSERT INTO SelfserviceRemotePoints (type, description, address, user, password) VALUES (:type, :description, :address, :user, :password)";
                sQLiteCommand.Parameters.Add("type", DbType.Int32).Value = (int)remotePoint.Type;
                sQLiteCommand.Parameters.Add("description", DbType.String).Value = remotePoint.Description;
                sQLiteCommand.Parameters.Add("address", DbType.String).Value = remotePoint.Address;
                sQLiteCommand.Parameters.Add("user", DbType.String).Value = remotePoint.User;
                sQLiteCommand.Parameters.Add("password", DbType.String).Value = remotePoint.Password;
                result = sQLiteCommand.ExecuteNonQuery();
                if (result != -1)
                {
                    remotePoint.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "SelfserviceRemotePoints", "id");
                }
            }
            return result;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int result = -1;
            SelfserviceRemotePoint remotePoint = (SelfserviceRemotePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sQLiteCommand.CommandText = "DELETE FROM SelfserviceRemotePoints WHERE id=:id";
                sQLiteCommand.Parameters.Add("id", DbType.Int32).Value = remotePoint.Id;
                result = sQLiteCommand.ExecuteNonQuery();
            }
            return result;
        }
    }
}
