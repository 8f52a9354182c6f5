using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private DrinkArticleCtl drinkArticleCtl;
        private DrinkArticleGroupsCtl drinkArticleGroupsCtl;
        private SmartImageCtl smartImageCtl;

        public DrinkArticleCtl GetDrinkArticleCtl(bool? flag = null)
        {
            if (drinkArticleCtl == null || flag == true)
            {
                drinkArticleCtl = LoadCtl(new DrinkArticleCtl(new DrinkArticleFactory(), new DrinkArticleReservoir()), DbId.CONFIG_GLOBAL);
                drinkArticleCtl.SetDrinkArticleGroups(GetDrinkArticleGroupsCtl().GetReservoir());
            }
            return drinkArticleCtl;
        }

        public DrinkArticleGroupsCtl GetDrinkArticleGroupsCtl(bool? flag = null)
        {
            if (drinkArticleGroupsCtl == null || flag == true)
            {
                drinkArticleGroupsCtl = LoadCtl(new DrinkArticleGroupsCtl(new DrinkArticleGroupFactory(), new DrinkArticleGroupReservoir()), DbId.CONFIG_GLOBAL);
                drinkArticleCtl?.SetDrinkArticleGroups(drinkArticleGroupsCtl.GetReservoir());
            }
            return drinkArticleGroupsCtl;
        }

        public SmartImageCtl GetSmartImageCtl(bool? flag = null)
        {
            if (smartImageCtl == null || flag == true)
            {
                smartImageCtl = LoadCtl(new SmartImageCtl(new ImageFactory(), new SmartImageReservoir()), DbId.CONFIG_IMAGES);
            }
            return smartImageCtl;
        }
    }
}
