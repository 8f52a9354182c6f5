using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Liest und schreibt die Tabelle DrinkArticles der globalen Konfiguration (ConfigGlobal).
    /// Die Warengruppe wird nur mit ihrer Id angelegt; DrinkArticleCtl.SetDrinkArticleGroups verknüpft sie.
    /// </summary>
    public class DrinkArticleFactory : SmartFactory
    {
        public DrinkArticleFactory()
        {
            sqlTableName = "DrinkArticles";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            DrinkArticle drinkArticle = new DrinkArticle(GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Plu = GetInt32FieldValue(sQLiteDataReader, "PLU"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME"),
                ShortName1 = GetStringFieldValue(sQLiteDataReader, "SHORTNAME1"),
                ShortName2 = GetStringFieldValue(sQLiteDataReader, "SHORTNAME2"),
                CashArticleName = GetStringFieldValue(sQLiteDataReader, "CASHARTICLENAME"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION"),
                ImageId = GetInt32FieldValue(sQLiteDataReader, "IMAGEID"),
                ProductGroupId__obsolete = GetInt32FieldValue(sQLiteDataReader, "PRODUCTGROUPID"),
            };
            drinkArticle.SetType((DrinkArticleTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE", (int)DrinkArticleTypeEnum.NOT_ASSIGNED));

            int groupId = GetInt32FieldValue(sQLiteDataReader, "DRINKARTICLEGROUPID");
            if (groupId != System.Int32.MinValue)
            {
                drinkArticle.DrinkArticleGroup = new DrinkArticleGroup(groupId);
            }
            return drinkArticle;
        }

        internal override void ReloadData(SmartProductCtl smartProductCtl, SmartProduct smartProduct)
        {
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sQLiteCommand.CommandText = "SELECT * FROM DrinkArticles WHERE id=:id";
                sQLiteCommand.Parameters.Add("id", DbType.Int32).Value = smartProduct.DBKey.Key1.KeyInt32;

                using (SQLiteDataReader reader = sQLiteCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        smartProductCtl.UpdateSmartProductFromListe(NewSmartProduct(0, reader), smartProduct.DBKey);
                    }
                }
            }
        }

        private static object GetGroupId(DrinkArticle drinkArticle)
        {
            if (drinkArticle.DrinkArticleGroup == null || drinkArticle.DrinkArticleGroup.Id == System.Int32.MinValue)
            {
                return null;
            }
            return drinkArticle.DrinkArticleGroup.Id;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;
            DrinkArticle drinkArticle = (DrinkArticle)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "DrinkArticles");
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("plu", drinkArticle.Plu);
                sqlCommandGenerator.AddParameterString("name", drinkArticle.Name);
                sqlCommandGenerator.AddParameterString("shortName1", drinkArticle.ShortName1);
                sqlCommandGenerator.AddParameterString("shortName2", drinkArticle.ShortName2);
                sqlCommandGenerator.AddParameterString("cashArticleName", drinkArticle.CashArticleName);
                sqlCommandGenerator.AddParameterString("description", drinkArticle.Description);
                sqlCommandGenerator.AddParameterInt32("type", (int)drinkArticle.Type);
                sqlCommandGenerator.AddParameterInt32("imageId", drinkArticle.ImageId);
                sqlCommandGenerator.AddParameterInt32("productGroupId", drinkArticle.ProductGroupId__obsolete);
                sqlCommandGenerator.AddParameterInt32("drinkArticleGroupId", (int?)GetGroupId(drinkArticle));

                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            DrinkArticle drinkArticle = (DrinkArticle)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqliteCommand.CommandText = "INSERT INTO DrinkArticles (plu, name, shortName1, shortName2, cashArticleName, description, type, imageId, productGroupId, drinkArticleGroupId)" +
                    " VALUES (:plu, :name, :shortName1, :shortName2, :cashArticleName, :description, :type, :imageId, :productGroupId, :drinkArticleGroupId)";
                sqliteCommand.Parameters.Add("plu", DbType.Int32).Value = drinkArticle.Plu;
                sqliteCommand.Parameters.Add("name", DbType.String).Value = drinkArticle.Name;
                sqliteCommand.Parameters.Add("shortName1", DbType.String).Value = drinkArticle.ShortName1;
                sqliteCommand.Parameters.Add("shortName2", DbType.String).Value = drinkArticle.ShortName2;
                sqliteCommand.Parameters.Add("cashArticleName", DbType.String).Value = drinkArticle.CashArticleName;
                sqliteCommand.Parameters.Add("description", DbType.String).Value = drinkArticle.Description;
                sqliteCommand.Parameters.Add("type", DbType.Int32).Value = (int)drinkArticle.Type;
                sqliteCommand.Parameters.Add("imageId", DbType.Int32).Value = drinkArticle.ImageId;
                sqliteCommand.Parameters.Add("productGroupId", DbType.Int32).Value = drinkArticle.ProductGroupId__obsolete;
                sqliteCommand.Parameters.Add("drinkArticleGroupId", DbType.Int32).Value = GetGroupId(drinkArticle);

                sqlResult = sqliteCommand.ExecuteNonQuery();
                if (sqlResult != -1)
                {
                    drinkArticle.Id = GetIndexOfRow(DbId.CONFIG_GLOBAL, 0, "DrinkArticles", "id");
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            DrinkArticle drinkArticle = (DrinkArticle)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_GLOBAL)))
            {
                sqliteCommand.CommandText = "DELETE FROM DrinkArticles WHERE id=:id";
                sqliteCommand.Parameters.Add("id", DbType.Int32).Value = drinkArticle.Id;
                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
