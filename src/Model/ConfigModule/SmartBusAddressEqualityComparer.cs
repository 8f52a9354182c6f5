using ObsaTra.Model.ConfigModule;
using System.Collections.Generic;

namespace ObsaTra.Model.ConfigModule
{
    /// <summary>
    /// Two addresses count as equal when BusId and Number match; all other members are ignored.
    /// </summary>
    public class SmartBusAddressEqualityComparer : IEqualityComparer<SmartCanAddress>
    {
        public bool Equals(SmartCanAddress x, SmartCanAddress y)
        {
            if (ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (x is null || y is null) return false;

            //Check whether the BusAddress's properties are equal.
            return x.BusId == y.BusId &&
                   x.Number == y.Number;
        }

        /// <summary>
        /// Hashes only BusId and Number, the same fields Equals compares, so equal addresses always
        /// get equal hashes.
        /// </summary>
        public int GetHashCode(SmartCanAddress obj)
        {
            //Check whether the object is null
            if (obj is null) return 0;

            //Get hash code for the BusId field.
            int hash_bus_id = obj.BusId.GetHashCode();

            //Get hash code for the Number field.
            int hash_number = obj.Number.GetHashCode();

            //Calculate the hash code for the product.
            return hash_bus_id ^ hash_number;
        }
    }
}
