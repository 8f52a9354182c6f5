using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Schlossgruppe: fasst Schlösser mehrerer Module zusammen (siehe GlobalLock).
    /// </summary>
    [Serializable]
    public class LockGroup : SmartProduct, IEquatable<LockGroup>
    {
        private int _lockGroupId;

        public int LockGroupId
        {
            get => _lockGroupId;
            set
            {
                _lockGroupId = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DisplayMember
        {
            get
            {
                if (string.IsNullOrEmpty(Name))
                    return LockGroupId.ToString();
                return LockGroupId.ToString() + " " + Name;
            }
        }

        public LockGroup() : base()
        {
            ModuleNr = 0;
        }

        internal void Update(LockGroup other)
        {
            LockGroupId = other.LockGroupId;
            Name = other.Name;
            Description = other.Description;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static LockGroup Clone(LockGroup lockGroup)
        {
            if (lockGroup == null)
                return null;
            LockGroup clone = new LockGroup();
            clone.Update(lockGroup);
            clone.ModuleNr = lockGroup.ModuleNr;
            clone.SscMessageContainer = lockGroup.SscMessageContainer;
            return clone;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override string GetMiddleInfo()
        {
            return Description ?? "";
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, LockGroupId);
        }

        public bool Equals(LockGroup other)
        {
            if (other == null)
                return false;
            return LockGroupId == other.LockGroupId && Name == other.Name && Description == other.Description;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LockGroup);
        }

        public override int GetHashCode()
        {
            return LockGroupId.GetHashCode();
        }
    }
}
