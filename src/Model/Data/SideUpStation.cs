using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class SideUpStation : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public SideUpStation(short moduleNr)
        {
            ModuleNr = moduleNr;
            Description = "";
        }

        public void Update(SideUpStation sideUpStation)
        {
            Description = sideUpStation.Description;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static SideUpStation Clone(SideUpStation sideUpStation)
        {
            if (sideUpStation == null)
            {
                return null;
            }
            SideUpStation clone = new SideUpStation(sideUpStation.ModuleNr);
            clone.Id = sideUpStation.Id;
            clone.Update(sideUpStation);
            clone.DeleteMeFlag = sideUpStation.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            SideUpStation other = obj as SideUpStation;
            return other != null && ModuleNr == other.ModuleNr && Id == other.Id && Description == other.Description;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return Description;
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
