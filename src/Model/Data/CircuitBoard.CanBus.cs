using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;

namespace ObsaTra.Model.Data
{
    public partial class CircuitBoard
    {
        public bool IsHolzfass()
        {
            return CircuitBoardEnum == CircuitBoardEnum.HOLZFASS;
        }

        public bool IsBarrelSwitcher()
        {
            return CanNode != null && CanNode.Type == (int)CanNodeTypeEnum.BARREL_SWITCHER;
        }

        /// <summary>
        /// Free scale numbers 1..ScalesQuantity on this node, plus the number of the given scale.
        /// </summary>
        public List<int> GetScaleNumbersAvailable(Scale scale)
        {
            List<Scale> scales = DataLoaderFactory.Instance.GetDataLoader().GetScaleCtl().GetReservoir().GetSmartProducts()
                .Where(x => x.CanNode != null && x.CanNode.DBKey.Equals(CanNode.DBKey)).ToList();
            List<int> result = new List<int>();
            for (int i = 1; i < ScalesQuantity + 1; i++)
            {
                Scale used = scales.Find(x => x.Number == i);
                if (used == null || (scale != null && used.Number == scale.Number))
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// Free door sensor numbers 1..ScaleDoorSensorsQuantity on this node, plus the number of the
        /// given sensor.
        /// </summary>
        public List<int> GetScaleDoorSensorCanNodeNumbersAvailable(ScaleDoorSensor scaleDoorSensor)
        {
            List<ScaleDoorSensor> sensors = DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorSensorCtl().GetScaleDoorSensors(CanNode);
            List<int> result = new List<int>();
            for (int i = 1; i < ScaleDoorSensorsQuantity + 1; i++)
            {
                ScaleDoorSensor used = sensors.Find(x => x.Number == i);
                if (used == null || (scaleDoorSensor != null && used.Number == scaleDoorSensor.Number))
                {
                    result.Add(i);
                }
            }
            return result;
        }
    }
}
