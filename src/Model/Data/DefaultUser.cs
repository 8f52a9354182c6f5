using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Zeitabhängiger Standardbenutzer eines Schlosses: ab TimeEnabled (Sekunden nach Mitternacht)
    /// gilt User als Standardbenutzer des Schlosses Type/LockIndex.
    /// </summary>
    [Serializable]
    public class DefaultUser : SmartProduct
    {
        private int _id;

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public LockTypeEnum Type { get; set; }

        public int LockIndex { get; set; }

        public int TimeEnabled { get; set; }

        public User User { get; private set; }

        public DefaultUser(short moduleNr) : base()
        {
            ModuleNr = moduleNr;
            Id = int.MinValue;
        }

        public void SetDefaultUser(User user)
        {
            User = user;
        }

        internal void Update(DefaultUser other)
        {
            Id = other.Id;
            Type = other.Type;
            LockIndex = other.LockIndex;
            TimeEnabled = other.TimeEnabled;
            SetDefaultUser(other.User);
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static DefaultUser Clone(DefaultUser defaultUser)
        {
            if (defaultUser == null)
                return null;
            DefaultUser clone = new DefaultUser(defaultUser.ModuleNr);
            clone.Update(defaultUser);
            return clone;
        }
    }
}
