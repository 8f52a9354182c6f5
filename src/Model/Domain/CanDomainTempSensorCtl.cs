/*
 * Attaches a CanTempSensorReservoir and a factory to a SmartProductCanDomainCtl. GetReservoir
 * hands back the stored reservoir as that type, or null whenever another type is stored.
 */
using ObsaTra.Model.Components;
using ObsaTra.Model.Controller;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Domain
{
    public class CanDomainTempSensorCtl : SmartProductCanDomainCtl
    {
        public CanDomainTempSensorCtl(SmartFactory smartFactory, CanTempSensorReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CanTempSensorReservoir GetReservoir()
        {
            return smartReservoir as CanTempSensorReservoir;
        }
    }
}
