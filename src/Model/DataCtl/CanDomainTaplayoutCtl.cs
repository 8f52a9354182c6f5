/*
 * Matches and relinks tap layouts of the domain configuration by CAN address. Two lookups pick the
 * layout of one module that corresponds to a master layout, either by comparing the CAN addresses
 * of its parts or by an id field. The Set...ByBus methods walk a list of layouts and replace each
 * layout's valve, flow counter or empty indicator with the part that has the same bus id and
 * number in another source, so the layouts end up referring to that source's objects.
 */
using System.Collections.Generic;
using ObsaTra.Model.ConfigModule;
using ObsaTra.Model.Data;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Taps can be used for one single module.
    /// </summary>
    public class CanDomainTapLayoutCtl : SmartProductCanDomainCtl
    {
        public CanDomainTapLayoutCtl(SmartFactory smartFactory, TapLayoutReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal TapLayoutReservoir GetReservoir()
        {
            return smartReservoir as TapLayoutReservoir;
        }

        internal TapLayout GetTapLayoutXYZ(int moduleNr, TapLayout tapLayoutMaster)
        {
            // Stays null when no layout of the module matches; the loop does not stop at a match,
            // so the last matching layout in reservoir order is returned.
            TapLayout foundSmart = null;
            
            foreach (var item in GetReservoir().GetSmartProducts())
            {
                if (item.ModuleNr == moduleNr)
                {
                    LogWriter.Instance.Log(MessageType.INFO, item.ToString());
                    if (item.Valve != null && item.Valve.CanNode != null && item.Valve.CanNode.BusId == 24 && item.Valve.Number == 2)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "löksdflök");
                    }
                    // A master that has a valve is matched by the valve's CAN address alone;
                    // otherwise the flow counter, empty indicator and valve addresses and the
                    // layout type must all agree.
                    if (tapLayoutMaster.Valve != null)
                    {
                        if (SmartCanAddress.EqaulCan(tapLayoutMaster.Valve, item.Valve))
                        {
                            foundSmart = item;
                        }
                    }
                    else if (SmartCanAddress.EqaulCan(tapLayoutMaster.FlowCounter, item.FlowCounter)
                        && SmartCanAddress.EqaulCan(tapLayoutMaster.EmptyIndicator, item.EmptyIndicator)
                        && SmartCanAddress.EqaulCan(tapLayoutMaster.Valve, item.Valve)
                        && tapLayoutMaster.Type == item.Type)
                    {
                        foundSmart = item;
                    }
                }

            }
            return foundSmart;
        }

        /// <summary>
        /// Unlike GetTapLayoutXYZ, this returns the first layout of the module whose
        /// _Domain_Ding_Erinnerungs_Id equals the master's Id, or null when there is none.
        /// </summary>
        internal TapLayout GetTapLayoutBy_Domain_Ding_Erinnerungs_Id(int moduleNr, TapLayout tapLayoutMaster)
        {
            foreach (var item in GetReservoir().GetSmartProducts())
            {
                if (item.ModuleNr == moduleNr)
                {
                    LogWriter.Instance.Log(MessageType.INFO, item.ToString());
                    if (item.Valve != null && item.Valve.CanNode != null && item.Valve.CanNode.BusId == 24 && item.Valve.Number == 2)
                    {
                        LogWriter.Instance.Log(MessageType.INFO, "löksdflök");
                    }
                    if (tapLayoutMaster.Id == item._Domain_Ding_Erinnerungs_Id)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private TapLayout GetTapLayoutByBus(int busId, int number)
        {
            // Looks up a layout by its own CAN node's bus id and number; the first match, or null,
            // is returned.
            return GetReservoir().GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == busId && x.Number == number));
        }


        internal void  SetEmptyIndicatorByBus(EmptyIndicatorReservoir sourceDomain, EmptyIndicatorReservoir sourceModule, List<TapLayout> tapLayouts)
        {
            foreach (var item in tapLayouts)
            {
                if (item.EmptyIndicator != null)
                {
                    // The layout's current empty indicator is resolved in the domain reservoir by
                    // its DBKey to get its node bus id and number, which then select the
                    // replacement through the data loader's empty indicator controller.
                    EmptyIndicator source = sourceDomain.GetSmartProduct(item.EmptyIndicator.DBKey, true);
                    EmptyIndicator emptyIndicator = GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(source.CanNode.BusId, source.Number);
                    item.SetEmptyIndicator(emptyIndicator);
                }
            }
        }

        internal void SetValveByBus(ValveReservoir source, List<TapLayout> tapLayouts)
        {
            foreach (var item in tapLayouts)
            {
                // Valve and flow counter mapping is gated on the layout having that part, and uses
                // the part's own node bus id and number as the key.
                if (item.Valve != null && item.Valve.CanNode != null)
                {
                    // Find yields the first source valve on the same bus id with the same number,
                    // or null when there is none, and that result is passed to SetValve as is.
                    item.SetValve(source.GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == item.Valve.CanNode.BusId && x.Number == item.Valve.Number)));
                }
            }
        }

        internal void SetFlowCounterByBus(FlowCounterReservoir source, List<TapLayout> tapLayouts)
        {
            foreach (var item in tapLayouts)
            {
                if (item.FlowCounter != null && item.FlowCounter.CanNode != null)
                {
                    // Same mapping as for valves: the first source flow counter with a matching
                    // bus id and number, or null, replaces the layout's counter.
                    item.SetFlowCounter(source.GetSmartProducts().Find(x => (x.CanNode != null && x.CanNode.BusId == item.FlowCounter.CanNode.BusId && x.Number == item.FlowCounter.Number)));
                }
            }
        }

    }
}
