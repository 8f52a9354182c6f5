namespace ObsaTra.Model
{
    public enum InterfaceBaseTypeEnum
    {
        UNDEFINED = -1,
        NONE = 0,
        SERIAL_ONBOARD = 1,
        SERIAL_CAN_DEVICE = 2,
        SERIAL_CAN_SCANNER = 3,
        MDB = 4,
        NETWORK = 5,
        USB = 6,
        MDB_SLAVE = 7,
        CAN_DEVICE_AP = 8,
        HTTP_SERIES = 9,
        HTTP = 10,
        NO_INTERFACE = 11
    }

    public enum SerialInterfacePortEnum
    {
        NONE = -1,
        COM0 = 0,
        COM1 = 1,
        COM2 = 2,
        COM4 = 4,
        COM5 = 5,
        USB = 6,
        HTTP = 10,
        TAP_DISPLAY_2 = 102,
        TAP_DISPLAY_3 = 103,
        TAP_DISPLAY_4 = 104,
        TAP_DISPLAY_5 = 105,
        TAP_DISPLAY_6 = 106,
        TAP_DISPLAY_7 = 107,
        TAP_DISPLAY_8 = 108,
        TAP_DISPLAY_9 = 109,
        TAP_DISPLAY_10 = 110,
        TAP_DISPLAY_11 = 111,
        TAP_DISPLAY_12 = 112,
        TAP_DISPLAY_13 = 113,
        TAP_DISPLAY_14 = 114,
        TAP_DISPLAY_15 = 115,
        TAP_DISPLAY_56 = 156,
        TAP_DISPLAY_57 = 157,
        TAP_DISPLAY_58 = 158,
        TAP_DISPLAY_59 = 159,
        TAP_DISPLAY_60 = 160,
        TAP_DISPLAY_61 = 161,
        TAP_DISPLAY_62 = 162,
        TAP_DISPLAY_63 = 163,
        DEVICE_AP_64 = 164,
        DEVICE_AP_65 = 165,
        DEVICE_AP_66 = 166,
        DEVICE_AP_67 = 167,
        DEVICE_AP_68 = 168,
        DEVICE_AP_69 = 169,
        DEVICE_AP_70 = 170,
        DEVICE_AP_71 = 171,
        DEVICE_AP_72 = 172,
        DEVICE_AP_73 = 173,
        DEVICE_AP_74 = 174,
        DEVICE_AP_75 = 175,
        DEVICE_AP_76 = 176,
        DEVICE_AP_77 = 177,
        DEVICE_AP_78 = 178,
        DEVICE_AP_79 = 179
    }

    public enum DeviceProtocolEnum
    {
        VMPSv2 = 0,
        MDBMASTER = 1,
        DSPI = 2,
        IPLC = 3,
        PORTIONING_DEVICE = 4,
        TAPPOOL_DEVICE = 5
    }

    public enum DeviceEntryOperatingModeEnum
    {
        NO_KEY_NO_WAITER = 0,
        NO_KEY_WITH_WAITER = 1,
        KEY_NO_WAITER = 2,
        KEY_WITH_WAITER = 3
    }

    public enum CashEntryProtocolEnum
    {
        VMPS = 0,
        PARSER_OBSATRA = 1,
        INFOR = 2,
        VMPS_CUSTOMERS = 3,
        TABLE_CHECK = 4,
        PARSER_VECTRON = 5,
        VECTRON_STANDARD = 6,
        E_PROTOKOL = 7,
        MICROS = 8,
        E_INTERN = 9,
        SCHULTES = 10,
        HTTP = 23
    }

    public enum NetworkProtocolEnum
    {
        UNKNOWN = -1,
        TCP = 0,
        UDP = 1
    }

    public enum ScannerTypeEnum
    {
        BARCODE = 0,
        DUALI_ABCM6 = 1,
        MANUAL_INPUT = 2,
        BUTTON_INPUT = 3
    }

    public enum ServicePointType
    {
        SELFSERVICE = 0,
        BRIDGE = 1
    }

    public enum ScaleModeEnum
    {
        CONTAINER = 0,
        GENERAL_CARGO = 1,
        OPEN_CARGO = 2
    }

    public enum ScaleDoorWorkModeEnum
    {
        AUTHORIZATION = 1,
        IMMEDIATELY = 2,
        USER_MAPPING = 3
    }
}
