using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Standort (Anschrift) der Anlage; ein Datensatz unter seinem Namen als Schlüssel.
    /// </summary>
    [Serializable]
    public class Location : SmartProduct, IEquatable<Location>
    {
        private string _name;

        /// <summary>
        /// Schlüssel des Datensatzes (z.B. "default").
        /// </summary>
        public string Key
        {
            get => _name;
            set
            {
                _name = value;
                _dBKey.Key1.KeyString = value;
            }
        }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string Address { get; set; }

        public string Zip { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public Location() : base()
        {
            ModuleNr = 0;
        }

        public Location(string key) : this()
        {
            Key = key;
        }

        internal void Update(Location other)
        {
            Key = other.Key;
            Name = other.Name;
            Name2 = other.Name2;
            Address = other.Address;
            Zip = other.Zip;
            City = other.City;
            Country = other.Country;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static Location Clone(Location location)
        {
            if (location == null)
                return null;
            Location clone = new Location();
            clone.Update(location);
            clone.ModuleNr = location.ModuleNr;
            clone.SscMessageContainer = location.SscMessageContainer;
            return clone;
        }

        public bool Equals(Location other)
        {
            if (other == null)
                return false;
            return Key == other.Key && Name == other.Name && Name2 == other.Name2 && Address == other.Address
                && Zip == other.Zip && City == other.City && Country == other.Country;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Location);
        }

        public override int GetHashCode()
        {
            return (Key ?? "").GetHashCode();
        }
    }
}
