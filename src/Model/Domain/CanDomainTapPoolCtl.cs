/*
 * Holds a TapPoolReservoir and a factory in a SmartProductCanDomainCtl. GetReservoir returns the
 * stored reservoir cast to TapPoolReservoir, or null if it is of any other type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainTapPoolCtl : SmartProductCanDomainCtl
    {
        public CanDomainTapPoolCtl(SmartFactory smartFactory, TapPoolReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal TapPoolReservoir GetReservoir()
        {
            return smartReservoir as TapPoolReservoir;
        }

    }
}
