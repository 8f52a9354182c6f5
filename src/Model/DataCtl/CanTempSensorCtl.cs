using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanTempSensorCtl : SmartProductCtl
    {
        public CanTempSensorCtl(CanTempSensorFactory smartFactory, CanTempSensorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanTempSensorReservoir GetReservoir()
        {
            return smartReservoir as CanTempSensorReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (CanTempSensor canTempSensor in GetReservoir().GetSmartProducts())
            {
                if (canTempSensor.CanNode != null)
                {
                    canTempSensor.SetCanNode(canNodeReservoir.GetSmartProduct(canTempSensor.CanNode.DBKey, canTempSensor.CanNode));
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CanTempSensorCtl.SetCanNodes: CanNode konnte nicht geladen werden", canTempSensor);
                }
            }
        }

        internal List<CanTempSensor> GetCanTempSensors(CanNode canNode)
        {
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }
    }
}
