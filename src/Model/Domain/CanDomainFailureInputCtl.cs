/*
 * Binds a CanFailureInputReservoir and a factory to a SmartProductCanDomainCtl. GetReservoir gives
 * the reservoir back as that type, or null if the stored one is of a different type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainFailureInputCtl : SmartProductCanDomainCtl
    {
        public CanDomainFailureInputCtl(SmartFactory smartFactory, CanFailureInputReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CanFailureInputReservoir GetReservoir()
        {
            return smartReservoir as CanFailureInputReservoir;
        }
    }
}
