using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Warengruppe (PRODUCT) oder Getränkegruppe (POOL) der Getränkeartikel (Tabelle DrinkArticleGroups in ConfigGlobal).
    /// </summary>
    [Serializable]
    public class DrinkArticleGroup : SmartProduct, IEquatable<DrinkArticleGroup>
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

        public int Number { get; set; }

        public string Name { get; set; }

        public DrinkArticleGroupTypeEnum Type { get; set; }

        /// <summary>
        /// Gruppen, die nicht gelöscht werden dürfen (z.B. "nicht zugeordnet").
        /// </summary>
        public bool Deleteable { get; set; }

        public string DisplayMember
        {
            get
            {
                if (Number == Int32.MinValue || Number < 0)
                {
                    return Name;
                }
                return Number.ToString() + " " + Name;
            }
        }

        public DrinkArticleGroup()
        {
            Id = Int32.MinValue;
            Number = Int32.MinValue;
            Type = DrinkArticleGroupTypeEnum.PRODUCT;
            Deleteable = true;
        }

        public DrinkArticleGroup(int id) : this()
        {
            Id = id;
        }

        public static DrinkArticleGroup Clone(DrinkArticleGroup drinkArticleGroup)
        {
            if (drinkArticleGroup == null)
            {
                return null;
            }
            DrinkArticleGroup clone = new DrinkArticleGroup();
            clone.Update(drinkArticleGroup);
            clone.DeleteMeFlag = drinkArticleGroup.DeleteMeFlag;
            return clone;
        }

        public void Update(DrinkArticleGroup drinkArticleGroup)
        {
            Id = drinkArticleGroup.Id;
            Number = drinkArticleGroup.Number;
            Name = drinkArticleGroup.Name;
            Type = drinkArticleGroup.Type;
            Deleteable = drinkArticleGroup.Deleteable;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DrinkArticleGroup);
        }

        public bool Equals(DrinkArticleGroup other)
        {
            return other != null &&
                Id == other.Id &&
                Number == other.Number &&
                Name == other.Name &&
                Type == other.Type &&
                Deleteable == other.Deleteable;
        }

        public override int GetHashCode()
        {
            int hashCode = -1204563751;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            return "DrinkArticleGroup " + Type.ToString() + " Id:" + Id + " " + DisplayMember;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return Number == Int32.MinValue ? "" : Number.ToString();
        }
    }
}
