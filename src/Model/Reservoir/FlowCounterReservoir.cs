using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class FlowCounterReservoir : SmartReservoir
    {
        public List<FlowCounter> GetSmartProducts()
        {
            return GetSmartProducts<FlowCounter>(true).ToList();
        }

        public new List<FlowCounter> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<FlowCounter>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public FlowCounter GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            FlowCounter result = GetSmartProducts<FlowCounter>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "FlowCounter mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public FlowCounter GetSmartProduct(DBKey dBKey, FlowCounter fallback)
        {
            FlowCounter result = GetSmartProduct(dBKey, false);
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
            FlowCounter stored = GetSmartProduct(dbKey, true);
            FlowCounter changed = smartProduct as FlowCounter;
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

        internal FlowCounter GetFlowCounterByModulAndBus(int moduleNr, int busId, int number)
        {
            return GetSmartProducts().Find(x => x.ModuleNr == moduleNr && x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        internal List<FlowCounter> GetFlowCountersByBusAndNumber(int busId, int number)
        {
            return GetSmartProducts().FindAll(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }
    }
}
