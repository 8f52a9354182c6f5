/*
 * Severity levels for log messages, from UNKNOWN at -1 up to ERROR_SERIOUS.
 */
namespace ObsaTra
{
    public enum MessageType
    {
        UNKNOWN = -1,
        BASIC = 0,
        DBLOG = 1,
        INFO = 2,
        WARNING = 3,
        ERROR = 4,
        ERROR_SERIOUS = 5
    }
}
