using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Which bus domain a module belongs to (global table CanDomains, one row per module).
    /// </summary>
    [Serializable]
    public class CanDomain : SmartProduct, IEquatable<CanDomain>
    {
        public int ModuleId
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public int BusDomain { get; set; }

        public CanDomain()
        {
            BusDomain = Int32.MinValue;
        }

        public CanDomain(int moduleId) : this()
        {
            ModuleId = moduleId;
        }

        public void Update(CanDomain canDomain)
        {
            BusDomain = canDomain.BusDomain;
        }

        internal override string GetTechnicalDescription()
        {
            return "CanDomain Module " + ModuleId + " Domain " + BusDomain;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanDomain);
        }

        public bool Equals(CanDomain other)
        {
            return other != null && ModuleId == other.ModuleId && BusDomain == other.BusDomain;
        }

        public override int GetHashCode()
        {
            return (ModuleId * 397) ^ BusDomain;
        }
    }
}
