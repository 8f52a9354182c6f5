using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanSensorCtl : SmartProductCtl
    {
        public CanSensorCtl(CanSensorFactory smartFactory, CanSensorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanSensorReservoir GetReservoir()
        {
            return smartReservoir as CanSensorReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (CanSensor canSensor in GetReservoir().GetSmartProducts())
            {
                if (canSensor.CanNode != null)
                {
                    canSensor.SetCanNode(canNodeReservoir.GetSmartProduct(canSensor.CanNode.DBKey, canSensor.CanNode));
                }
                else
                {
                    LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CanSensorCtl.SetCanNodes: CanNode konnte nicht geladen werden", canSensor);
                }
            }
        }

        internal List<CanSensor> GetCanSensor(CanNode canNode)
        {
            if (canNode == null)
            {
                return new List<CanSensor>();
            }
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        internal CanSensor GetPressureSensor(CanNode canNode, int number)
        {
            return GetCanSensor(canNode).Find(x => x.Number == number && x.IsPressure());
        }

        internal CanSensor GetCanSensorByBus(short moduleNr, int busId, int number)
        {
            return GetReservoir().GetSmartProducts(moduleNr).Find(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }
    }
}
