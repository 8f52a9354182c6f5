using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class KeyValueStoreCtl : SmartProductCtl
    {
        private const string SERIAL_NUMBER_MASTER = "SerialNumberMaster";
        private const string COMPOSITE_IP = "CompositeIp";

        public KeyValueStoreCtl(KeyValueStoreFactory smartFactory, KeyValueStoreReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal KeyValueStoreReservoir GetReservoir()
        {
            return smartReservoir as KeyValueStoreReservoir;
        }

        internal string GetValue(string key)
        {
            return GetReservoir().GetSmartProduct(new DBKey(key), false)?.Value;
        }

        /// <summary>
        /// Stores the value under the key: a new key is inserted, a known one updated.
        /// </summary>
        internal bool SetValue(string key, string value)
        {
            KeyValueStore stored = GetReservoir().GetSmartProduct(new DBKey(key), false);
            if (stored == null)
            {
                return Insert(new KeyValueStore(key, value));
            }
            if (stored.Value == value)
            {
                return true;
            }
            return Update(new KeyValueStore(key, value), stored.DBKey);
        }

        internal string GetSerialNumberMaster()
        {
            return GetValue(SERIAL_NUMBER_MASTER);
        }

        internal bool SetCompositeIp(string ip)
        {
            return SetValue(COMPOSITE_IP, ip);
        }
    }
}
