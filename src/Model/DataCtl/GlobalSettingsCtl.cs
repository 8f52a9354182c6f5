using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class GlobalSettingsCtl : SmartProductCtl
    {
        public GlobalSettingsCtl(GlobalSettingsFactory smartFactory, GlobalSettingsReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal GlobalSettingsReservoir GetReservoir()
        {
            return smartReservoir as GlobalSettingsReservoir;
        }

        /// <summary>
        /// The settings carry their name as key from the start, so a record not stored yet is
        /// inserted instead of updated.
        /// </summary>
        internal override bool Alter(SmartProduct smartProduct)
        {
            if (smartProduct != null && !smartProduct.DeleteMeFlag && GetReservoir().GetSmartProduct(smartProduct.DBKey, false) == null)
            {
                return Insert(smartProduct);
            }
            return base.Alter(smartProduct);
        }
    }
}
