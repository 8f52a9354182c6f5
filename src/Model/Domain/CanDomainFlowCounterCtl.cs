/*
 * Connects a FlowCounterReservoir and a factory to a SmartProductCanDomainCtl. GetReservoir casts
 * the stored reservoir back to FlowCounterReservoir, which yields null for any other type.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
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
    }
}
