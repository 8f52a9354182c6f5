/*
 * Holds ProductImage objects in the inherited myList and keeps that list sorted by DBKey on every
 * Add. Update finds the stored image by key and hands the incoming data to
 * ProductImage.UpdateData, then copies the delete flag. Lookups scan linearly for an equal DBKey.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using ObsaTra.Model.Data;
using ObsaTra.DataManager;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ProductImageReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct == null)
                return;

            // productImageCount ends as the 1-based position after every entry whose key is not
            // greater than the new key. For example, with stored keys A < B < C and a new key
            // between B and C, the loop counts A and B, stops at C with count 3, and inserts at
            // index 2. An equal key does not stop the loop, so a duplicate goes after the existing
            // entries. This keeps the list sorted only if it was already sorted.
            int productImageCount = 1;
            if (myList.Count != 0)
            {
                foreach (SmartProduct actSmartProduct in myList)
                {
                    if (actSmartProduct.DBKey.CompareTo(smartProduct.DBKey) > 0)
                    {
                        break;
                    }
                    productImageCount++;
                }
            }

            // The count exceeds myList.Count only when no stored key was greater. This includes
            // the empty list, where the count stays 1 against 0, so the entry is appended.
            if (productImageCount > myList.Count)
            {
                myList.Add(smartProduct as ProductImage);
            }
            else
            {
                myList.Insert(productImageCount - 1, smartProduct as ProductImage);
            }
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                // A missing entry is logged by the lookup and leaves the reservoir unchanged; a
                // null incoming product is ignored.
                ProductImage productImageAlt = GetSmartProduct(dbKey, true);
                if (productImageAlt == null)
                    return;
                ProductImage productImageNew = smartProduct as ProductImage;
                productImageAlt.UpdateData(productImageNew);
                productImageAlt.DeleteMeFlag = productImageNew.DeleteMeFlag;

                if (testNachUpdate)
                    Util.TestNachUpdate<ProductImage>(productImageAlt, smartProduct);
            }
        }

        /// <summary>
        /// Builds a new list, so changes to it leave myList alone, though the images themselves are
        /// shared.
        /// </summary>
        public List<ProductImage> GetSmartProducts()
        {
            List<ProductImage> productImageReservoir = new List<ProductImage>(myList.Count);

            foreach (SmartProduct smartProduct in myList)
            {
                productImageReservoir.Add(smartProduct as ProductImage);
            }
            return productImageReservoir;
        }

        /// <summary>
        /// An empty key returns null without a log entry. A miss logs the key and the stack trace
        /// when logError is true.
        /// </summary>
        public ProductImage GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if(sp.DBKey.Equals(dBKey))
                {
                    return sp as ProductImage;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ProductImageReservoir mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// A miss is logged before the fallback is returned.
        /// </summary>
        public ProductImage GetSmartProduct(DBKey dBKey, ProductImage fallback)
        {
            ProductImage actProductImage = GetSmartProduct(dBKey);
            if(actProductImage != null)
            {
                return actProductImage;
            }
            return fallback;
        }
    }
}
