using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Fest zugeordneter Artikel (Folgeartikel) einer Taste (Tabelle DedicatedArticles im Modul, Zeile über rowid).
    /// </summary>
    [Serializable]
    public class DedicatedArticle : SmartProduct, IEquatable<DedicatedArticle>
    {
        private int _rowID;

        public int RowID
        {
            get
            {
                return _rowID;
            }
            set
            {
                _rowID = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public Key Key { get; private set; }

        public DrinkArticle DrinkArticle { get; private set; }

        /// <summary>
        /// Menge in ml.
        /// </summary>
        public int Amount { get; set; }

        public int Pieces { get; set; }

        public string DisplayMember
        {
            get
            {
                if (DrinkArticle == null)
                {
                    return "";
                }
                return DrinkArticle.DisplayMember;
            }
        }

        public DedicatedArticle()
        {
            RowID = Int32.MinValue;
            Amount = 0;
            Pieces = 1;
            DrinkArticle = new DrinkArticle();
        }

        public DedicatedArticle(short moduleNr) : this()
        {
            ModuleNr = moduleNr;
        }

        public void SetKey(Key key)
        {
            Key = key;
            if (key != null)
            {
                ModuleNr = key.ModuleNr;
            }
        }

        public void SetDrinkArticle(DrinkArticle drinkArticle)
        {
            DrinkArticle = drinkArticle;
        }

        public static DedicatedArticle Clone(DedicatedArticle dedicatedArticle)
        {
            if (dedicatedArticle == null)
            {
                return null;
            }
            DedicatedArticle clone = new DedicatedArticle(dedicatedArticle.ModuleNr);
            clone.Update(dedicatedArticle);
            clone.DeleteMeFlag = dedicatedArticle.DeleteMeFlag;
            return clone;
        }

        public void Update(DedicatedArticle dedicatedArticle)
        {
            RowID = dedicatedArticle.RowID;
            ModuleNr = dedicatedArticle.ModuleNr;
            Amount = dedicatedArticle.Amount;
            Pieces = dedicatedArticle.Pieces;
            Key = dedicatedArticle.Key;
            DrinkArticle = dedicatedArticle.DrinkArticle;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DedicatedArticle);
        }

        public bool Equals(DedicatedArticle other)
        {
            return other != null &&
                RowID == other.RowID &&
                ModuleNr == other.ModuleNr &&
                Amount == other.Amount &&
                Pieces == other.Pieces &&
                DBUtilities.DBKeyEquals(Key, other.Key) &&
                DBUtilities.DBKeyEquals(DrinkArticle, other.DrinkArticle);
        }

        public override int GetHashCode()
        {
            int hashCode = -1722411519;
            hashCode = hashCode * -1521134295 + RowID.GetHashCode();
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + Amount.GetHashCode();
            hashCode = hashCode * -1521134295 + Pieces.GetHashCode();
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " DedicatedArticle RowID:" + RowID
                + " Key:" + (Key == null ? "-" : Key.Id.ToString())
                + " Article:" + (DrinkArticle == null ? "-" : DrinkArticle.DisplayMember);
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }
    }
}
