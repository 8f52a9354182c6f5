/*
 * Pairs a ScaleReservoir with a factory in a SmartProductCanDomainCtl. GetReservoir returns the
 * stored reservoir as a ScaleReservoir, or null when it is of another type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainScaleCtl : SmartProductCanDomainCtl
    {
        public CanDomainScaleCtl(SmartFactory smartFactory, ScaleReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ScaleReservoir GetReservoir()
        {
            return smartReservoir as ScaleReservoir;
        }
    }
}
