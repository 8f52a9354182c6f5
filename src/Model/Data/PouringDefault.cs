using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class PouringDefault : SmartProduct
    {
        public int Milliliters
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public int Milliseconds { get; set; }

        public PouringDefault(short moduleNr)
        {
            ModuleNr = moduleNr;
            Milliseconds = 0;
        }

        public void Update(PouringDefault pouringDefault)
        {
            Milliseconds = pouringDefault.Milliseconds;
        }

        public static PouringDefault Clone(PouringDefault pouringDefault)
        {
            if (pouringDefault == null)
            {
                return null;
            }
            PouringDefault clone = new PouringDefault(pouringDefault.ModuleNr);
            clone.Milliliters = pouringDefault.Milliliters;
            clone.Update(pouringDefault);
            clone.DeleteMeFlag = pouringDefault.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            PouringDefault other = obj as PouringDefault;
            return other != null && ModuleNr == other.ModuleNr && Milliliters == other.Milliliters && Milliseconds == other.Milliseconds;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Milliliters;
        }
    }
}
