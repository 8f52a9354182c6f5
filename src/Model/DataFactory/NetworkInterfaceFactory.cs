using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class NetworkInterfaceFactory : SmartFactory
    {
        public NetworkInterfaceFactory()
        {
            sqlTableName = "NetworkInterfaces";
            sqlSelectText = "SELECT * FROM NetworkInterfaces";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            NetworkInterface networkInterface = new NetworkInterface(moduleNr);
            networkInterface.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            networkInterface.IpAddress = GetStringFieldValue(sQLiteDataReader, "IPADDRESS");
            networkInterface.Port = GetInt32FieldValue(sQLiteDataReader, "PORT");
            networkInterface.Protocol = (NetworkProtocolEnum)GetInt32FieldValue(sQLiteDataReader, "PROTOCOL");
            return networkInterface;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            NetworkInterface networkInterface = (NetworkInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "NetworkInterfaces");
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("ipAddress", networkInterface.IpAddress);
                cmd.AddParameterInt32("port", DBUtilities.GetIntOrNull(networkInterface.Port));
                cmd.AddParameterInt32("protocol", (int)networkInterface.Protocol);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            NetworkInterface networkInterface = (NetworkInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO NetworkInterfaces (ipAddress, port, protocol) VALUES (:ipAddress, :port, :protocol)";
                sqlCommand.Parameters.Add("ipAddress", DbType.String).Value = networkInterface.IpAddress;
                sqlCommand.Parameters.Add("port", DbType.Int32).Value = DBUtilities.GetIntOrNull(networkInterface.Port);
                sqlCommand.Parameters.Add("protocol", DbType.Int32).Value = (int)networkInterface.Protocol;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    networkInterface.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "NetworkInterfaces", "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            NetworkInterface networkInterface = (NetworkInterface)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM NetworkInterfaces WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = networkInterface.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
