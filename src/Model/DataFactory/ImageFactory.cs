using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Liest und schreibt die Tabelle ProductImages der Bilddatenbank (ConfigImages.sqlite):
    /// Produktbilder und Systembilder als Base64-PNG.
    /// </summary>
    public class ImageFactory : SmartFactory
    {
        public ImageFactory()
        {
            sqlTableName = "ProductImages";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            SmartImage smartImage = new SmartImage(GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                GlobalProdId = GetInt32FieldValue(sQLiteDataReader, "GLOBALPRODID"),
                Image = GetStringFieldValue(sQLiteDataReader, "IMAGE"),
                Type = (ImageType)GetInt32FieldValue(sQLiteDataReader, "TYPE", (int)ImageType.PRODUCT_IMAGE),
                ImageModuleNr = (short)GetInt32FieldValue(sQLiteDataReader, "MODULENR", 0),
            };
            smartImage.SetCloudTS(GetInt32FieldValue(sQLiteDataReader, "CLOUDTS"));
            return smartImage;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int sqlResult = -1;
            SmartImage smartImage = (SmartImage)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_IMAGES)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sqliteCommand, "ProductImages");
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("globalProdId", smartImage.GlobalProdId);
                sqlCommandGenerator.AddParameterInt32("cloudTS", smartImage.CloudTS);
                sqlCommandGenerator.AddParameterString("image", smartImage.Image);
                sqlCommandGenerator.AddParameterInt32("type", (int)smartImage.Type);
                sqlCommandGenerator.AddParameterInt32("moduleNr", smartImage.ImageModuleNr);
                sqlResult = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }

            return sqlResult;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            SmartImage smartImage = (SmartImage)smartProduct;
            if (smartImage.CloudTS < 1)
            {
                smartImage.SetCloudTS(Convert.ToInt32(DBUtilities.ToUnixTime(DateTime.Now)));
            }

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_IMAGES)))
            {
                sqliteCommand.CommandText = "INSERT INTO ProductImages (globalProdId, cloudTS, image, type, moduleNr) VALUES (:globalProdId, :cloudTS, :image, :type, :moduleNr)";
                sqliteCommand.Parameters.Add("globalProdId", DbType.Int32).Value = smartImage.GlobalProdId;
                sqliteCommand.Parameters.Add("cloudTS", DbType.Int32).Value = smartImage.CloudTS;
                sqliteCommand.Parameters.Add("image", DbType.String).Value = smartImage.Image;
                sqliteCommand.Parameters.Add("type", DbType.Int32).Value = (int)smartImage.Type;
                sqliteCommand.Parameters.Add("moduleNr", DbType.Int32).Value = (int)smartImage.ImageModuleNr;

                sqlResult = sqliteCommand.ExecuteNonQuery();
                if (sqlResult != -1)
                {
                    smartImage.Id = GetIndexOfRow(DbId.CONFIG_IMAGES, 0, "ProductImages", "id");
                }
            }

            return sqlResult;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int sqlResult = -1;
            SmartImage smartImage = (SmartImage)smartProduct;

            using (SQLiteCommand sqliteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_IMAGES)))
            {
                sqliteCommand.CommandText = "DELETE FROM ProductImages WHERE id=:id";
                sqliteCommand.Parameters.Add("id", DbType.Int32).Value = smartImage.Id;
                sqlResult = sqliteCommand.ExecuteNonQuery();
            }

            return sqlResult;
        }
    }
}
