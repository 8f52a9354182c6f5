using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class EmptyIndicatorReservoir : SmartReservoir
    {
        public List<EmptyIndicator> GetSmartProducts()
        {
            return GetSmartProducts<EmptyIndicator>(true).ToList();
        }

        public new List<EmptyIndicator> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<EmptyIndicator>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public EmptyIndicator GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            EmptyIndicator result = GetSmartProducts<EmptyIndicator>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "EmptyIndicator mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public EmptyIndicator GetSmartProduct(DBKey dBKey, EmptyIndicator fallback)
        {
            EmptyIndicator result = GetSmartProduct(dBKey, false);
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
            EmptyIndicator stored = GetSmartProduct(dbKey, true);
            EmptyIndicator changed = smartProduct as EmptyIndicator;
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

        /// <summary>
        /// Indicators of the module; without showElementsOfDomain those on nodes that another
        /// module of the bus domain owns (DoNotTouch) are left out.
        /// </summary>
        public List<EmptyIndicator> GetSmartProducts(short moduleNr, bool showElementsOfDomain)
        {
            return GetSmartProducts(moduleNr).Where(x => showElementsOfDomain || x.CanNode == null || !x.CanNode.DoNotTouch).ToList();
        }

        internal EmptyIndicator GetEmptyIndicatorByModulAndBus(int moduleNr, int busId, int number)
        {
            return GetSmartProducts().Find(x => x.ModuleNr == moduleNr && x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        internal List<EmptyIndicator> GetEmptyIndicatorsBydBusAndNumber(int busId, int number)
        {
            return GetSmartProducts().FindAll(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }
    }
}
