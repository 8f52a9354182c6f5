using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Serviceboard für IOMANAGER FEB, für Argumente der Argumente Beschreibung
    /// bitte im Service nachlesen
    /// </summary>
    [Serializable]
    public class CircuitBoard_FEB : CircuitBoard, IEquatable<CircuitBoard_FEB>
    {
        #region member

        public int MaxQuantity { get; set; }

        /// <summary>
        /// Array mit Anzahl Anschlüsse je definierte Module
        /// 0 = Max Anzahl Durchlaufzählerports
        /// 1 = Max Anzahl Taster (Programmwahl)
        /// 2 = Max Anzahl Anzeigen
        /// 3 = Max Anzahl Ventilports
        /// 4 = Max Anzahl Durchlaufzählerports
        /// 5 = Max Anzahl Zählwerkdatensätze
        /// </summary>
        public int[] Blocks { get; set; }
        #endregion

        public CircuitBoard_FEB(CanNode canNode, CircuitBoardEnum circuitBoardEnum) : base(canNode, circuitBoardEnum)
        {
        }

        /// <summary>
        /// Verfügbare DLZ für ein Board werden zurückgegeben
        /// </summary>
        /// <param name="oldFlowCounterNumber"></param>
        /// <returns></returns>
        public override List<int> GetFlowCounterAvailable(int oldFlowCounterNumber)
        {
            int valveCount = this.GetValves().Count;
            CanNode canNode = this.CanNode;
            List<FlowCounter> flowCounter = this.GetFlowCounters();
            List<int> result = new List<int>();
            // Flow-counter numbers are 1-based, so the loop runs from 1 through
            // FlowCounterQuantity inclusive. With a quantity of 4 it checks 1, 2, 3 and 4.
            for (int i = 1; i < FlowCounterQuantity + 1; i++)
            {
                FlowCounter f = flowCounter.Find(x =>
                x.Number == i

                );
                // A number is offered if no counter on this board holds it, or if it is the
                // caller's current number, so the existing choice stays selectable.
                if (f == null || f.Number == oldFlowCounterNumber)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        #region equals
        public override bool Equals(object obj)
        {
            return Equals(obj as CircuitBoard_FEB);
        }

        public bool Equals(CircuitBoard_FEB other)
        {
            // Blocks is compared element by element, so equal slot counts in separate arrays
            // match. Two null Blocks are equal; a null Blocks on one side only is not.
            return other != null &&
                   base.Equals((CircuitBoard)other) &&
                   MaxQuantity == other.MaxQuantity &&
                   (Blocks == null ? other.Blocks == null : other.Blocks != null && Blocks.SequenceEqual(other.Blocks));
        }

        public override int GetHashCode()
        {
            int hashCode = 1581660117;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + MaxQuantity.GetHashCode();
            hashCode = hashCode * -1521134295 + (Blocks == null ? 0 : Blocks.Aggregate(17, (h, b) => unchecked(h * 31 + b)));
            return hashCode;
        }

        #endregion

    }
}
