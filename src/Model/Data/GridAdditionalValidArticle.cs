using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Row of the additional-articles grids: shows an AdditionalValidArticle through the
    /// properties the grid columns name.
    /// </summary>
    public class GridAdditionalValidArticle
    {
        private readonly AdditionalValidArticle additionalValidArticle;

        public GridAdditionalValidArticle(AdditionalValidArticle additionalValidArticle)
        {
            this.additionalValidArticle = additionalValidArticle;
        }

        public AdditionalValidArticle GetAdditionalArticle()
        {
            return additionalValidArticle;
        }

        public void SetNewDrinkArticle(DrinkArticle drinkArticle)
        {
            additionalValidArticle.SetDrinkArticle(drinkArticle);
        }

        public int RowID
        {
            get { return additionalValidArticle.RowID; }
        }

        public int KeyId
        {
            get { return additionalValidArticle.Key == null ? Int32.MinValue : additionalValidArticle.Key.Id; }
        }

        public DrinkArticle DrinkArticle
        {
            get { return additionalValidArticle.DrinkArticle; }
        }

        public string DrinkArticle_Name
        {
            get { return additionalValidArticle.DrinkArticle == null ? "" : additionalValidArticle.DrinkArticle.Name; }
        }

        public string DrinkArticle_Plu
        {
            get { return additionalValidArticle.DrinkArticle == null ? "" : additionalValidArticle.DrinkArticle.Plu.ToString(); }
        }

        public int Pieces
        {
            get { return additionalValidArticle.Pieces; }
            set { additionalValidArticle.Pieces = value; }
        }
    }
}
