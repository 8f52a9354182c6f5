using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class TapPoolCtl : SmartProductCtl
    {
        public TapPoolCtl(TapPoolFactory smartFactory, TapPoolReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public TapPoolReservoir GetReservoir()
        {
            return smartReservoir as TapPoolReservoir;
        }

        /// <summary>
        /// Swaps the loaded placeholder articles for the articles of drinkArticleReservoir.
        /// </summary>
        internal void SetDrinkArticle(DrinkArticleReservoir drinkArticleReservoir)
        {
            foreach (TapPool tapPool in GetReservoir().GetSmartProducts())
            {
                if (tapPool.DrinkArticle != null)
                {
                    DrinkArticle drinkArticle = drinkArticleReservoir.GetSmartProduct(tapPool.DrinkArticle.DBKey, false);
                    if (drinkArticle != null)
                    {
                        tapPool.SetDrinkArticle(drinkArticle);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the loaded placeholder billing keys for the keys of keyReservoir.
        /// </summary>
        internal void SetBillableKeys(KeyReservoir keyReservoir)
        {
            foreach (TapPool tapPool in GetReservoir().GetSmartProducts())
            {
                if (tapPool.BillableKey != null)
                {
                    Key key = keyReservoir.GetSmartProduct(tapPool.BillableKey.DBKey, false);
                    if (key != null)
                    {
                        tapPool.SetBillableKey(key);
                    }
                }
            }
        }

        /// <summary>
        /// First tap pool of the module that pours this article, or null.
        /// </summary>
        internal TapPool GetTapPool(short moduleNr, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(moduleNr).Find(x => x.DrinkArticle != null && x.DrinkArticle.Id == drinkArticle.Id);
        }

        /// <summary>
        /// Deleting a tap pool also clears it from the tap layouts.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            TapPool tapPool = smartProduct as TapPool;
            if (tapPool == null)
            {
                return false;
            }
            if (preReporting == null)
            {
                TapLayoutCtl tapLayoutCtl = GetDataLoader().GetTapLayoutCtl();
                foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts(tapPool.ModuleNr).FindAll(x => x.TapPool != null && x.TapPool.DBKey.Equals(tapPool.DBKey)))
                {
                    tapLayout.SetTapPool(null);
                    tapLayoutCtl.Update(tapLayout, tapLayout.DBKey);
                }
            }
            return base.Delete(tapPool, preReporting);
        }
    }
}
