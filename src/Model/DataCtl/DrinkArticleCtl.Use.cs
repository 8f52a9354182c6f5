using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    public partial class DrinkArticleCtl
    {
        /// <summary>
        /// Ermittelt die Art des Artikels aus seiner Verwendung (Keys, zusätzlich gültige Artikel) im Modul neu
        /// und speichert sie, wenn sie sich geändert hat.
        /// </summary>
        public bool UpdateArticleTypeAndUse(short moduleNr, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null || drinkArticle.DBKeyIsEmpty())
            {
                return false;
            }
            DrinkArticle stored = GetReservoir().GetSmartProduct(drinkArticle.DBKey, false);
            if (stored == null)
            {
                return false;
            }
            DrinkArticleTypeEnum newType = new DrinkArticleCheck().DetermineState(moduleNr, stored);
            if (newType == stored.Type)
            {
                return true;
            }
            DrinkArticle edit = DrinkArticle.Clone(stored);
            edit.SetType(newType);
            if (Update(edit, edit.DBKey))
            {
                drinkArticle.SetType(newType);
                return true;
            }
            return false;
        }

        public bool UpdateArticleStateAndUse(DrinkArticle drinkArticle)
        {
            return UpdateArticleTypeAndUse(DataLoaderFactory.Instance.GetActiveModuleNr(), drinkArticle);
        }
    }
}
