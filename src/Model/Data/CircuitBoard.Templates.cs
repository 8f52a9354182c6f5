using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    public partial class CircuitBoard
    {
        /// <summary>
        /// Free flow counter numbers of this node (the number of the given counter included), without
        /// the numbers that other beverage lines still to be saved take on this node.
        /// </summary>
        public List<int> GetFlowCounterCanNodeNumbersAvailable(FlowCounter flowCounter, List<BeverageLine> beverageLines)
        {
            List<int> numbers = GetFlowCounterAvailable(flowCounter == null ? int.MinValue : flowCounter.Number);
            if (beverageLines != null)
            {
                foreach (BeverageLine beverageLine in beverageLines)
                {
                    FlowCounter other = beverageLine.FlowCounter;
                    if (other != null && other != flowCounter && other.CanNode != null && CanNode != null && other.CanNode.BusId == CanNode.BusId)
                    {
                        numbers.Remove(other.Number);
                    }
                }
            }
            return numbers;
        }
    }
}
