using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class ContainerScalePoolFactory : SmartFactory
    {
        public ContainerScalePoolFactory()
        {
            sqlTableName = "ContainerScalePools";
            sqlSelectText = "SELECT * FROM ContainerScalePools";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            ContainerScalePool containerScalePool = new ContainerScalePool(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"));
            containerScalePool.Name = GetStringFieldValue(sQLiteDataReader, "NAME", "");
            return containerScalePool;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            ContainerScalePool containerScalePool = (ContainerScalePool)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, sqlTableName);
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCmdGen.AddParameterString("name", containerScalePool.Name);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            ContainerScalePool containerScalePool = (ContainerScalePool)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO ContainerScalePools (name) VALUES (:name)";
                command.Parameters.Add("name", DbType.String).Value = containerScalePool.Name;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    containerScalePool.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "ContainerScalePools", "id");
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            ContainerScalePool containerScalePool = (ContainerScalePool)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM ContainerScalePools WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = containerScalePool.Id;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
