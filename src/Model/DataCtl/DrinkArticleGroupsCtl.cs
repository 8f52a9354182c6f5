using System;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Warengruppen (PRODUCT) und Getränkegruppen (POOL) der Getränkeartikel.
    /// </summary>
    public class DrinkArticleGroupsCtl : SmartProductCtl
    {
        public DrinkArticleGroupsCtl(DrinkArticleGroupFactory smartFactory, DrinkArticleGroupReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public DrinkArticleGroupReservoir GetReservoir()
        {
            return smartReservoir as DrinkArticleGroupReservoir;
        }

        public DrinkArticleGroup NotAssigned(DrinkArticleGroupTypeEnum type)
        {
            return GetReservoir().NotAssigned(type);
        }

        /// <summary>
        /// Gruppe der Art mit der Nummer; ohne Treffer die Gruppe "nicht zugeordnet".
        /// </summary>
        public DrinkArticleGroup GetDrinkArticleGroup(DrinkArticleGroupTypeEnum type, int number)
        {
            DrinkArticleGroup drinkArticleGroup = GetReservoir().GetSmartProducts(type).FirstOrDefault(x => x.Number == number);
            return drinkArticleGroup ?? NotAssigned(type);
        }

        /// <summary>
        /// Gruppe der Art mit dem Namen (ohne Gross-/Kleinschreibung); ohne Treffer die Gruppe "nicht zugeordnet".
        /// </summary>
        public DrinkArticleGroup GetDrinkArticleGroup(DrinkArticleGroupTypeEnum type, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return NotAssigned(type);
            }
            DrinkArticleGroup drinkArticleGroup = GetReservoir().GetSmartProducts(type)
                .FirstOrDefault(x => x.Name != null && string.Equals(x.Name.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase));
            return drinkArticleGroup ?? NotAssigned(type);
        }

        /// <summary>
        /// Nächste freie Gruppennummer der Art.
        /// </summary>
        public int GetNextNumber(DrinkArticleGroupTypeEnum type)
        {
            var numbers = GetReservoir().GetSmartProducts(type).Where(x => x.Number != Int32.MinValue).Select(x => x.Number).ToList();
            return numbers.Count == 0 ? 1 : Math.Max(numbers.Max() + 1, 1);
        }

        /// <summary>
        /// Löscht eine Gruppe; die Artikel der Gruppe werden der Gruppe "nicht zugeordnet" zugewiesen.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            DrinkArticleGroup drinkArticleGroup = smartProduct as DrinkArticleGroup;
            if (drinkArticleGroup == null || !drinkArticleGroup.Deleteable)
            {
                return false;
            }
            if (preReporting == null)
            {
                DrinkArticleCtl drinkArticleCtl = GetDataLoader().GetDrinkArticleCtl();
                foreach (DrinkArticle drinkArticle in drinkArticleCtl.GetReservoir().GetSmartProducts()
                    .Where(x => x.DrinkArticleGroup != null && x.DrinkArticleGroup.Id == drinkArticleGroup.Id).ToList())
                {
                    DrinkArticle edit = DrinkArticle.Clone(drinkArticle);
                    edit.DrinkArticleGroup = NotAssigned(drinkArticleGroup.Type);
                    drinkArticleCtl.Update(edit, edit.DBKey);
                }
            }
            return base.Delete(smartProduct, preReporting);
        }
    }
}
