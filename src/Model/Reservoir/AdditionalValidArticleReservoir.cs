using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class AdditionalValidArticleReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as AdditionalValidArticle);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                AdditionalValidArticle reservoirSmartProduct = GetSmartProduct(dbKey);
                AdditionalValidArticle updateSmartProduct = smartProduct as AdditionalValidArticle;
                if (reservoirSmartProduct == null)
                    return;
                if (!ReferenceEquals(reservoirSmartProduct, updateSmartProduct))
                {
                    reservoirSmartProduct.Update(updateSmartProduct);
                }
                reservoirSmartProduct.DeleteMeFlag = updateSmartProduct.DeleteMeFlag;

                if (testNachUpdate)
                    Util.TestNachUpdate(reservoirSmartProduct, smartProduct);
            }
        }

        public List<AdditionalValidArticle> GetSmartProducts()
        {
            List<AdditionalValidArticle> listSmartProducts = new List<AdditionalValidArticle>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as AdditionalValidArticle);
            return listSmartProducts;
        }

        public new List<AdditionalValidArticle> GetSmartProducts(short moduleNr)
        {
            List<AdditionalValidArticle> listSmartProducts = new List<AdditionalValidArticle>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as AdditionalValidArticle);
            }
            return listSmartProducts;
        }

        public AdditionalValidArticle GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as AdditionalValidArticle;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "AdditionalValidArticle mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public AdditionalValidArticle GetSmartProduct(DBKey dBKey, AdditionalValidArticle fallback)
        {
            AdditionalValidArticle smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
