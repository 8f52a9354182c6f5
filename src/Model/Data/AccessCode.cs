using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A code (PIN, key or transponder number) with which a user logs on; global record
    /// (ConfigGlobal, table AccessCodes).
    /// </summary>
    [Serializable]
    public class AccessCode : SmartProduct, IEquatable<AccessCode>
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

        public string Code { get; set; }
        public User User { get; private set; }

        public AccessCode() : this(int.MinValue)
        {
        }

        public AccessCode(int id)
        {
            ModuleNr = 0;
            Id = id;
            Code = "";
        }

        public void SetUser(User user)
        {
            User = user;
        }

        public void Update(AccessCode other)
        {
            Id = other.Id;
            Code = other.Code;
            User = other.User;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static AccessCode Clone(AccessCode accessCode)
        {
            if (accessCode == null)
                return null;
            AccessCode clone = new AccessCode(accessCode.Id);
            clone.Update(accessCode);
            return clone;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AccessCode);
        }

        public bool Equals(AccessCode other)
        {
            return other != null && Id == other.Id && Code == other.Code && DBUtilities.DBKeyEquals(User, other.User);
        }

        public override int GetHashCode()
        {
            var hashCode = 1392910933;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + (Code ?? "").GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(User);
            return hashCode;
        }

        internal override string GetTechnicalDescription()
        {
            return "AccessCode " + Id + " User " + (User != null ? User.Id.ToString() : "-");
        }
    }
}
