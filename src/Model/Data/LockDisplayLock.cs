using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class LockDisplayLock : SmartProduct
    {
        public LockTypeEnum Type { get; set; }

        public int Index { get; set; }

        public LockDisplayLock(short moduleNr, LockTypeEnum type, int index)
        {
            ModuleNr = moduleNr;
            Type = type;
            Index = index;
            DBKey.Key1 = new KeyElement((int)type);
            DBKey.Key2 = new KeyElement(index);
        }

        public LockDisplayLock(short moduleNr, int type, int index) : this(moduleNr, (LockTypeEnum)type, index)
        {
        }

        public bool IsMainLock()
        {
            return Type == LockTypeEnum.LOCK_TYPE_ONBOARD;
        }

        public bool IsDisplayLock()
        {
            return Type == LockTypeEnum.LOCK_TYPE_DISPLAY;
        }

        public int GetDisplayIndex()
        {
            return IsDisplayLock() ? Index : Int32.MinValue;
        }

        public string DisplayMember
        {
            get
            {
                if (IsDisplayLock())
                {
                    return Ausgabetexte.Display + " " + Index;
                }
                if (IsMainLock())
                {
                    return Ausgabetexte.Lock + " " + Index;
                }
                return "";
            }
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        public override bool Equals(object obj)
        {
            LockDisplayLock other = obj as LockDisplayLock;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Type == other.Type && Index == other.Index;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 20) ^ ((int)Type << 16) ^ Index;
        }


        public static LockDisplayLock Clone(LockDisplayLock lockDisplayLock)
        {
            if (lockDisplayLock == null)
            {
                return null;
            }
            return new LockDisplayLock(lockDisplayLock.ModuleNr, lockDisplayLock.Type, lockDisplayLock.Index);
        }
    }
}
