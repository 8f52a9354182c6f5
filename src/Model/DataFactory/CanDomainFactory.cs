using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanDomains rows of the global database (key: moduleNr).
    /// </summary>
    public class CanDomainFactory : SmartFactory
    {
        public CanDomainFactory()
        {
            sqlTableName = "CanDomains";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new CanDomain(GetInt32FieldValue(sQLiteDataReader, "MODULENR"))
            {
                BusDomain = GetInt32FieldValue(sQLiteDataReader, "BUSDOMAIN")
            };
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanDomain canDomain = (CanDomain)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("moduleNr", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("busDomain", canDomain.BusDomain);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDomain canDomain = (CanDomain)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "INSERT INTO CanDomains (moduleNr, busDomain) VALUES (:moduleNr, :busDomain)";
                sqlCommand.Parameters.Add("moduleNr", DbType.Int32).Value = canDomain.ModuleId;
                sqlCommand.Parameters.Add("busDomain", DbType.Int32).Value = canDomain.BusDomain;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDomain canDomain = (CanDomain)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "DELETE FROM CanDomains WHERE moduleNr=:moduleNr";
                sqlCommand.Parameters.Add("moduleNr", DbType.Int32).Value = canDomain.ModuleId;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }

    /// <summary>
    /// Maps CanDomainNames rows of the global database (key: busDomain).
    /// </summary>
    public class CanDomainNameFactory : SmartFactory
    {
        public CanDomainNameFactory()
        {
            sqlTableName = "CanDomainNames";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            return new CanDomainName(GetInt32FieldValue(sQLiteDataReader, "BUSDOMAIN"))
            {
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", ""),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION", "")
            };
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanDomainName canDomainName = (CanDomainName)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("busDomain", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterString("name", canDomainName.Name);
                cmd.AddParameterString("description", canDomainName.Description);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDomainName canDomainName = (CanDomainName)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "INSERT INTO CanDomainNames (busDomain, name, description) VALUES (:busDomain, :name, :description)";
                sqlCommand.Parameters.Add("busDomain", DbType.Int32).Value = canDomainName.BusDomain;
                sqlCommand.Parameters.Add("name", DbType.String).Value = canDomainName.Name;
                sqlCommand.Parameters.Add("description", DbType.String).Value = canDomainName.Description;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDomainName canDomainName = (CanDomainName)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqlCommand.CommandText = "DELETE FROM CanDomainNames WHERE busDomain=:busDomain";
                sqlCommand.Parameters.Add("busDomain", DbType.Int32).Value = canDomainName.BusDomain;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
