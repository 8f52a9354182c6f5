using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class BaseLoadSwitcherReservoir : SmartReservoir
    {
        public List<BaseLoadSwitcher> GetSmartProducts()
        {
            return GetSmartProducts<BaseLoadSwitcher>(true).ToList();
        }

        public new List<BaseLoadSwitcher> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<BaseLoadSwitcher>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public BaseLoadSwitcher GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            BaseLoadSwitcher result = GetSmartProducts<BaseLoadSwitcher>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "BaseLoadSwitcher mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public BaseLoadSwitcher GetSmartProduct(DBKey dBKey, BaseLoadSwitcher fallback)
        {
            BaseLoadSwitcher result = GetSmartProduct(dBKey, false);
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
            BaseLoadSwitcher stored = GetSmartProduct(dbKey, true);
            BaseLoadSwitcher changed = smartProduct as BaseLoadSwitcher;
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
