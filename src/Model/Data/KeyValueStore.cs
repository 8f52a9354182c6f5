using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Ein Wert der Konfiguration unter einem Namen (z.B. Seriennummer des Masters, IP des Verbunds).
    /// </summary>
    [Serializable]
    public class KeyValueStore : SmartProduct
    {
        private string _key;

        public string Key
        {
            get => _key;
            set
            {
                _key = value;
                _dBKey.Key1.KeyString = value;
            }
        }

        public string Value { get; set; }

        public KeyValueStore() : base()
        {
            ModuleNr = 0;
        }

        public KeyValueStore(string key, string value) : this()
        {
            Key = key;
            Value = value;
        }

        internal void Update(KeyValueStore other)
        {
            Key = other.Key;
            Value = other.Value;
            DeleteMeFlag = other.DeleteMeFlag;
        }
    }
}
