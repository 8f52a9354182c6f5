namespace ObsaTra.Model
{
    /// <summary>
    /// The values are set explicitly, so reordering members keeps their numbers.
    /// </summary>
    public enum SelfserviceRemotPointEnum
    {
        SSA_SERVICE = 0,
        IBELSA = 1
    }
}
