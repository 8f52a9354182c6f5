using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ScaleDoorUser : SmartProduct
    {
        public int RowID
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public ScaleDoor ScaleDoor { get; private set; }

        public User User { get; private set; }

        public ScaleDoorUser(short moduleNr)
        {
            ModuleNr = moduleNr;
        }

        public string DisplayUser
        {
            get { return User == null ? "" : User.DisplayMember; }
        }

        public void SetScaleDoor(ScaleDoor scaleDoor)
        {
            ScaleDoor = scaleDoor;
        }

        public void SetUser(User user)
        {
            User = user;
        }

        public void Update(ScaleDoorUser scaleDoorUser)
        {
            ScaleDoor = scaleDoorUser.ScaleDoor;
            User = scaleDoorUser.User;
        }

        internal override string GetTopInfo()
        {
            return DisplayUser;
        }
    }
}
