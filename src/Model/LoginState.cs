/*
 * Two enums list login modes and login outcomes, backed by integer values.
 */
namespace ObsaTra.Model
{
    public enum LoginMode
    {
        WEB_APP = 0,
        SECURETY_PIN,
        OFFLINE
    }

    public enum LoginState
    {
        /// <summary>
        /// UNKNOWN, being 0, is the default value of any uninitialized LoginState.
        /// </summary>
        UNKNOWN = 0,
        SUCCESS=1,
        INVALID_LOGIN_DEP = 2,
        ERROR = 3,
        RESCUEPIN_OK = 4
    }
}
