using ObsaTra.Model.Data;

namespace ObsaTra.Model.Components
{
    /// <summary>
    /// Portionierung einer Taste: das RCS-Produkt (Portionierartikel), dessen Portionierzeit
    /// (DedicatedArticle_Amount in ms) und die Menge der Taste.
    /// </summary>
    [System.Serializable]
    public class RcdProductKey : RctProduct
    {
        public RcdProductKey() : base()
        {
        }

        public RcdProductKey(Key key) : base()
        {
            Key = key;
        }

        public DrinkArticle GetPortioningArticle()
        {
            return myParentArticle;
        }

        public void SetPortioningArticle(DrinkArticle drinkArticle)
        {
            myParentArticle = drinkArticle;
        }

        /// <summary>
        /// Portionierzeit in ms.
        /// </summary>
        public int GetPortioningTime()
        {
            return DedicatedArticle_Amount;
        }

        internal override string GetTechnicalDescription()
        {
            return "RcdProductKey " + (Key != null ? Key.Id.ToString() : "-") + " " + (myParentArticle != null ? myParentArticle.DisplayMember : "");
        }
    }
}
