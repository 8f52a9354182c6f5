using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class AdditionalValidArticle : SmartProduct
    {
        public int RowID
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public Key Key { get; private set; }

        public DrinkArticle DrinkArticle { get; private set; }

        public int Pieces { get; set; }

        public AdditionalValidArticle(short moduleNr)
        {
            ModuleNr = moduleNr;
            Pieces = 1;
        }

        public void SetKey(Key key)
        {
            Key = key;
        }

        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            DrinkArticle = drinkArticle;
        }

        public void Update(AdditionalValidArticle additionalValidArticle)
        {
            Key = additionalValidArticle.Key;
            DrinkArticle = additionalValidArticle.DrinkArticle;
            Pieces = additionalValidArticle.Pieces;
        }

        public static AdditionalValidArticle Clone(AdditionalValidArticle additionalValidArticle)
        {
            if (additionalValidArticle == null)
            {
                return null;
            }
            AdditionalValidArticle clone = new AdditionalValidArticle(additionalValidArticle.ModuleNr);
            clone.RowID = additionalValidArticle.RowID;
            clone.Update(additionalValidArticle);
            clone.DeleteMeFlag = additionalValidArticle.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            AdditionalValidArticle other = obj as AdditionalValidArticle;
            return other != null && ModuleNr == other.ModuleNr && RowID == other.RowID && Pieces == other.Pieces
                && DeleteMeFlag == other.DeleteMeFlag
                && DBUtilities.DBKeyEquals(Key, other.Key) && DBUtilities.DBKeyEquals(DrinkArticle, other.DrinkArticle);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ RowID;
        }

        internal override string GetTopInfo()
        {
            return DrinkArticle == null ? "" : DrinkArticle.DisplayMember;
        }
    }
}
