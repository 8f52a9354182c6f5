using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class DrinkArticleReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as DrinkArticle);
            }
        }

        /// <summary>
        /// Überträgt die Werte auf den gespeicherten Artikel, damit bestehende Verweise (Keys, Pools) aktuell bleiben.
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                DrinkArticle drinkArticleAlt = GetSmartProduct(dbKey, true);
                DrinkArticle drinkArticleNew = smartProduct as DrinkArticle;
                if (drinkArticleAlt == null)
                {
                    Add(drinkArticleNew);
                    return;
                }
                if (!ReferenceEquals(drinkArticleAlt, drinkArticleNew))
                {
                    drinkArticleAlt.Update(drinkArticleNew);
                    drinkArticleAlt.DeleteMeFlag = drinkArticleNew.DeleteMeFlag;
                }

                if (testNachUpdate)
                    Util.TestNachUpdate<DrinkArticle>(drinkArticleAlt, smartProduct);
            }
        }

        public List<DrinkArticle> GetSmartProducts()
        {
            List<DrinkArticle> drinkArticles = new List<DrinkArticle>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
            {
                drinkArticles.Add(smartProduct as DrinkArticle);
            }
            return drinkArticles;
        }

        public List<DrinkArticle> GetSmartProducts(DrinkArticleTypeEnum drinkArticleType)
        {
            return GetSmartProducts().Where(x => x.Type == drinkArticleType).ToList();
        }

        public DrinkArticle GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if (sp.DBKey.Key1.Equals(dBKey.Key1))
                {
                    return sp as DrinkArticle;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "DrinkArticle mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public DrinkArticle GetSmartProduct(DBKey dBKey, DrinkArticle fallback)
        {
            DrinkArticle drinkArticle = GetSmartProduct(dBKey);
            if (drinkArticle != null)
            {
                return drinkArticle;
            }
            return fallback;
        }

        public DrinkArticle GetSmartProduct(int id, bool logError = true)
        {
            return GetSmartProduct(new DBKey(id), logError);
        }
    }
}
