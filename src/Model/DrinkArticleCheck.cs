/*
 * Classifies a drink article into a DrinkArticleTypeEnum state and records in two flags whether a
 * key or an additional valid article refers to it. The module overload loads that module's keys
 * and additional valid articles through the DataLoaderFactory and hands them to the list overload,
 * which does the work. The flags are reset at the start of every call, so they describe only the
 * most recent call.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using System.Collections.Generic;

namespace ObsaTra.Model
{
    internal class DrinkArticleCheck
    {
        /// <summary>
        /// Liegt fuer den Artikel ein zugehoeriger Key vor
        /// </summary>
        public bool KnownByKeys { get; private set; }

        /// <summary>
        /// Liegt fuer den Artikel ein zugehoeriger Additional gueltiger Artikel vor
        /// </summary>
        public bool KnownByAdditionalValidArticles { get; private set; }


        public DrinkArticleTypeEnum DetermineState(short moduleNr, DrinkArticle drinkArticle)
        {
            KnownByKeys = false;
            KnownByAdditionalValidArticles = false;

            List<Key> keys = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl(null).GetKeys(moduleNr, drinkArticle);
            List<AdditionalValidArticle> additionalValidArticles = DataLoaderFactory.Instance.GetDataLoader().GetAdditionalValidArticleCtl().GetAdditionalValidArticles(moduleNr, drinkArticle);
            return DetermineState(drinkArticle, keys, additionalValidArticles);
        }

        /// <summary>
        /// Ermittelt den Details Typ eines Artikels.
        /// </summary>
        /// <param name="drinkArticle">bekannter Artikel</param>
        /// <param name="keys">alle vorkommendne Keys</param>
        /// <param name="additionalValidArticles">alle gggf. gueltigen Artikel aus einer pwa Datei.</param>
        public DrinkArticleTypeEnum DetermineState(DrinkArticle drinkArticle, List<Key> keys, List<AdditionalValidArticle> additionalValidArticles)
        {
            KnownByKeys = false;
            KnownByAdditionalValidArticles = false;

            // A null article yields UNKNOWN, and both flags stay false.
            if (drinkArticle == null)
            {
                return DrinkArticleTypeEnum.UNKNOWN;
            }

            var checkType = drinkArticle.Type;
            // These types are returned unchanged without looking at either list, so both flags
            // stay false for them.
            switch (checkType)
            {
                case DrinkArticleTypeEnum.INVALID:
                case DrinkArticleTypeEnum.TAP_POOL:
                case DrinkArticleTypeEnum.POURER:
                case DrinkArticleTypeEnum.SCALE_CONTAINER:
                case DrinkArticleTypeEnum.CODECAP:
                case DrinkArticleTypeEnum.ERROR:
                case DrinkArticleTypeEnum.COUNT:
                case DrinkArticleTypeEnum.MIXDRINK:
                    return checkType;
            }

            // Matching is by Id, not by reference, and entries without an article are skipped.
            // Both lists must be non-null, because foreach over null throws.
            foreach (Key key in keys)
            {
                if ((key.DrinkArticle != null) && (key.DrinkArticle.Id == drinkArticle.Id))
                {
                    KnownByKeys = true;
                    checkType = DrinkArticleTypeEnum.KNOWN;
                    break;
                }
            }
            // This loop also runs after a key match, so both flags can end up true for the same
            // article.
            foreach (AdditionalValidArticle additionalValidArticle in additionalValidArticles)
            {
                if ((additionalValidArticle.DrinkArticle != null) && (additionalValidArticle.DrinkArticle.Id == drinkArticle.Id))
                {
                    KnownByAdditionalValidArticles = true;
                    checkType = DrinkArticleTypeEnum.KNOWN;
                    break;
                }
            }

            // A match turns any remaining type into KNOWN, IGNORED included. Without a match,
            // IGNORED and UNKNOWN pass through and the types not handled above become
            // NOT_ASSIGNED. For example, an unmatched UNKNOWN article stays UNKNOWN.
            if ((checkType != DrinkArticleTypeEnum.IGNORED) && 
                 (checkType != DrinkArticleTypeEnum.UNKNOWN) && 
                 (checkType != DrinkArticleTypeEnum.KNOWN))
            {
                // es handelt sich um nicht zugeordnet
                checkType = DrinkArticleTypeEnum.NOT_ASSIGNED;
            }
            return checkType;
        }
    }
}
