namespace ObsaTra.Model
{
    public enum PourButtonModeEnum
    {
        PRESS_TO_START = 0,
        HOLD_TO_POUR = 1
    }

    public enum TapStartModeEnum
    {
        START_KEY = 0,
        IMMEDIATELY = 1
    }

    public enum ProduktfreigabeBeiMDBEnum
    {
        SOFORT = 0,
        NACH_ZAHLUNG = 1
    }

    public enum MDBBetriebsmodusEnum
    {
        SINGLE_SESSION = 0,
        MULTI_SESSION = 1
    }
}
