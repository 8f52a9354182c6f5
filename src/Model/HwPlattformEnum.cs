namespace ObsaTra.Model
{
    /// <summary>
    /// Hardware platform of a module as stored in Module.hwPlattform.
    /// </summary>
    public enum HwPlattformEnum
    {
        SSA16 = 16,
        SSA21 = 21
    }
}
