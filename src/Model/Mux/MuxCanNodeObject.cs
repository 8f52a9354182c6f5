/*
 * Decides whether a CAN address supports a CAN node object; a null address, a temperature,
 * pressure, CO2 or current sensor, and every other input reach a false result.
 */
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    static class MuxCanNodeObject
    {
        internal static bool SupportsCanNodeObject(SmartCanAddress smartCanAddress)
        {
            if (smartCanAddress == null) return false;

            // Only CanSensor instances get the per-kind checks below.
            if (smartCanAddress is CanSensor)
            {
                CanSensor sensor = smartCanAddress as CanSensor;

                if (sensor.IsTemperature()) return false;
                if (sensor.IsPressure()) return false;
                if (sensor.IsCO2()) return false;
                if (sensor.IsCurrent()) return false;
            }

            return false; // Just nu fungerar inte comon object alls
        }
    }
}
