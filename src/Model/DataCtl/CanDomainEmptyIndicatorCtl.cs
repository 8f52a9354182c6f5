/*
 * Holds the empty indicators of the domain configuration in a reservoir and finds one by the bus
 * id of its CAN node together with its number.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Emptyindikators can be used for more than one sigle module.
    /// </summary>
    public class CanDomainEmptyIndicatorCtl : SmartProductCanDomainCtl
    {
        public CanDomainEmptyIndicatorCtl(SmartFactory smartFactory, EmptyIndicatorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal EmptyIndicatorReservoir GetReservoir()
        {
            // The as cast yields null if the base reservoir was set to a reservoir of another
            // type.
            return smartReservoir as EmptyIndicatorReservoir;
        }

        private EmptyIndicator GetEmptyIndicatorByBus(int busId, int number)
        {
            return GetReservoir().GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == busId && x.Number == number));
        }
    }
}
