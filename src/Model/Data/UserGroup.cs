using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Benutzergruppe (z.B. Kellner, Manager); Displayable steuert, ob die Gruppe und ihre Benutzer
    /// in der Konfiguration bearbeitet werden.
    /// </summary>
    [Serializable]
    public class UserGroup : SmartProduct, IEquatable<UserGroup>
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

        public string Name { get; set; }

        public bool Displayable { get; set; }

        public string DisplayMember
        {
            get
            {
                if (string.IsNullOrEmpty(Name))
                    return Id.ToString();
                return Name;
            }
        }

        public UserGroup() : base()
        {
            ModuleNr = 0;
            Id = int.MinValue;
            Displayable = true;
        }

        public UserGroup(int id) : this()
        {
            Id = id;
        }

        internal void Update(UserGroup other)
        {
            Id = other.Id;
            Name = other.Name;
            Displayable = other.Displayable;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static UserGroup Clone(UserGroup userGroup)
        {
            if (userGroup == null)
                return null;
            UserGroup clone = new UserGroup();
            clone.Update(userGroup);
            clone.ModuleNr = userGroup.ModuleNr;
            clone.SscMessageContainer = userGroup.SscMessageContainer;
            return clone;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, Id);
        }

        public bool Equals(UserGroup other)
        {
            if (other == null)
                return false;
            return Id == other.Id && Name == other.Name && Displayable == other.Displayable;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as UserGroup);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
