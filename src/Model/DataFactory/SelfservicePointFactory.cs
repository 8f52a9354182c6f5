using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public abstract class SelfservicePointFactory : SmartFactory
    {
        protected SelfservicePointFactory()
        {
            sqlTableName = "SelfservicePoints";
            sqlSelectText = "SELECT * FROM SelfservicePoints";
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int result = -1;
            SelfservicePoint selfservicePoint = (SelfservicePoint)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sQLiteCommand.CommandText = "DELETE FROM SelfservicePoints WHERE id=:id";
                sQLiteCommand.Parameters.Add("id", DbType.Int32).Value = selfservicePoint.Id;
                result = sQLiteCommand.ExecuteNonQuery();
            }
            return result;
        }
    }
}
