namespace ObsaTra.Model
{
    public enum LockTypeEnum
    {
        LOCK_TYPE_UNKNOWN = 0,
        LOCK_TYPE_ONBOARD = 1,
        LOCK_TYPE_DISPLAY = 2
    }
}

namespace ObsaTra.Model
{
    public enum UnauthDrawingsEnum
    {
        NO_LIST = 0,
        LIST_TIME = 1,
        LIST_SUM = 2
    }

    public enum ListCreditsEnum
    {
        NO_LIST = 0,
        LIST_ALL = 1,
        LIST_OPEN = 2
    }

    public enum EmailSettingsEnum
    {
        NO_EMAIL = 0,
        EMAIL_BILLING = 1,
        EMAIL_BILLING_AND_EXPORT = 2
    }

    public enum SummarizedUserViewEnum
    {
        NONE = 0,
        ALL = 1
    }

    public enum EmailActionEnum
    {
        BILLING = 0,
        ERROR_REPORT = 1
    }
}

namespace ObsaTra.Model
{
    public enum ShareMode
    {
        LOCAL = 0,
        SUBSCRIBE = 1,
        PUBLISH = 2
    }
}
