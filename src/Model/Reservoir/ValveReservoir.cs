using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ValveReservoir : SmartReservoir
    {
        public List<Valve> GetSmartProducts()
        {
            return GetSmartProducts<Valve>(true).ToList();
        }

        public new List<Valve> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<Valve>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public Valve GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            Valve result = GetSmartProducts<Valve>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Valve mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public Valve GetSmartProduct(DBKey dBKey, Valve fallback)
        {
            Valve result = GetSmartProduct(dBKey, false);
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
            Valve stored = GetSmartProduct(dbKey, true);
            Valve changed = smartProduct as Valve;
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

        internal List<Valve> GetSmartProductsOfType(short moduleNr, ValveTypeEnum valveTypeEnum)
        {
            return GetSmartProducts(moduleNr).Where(x => x.Type == valveTypeEnum).ToList();
        }

        internal Valve GetValveByModulAndBus(int moduleNr, int busId, int number)
        {
            return GetSmartProducts().Find(x => x.ModuleNr == moduleNr && x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        internal List<Valve> GetValvesByBus(int busId, int number)
        {
            return GetSmartProducts().FindAll(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }
    }
}
