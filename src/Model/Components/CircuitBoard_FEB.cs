/*
 * Circuit board model of the FEB kind that adds deep cloning, a lookup of free flow-counter
 * numbers and value equality. Clone builds a new board from this board's CAN node and kind, calls
 * Update with this board, then sets nested parts from their types' Clone helpers. Equals and
 * GetHashCode both use the base board's equality, MaxQuantity and the ordered Blocks, so boards
 * that compare equal also hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

// ReSharper disable InconsistentNaming

namespace ObsaTra.Model.Components
{
    [Serializable]
    public class CircuitBoard_FEB : CircuitBoard, IEquatable<CircuitBoard_FEB>
    {
        public CircuitBoard_FEB(CanNode canNode, CircuitBoardEnum circuitBoardEnum,
            CircuitBoardParam circuitBoardParam)
            : base(canNode, circuitBoardEnum, circuitBoardParam)
        {
        }

        public CircuitBoard_FEB(CanNode canNode, CircuitBoardEnum circuitBoardEnum)
            : base(canNode, circuitBoardEnum)
        {
        }

        public override CircuitBoard Clone()
        {
            CircuitBoard_FEB source = this;
            // Passing this.CanNode here is only a starting point, because SetCanNode below
            // replaces it with the result of CanNode.Clone.
            CircuitBoard_FEB cbrdNew = new CircuitBoard_FEB(this.CanNode, this.CircuitBoardEnum);
            cbrdNew.Update(this);

            cbrdNew.SetCanDisplay(CanDisplay.Clone(this.CanDisplay));
            cbrdNew.SetCanNode(CanNode.Clone(this.CanNode));
            cbrdNew.MDB_CanNode_Master = CanNode.Clone(this.MDB_CanNode_Master);
            cbrdNew.MDB_CanNode_Slave = CanNode.Clone(this.MDB_CanNode_Slave);
            cbrdNew.MaxQuantity = source.MaxQuantity;
            cbrdNew.Blocks = source.Blocks;
            // Door sensors, scales, failure inputs and temperature sensors are added to the new
            // board one at a time, each as the result of its type's Clone.
            foreach (ScaleDoorSensor scaleDoorSensor in this.ScaleDoorSensors)
            {
                cbrdNew.ScaleDoorSensors.Add(ScaleDoorSensor.Clone(scaleDoorSensor));
            }

            foreach (Scale scale in this.Scales)
            {
                cbrdNew.Scales.Add(Scale.Clone(scale));
            }

            foreach(CanFailureInput canFailureInput in this.CanFailureInputs)
            {
                cbrdNew.CanFailureInputs.Add(CanFailureInput.Clone(canFailureInput));
            }

            foreach (CanTempSensor tempSensor in this.CanTempSensors)
            {
                cbrdNew.CanTempSensors.Add(CanTempSensor.Clone(tempSensor));
            }

            return cbrdNew;
        }

        public override List<int> GetFlowCounterCanNodeNumbersAvailable(int oldFlowCounterNumber)
        {
            CanNode canNodeFC = this.CanNode;
            List<FlowCounter> flowCounters = this.GetFlowCounters();

            List<int> flowCounterCanNodesAvailable = new List<int>();

            // Candidate numbers run from 1 to FlowCounterQuantity inclusive, and none exist when
            // the quantity is zero or less. A number is offered if no flow counter uses it, or if
            // it belongs to the counter being edited, given as oldFlowCounterNumber. For example,
            // a quantity of 4 with counters 1 and 3 and an old number of 3 gives [2, 3, 4].
            for (int i = 1; i < this.FlowCounterQuantity + 1; i++)
            {
                FlowCounter actFlowCounter = flowCounters.Find(x => x.Number == i);
                if (actFlowCounter == null || actFlowCounter.Number == oldFlowCounterNumber)
                {
                    flowCounterCanNodesAvailable.Add(i);
                }
            }

            return flowCounterCanNodesAvailable;
        }

        public override bool Equals(object obj)
        {
            // The as cast turns a null or differently typed argument into null, which the typed
            // Equals reports as unequal.
            return this.Equals(obj as CircuitBoard_FEB);
        }

        public bool Equals(CircuitBoard_FEB other)
        {
            // Blocks is compared element by element here, and GetHashCode hashes its elements.
            return other != null && base.Equals(other) && this.MaxQuantity == other.MaxQuantity
                && this.Blocks.SequenceEqual(other.Blocks);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add steps wrap on overflow instead of throwing, and
            // block order changes the hash just as it changes the SequenceEqual result.
            unchecked
            {
                int hashCode = 1581660117;
                hashCode = hashCode * -1521134295 + base.GetHashCode();
                hashCode = hashCode * -1521134295 + this.MaxQuantity.GetHashCode();
                foreach (var block in this.Blocks)
                {
                    hashCode = hashCode * -1521134295 + EqualityComparer<object>.Default.GetHashCode(block);
                }
                return hashCode;
            }
        }
    }
}
