/*
 * Holds the flow counters of the domain configuration in a reservoir and finds one by its CAN
 * node's bus id and number.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Flow counters can be used for one single module.
    /// </summary>
    public class CanDomainFlowCounterCtl : SmartProductCanDomainCtl
    {
        public CanDomainFlowCounterCtl(SmartFactory smartFactory, FlowCounterReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal FlowCounterReservoir GetReservoir()
        {
            return smartReservoir as FlowCounterReservoir;
        }
        
        private FlowCounter GetFlowCounterByBus(int busId, int number)
        {
            // Returns the first flow counter whose node bus id and number both match, or null;
            // counters without a CAN node never match.
            return GetReservoir().GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == busId && x.Number == number));
        }
    }
}
