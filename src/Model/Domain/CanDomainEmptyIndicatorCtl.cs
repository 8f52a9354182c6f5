/*
 * Ties an EmptyIndicatorReservoir and a factory to a SmartProductCanDomainCtl. GetReservoir
 * returns that reservoir typed, or null whenever the stored reservoir is of another type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainEmptyIndicatorCtl : SmartProductCanDomainCtl
    {
        public CanDomainEmptyIndicatorCtl(SmartFactory smartFactory, EmptyIndicatorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal EmptyIndicatorReservoir GetReservoir()
        {
            return smartReservoir as EmptyIndicatorReservoir;
        }
    }
}
