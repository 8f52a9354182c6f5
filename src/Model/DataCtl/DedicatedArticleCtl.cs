using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Fest zugeordnete Artikel (Folgeartikel) der Tasten aller Module.
    /// </summary>
    public class DedicatedArticleCtl : SmartProductCtl
    {
        public DedicatedArticleCtl(DedicatedArticleFactory smartFactory, DedicatedArticleReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public DedicatedArticleReservoir GetReservoir()
        {
            return smartReservoir as DedicatedArticleReservoir;
        }

        /// <summary>
        /// Die Artikel der Taste (leer ohne Taste).
        /// </summary>
        public List<DedicatedArticle> GetDedicatedArticles(Key key)
        {
            if (key == null || key.DBKey.IsEmpty)
            {
                return new List<DedicatedArticle>();
            }
            return GetReservoir().GetSmartProducts().Where(x => x.Key != null && x.Key.DBKey.Equals(key.DBKey)).ToList();
        }

        /// <summary>
        /// Hat die Taste Folgekredite (Artikel, die keine Code-Cap-Artikel sind)?
        /// </summary>
        public bool HasFollowLoans(Key key)
        {
            return GetDedicatedArticles(key).Any(x => x.DrinkArticle == null || x.DrinkArticle.Type != DrinkArticleTypeEnum.CODECAP);
        }

        /// <summary>
        /// Ersetzt die beim Laden angelegten Tasten-Platzhalter durch die Tasten des Reservoirs.
        /// </summary>
        public void SetKey(DedicatedArticleReservoir dedicatedArticleReservoir, KeyReservoir keyReservoir)
        {
            foreach (DedicatedArticle dedicatedArticle in dedicatedArticleReservoir.GetSmartProducts())
            {
                if (dedicatedArticle.Key != null)
                {
                    dedicatedArticle.SetKey(keyReservoir.GetSmartProduct(dedicatedArticle.Key.DBKey, dedicatedArticle.Key));
                }
            }
        }

        /// <summary>
        /// Ersetzt die beim Laden angelegten Artikel-Platzhalter durch die Artikel des Reservoirs.
        /// </summary>
        public void SetDrinkArticle(DedicatedArticleReservoir dedicatedArticleReservoir, DrinkArticleReservoir drinkArticleReservoir)
        {
            foreach (DedicatedArticle dedicatedArticle in dedicatedArticleReservoir.GetSmartProducts())
            {
                if (dedicatedArticle.DrinkArticle != null)
                {
                    dedicatedArticle.SetDrinkArticle(drinkArticleReservoir.GetSmartProduct(dedicatedArticle.DrinkArticle.DBKey, dedicatedArticle.DrinkArticle));
                }
            }
        }

        /// <summary>
        /// Nimmt einen Datensatz eines anderen Moduls der Domäne in die Liste auf (ohne Datenbankzugriff).
        /// </summary>
        public void AddDomaintProduc(DedicatedArticle dedicatedArticle)
        {
            if (dedicatedArticle != null && GetReservoir().GetSmartProduct(dedicatedArticle.DBKey, false) == null)
            {
                GetReservoir().Add(dedicatedArticle);
            }
        }

        /// <summary>
        /// Liest den Datensatz neu aus der Datenbank seines Moduls und verknüpft Taste und Artikel wieder.
        /// </summary>
        internal override void ReloadData(SmartProduct smartProduct)
        {
            DedicatedArticle dedicatedArticle = smartProduct as DedicatedArticle;
            if (dedicatedArticle == null || dedicatedArticle.DBKey.IsEmpty)
            {
                return;
            }
            base.ReloadData(dedicatedArticle);
            DedicatedArticle stored = GetReservoir().GetSmartProduct(dedicatedArticle.DBKey, false);
            if (stored == null)
            {
                return;
            }
            if (stored.Key != null)
            {
                stored.SetKey(GetDataLoader().GetKeyCtl().GetReservoir(false).GetSmartProduct(stored.Key.DBKey, stored.Key));
            }
            if (stored.DrinkArticle != null)
            {
                stored.SetDrinkArticle(GetDataLoader().GetDrinkArticleCtl().GetReservoir().GetSmartProduct(stored.DrinkArticle.DBKey, stored.DrinkArticle));
            }
            if (!ReferenceEquals(stored, dedicatedArticle))
            {
                dedicatedArticle.Update(stored);
            }
        }
    }
}
