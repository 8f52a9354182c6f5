/*
 * Holds the valves of the domain configuration in a reservoir and finds one by its CAN node's bus
 * id and number.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Valves can be used for more than one sigle module.
    /// </summary>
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

        private Valve GetValveByBus(int busId, int number)
        {
            // Valves without a CAN node are skipped; the first match, or null, is returned.
            return GetReservoir().GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == busId && x.Number == number));
        }
    }
}
