using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class FlowCounterCtl : SmartProductCtl
    {
        public FlowCounterCtl(FlowCounterFactory smartFactory, FlowCounterReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public FlowCounterReservoir GetReservoir()
        {
            return smartReservoir as FlowCounterReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (FlowCounter flowCounter in GetReservoir().GetSmartProducts())
            {
                if (flowCounter.CanNode != null)
                {
                    flowCounter.SetCanNode(canNodeReservoir.GetSmartProduct(flowCounter.CanNode.DBKey, flowCounter.CanNode));
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "FlowCounterCtl.SetCanNodes: CanNode konnte nicht geladen werden", flowCounter);
                }
            }
        }

        internal void SetFlowCounterTemplates(FlowCounterTemplateReservoir flowCounterTemplateReservoir)
        {
            foreach (FlowCounter flowCounter in GetReservoir().GetSmartProducts())
            {
                if (flowCounter.FlowCounterTemplate != null)
                {
                    flowCounter.SetFlowCounterTemplate(flowCounterTemplateReservoir.GetSmartProduct(flowCounter.FlowCounterTemplate.DBKey, flowCounter.FlowCounterTemplate));
                }
            }
        }

        internal List<FlowCounter> GetFlowCounters(CanNode canNode)
        {
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        internal FlowCounter GetFlowCounterByBus(FlowCounterReservoir flowCounterReservoir, int busId, int number)
        {
            return flowCounterReservoir.GetSmartProducts().Find(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        /// <summary>
        /// Counters on a Holzfass board belong to that board: type and calibration are fixed and
        /// they cannot be deleted on their own.
        /// </summary>
        internal bool IsFixedByHolzfass(FlowCounter flowCounter)
        {
            if (flowCounter == null || flowCounter.CanNode == null)
            {
                return false;
            }
            CircuitBoard circuitBoard = GetDataLoader().GetCircuitBoardCtl().GetCircuitBoard(flowCounter.CanNode);
            return circuitBoard != null && circuitBoard.CircuitBoardEnum == CircuitBoardEnum.HOLZFASS;
        }

        internal bool CanDelete(FlowCounter flowCounter)
        {
            return !IsFixedByHolzfass(flowCounter);
        }

        internal bool CanDeleteInMultiselect(FlowCounter flowCounter)
        {
            return CanDelete(flowCounter);
        }

        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            if (!(smartProduct is FlowCounter flowCounter))
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct == null ? "null" : smartProduct.GetTechnicalDescription()).Replace("{1}", "FlowCounter"));
                return;
            }
            if (flowCounter.CanNode == null)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.CanNodeRemoved);
                return;
            }
            foreach (FlowCounter other in GetFlowCounters(flowCounter.CanNode))
            {
                if (other.Number == flowCounter.Number && !other.DBKey.Equals(flowCounter.DBKey))
                {
                    errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.ValueAlredyExistsFor.Replace("{0}", Ausgabetexte.Number + " " + flowCounter.Number).Replace("{1}", flowCounter.CanNode.DisplayMember));
                }
            }
        }

        /// <summary>
        /// Deleting a counter also clears it from the tap layouts.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            FlowCounter flowCounter = smartProduct as FlowCounter;
            if (flowCounter == null)
            {
                return false;
            }
            if (preReporting == null)
            {
                TapLayoutCtl tapLayoutCtl = GetDataLoader().GetTapLayoutCtl();
                foreach (TapLayout tapLayout in tapLayoutCtl.GetTapLayouts(flowCounter))
                {
                    tapLayout.SetFlowCounter(null);
                    tapLayoutCtl.Update(tapLayout, tapLayout.DBKey);
                }
            }
            return base.Delete(flowCounter, preReporting);
        }
    }
}
