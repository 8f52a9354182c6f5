/*
 * Maps rows of DedicatedArticles, each tying a key to a drink article with an amount and a piece
 * count, to DedicatedArticle objects and writes them back. The table is addressed through SQLite's
 * implicit rowid: the select text asks for it, NewSmartProduct stores it in RowID, and UpdateData
 * and DeleteData use it as the row key. AddData inserts without a rowid and then takes the one
 * SQLite assigned from the connection. All commands go to the configuration database of the
 * product's module.
 */
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    public class DedicatedArticleFactory : SmartFactory
    {
        public DedicatedArticleFactory()
        {
            sqlTableName = "DedicatedArticles";
            // SELECT * alone does not return SQLite's rowid column, so it is listed explicitly;
            // this makes the ROWID field readable in NewSmartProduct.
            sqlSelectText = "SELECT rowid, * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Data.DedicatedArticle dedicatedArticle = new Data.DedicatedArticle(moduleNr)
            {
                RowID = GetInt32FieldValue(sQLiteDataReader, "ROWID"),
                Amount = GetInt32FieldValue(sQLiteDataReader, "AMOUNT"),
                Pieces = GetInt32FieldValue(sQLiteDataReader, "PIECES"),
            };

            // The key reference is built from KEYID through DBUtilities.CreateDbKeyNullable, using
            // this row's module number.
            dedicatedArticle.SetKey(new Data.Key(DBUtilities.CreateDbKeyNullable(
                    moduleNr,
                    GetInt32FieldValue(sQLiteDataReader, "KEYID")
                )));

            // Drink article sets its own data, because it is not owned by or part of object hierarchy like key.
            dedicatedArticle.SetDrinkArticle(new Data.DrinkArticle(GetInt32FieldValue(sQLiteDataReader, "ARTICLEID")));
            return dedicatedArticle;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;

            Data.DedicatedArticle p_this = (Data.DedicatedArticle)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "DedicatedArticles");

                // The rowid that addresses the row comes from dbKey, not from p_this.RowID. Key
                // and DrinkArticle must be non-null, because their Id is read without checks.
                sqlCommandGenerator.AddParameterInt32("rowid", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("keyId", p_this.Key.Id);
                sqlCommandGenerator.AddParameterInt32("articleId", p_this.DrinkArticle.Id);
                sqlCommandGenerator.AddParameterInt32("amount", p_this.Amount);
                sqlCommandGenerator.AddParameterInt32("pieces", p_this.Pieces);

                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            var p_dedicatedArticle = (Data.DedicatedArticle)smartProduct;

            // Without a drink article there is no articleId to store, so the method returns -1 at
            // once and opens no command.
            if (p_dedicatedArticle.DrinkArticle == null)
            {
                return sqlResult;
            }

            using (var sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // The insert text is only set when a drink article is present; without one nothing
                // is inserted and -1 is returned.
                if (p_dedicatedArticle.DrinkArticle != null)
                {
                    sqliteCommand.CommandText = "INSERT INTO DedicatedArticles (keyId, articleId, amount, pieces)" +
                        " VALUES (:keyId, :articleId, :amount, :pieces)";
                }

                sqliteCommand.Parameters.Add("articleId", DbType.Int32).Value = p_dedicatedArticle.DrinkArticle.Id;
                // Key is dereferenced without a check, so an article without a key fails here
                // rather than being inserted with a null keyId.
                sqliteCommand.Parameters.Add("keyId", DbType.Int32).Value = p_dedicatedArticle.Key.Id;
                sqliteCommand.Parameters.Add("amount", DbType.Int32).Value = p_dedicatedArticle.Amount;
                sqliteCommand.Parameters.Add("pieces", DbType.Int32).Value = p_dedicatedArticle.Pieces;

                sqlResult = sqliteCommand.ExecuteNonQuery();

                if (sqlResult != -1)
                {
                    // LastInsertRowId is read from the connection that GetConnection returns for
                    // the same module. Storing it in RowID lets later UpdateData and DeleteData
                    // calls find the new row.
                    p_dedicatedArticle.RowID = (int)GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr).LastInsertRowId;
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;

            Data.DedicatedArticle p_dedicatedArticle = (Data.DedicatedArticle)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqliteCommand.CommandText = "DELETE FROM DedicatedArticles WHERE rowid=:rowid";

                // A row is removed only if RowID was filled by NewSmartProduct or by a successful
                // AddData; the result is the number of rows deleted.
                sqliteCommand.Parameters.Add("rowid", DbType.Int32).Value = p_dedicatedArticle.RowID;

                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
