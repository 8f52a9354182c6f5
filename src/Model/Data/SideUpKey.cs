using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class SideUpKey : SmartProduct
    {
        public int RowID
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public Key Key { get; private set; }

        public int StationId { get; set; }

        public SideUpKey(short moduleNr)
        {
            ModuleNr = moduleNr;
            StationId = Int32.MinValue;
        }

        public void SetKey(Key key)
        {
            Key = key;
        }

        public void Update(SideUpKey sideUpKey)
        {
            Key = sideUpKey.Key;
            StationId = sideUpKey.StationId;
        }

        public static SideUpKey Clone(SideUpKey sideUpKey)
        {
            if (sideUpKey == null)
            {
                return null;
            }
            SideUpKey clone = new SideUpKey(sideUpKey.ModuleNr);
            clone.RowID = sideUpKey.RowID;
            clone.Update(sideUpKey);
            clone.DeleteMeFlag = sideUpKey.DeleteMeFlag;
            return clone;
        }
    }
}
