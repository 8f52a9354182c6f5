using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class SelfserviceRemotePoint : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public SelfserviceRemotePointEnum Type { get; set; }

        public string Description { get; set; }

        public string Address { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public SelfserviceRemotePoint(short moduleNr, int id, SelfserviceRemotePointEnum type)
        {
            ModuleNr = moduleNr;
            Id = id;
            Type = type;
            Description = "";
            Address = "";
            User = "";
            Password = "";
        }

        public void Update(SelfserviceRemotePoint selfserviceRemotePoint)
        {
            Type = selfserviceRemotePoint.Type;
            Description = selfserviceRemotePoint.Description;
            Address = selfserviceRemotePoint.Address;
            User = selfserviceRemotePoint.User;
            Password = selfserviceRemotePoint.Password;
        }

        public static SelfserviceRemotePoint Clone(SelfserviceRemotePoint selfserviceRemotePoint)
        {
            if (selfserviceRemotePoint == null)
            {
                return null;
            }
            SelfserviceRemotePoint clone = new SelfserviceRemotePoint(selfserviceRemotePoint.ModuleNr, selfserviceRemotePoint.Id, selfserviceRemotePoint.Type);
            clone.Update(selfserviceRemotePoint);
            clone.DeleteMeFlag = selfserviceRemotePoint.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            SelfserviceRemotePoint other = obj as SelfserviceRemotePoint;
            return other != null && Id == other.Id && Type == other.Type && Description == other.Description
                && Address == other.Address && User == other.User && Password == other.Password;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        internal override string GetTopInfo()
        {
            return Description;
        }

        internal override string GetMiddleInfo()
        {
            return Util.EnumTranslate(Type);
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
