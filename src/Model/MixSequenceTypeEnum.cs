/*
 * Lists five kinds of mix sequence step, numbered one to five.
 */
namespace ObsaTra.Model
{
    /// <summary>
    /// The default value zero matches no named member.
    /// </summary>
    public enum MixSequenceTypeEnum
    {
        MAIN_PRODUCT = 1,
        ADMIXTURE_LIMITED = 2,
        PAUSE = 3,
        WITH_MAIN_PRODUCT = 4,
        ADMIXTURE_NOT_LIMITED = 5
    }
}
