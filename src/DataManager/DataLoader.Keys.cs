using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Getters of the product keys and their parts. Each Ctl is loaded on first use and its
    /// placeholders are then linked to the loaded records.
    /// </summary>
    public partial class DataLoader
    {
        private KeyCtl keyCtl;
        private TapKeyCtl tapKeyCtl;
        private MixSequenceCtl mixSequenceCtl;

        public KeyCtl GetKeyCtl(bool? flag = null)
        {
            if (keyCtl == null)
            {
                KeyFactory keyFactory = GetMajorVersion() >= 49 ? new KeyFactory_49() : new KeyFactory();
                KeyCtl ctl = new KeyCtl(keyFactory, new KeyReservoir());
                keyCtl = LoadCtl(ctl);
                ctl.SetDrinkArticle(ctl.GetReservoir(), GetDrinkArticleCtl().GetReservoir());
                ctl.SetParent(ctl.GetReservoir());
                GetTapKeyCtl();
            }
            return keyCtl;
        }

        public TapKeyCtl GetTapKeyCtl(bool? flag = null)
        {
            if (tapKeyCtl == null)
            {
                TapKeyCtl ctl = new TapKeyCtl(new TapKeyFactory(), new TapKeyReservoir());
                tapKeyCtl = LoadCtl(ctl);
                ctl.SetKeys(ctl.GetReservoir(), GetKeyCtl().GetReservoir());
            }
            return tapKeyCtl;
        }

        public MixSequenceCtl GetMixSequenceCtl(bool? flag = null)
        {
            if (mixSequenceCtl == null)
            {
                MixSequenceCtl ctl = new MixSequenceCtl(new MixSequenceFactory(), new MixSequenceReservoir());
                mixSequenceCtl = LoadCtl(ctl);
                ctl.SetKeys(GetKeyCtl().GetReservoir());
                ctl.SetTapLayouts(GetTapLayoutCtl().GetReservoir());
            }
            return mixSequenceCtl;
        }
    }
}
