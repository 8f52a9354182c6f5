/*
 * Stores RcdArticle items in the inherited myList and finds them by DBKey. Update works as an
 * upsert. For a known key it copies DeleteMeFlag and replaces the stored article's product key
 * list with the incoming entries. For an unknown key it adds the incoming article itself. Lookups
 * and the list copy behave like those of the cash ticket printer reservoir, including a logged
 * stack trace on a miss.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class RcdArticleReservoirDeleteMe : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ObsaTra.Model.Components.RcdArticle);
        }

        /// <summary>
        /// Aktualisiert den Artikel...  überschreibt aber nicht das alles 
        /// </summary>
        /// <param name="smartProduct"></param>
        /// <param name="dbKey"></param>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            ObsaTra.Model.Components.RcdArticle foreignRcdArticle = smartProduct as ObsaTra.Model.Components.RcdArticle;
            // The lookup logs an error on a miss even when the article is then added below,
            // because logError keeps its default of true.
            ObsaTra.Model.Components.RcdArticle myRcdArticle = GetSmartProduct(dbKey);

            // Es scheint ein anderer entsprechender Artikel vorhanden zu sein, somit können wir den synchronisieren...
            if (myRcdArticle != null)
            {
                myRcdArticle.DeleteMeFlag = foreignRcdArticle.DeleteMeFlag; // Das Flag für löschen muss synchronisiert werden

                // The stored list is emptied and refilled with the incoming key objects, which are
                // shared, not cloned. The stored and incoming articles must not share one list, or
                // Clear would empty it before anything is copied.
                myRcdArticle.RctProductKeys.Clear();
                foreach (ObsaTra.Model.Components.RcdProductKey tempRcdProductKey in foreignRcdArticle.RctProductKeys)
                    myRcdArticle.RctProductKeys.Add(tempRcdProductKey);
            }
            else
            {
                // The incoming object itself becomes the stored entry, so later edits to it show
                // in the reservoir.
                Add(foreignRcdArticle);
            }
        }

        public List<ObsaTra.Model.Components.RcdArticle> GetSmartProducts()
        {
            List<ObsaTra.Model.Components.RcdArticle> listSmartProducts = new List<ObsaTra.Model.Components.RcdArticle>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ObsaTra.Model.Components.RcdArticle);
            return listSmartProducts;
        }

        public ObsaTra.Model.Components.RcdArticle GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ObsaTra.Model.Components.RcdArticle;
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
        /// Falls back only after the logging lookup has run, so a miss is logged even when a
        /// fallback is given.
        /// </summary>
        public ObsaTra.Model.Components.RcdArticle GetSmartProduct(DBKey dBKey, ObsaTra.Model.Components.RcdArticle fallback)
        {
            ObsaTra.Model.Components.RcdArticle smartProduct = GetSmartProduct(dBKey);
            if (smartProduct!=null)
                return smartProduct;
            return fallback;
        }
    }
}
