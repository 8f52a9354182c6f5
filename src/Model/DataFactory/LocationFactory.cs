using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persists the location in the "Locations" table of the global database, keyed by its name
    /// key (e.g. "default").
    /// </summary>
    public class LocationFactory : SmartFactory
    {
        public LocationFactory()
        {
            this.sqlTableName = "Locations";
            this.sqlSelectText = "SELECT * FROM Locations";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Location location = new Location(GetStringFieldValue(sQLiteDataReader, "LOCATIONKEY"));
            location.Name = GetStringFieldValue(sQLiteDataReader, "NAME");
            location.Name2 = GetStringFieldValue(sQLiteDataReader, "NAME2");
            location.Address = GetStringFieldValue(sQLiteDataReader, "ADDRESS");
            location.Zip = GetStringFieldValue(sQLiteDataReader, "ZIP");
            location.City = GetStringFieldValue(sQLiteDataReader, "CITY");
            location.Country = GetStringFieldValue(sQLiteDataReader, "COUNTRY");
            return location;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            Location location = (Location)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "Locations");
                sqlCmdGen.AddParameterString("locationKey", dbKey.Key1.KeyString, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("name", location.Name);
                sqlCmdGen.AddParameterString("name2", location.Name2);
                sqlCmdGen.AddParameterString("address", location.Address);
                sqlCmdGen.AddParameterString("zip", location.Zip);
                sqlCmdGen.AddParameterString("city", location.City);
                sqlCmdGen.AddParameterString("country", location.Country);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            Location location = (Location)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "INSERT INTO Locations (locationKey, name, name2, address, zip, city, country) " +
                                      "VALUES (:locationKey, :name, :name2, :address, :zip, :city, :country)";
                command.Parameters.Add("locationKey", DbType.String).Value = location.Key;
                command.Parameters.Add("name", DbType.String).Value = location.Name;
                command.Parameters.Add("name2", DbType.String).Value = location.Name2;
                command.Parameters.Add("address", DbType.String).Value = location.Address;
                command.Parameters.Add("zip", DbType.String).Value = location.Zip;
                command.Parameters.Add("city", DbType.String).Value = location.City;
                command.Parameters.Add("country", DbType.String).Value = location.Country;
                count = command.ExecuteNonQuery();
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            Location location = (Location)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                command.CommandText = "DELETE FROM Locations WHERE locationKey=:locationKey";
                command.Parameters.Add("locationKey", DbType.String).Value = location.Key;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
