using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class PouringDefaultFactory : SmartFactory
    {
        public PouringDefaultFactory()
        {
            sqlTableName = "PouringDefaults";
            sqlSelectText = "SELECT * FROM PouringDefaults";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            PouringDefault pouringDefault = new PouringDefault(moduleNr);
            pouringDefault.Milliliters = GetInt32FieldValue(sQLiteDataReader, "MILLILITERS");
            pouringDefault.Milliseconds = GetInt32FieldValue(sQLiteDataReader, "MILLISECONDS");
            return pouringDefault;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            PouringDefault pouringDefault = (PouringDefault)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, "PouringDefaults");
                cmd.AddParameterInt32("milliliters", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("milliseconds", pouringDefault.Milliseconds);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            PouringDefault pouringDefault = (PouringDefault)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO PouringDefaults (milliliters, milliseconds) VALUES (:milliliters, :milliseconds)";
                sqlCommand.Parameters.Add("milliliters", DbType.Int32).Value = pouringDefault.Milliliters;
                sqlCommand.Parameters.Add("milliseconds", DbType.Int32).Value = pouringDefault.Milliseconds;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            PouringDefault pouringDefault = (PouringDefault)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM PouringDefaults WHERE milliliters=:milliliters";
                sqlCommand.Parameters.Add("milliliters", DbType.Int32).Value = pouringDefault.Milliliters;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
