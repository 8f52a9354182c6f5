using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class AdditionalValidArticleCtl : SmartProductCtl
    {
        public AdditionalValidArticleCtl(AdditionalValidArticleFactory smartFactory, AdditionalValidArticleReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal AdditionalValidArticleReservoir GetReservoir()
        {
            return smartReservoir as AdditionalValidArticleReservoir;
        }

        /// <summary>
        /// The factory only reads the ids; after loading they are replaced by the stored key and
        /// article.
        /// </summary>
        internal void SetKeysAndDrinkArticles(KeyReservoir keyReservoir, DrinkArticleReservoir drinkArticleReservoir)
        {
            foreach (AdditionalValidArticle additionalValidArticle in GetReservoir().GetSmartProducts())
            {
                if (additionalValidArticle.Key != null && !additionalValidArticle.Key.DBKeyIsEmpty())
                {
                    additionalValidArticle.SetKey(keyReservoir.GetSmartProduct(additionalValidArticle.Key.DBKey, additionalValidArticle.Key));
                }
                if (additionalValidArticle.DrinkArticle != null)
                {
                    additionalValidArticle.SetDrinkArticle(drinkArticleReservoir.GetSmartProduct(additionalValidArticle.DrinkArticle.DBKey, additionalValidArticle.DrinkArticle));
                }
            }
        }

        internal List<AdditionalValidArticle> GetAdditionalValidArticles(Key key)
        {
            if (key == null || key.DBKeyIsEmpty())
            {
                return new List<AdditionalValidArticle>();
            }
            return GetReservoir().GetSmartProducts(key.ModuleNr).FindAll(x => x.Key != null && x.Key.DBKey.Equals(key.DBKey));
        }

        internal List<AdditionalValidArticle> GetAdditionalValidArticles(short moduleNr, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return new List<AdditionalValidArticle>();
            }
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.DrinkArticle != null && x.DrinkArticle.Id == drinkArticle.Id);
        }

        internal AdditionalValidArticle GetAdditionalValidArticle(Key key, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return null;
            }
            return GetAdditionalValidArticles(key).Find(x => x.DrinkArticle != null && x.DrinkArticle.Id == drinkArticle.Id);
        }
    }
}
