namespace ObsaTra.Model
{
    /// <summary>
    /// Key types as stored in Keys.type. NEW_EMPTY marks an unused place on a key page and is never stored.
    /// </summary>
    public enum KeyTypeEnum
    {
        NEW_EMPTY = -1,
        INVALID = 0,
        DEVICE = 1,
        MODULE = 2,
        TAP = 3,
        TAPPOOL = 4,
        CONTAINER = 5,
        NAVIGATION = 6,
        PIECES = 7,
        POURER = 8,
        VNC_CASH = 9,
        SELF_INFO = 10,
        CODECAP = 12
    }

    public enum CreditAutomodeEnum
    {
        NOT_ACTIVE = 0,
        ACTIVE = 1,
        IMMEDIATELY = 2
    }

    public enum TastenfreigabeEnum
    {
        STANDARD = 0,
        DEBITLOCK = 1,
        ALWAYS = 2
    }

    public enum DebitPermanentEnum
    {
        NOT_ACTIVE = 0,
        INACTIVE = 0,
        ACTIVE = 1,
        ALLOWED = 2
    }

    /// <summary>
    /// 0..2 are the choices offered; 3 and 4 are the internal-start variants that depend on a start key.
    /// </summary>
    public enum StartStopBehaviourEnum
    {
        INTERNAL = 0,
        ZapfmaskeStarttaste = 0,
        START_INSTANTLY_STOP_PAUSE = 1,
        SofortstartZapfpauseRestmenge = 1,
        START_INSTANDLY_STOP_ABORT = 2,
        SofortstartNurUnterbrechung = 2,
        OrginalStarttasteOrginalStopptaste = 3,
        ExternesDisplayStarttaste = 4
    }

    public enum CupCountEnum
    {
        ONE = 1,
        TWO = 2,
        THREE = 3,
        FOUR = 4
    }
}
