namespace ObsaTra.Model
{
    /// <summary>
    /// Filter of the navigation by quality state, in rising severity.
    /// </summary>
    public enum ShowTreeNodeState
    {
        ALL = 0,
        INFO = 1,
        WARING = 2,
        ERROR = 3
    }
}
