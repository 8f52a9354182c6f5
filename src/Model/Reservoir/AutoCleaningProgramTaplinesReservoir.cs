using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class AutoCleaningProgramTaplinesReservoir : SmartReservoir
    {
        public List<AutoCleaningProgramTaplines> GetSmartProducts()
        {
            return GetSmartProducts<AutoCleaningProgramTaplines>(true).ToList();
        }

        public new List<AutoCleaningProgramTaplines> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<AutoCleaningProgramTaplines>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public AutoCleaningProgramTaplines GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            AutoCleaningProgramTaplines result = GetSmartProducts<AutoCleaningProgramTaplines>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "AutoCleaningProgramTaplines mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public AutoCleaningProgramTaplines GetSmartProduct(DBKey dBKey, AutoCleaningProgramTaplines fallback)
        {
            AutoCleaningProgramTaplines result = GetSmartProduct(dBKey, false);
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
            AutoCleaningProgramTaplines stored = GetSmartProduct(dbKey, true);
            AutoCleaningProgramTaplines changed = smartProduct as AutoCleaningProgramTaplines;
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
