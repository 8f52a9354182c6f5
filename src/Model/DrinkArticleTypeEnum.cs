namespace ObsaTra.Model
{
    /// <summary>
    /// Art und Verwendung eines Getränkeartikels; die Werte entsprechen DrinkArticleStateEnum.
    /// </summary>
    public enum DrinkArticleTypeEnum
    {
        INVALID = -1,
        KNOWN = 1,
        UNKNOWN = 2,
        IGNORED = 3,
        TAP_POOL = 4,
        NOT_ASSIGNED = 5,
        POURER = 6,
        SCALE_CONTAINER = 7,
        CODECAP = 8,
        ERROR = 9,
        COUNT = 10,
        MIXDRINK = 11
    }
}
