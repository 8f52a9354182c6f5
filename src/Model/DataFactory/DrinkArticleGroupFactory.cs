using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Liest und schreibt die Tabelle DrinkArticleGroups der globalen Konfiguration (ConfigGlobal).
    /// </summary>
    public class DrinkArticleGroupFactory : SmartFactory
    {
        public DrinkArticleGroupFactory()
        {
            sqlTableName = "DrinkArticleGroups";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            DrinkArticleGroup drinkArticleGroup = new DrinkArticleGroup(GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME"),
                Type = (DrinkArticleGroupTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE", (int)DrinkArticleGroupTypeEnum.PRODUCT),
                Deleteable = GetBooleanFieldValue(sQLiteDataReader, "DELETEABLE"),
            };
            return drinkArticleGroup;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;
            DrinkArticleGroup drinkArticleGroup = (DrinkArticleGroup)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "DrinkArticleGroups");
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("number", drinkArticleGroup.Number);
                sqlCommandGenerator.AddParameterString("name", drinkArticleGroup.Name);
                sqlCommandGenerator.AddParameterInt32("type", (int)drinkArticleGroup.Type);
                sqlCommandGenerator.AddParameterBoolean("deleteable", drinkArticleGroup.Deleteable);
                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            DrinkArticleGroup drinkArticleGroup = (DrinkArticleGroup)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqliteCommand.CommandText = "INSERT INTO DrinkArticleGroups (number, name, type, deleteable) VALUES (:number, :name, :type, :deleteable)";
                sqliteCommand.Parameters.Add("number", DbType.Int32).Value = drinkArticleGroup.Number;
                sqliteCommand.Parameters.Add("name", DbType.String).Value = drinkArticleGroup.Name;
                sqliteCommand.Parameters.Add("type", DbType.Int32).Value = (int)drinkArticleGroup.Type;
                sqliteCommand.Parameters.Add("deleteable", DbType.Boolean).Value = drinkArticleGroup.Deleteable;

                sqlResult = sqliteCommand.ExecuteNonQuery();
                if (sqlResult != -1)
                {
                    drinkArticleGroup.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "DrinkArticleGroups", "id");
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            DrinkArticleGroup drinkArticleGroup = (DrinkArticleGroup)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqliteCommand.CommandText = "DELETE FROM DrinkArticleGroups WHERE id=:id";
                sqliteCommand.Parameters.Add("id", DbType.Int32).Value = drinkArticleGroup.Id;
                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
