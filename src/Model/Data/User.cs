using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Benutzer (Kellner, Manager, ...) der Anlage; modulübergreifend in der globalen Datenbank.
    /// </summary>
    [Serializable]
    public class User : SmartProduct, IEquatable<User>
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

        public string CustomName { get; set; }

        public UserGroup UserGroup { get; private set; }

        public int Team { get; set; }

        public int Deletable { get; set; }

        public int BillingGroup { get; set; }

        public string DisplayMember
        {
            get
            {
                if (Id == int.MinValue)
                    return CustomName;
                if (string.IsNullOrEmpty(CustomName))
                    return Id.ToString();
                return Id.ToString() + " " + CustomName;
            }
        }

        public User() : base()
        {
            ModuleNr = 0;
            Id = int.MinValue;
        }

        public User(int id) : this()
        {
            Id = id;
        }

        public void SetUserGroup(UserGroup userGroup)
        {
            UserGroup = userGroup;
        }

        internal void Update(User other)
        {
            Id = other.Id;
            CustomName = other.CustomName;
            SetUserGroup(other.UserGroup);
            Team = other.Team;
            Deletable = other.Deletable;
            BillingGroup = other.BillingGroup;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static User Clone(User user)
        {
            if (user == null)
                return null;
            User clone = new User();
            clone.Update(user);
            clone.ModuleNr = user.ModuleNr;
            clone.SscMessageContainer = user.SscMessageContainer;
            return clone;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override string GetMiddleInfo()
        {
            return UserGroup?.DisplayMember ?? "";
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, Id);
        }

        public bool Equals(User other)
        {
            if (other == null)
                return false;
            return Id == other.Id
                && CustomName == other.CustomName
                && (UserGroup?.Id ?? int.MinValue) == (other.UserGroup?.Id ?? int.MinValue)
                && Team == other.Team
                && Deletable == other.Deletable
                && BillingGroup == other.BillingGroup;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as User);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
