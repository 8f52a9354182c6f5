namespace ObsaTra.Model
{
    /// <summary>
    /// Major versions of the configuration database (ChangeLog.version) that the code tells apart.
    /// </summary>
    public enum MajorVersion
    {
        V_46 = 46,
        V_48 = 48,
        V_49 = 49,
        V_50 = 50,
        V_51 = 51,
        V_52 = 52,
        V_63 = 63,
        V_64 = 64,
        V_65 = 65,
        V_66 = 66
    }
}
