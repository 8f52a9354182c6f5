using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    public partial class CircuitBoardCtl
    {
        /// <summary>
        /// Boards of the module that carry scales.
        /// </summary>
        public List<CircuitBoard> GetScaleCircuitBoards(short moduleNr)
        {
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.ScalesQuantity != 0 && x.CircuitBoardEnum != CircuitBoardEnum.UNKNOWN);
        }

        /// <summary>
        /// Door sensors of the module that no door uses yet, plus the given one.
        /// </summary>
        internal List<ScaleDoorSensor> GetScaleDoorSensorsAvailableToUse(short moduleNr, ScaleDoorSensor actScaleDoorSensor)
        {
            List<ScaleDoorSensor> sensors = new List<ScaleDoorSensor>();
            List<ScaleDoor> scaleDoors = GetDataLoader().GetScaleDoorCtl().GetReservoir().GetSmartProducts(moduleNr);
            foreach (ScaleDoorSensor scaleDoorSensor in GetDataLoader().GetScaleDoorSensorCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                bool isActual = actScaleDoorSensor != null && scaleDoorSensor.DBKey.Equals(actScaleDoorSensor.DBKey);
                bool used = scaleDoors.Any(x => x.ScaleDoorSensor != null && x.ScaleDoorSensor.DBKey.Equals(scaleDoorSensor.DBKey));
                if (isActual || !used)
                {
                    sensors.Add(scaleDoorSensor);
                }
            }
            return sensors;
        }
    }
}
