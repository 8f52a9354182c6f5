/*
 * Joins a ScaleDoorSensorReservoir and a factory in a SmartProductCanDomainCtl. GetReservoir
 * yields the stored reservoir typed as ScaleDoorSensorReservoir, or null if the type does not
 * match.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainScaleDoorSensorCtl : SmartProductCanDomainCtl
    {
        public CanDomainScaleDoorSensorCtl(SmartFactory smartFactory, ScaleDoorSensorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ScaleDoorSensorReservoir GetReservoir()
        {
            return smartReservoir as ScaleDoorSensorReservoir;
        }

    }
}
