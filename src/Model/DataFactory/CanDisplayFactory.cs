using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanDisplays rows; the node is a placeholder until CanDisplayCtl resolves it.
    /// </summary>
    public class CanDisplayFactory : SmartFactory
    {
        public CanDisplayFactory()
        {
            sqlTableName = "CanDisplays";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            CanDisplay canDisplay = new CanDisplay(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))))
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                KeyMode = GetInt32FieldValue(sQLiteDataReader, "KEYMODE", 0)
            };
            canDisplay.SetText(GetStringFieldValue(sQLiteDataReader, "TEXT1", ""), 0);
            canDisplay.SetText(GetStringFieldValue(sQLiteDataReader, "TEXT2", ""), 1);
            canDisplay.SetText(GetStringFieldValue(sQLiteDataReader, "TEXT3", ""), 2);
            return canDisplay;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanDisplay canDisplay = (CanDisplay)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterInt32("canNodeId", DBUtilities.GetIntOrNullKey1(canDisplay.CanNode));
                cmd.AddParameterInt32("keyMode", canDisplay.KeyMode);
                cmd.AddParameterString("text1", canDisplay.GetText(0));
                cmd.AddParameterString("text2", canDisplay.GetText(1));
                cmd.AddParameterString("text3", canDisplay.GetText(2));
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDisplay canDisplay = (CanDisplay)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "INSERT INTO CanDisplays (canNodeId, keyMode, text1, text2, text3) VALUES (:canNodeId, :keyMode, :text1, :text2, :text3)";
                sqlCommand.Parameters.Add("canNodeId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(canDisplay.CanNode);
                sqlCommand.Parameters.Add("keyMode", DbType.Int32).Value = canDisplay.KeyMode;
                sqlCommand.Parameters.Add("text1", DbType.String).Value = canDisplay.GetText(0);
                sqlCommand.Parameters.Add("text2", DbType.String).Value = canDisplay.GetText(1);
                sqlCommand.Parameters.Add("text3", DbType.String).Value = canDisplay.GetText(2);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    canDisplay.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanDisplay canDisplay = (CanDisplay)smartProduct;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanDisplays WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = canDisplay.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
