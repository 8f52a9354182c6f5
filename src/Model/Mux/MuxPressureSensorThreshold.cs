using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    /// <summary>
    /// Switching threshold of a pressure sensor: kept in sensor digits, entered in bar; 0 digits
    /// means the threshold is set on the board's poti.
    /// </summary>
    internal static class MuxPressureSensorThreshold
    {
        private const int FullScaleDigits = 1023;

        internal static bool IsViaPoti(int digits)
        {
            return digits == 0;
        }

        private static double GetFullScaleBar(CanSensor canSensor)
        {
            return canSensor.SensorTypeEnum == CanSensorTypeEnum.TANK_PRESSURE ? 4.0 : 10.0;
        }

        internal static double DigitsToBar(CanSensor canSensor, int digits)
        {
            return digits * GetFullScaleBar(canSensor) / FullScaleDigits;
        }

        internal static int BarToDigits(CanSensor canSensor, double bar)
        {
            int digits = (int)System.Math.Round(bar * FullScaleDigits / GetFullScaleBar(canSensor));
            if (digits > FullScaleDigits) digits = FullScaleDigits;
            return digits < 1 ? 1 : digits;
        }
    }
}
