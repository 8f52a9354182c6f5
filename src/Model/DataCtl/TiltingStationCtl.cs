using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class TiltingStationCtl : SmartProductCtl
    {
        public TiltingStationCtl(TiltingStationFactory smartFactory, TiltingStationReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal TiltingStationReservoir GetReservoir()
        {
            return smartReservoir as TiltingStationReservoir;
        }

        /// <summary>
        /// Actuator valves of the module that no other tilting station uses as lift or descent
        /// valve.
        /// </summary>
        internal List<Valve> GetValvesAvailableToUse(TiltingStation tiltingStation)
        {
            List<Valve> valves = new List<Valve>();
            foreach (Valve valve in GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(tiltingStation.ModuleNr))
            {
                if (valve.Type != ValveTypeEnum.ACTUATOR)
                {
                    continue;
                }
                bool used = false;
                foreach (TiltingStation other in GetReservoir().GetSmartProducts(tiltingStation.ModuleNr))
                {
                    if (!other.DBKey.Equals(tiltingStation.DBKey)
                        && (DBUtilities.DBKeyEquals(other.Valve, valve) || DBUtilities.DBKeyEquals(other.DescentValve, valve)))
                    {
                        used = true;
                    }
                }
                if (!used)
                {
                    valves.Add(valve);
                }
            }
            return valves;
        }
    }
}
