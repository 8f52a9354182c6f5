using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Schloss eines Moduls (Typ und Index) mit seinem Standardbenutzer; das Hauptschloss ist das
    /// Onboard-Schloss mit Index 0.
    /// </summary>
    [Serializable]
    public class Lock : LockDisplayLock, IEquatable<Lock>
    {
        public int LockIndex
        {
            get => Index;
            set
            {
                Index = value;
                SetLockKey();
            }
        }

        public User DefaultUser { get; private set; }

        public Lock(short moduleNr, LockTypeEnum type, int lockIndex) : base(moduleNr, type, lockIndex)
        {
            ModuleNr = moduleNr;
            SetLockKey();
        }

        private void SetLockKey()
        {
            _dBKey.Key1.KeyInt32 = (int)Type;
            _dBKey.Key2.KeyInt32 = Index;
        }

        internal bool IsMainLockOfModule()
        {
            return Type == LockTypeEnum.LOCK_TYPE_ONBOARD && Index == 0;
        }

        public void SetDefaultUser(User user)
        {
            DefaultUser = user;
        }

        internal void Update(Lock other)
        {
            Type = other.Type;
            LockIndex = other.LockIndex;
            SetDefaultUser(other.DefaultUser);
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static Lock Clone(Lock argLock)
        {
            if (argLock == null)
                return null;
            Lock clone = new Lock(argLock.ModuleNr, argLock.Type, argLock.LockIndex);
            clone.Update(argLock);
            clone.SscMessageContainer = argLock.SscMessageContainer;
            return clone;
        }

        public bool Equals(Lock other)
        {
            if (other == null)
                return false;
            return ModuleNr == other.ModuleNr && Type == other.Type && LockIndex == other.LockIndex
                && (DefaultUser?.Id ?? int.MinValue) == (other.DefaultUser?.Id ?? int.MinValue);
        }

        public override bool Equals(object obj)
        {
            return obj is Lock other ? Equals(other) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
