namespace ObsaTra.Model
{
    public enum DrinkArticleGroupTypeEnum
    {
        /// <summary>
        /// INVALID is -1, so default(DrinkArticleGroupTypeEnum) is 0, which names no member.
        /// </summary>
        INVALID = -1, POOL = 1, PRODUCT = 2
    }
}
