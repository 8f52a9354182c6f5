using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Name and description of a bus domain (global table CanDomainNames).
    /// </summary>
    [Serializable]
    public class CanDomainName : SmartProduct, IEquatable<CanDomainName>
    {
        public int BusDomain
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public CanDomainName()
        {
            BusDomain = Int32.MinValue;
            Name = "";
            Description = "";
        }

        public CanDomainName(int busDomain) : this()
        {
            BusDomain = busDomain;
        }

        public string DisplayMember
        {
            get { return BusDomain + " " + Name; }
        }

        public void Update(CanDomainName canDomainName)
        {
            Name = canDomainName.Name;
            Description = canDomainName.Description;
        }

        public static CanDomainName Clone(CanDomainName item)
        {
            if (item == null) { return null; }
            CanDomainName r = new CanDomainName(item.BusDomain);
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "CanDomainName " + DisplayMember;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return Description;
        }

        internal override string GetButtonInfo()
        {
            return BusDomain.ToString();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanDomainName);
        }

        public bool Equals(CanDomainName other)
        {
            return other != null && BusDomain == other.BusDomain && Name == other.Name && Description == other.Description;
        }

        public override int GetHashCode()
        {
            int hashCode = -1491624563;
            hashCode = hashCode * -1521134295 + BusDomain.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
            return hashCode;
        }
    }
}
