/*
 * Maps the ProductImages SQLite table to ProductImage objects: one row per picture with id,
 * globalProdId, cloudTS and the Base64 image text. The constructor only sets a full-table select
 * text in the inherited field. Reload, update, insert and delete each build their own
 * parameterised command on the shared connection and return or apply the driver's results.
 */
using ObsaTra.Model.Data;
using ObsaTra.DataManager;
using System.Data.SQLite;
using System.Data;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ObsaTra.Model.DataFactory
{
    public class ProductImageFactory : SmartFactory
    {
        public ProductImageFactory(DataLoader dataLoader, SQLiteConnection sQLiteConnection) : base(dataLoader, sQLiteConnection)
        {
            sqlSelectText = "SELECT * FROM ProductImages";
        }

        /// <summary>
        /// Re-reads the row whose id is the first key part of the product's DBKey. For each row
        /// returned, the listed product stored under the old DBKey is replaced with a freshly built
        /// one.
        /// </summary>
        internal override void ReloadData(SmartProductCtl smartProductCtl, SmartProduct smartProduct)
        {
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
            {
                sQLiteCommand.CommandText = "SELECT * FROM ProductImages WHERE id=:id";
                sQLiteCommand.Parameters.Add("id", DbType.Int32).Value = smartProduct.DBKey.Key1.KeyInt32;

                SQLiteDataReader reader = sQLiteCommand.ExecuteReader();
                while (reader.Read())
                {
                    smartProductCtl.UpdateSmartProductFromListe(NewSmartProduct(reader), smartProduct.DBKey);
                }
            }
        }

        /// <summary>
        /// Builds a ProductImage from the current reader row, reading the columns by their
        /// upper-case names.
        /// </summary>
        protected override SmartProduct NewSmartProduct(SQLiteDataReader sQLiteDataReader)
        {
            ProductImage productImage = new ProductImage
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                GlobalProdId = GetInt32FieldValue(sQLiteDataReader, "GLOBALPRODID"),
            };
            productImage.SetCloudTS(GetInt32FieldValue(sQLiteDataReader, "CLOUDTS"));
            productImage.Image = GetStringFieldValue(sQLiteDataReader, "IMAGE");

            return productImage;
        }

        /// <summary>
        /// The row to change is picked by dbKey rather than by productImage.Id. The return value is
        /// the driver's affected-row count, or -1 as initialised.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int resultRowsAffected = -1;
            ProductImage productImage = (ProductImage)smartProduct;

            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
            {
                SqlCommandGenerator sqlCommand = new SqlCommandGenerator(sQLiteCommand, "ProductImages");
                sqlCommand.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommand.AddParameterInt32("globalProdId", productImage.GlobalProdId, false);
                sqlCommand.AddParameterInt32("cloudTS", productImage.CloudTS, false);
                sqlCommand.AddParameterString("image", productImage.Image, false);
                resultRowsAffected = sqlCommand.GetUpdateCommand().ExecuteNonQuery();
            }

            return resultRowsAffected;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int resultRowsAffected = -1;
            ProductImage productImage = (ProductImage)smartProduct;
            // A CloudTS below 1 counts as unset and is stamped with the current time in Unix
            // seconds before the insert.
            if (productImage.CloudTS < 1)
            {
                productImage.SetCloudTS(Convert.ToInt32(DBUtilities.ToUnixTime(System.DateTime.Now)));
            }

            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
            {
                // id is not inserted. After the insert, the connection's last rowid is passed to
                // GetIdOfRow, which reads the new row's id back into the product. This is how
                // SaveImage can return the id of a new picture.
                sQLiteCommand.CommandText = "INSERT INTO ProductImages (globalProdId, cloudTS, image) VALUES (:globalProdId, :cloudTS, :image)";
                sQLiteCommand.Parameters.Add("globalProdId", DbType.Int32).Value = productImage.GlobalProdId;
                sQLiteCommand.Parameters.Add("cloudTS", DbType.Int32).Value = productImage.CloudTS;
                sQLiteCommand.Parameters.Add("image", DbType.String).Value = productImage.Image;
                resultRowsAffected = sQLiteCommand.ExecuteNonQuery();
                if (resultRowsAffected != -1)
                {
                    productImage.Id = GetIdOfRow(Convert.ToInt32(sQLiteConnection.LastInsertRowId), "ProductImages", "id");
                }
            }

            return resultRowsAffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int resultRowsAffected = -1;
            ProductImage productImage = (ProductImage)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
            {
                sQLiteCommand.CommandText = "DELETE FROM ProductImages WHERE id=:id";
                // Deletes by the product's own Id. ExecuteNonQuery returns 0 when no row has that
                // id.
                sQLiteCommand.Parameters.Add("id", DbType.Int32).Value = productImage.Id;
                resultRowsAffected = sQLiteCommand.ExecuteNonQuery();
            }

            return resultRowsAffected;
        }
    }

}
