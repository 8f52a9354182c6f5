/*
 * Reads, writes and deletes product pictures held in the image reservoir, keyed by an integer id.
 * Each picture is stored as a Base64 string of PNG data. Deleting a picture also clears the image
 * id on every drink article that points to it.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.DataFactory;
using System.Data.SQLite;
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

namespace ObsaTra.Model.DataCtl
{
    public class ProductImageCtl : SmartProductCtl
    {
        public ProductImageCtl(ProductImageFactory smartFactory, ProductImageReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public ProductImageReservoir GetReservoir()
        {
            return smartReservoir as ProductImageReservoir;
        }

        internal override bool Alter(SmartProduct smartProduct)
        {
            return AlterByIndex(smartProduct);
        }

        /// <summary>
        /// Returns null for an unknown id or for a record whose image string is empty.
        /// </summary>
        internal System.Drawing.Image GetImage(int imageId)
        {
            ProductImage productImage = GetReservoir().GetSmartProduct(new DBKey(imageId), true);
            if (productImage == null || string.IsNullOrEmpty(productImage.Image))
            {
                return null;
            }
            return Util.Base64ToImage(productImage.Image);
        }

        internal void DeleteImage(int imageId)
        {
            ProductImage productImage = GetReservoir().GetSmartProduct(new DBKey(imageId), true);
            if (productImage != null)
            {
                Delete(productImage);
                // Matching drink articles get ImageId set to Int32.MinValue and are saved, so none
                // keeps the removed id.
                DrinkArticleCtl drinkArtCtl = GetDataLoader().GetDrinkArticleCtl();
                foreach (DrinkArticle drinkArticle in drinkArtCtl.GetReservoir().GetSmartProducts().Where(X => X.ImageId == imageId))
                {
                    drinkArticle.ImageId = Int32.MinValue;
                    drinkArtCtl.Update(drinkArticle, drinkArticle.DBKey);
                }
            }
        }

        /// <summary>
        /// Creates a new record when none exists under imageId; otherwise it overwrites the stored
        /// picture. Both paths save through Alter and return the record's Id.
        /// </summary>
        internal int SaveImage(System.Drawing.Image image, int imageId)
        {
            ProductImage productImage = GetReservoir().GetSmartProduct(new DBKey(imageId), true);
            if (productImage == null)
            {
                productImage = new ProductImage();
                productImage.Image = Util.ImageToBase64(image, ImageFormat.Png);
                Alter(productImage);
            } else
            {
                productImage.Image = Util.ImageToBase64(image, ImageFormat.Png);
                Alter(productImage);
            }
            
            return productImage.Id;
        }
    }
}
