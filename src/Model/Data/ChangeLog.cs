using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One applied schema script of a module database (table ChangeLog); the highest version is
    /// the version of the configuration.
    /// </summary>
    [Serializable]
    public class ChangeLog : SmartProduct
    {
        private int version;

        public int Version
        {
            get { return version; }
            set
            {
                version = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public string ScriptName { get; set; }
        public DateTime Applied { get; set; }
    }
}
