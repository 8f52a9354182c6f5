using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class KeyReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as Key);
            }
        }

        /// <summary>
        /// Copies the new values onto the stored key, so references already held to it see the update.
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                Key keyAlt = GetSmartProduct(dbKey, true);
                if (keyAlt == null)
                    return;
                keyAlt.Update(smartProduct as Key);

                if (testNachUpdate)
                    Util.TestNachUpdate<Key>(keyAlt, smartProduct);
            }
        }

        public List<Key> GetSmartProducts()
        {
            return myList.Select(x => x as Key).ToList();
        }

        public List<Key> GetSmartProducts(short moduleNr)
        {
            return myList.Where(x => x.ModuleNr == moduleNr).Select(x => x as Key).ToList();
        }

        public Key GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if (sp.DBKey.Equals(dBKey))
                {
                    return sp as Key;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Key mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return null;
        }

        public Key GetSmartProduct(DBKey dBKey, Key fallback)
        {
            return GetSmartProduct(dBKey, false) ?? fallback;
        }
    }
}
