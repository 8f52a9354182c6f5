using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private DedicatedArticleCtl dedicatedArticleCtl;

        public DedicatedArticleCtl GetDedicatedArticleCtl(bool? flag = null)
        {
            if (dedicatedArticleCtl == null || flag == true)
            {
                dedicatedArticleCtl = LoadCtl(new DedicatedArticleCtl(new DedicatedArticleFactory(), new DedicatedArticleReservoir()));
                dedicatedArticleCtl.SetKey(dedicatedArticleCtl.GetReservoir(), GetKeyCtl().GetReservoir(false));
                dedicatedArticleCtl.SetDrinkArticle(dedicatedArticleCtl.GetReservoir(), GetDrinkArticleCtl().GetReservoir());
            }
            return dedicatedArticleCtl;
        }
    }
}
