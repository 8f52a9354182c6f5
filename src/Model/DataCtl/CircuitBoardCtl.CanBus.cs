using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public partial class CircuitBoardCtl
    {
        public CircuitBoard GetCircuitBoard(CanNode canNode, bool logError)
        {
            if (canNode != null && canNode.DBKey != null)
            {
                return GetReservoir().GetSmartProduct(canNode.DBKey, logError);
            }
            return null;
        }

        /// <summary>
        /// Board of the module at this bus address, or null.
        /// </summary>
        public CircuitBoard GetCircuitBoardByBusID(short moduleNr, int busId)
        {
            return GetReservoir().GetSmartProducts(moduleNr).Find(x => x.CanNode != null && x.CanNode.BusId == busId);
        }

        public List<CircuitBoard> GetCircuitBoards()
        {
            return GetReservoir().GetSmartProducts();
        }

        public List<CircuitBoard> GetFlowCounterCircuitBoards(short moduleNr)
        {
            return GetFlowCounterCircuitBoards().FindAll(x => x.ModuleNr == moduleNr);
        }

        /// <summary>
        /// First board of the module that still has a free failure input number, or null.
        /// </summary>
        public CircuitBoard GetFirstAvailableCanFailureInputCircuitBoard(short moduleNr)
        {
            foreach (CircuitBoard circuitBoard in GetReservoir().GetSmartProducts(moduleNr).OrderBy(x => x.CanNode.BusId))
            {
                if (circuitBoard.FailureInputsQuantity != 0 && circuitBoard.GetCanFailureInputAvailable(Int32.MinValue).Count != 0)
                {
                    return circuitBoard;
                }
            }
            return null;
        }

        /// <summary>
        /// Node type a new node of this kind of board gets.
        /// </summary>
        public int GetCanNodeTypeEnum(CircuitBoardEnum circuitBoardEnum)
        {
            return CircuitBoardFactory.GetCanNodeType(circuitBoardEnum);
        }

        /// <summary>
        /// The bus is terminated at its last node: the node with the highest bus address of its
        /// module.
        /// </summary>
        public bool IsTerminated(CanNode canNode)
        {
            if (canNode == null || canNode.IsMainModule())
            {
                return false;
            }
            List<CanNode> canNodes = GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProducts(canNode.ModuleNr);
            return canNodes.Count != 0 && canNodes.Max(x => x.BusId) == canNode.BusId;
        }

        public bool IsTerminated(CircuitBoard circuitBoard)
        {
            return circuitBoard != null && IsTerminated(circuitBoard.CanNode);
        }

        /// <summary>
        /// Builds the boards again from the nodes (after nodes were added from other modules).
        /// </summary>
        internal void CrtCircuitBoards(CanNodeCtl canNodeCtl, FlowCounterCtl flowCounterCtl)
        {
            GetReservoir().Clear();
            SetCircuitBoards(canNodeCtl.GetReservoir());
            SetFlowCounters(flowCounterCtl.GetReservoir());
        }

        public CircuitBoard GetFirstScaleCircuitBoard(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr).OrderBy(x => x.CanNode.BusId).FirstOrDefault(x => x.ScalesQuantity != 0);
        }

        public List<CircuitBoard> GetScaleDoorSensorCircuitBoards(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.ScaleDoorSensorsQuantity != 0 && x.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN);
        }
    }
}
