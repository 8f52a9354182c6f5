namespace ObsaTra.Model
{
    public enum ValveTypeEnum
    {
        UNKNOWN = 0,
        STOP = 1,
        CALL = 2,
        MIX = 3,
        PUMP = 4,
        POWER_LOCKED = 5,
        SWITCHING = 6,
        CODE_CAP = 7,
        ACTUATOR = 8,
        GAS_CONTROL = 9,
        VENTING = 10,
        WATER_FLUSHING = 11,
        CLEANING_CONCENTRAT_VALVE = 12,
        Cleaning_Concentrate_Pump_todo = 13,
        RESERVE_CLEANING_VALVE = 14,
        SIGNALING_OUTPUT = 15,
        AUXILIARY_PUMP = 16
    }

    public enum CanNodeTypeEnum
    {
        UNKNOWN = 0,
        MULTI_MODULE = 1,
        BARREL_SWITCHER = 2,
        DISPLAY_MODULE = 10
    }

    public enum CircuitBoardEnum
    {
        UNKNOWN = 0,
        DISPLAY_MODULE = 1,
        LVV = 2,
        MULTI_KOMBI_1212 = 3,
        MULTI_KOMBI_3 = 4,
        MULTI_KOMBI_12 = 5,
        MULTI_KOMBI_6 = 6,
        HOLZFASS = 7,
        WALLA = 8,
        WALLA_SIGNAL_KOMBI = 9,
        DEVICE_AP = 10,
        SCALE_MODULE_6610 = 11,
        SCALE_MODULE_6612 = 12,
        SCALE_MODULE_FALBACK = 13,
        MAX_CLEANER = 14,
        BASE_LOAD_SWITCHER = 15
    }

    public enum DeviceTypeEnum
    {
        IPLC_DRV_MS_I = 20
    }

    public enum TapLayoutTypeEnum
    {
        INVALD = 0,
        TAP_POOL = 1,
        PAUSE = 2,
        MIX_MAIN_INGEDIENT = 3,
        MIX_ADDITION_DOSED = 4,
        MIX_ADDITION_MANUAL = 5,
        MIX_PAUSE = 6,
        MIX_MAIN_TAP_INGREDIENT = 7
    }

    public enum FlowCounterModeEnum
    {
        NOT_ASSIGNED = 0,
        VALVE = 1,
        TAPPOOL = 2
    }

    public enum ServertyEnum
    {
        INFO = 0,
        WARNING = 1,
        ERROR = 2
    }

    public enum LockWhenActiveEnum
    {
        NO_BAN = 0
    }

    public enum CleaningMediumEnum
    {
        WATER = 0,
        SODA = 1
    }
}

namespace ObsaTra.Model
{
    public enum TapPoolModeEnum
    {
        TOTAL_QUANTITY = 0,
        SINGLE_QUANTITY = 1,
        ORDER_QUANTITY = 2
    }
}

namespace ObsaTra.Model
{
    public enum CanSensorTypeEnum
    {
        UNKNOWN = 0,
        TEMPERATURE = 1,
        PRESSURE = 2,
        CO2 = 3,
        CURRENT = 4,
        TANK_PRESSURE = 5
    }
}

namespace ObsaTra.Model
{
    public enum LyeTypeEnum
    {
        MANUAL_LYE_TANK = 0,
        AUTOMATIC_LYE_TANK = 1,
        NO_LYE = 2
    }
}

namespace ObsaTra.Model
{
    public enum PressureControllerTypeEnum
    {
        UNKNOWN = 0,
        CO2 = 1,
        NITROGEN = 2,
        MIXED_GAS = 3
    }
}

namespace ObsaTra.Model
{
    public enum KegSwitcherTypeChoice
    {
        None = 0,
        Gas = 1,
        Tank = 2
    }

    public enum KegSwitcherSetupIssue
    {
        RecordMissing,
        Sw2Dip1Off,
        PressureSensorMissing,
        PressureSensorWrongNumber,
        LastBarrelFailureInputMissing
    }
}

namespace ObsaTra.Model
{
    /// <summary>
    /// Which meaning the dip switches SW1/SW2 of a board have on the switcher panel.
    /// </summary>
    public enum DipDisplayCase
    {
        NONE,
        MAX_CLEANER,
        BARREL_SWITCHER_3141,
        BASE_LOAD_SWITCHER
    }
}
