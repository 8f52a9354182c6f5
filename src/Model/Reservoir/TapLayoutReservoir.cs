using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class TapLayoutReservoir : SmartReservoir
    {
        public List<TapLayout> GetSmartProducts()
        {
            return GetSmartProducts<TapLayout>(true).ToList();
        }

        public new List<TapLayout> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<TapLayout>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public TapLayout GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            TapLayout result = GetSmartProducts<TapLayout>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "TapLayout mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public TapLayout GetSmartProduct(DBKey dBKey, TapLayout fallback)
        {
            TapLayout result = GetSmartProduct(dBKey, false);
            if (result == null)
            {
                return fallback;
            }
            return result;
        }

        /// <summary>
        /// Changes the stored record in place, so every reference to it sees the new values.
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct == null)
            {
                return;
            }
            TapLayout stored = GetSmartProduct(dbKey, true);
            TapLayout changed = smartProduct as TapLayout;
            if (stored == null)
            {
                base.Update(smartProduct, dbKey);
                return;
            }
            if (!ReferenceEquals(stored, changed))
            {
                stored.Update(changed);
                stored.DeleteMeFlag = changed.DeleteMeFlag;
            }
            if (testNachUpdate)
            {
                Util.TestNachUpdate(stored, smartProduct);
            }
        }

    }
}
