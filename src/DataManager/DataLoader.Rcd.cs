using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private RcdArticleCtl rcdArticleCtl;

        public RcdArticleCtl GetRcdArticleCtl(bool? flag = null)
        {
            if (rcdArticleCtl == null || flag == true)
            {
                rcdArticleCtl = new RcdArticleCtl(new RcdArticleReservoir());
            }
            return rcdArticleCtl;
        }
    }
}
