using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class AdditionalValidArticleFactory : SmartFactory
    {
        public AdditionalValidArticleFactory()
        {
            sqlTableName = "AdditionalValidArticles";
            sqlSelectText = "SELECT rowid, * FROM AdditionalValidArticles";
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            AdditionalValidArticle additionalValidArticle = new AdditionalValidArticle(moduleNr);
            additionalValidArticle.RowID = GetInt32FieldValue(sQLiteDataReader, "ROWID");
            additionalValidArticle.SetKey(new Key(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "KEYID"))));
            additionalValidArticle.SetDrinkArticle(new DrinkArticle(GetInt32FieldValue(sQLiteDataReader, "ARTICLEID")));
            additionalValidArticle.Pieces = GetInt32FieldValue(sQLiteDataReader, "PIECES");
            return additionalValidArticle;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            AdditionalValidArticle additionalValidArticle = (AdditionalValidArticle)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, sqlTableName);
                sqlCmdGen.AddParameterInt32("rowid", dbKey.Key1.KeyInt32, true);
                sqlCmdGen.AddParameterInt32("keyId", DBUtilities.GetIntOrNullKey1(additionalValidArticle.Key));
                sqlCmdGen.AddParameterInt32("articleId", DBUtilities.GetIntOrNullKey1(additionalValidArticle.DrinkArticle));
                sqlCmdGen.AddParameterInt32("pieces", additionalValidArticle.Pieces);
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            AdditionalValidArticle additionalValidArticle = (AdditionalValidArticle)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO AdditionalValidArticles (keyId, articleId, pieces) VALUES (:keyId, :articleId, :pieces)";
                command.Parameters.Add("keyId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(additionalValidArticle.Key);
                command.Parameters.Add("articleId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(additionalValidArticle.DrinkArticle);
                command.Parameters.Add("pieces", DbType.Int32).Value = additionalValidArticle.Pieces;
                count = command.ExecuteNonQuery();
                if (count != -1)
                {
                    additionalValidArticle.RowID = (int)GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr).LastInsertRowId;
                }
            }
            return count;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            AdditionalValidArticle additionalValidArticle = (AdditionalValidArticle)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM AdditionalValidArticles WHERE rowid=:rowid";
                command.Parameters.Add("rowid", DbType.Int32).Value = additionalValidArticle.RowID;
                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
