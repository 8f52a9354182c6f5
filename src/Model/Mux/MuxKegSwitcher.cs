namespace ObsaTra.Model.Mux
{
    internal static class MuxKegSwitcher
    {
        /// <summary>
        /// Gas switchers work with a gas pressure sensor, tank switchers with a tank pressure
        /// sensor; no switcher needs none.
        /// </summary>
        internal static CanSensorTypeEnum? GetPressureSensorType(KegSwitcherTypeChoice typeChoice)
        {
            switch (typeChoice)
            {
                case KegSwitcherTypeChoice.Gas:
                    return CanSensorTypeEnum.PRESSURE;
                case KegSwitcherTypeChoice.Tank:
                    return CanSensorTypeEnum.TANK_PRESSURE;
                default:
                    return null;
            }
        }

        internal static KegSwitcherTypeChoice GetTypeFromPressureSensor(CanSensorTypeEnum sensorType)
        {
            switch (sensorType)
            {
                case CanSensorTypeEnum.PRESSURE:
                    return KegSwitcherTypeChoice.Gas;
                case CanSensorTypeEnum.TANK_PRESSURE:
                    return KegSwitcherTypeChoice.Tank;
                default:
                    return KegSwitcherTypeChoice.None;
            }
        }
    }
}
