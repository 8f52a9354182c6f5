/*
 * Three kinds of self-service remote point, with fixed values 0 to 2.
 */
namespace ObsaTra.Model
{
    public enum SelfserviceRemotePointEnum
    {
        SSA_SERVICE = 0,
        IBELSA = 1,
        SA_PRE_ORDER_LOCAL = 2
    }
}
