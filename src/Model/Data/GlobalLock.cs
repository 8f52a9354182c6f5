using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Zuordnung des Schlosses eines Moduls zu einer Schlossgruppe und bis zu zwei Partnergruppen;
    /// int.MinValue steht für "nicht zugeordnet".
    /// </summary>
    [Serializable]
    public class GlobalLock : SmartProduct, IEquatable<GlobalLock>
    {
        private int _moduleId;

        public int ModuleId
        {
            get => _moduleId;
            set
            {
                _moduleId = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public int LockGroup1 { get; set; }

        public int LockGroup2 { get; set; }

        public int LockGroup3 { get; set; }

        public GlobalLock() : base()
        {
            ModuleNr = 0;
            LockGroup1 = int.MinValue;
            LockGroup2 = int.MinValue;
            LockGroup3 = int.MinValue;
        }

        public GlobalLock(int moduleId) : this()
        {
            ModuleId = moduleId;
        }

        internal void Update(GlobalLock other)
        {
            ModuleId = other.ModuleId;
            LockGroup1 = other.LockGroup1;
            LockGroup2 = other.LockGroup2;
            LockGroup3 = other.LockGroup3;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static GlobalLock Clone(GlobalLock globalLock)
        {
            if (globalLock == null)
                return null;
            GlobalLock clone = new GlobalLock();
            clone.Update(globalLock);
            clone.ModuleNr = globalLock.ModuleNr;
            return clone;
        }

        public bool Equals(GlobalLock other)
        {
            if (other == null)
                return false;
            return ModuleId == other.ModuleId && LockGroup1 == other.LockGroup1
                && LockGroup2 == other.LockGroup2 && LockGroup3 == other.LockGroup3;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GlobalLock);
        }

        public override int GetHashCode()
        {
            return ModuleId.GetHashCode();
        }
    }
}
