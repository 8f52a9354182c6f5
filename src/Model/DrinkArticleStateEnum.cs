/*
 * Lists named integer state codes; INVALID is the only negative one, the others run from 1 to 10.
 */
namespace ObsaTra.Model
{
    public enum DrinkArticleStateEnum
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
        COUNT = 10
    }
}
