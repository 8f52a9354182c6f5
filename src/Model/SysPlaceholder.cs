using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    /// <summary>
    /// Platzhalter für nicht zugeordnete Werte in Auswahllisten.
    /// </summary>
    internal static class SysPlaceholder
    {
        /// <summary>
        /// Die Getränkegruppe "nicht zugeordnet" (dieselbe Instanz wie in GetSmartProducts(POOL, true)).
        /// </summary>
        internal static DrinkArticleGroup NoDrinkArticleGroup
        {
            get
            {
                return DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleGroupsCtl().NotAssigned(DrinkArticleGroupTypeEnum.POOL);
            }
        }
    }
}
