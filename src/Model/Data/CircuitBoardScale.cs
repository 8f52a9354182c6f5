/*
 * Extends the circuit board with scale handling: it finds the scales and door sensors bound to its
 * CanNode, works out which scale numbers are free, and adds ScalesQuantity and
 * ScaleDoorSensorsQuantity to equality and the hash.
 */
using ObsaTra.DataManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class CircuitBoardScale : CircuitBoard, IEquatable<CircuitBoardScale>
    {
        public CircuitBoardScale(CanNode canNode, CircuitBoardEnum circuitBoardEnum) : base(canNode, circuitBoardEnum) { }
        #region Scale

        /// <summary>
        /// Uses the same 1-to-ScalesQuantity scheme as the base availability methods. The current
        /// scale's Number stays selectable, and scale must be non-null once any matching scale is
        /// found.
        /// </summary>
        public virtual List<int> GetScalesAvailable(Scale scale)
        {
            List<int> scaleNumbers = new List<int>();
            for (int i = 1; i < ScalesQuantity + 1; i++)
            {
                Scale f = GetScales().Find(x => x.Number == i);
                if (f == null || f.Number == scale.Number)
                {
                    scaleNumbers.Add(i);
                }
            }
            return scaleNumbers;
        }
        #endregion

        internal List<Scale> GetScales()
        {
            return DataLoaderFactory.Instance.GetDataLoader().GetScaleCtl().GetReservoir().GetSmartProducts().Where(x => x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
        }

        internal List<ScaleDoorSensor> GetScaleDoorSensors()
        {
            // Unlike the reservoir filters, door sensors come from the controller's own lookup by
            // CanNode.
            return DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorSensorCtl().GetScaleDoorSensors(CanNode);
        }

        #region Methods Equals
        public override bool Equals(object obj)
        {
            return Equals(obj as CircuitBoardScale);
        }

        public bool Equals(CircuitBoardScale other)
        {
            // Runs the base comparison of settings, node and lists first, then checks the two
            // scale quantities that the base class ignores.
            return other != null &&
                    base.Equals(other) &&
                    ScalesQuantity == other.ScalesQuantity &&
                    ScaleDoorSensorsQuantity == other.ScaleDoorSensorsQuantity;
        }

        public override int GetHashCode()
        {
            // Starts from a different seed, folds in the base hash, then adds the two scale
            // quantities with the same multiplier.
            return ((unchecked(-2147174350 * -1521134295) + base.GetHashCode()) * -1521134295 +
                ScalesQuantity.GetHashCode()) * -1521134295 +
                ScaleDoorSensorsQuantity.GetHashCode();
        }
        #endregion
    }
}
