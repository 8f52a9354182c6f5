using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Tap keys (start/stop settings) of the tap keys of all loaded modules.
    /// </summary>
    public class TapKeyCtl : SmartProductCtl
    {
        public TapKeyCtl(TapKeyFactory tapKeyFactory, TapKeyReservoir tapKeyReservoir)
        {
            SetFactory(tapKeyFactory);
            SetReservoir(tapKeyReservoir);
        }

        public TapKeyReservoir GetReservoir()
        {
            return smartReservoir as TapKeyReservoir;
        }

        public TapKey GetTapKey(Key key)
        {
            if (key == null || key.DBKeyIsEmpty())
                return null;
            return GetReservoir().GetSmartProduct(key.DBKey, false);
        }

        public IEnumerable<TapKey> GetTapKeys(IEnumerable<Key> keys)
        {
            return keys.Select(GetTapKey).Where(x => x != null);
        }

        /// <summary>
        /// Replaces the key placeholders of the loaded tap keys by the keys of the key list and hands
        /// the start/stop behaviour to the key.
        /// </summary>
        public void SetKeys(TapKeyReservoir tapKeyReservoir, KeyReservoir keyReservoir)
        {
            foreach (TapKey tapKey in tapKeyReservoir.GetSmartProducts())
            {
                if (tapKey.Key != null)
                {
                    tapKey.SetKey(keyReservoir.GetSmartProduct(tapKey.Key.DBKey, tapKey.Key));
                    tapKey.Key._StartStopBehaviour = tapKey.StartStopBehaviour;
                }
                if (tapKey.StartKey != null)
                {
                    tapKey.SetStartKey(keyReservoir.GetSmartProduct(tapKey.StartKey.DBKey, tapKey.StartKey));
                }
            }
        }

        internal override bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            bool ret = base.Update(smartProduct, dbKey);
            TapKey tapKey = smartProduct as TapKey;
            if (ret && tapKey != null && tapKey.Key != null)
            {
                Key key = GetDataLoader().GetKeyCtl().GetKey(tapKey.Key.DBKey);
                if (key != null)
                    key._StartStopBehaviour = tapKey.StartStopBehaviour;
            }
            return ret;
        }

        public void AddDomaintProduc(TapKey tapKey)
        {
            AddDomaintProduct(tapKey);
        }

        public void AddDomaintProduct(TapKey tapKey)
        {
            if (tapKey != null && GetReservoir().GetSmartProduct(tapKey.DBKey, false) == null)
                GetReservoir().Add(tapKey);
        }

        public TapKey GetDomaintProduct(Key key)
        {
            return GetTapKey(key);
        }
    }
}
