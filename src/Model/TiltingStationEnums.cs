namespace ObsaTra.Model
{
    /// <summary>
    /// State of a tilting station; stored as the position in its selection list.
    /// </summary>
    public enum State
    {
        INACTIVE = 0,
        ACTIVE = 1
    }
}
