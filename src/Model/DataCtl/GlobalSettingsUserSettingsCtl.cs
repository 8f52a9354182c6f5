using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// The global settings as edited on the user settings page: same records, factory and
    /// reservoir as the GlobalSettingsCtl it is made from.
    /// </summary>
    public class GlobalSettingsUserSettingsCtl : SmartProductCtl
    {
        public GlobalSettingsUserSettingsCtl(GlobalSettingsCtl globalSettingsCtl)
        {
            SetReservoir(globalSettingsCtl.GetReservoir());
            SetFactory(globalSettingsCtl.GetFactory());
        }

        internal GlobalSettingsReservoir GetReservoir()
        {
            return smartReservoir as GlobalSettingsReservoir;
        }
    }
}
