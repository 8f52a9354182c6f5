/*
 * Combines a ValveReservoir with a factory in a SmartProductCanDomainCtl. GetReservoir returns the
 * stored reservoir cast to ValveReservoir, or null when it holds another type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainValveCtl : SmartProductCanDomainCtl
    {
        public CanDomainValveCtl(SmartFactory smartFactory, ValveReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ValveReservoir GetReservoir()
        {
            return smartReservoir as ValveReservoir;
        }
    }
}
