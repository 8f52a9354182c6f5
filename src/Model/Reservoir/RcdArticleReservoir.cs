/*
 * Holds RcdArticle objects in the inherited myList and looks them up linearly by DBKey. Unlike the
 * add-only path, Update works as an upsert. It refreshes a stored article in place, or adds the
 * incoming one when no entry has the key.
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
    public class RcdArticleReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as RcdArticle);
            }
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            RcdArticle argRcdArticle = smartProduct as RcdArticle;
            RcdArticle actRcdArticle = GetSmartProduct(dbKey, true);
            if (actRcdArticle != null)
            {
                // The delete flag and the drink article are copied onto the stored object, so
                // references to it stay valid.
                actRcdArticle.DeleteMeFlag = argRcdArticle.DeleteMeFlag;
                actRcdArticle.SetDrinkArticle(argRcdArticle.DrinkArticle);
                // Clearing and refilling keeps the stored article's own RcdProducts collection, so
                // holders of that collection see the new items. The items are shared with the
                // incoming article.
                actRcdArticle.RcdProducts.Clear();
                foreach(RctProduct argProduct in argRcdArticle.RcdProducts)
                {
                    actRcdArticle.RcdProducts.Add(argProduct);
                }
            }
            else
            {
                // On a miss the incoming object itself becomes the stored entry. GetSmartProduct
                // has already logged the miss as an error by this point.
                Add(argRcdArticle);
            }
        }

        /// <summary>
        /// A new list in reservoir order; adding or removing entries in it does not change the
        /// reservoir.
        /// </summary>
        public List<RcdArticle> GetSmartProducts()
        {
            List<RcdArticle> rcdArticleReservoir = new List<RcdArticle>(myList.Count);

            foreach (SmartProduct smartProduct in myList)
            {
                rcdArticleReservoir.Add(smartProduct as RcdArticle);
            }
            return rcdArticleReservoir;
        }

        /// <summary>
        /// An empty key returns null at once. Otherwise the first entry with an equal DBKey wins,
        /// and a miss is logged with a stack trace unless logError is false.
        /// </summary>
        public RcdArticle GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if(sp.DBKey.Equals(dBKey))
                {
                    return sp as RcdArticle;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "RcdArticle mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// The miss is logged before the fallback is returned.
        /// </summary>
        public RcdArticle GetSmartProduct(DBKey dBKey, RcdArticle fallback)
        {
            RcdArticle actRcdArticle = GetSmartProduct(dBKey);
            if(actRcdArticle != null)
            {
                return actRcdArticle;
            }
            return fallback;
        }
    }
}
