using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Getränkeartikel (modulübergreifend, Tabelle DrinkArticles in ConfigGlobal).
    /// </summary>
    [Serializable]
    public class DrinkArticle : SmartProduct, IEquatable<DrinkArticle>
    {
        private int _id;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public int Plu { get; set; }

        public string Name { get; set; }

        public string ShortName1 { get; set; }

        public string ShortName2 { get; set; }

        public string CashArticleName { get; set; }

        public string Description { get; set; }

        public int ImageId { get; set; }

        public int ProductGroupId__obsolete { get; set; }

        public DrinkArticleGroup DrinkArticleGroup { get; set; }

        public DrinkArticleTypeEnum Type { get; private set; }

        public DrinkArticleStateEnum State
        {
            get { return (DrinkArticleStateEnum)Type; }
        }

        public string DisplayMember
        {
            get
            {
                if (Plu == Int32.MinValue)
                {
                    return Name;
                }
                return Plu.ToString() + " " + Name;
            }
        }

        public string PluDescription
        {
            get
            {
                if (Plu == Int32.MinValue)
                {
                    return "";
                }
                return Ausgabetexte.Plu + " " + Plu.ToString();
            }
        }

        public string PluDescriptionShort
        {
            get
            {
                if (Plu == Int32.MinValue)
                {
                    return "";
                }
                return Plu.ToString();
            }
        }

        public DrinkArticle()
        {
            Id = Int32.MinValue;
            Plu = Int32.MinValue;
            ImageId = Int32.MinValue;
            ProductGroupId__obsolete = Int32.MinValue;
            Type = DrinkArticleTypeEnum.NOT_ASSIGNED;
        }

        public DrinkArticle(int id) : this()
        {
            Id = id;
        }

        public void SetType(DrinkArticleTypeEnum type)
        {
            Type = type;
        }

        public void SetState(DrinkArticleStateEnum state)
        {
            Type = (DrinkArticleTypeEnum)state;
        }

        /// <summary>
        /// Artikel, die vom Benutzer verwaltet werden (bekannt, unbekannt, ignoriert, nicht zugeordnet);
        /// mit onlyKnown nur bekannte.
        /// </summary>
        public bool IsDrinkArticle(bool onlyKnown = false)
        {
            if (onlyKnown)
            {
                return Type == DrinkArticleTypeEnum.KNOWN;
            }
            return Type == DrinkArticleTypeEnum.KNOWN
                || Type == DrinkArticleTypeEnum.UNKNOWN
                || Type == DrinkArticleTypeEnum.IGNORED
                || Type == DrinkArticleTypeEnum.NOT_ASSIGNED;
        }

        public static DrinkArticle CreateNewArticlePlaceholder()
        {
            DrinkArticle drinkArticle = new DrinkArticle();
            drinkArticle.Name = Ausgabetexte.NewArticle;
            drinkArticle.SetType(DrinkArticleTypeEnum.INVALID);
            return drinkArticle;
        }

        public static DrinkArticle Clone(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return null;
            }
            DrinkArticle clone = new DrinkArticle();
            clone.Update(drinkArticle);
            clone.DeleteMeFlag = drinkArticle.DeleteMeFlag;
            clone.SscMessageContainer = drinkArticle.SscMessageContainer;
            return clone;
        }

        /// <summary>
        /// Übernimmt alle Werte (einschliesslich Id) aus drinkArticle.
        /// </summary>
        public void Update(DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
            {
                return;
            }
            Id = drinkArticle.Id;
            ModuleNr = drinkArticle.ModuleNr;
            Plu = drinkArticle.Plu;
            Name = drinkArticle.Name;
            ShortName1 = drinkArticle.ShortName1;
            ShortName2 = drinkArticle.ShortName2;
            CashArticleName = drinkArticle.CashArticleName;
            Description = drinkArticle.Description;
            ImageId = drinkArticle.ImageId;
            ProductGroupId__obsolete = drinkArticle.ProductGroupId__obsolete;
            DrinkArticleGroup = drinkArticle.DrinkArticleGroup;
            Type = drinkArticle.Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DrinkArticle);
        }

        public bool Equals(DrinkArticle other)
        {
            return other != null &&
                Id == other.Id &&
                Plu == other.Plu &&
                Name == other.Name &&
                ShortName1 == other.ShortName1 &&
                ShortName2 == other.ShortName2 &&
                CashArticleName == other.CashArticleName &&
                Description == other.Description &&
                ImageId == other.ImageId &&
                Type == other.Type &&
                GetGroupId(DrinkArticleGroup) == GetGroupId(other.DrinkArticleGroup);
        }

        private static int GetGroupId(DrinkArticleGroup drinkArticleGroup)
        {
            return drinkArticleGroup == null ? Int32.MinValue : drinkArticleGroup.Id;
        }

        public override int GetHashCode()
        {
            int hashCode = 1403312651;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Plu.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            return "DrinkArticle Id:" + Id + " PLU:" + PluDescriptionShort + " " + Name;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return PluDescription;
        }

        internal override string GetButtonInfo()
        {
            return (ShortName1 + "\n" + ShortName2).TrimEnd('\n');
        }
    }
}
