using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps EmptyIndicators rows; the node is a placeholder until EmptyIndicatorCtl resolves it.
    /// </summary>
    public class EmptyIndicatorFactory : SmartFactory
    {
        public EmptyIndicatorFactory()
        {
            sqlTableName = "EmptyIndicators";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            EmptyIndicator emptyIndicator = new EmptyIndicator(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME", "")
            };
            emptyIndicator.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            return emptyIndicator;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            EmptyIndicator emptyIndicator = (EmptyIndicator)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(emptyIndicator.CanNode));
                cmd.AddParameterInt32("number", emptyIndicator.Number);
                cmd.AddParameterString("name", emptyIndicator.Name);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            EmptyIndicator emptyIndicator = (EmptyIndicator)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO EmptyIndicators (canNodeId, number, name) VALUES (:canNodeId, :number, :name)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(emptyIndicator.CanNode);
                sqlCommand.Parameters.Add("number", DbType.Int32).Value = emptyIndicator.Number;
                sqlCommand.Parameters.Add("name", DbType.String).Value = emptyIndicator.Name;
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    emptyIndicator.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            EmptyIndicator emptyIndicator = (EmptyIndicator)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM EmptyIndicators WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = emptyIndicator.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
