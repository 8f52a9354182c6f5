using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class TapKeyReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as TapKey);
            }
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                TapKey tapKeyAlt = GetSmartProduct(dbKey, true);
                if (tapKeyAlt == null)
                    return;
                tapKeyAlt.Update(smartProduct as TapKey);

                if (testNachUpdate)
                    Util.TestNachUpdate<TapKey>(tapKeyAlt, smartProduct);
            }
        }

        public List<TapKey> GetSmartProducts()
        {
            return myList.Select(x => x as TapKey).ToList();
        }

        public List<TapKey> GetSmartProducts(short moduleNr)
        {
            return myList.Where(x => x.ModuleNr == moduleNr).Select(x => x as TapKey).ToList();
        }

        public TapKey GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct sp in myList)
            {
                if (sp.DBKey.Equals(dBKey))
                {
                    return sp as TapKey;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "TapKey mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
            }
            return null;
        }

        public TapKey GetSmartProduct(DBKey dBKey, TapKey fallback)
        {
            return GetSmartProduct(dBKey, false) ?? fallback;
        }
    }
}
