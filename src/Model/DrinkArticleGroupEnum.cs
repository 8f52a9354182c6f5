namespace ObsaTra.Model
{
    public enum DrinkArticleGroupEnum
    {
        /// <summary>
        /// INVALID is -1, so default(DrinkArticleGroupEnum) is 0, which names no member.
        /// </summary>
        INVALID = -1, POOL = 1, PRODUCT = 2
    }
}
