using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CanNodeReservoir : SmartReservoir
    {
        public List<CanNode> GetSmartProducts()
        {
            return GetSmartProducts<CanNode>(true).ToList();
        }

        public new List<CanNode> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<CanNode>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Null for a null or empty key and for a key not in the list; a miss is logged unless
        /// logError is false.
        /// </summary>
        public CanNode GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            CanNode result = GetSmartProducts<CanNode>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CanNode mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The stored record for the key of fallback, or fallback itself when there is none.
        /// </summary>
        public CanNode GetSmartProduct(DBKey dBKey, CanNode fallback)
        {
            CanNode result = GetSmartProduct(dBKey, false);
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
            CanNode stored = GetSmartProduct(dbKey, true);
            CanNode changed = smartProduct as CanNode;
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
        /// Nodes of the module; displayNodes true gives only display boards, false all others.
        /// </summary>
        public List<CanNode> GetSmartProducts(short moduleNr, bool displayNodes)
        {
            return GetSmartProducts(moduleNr).Where(x => x.IsDisplay() == displayNodes).ToList();
        }

        internal CanNode GetCanNodeByModulAndBus(int moduleNr, int busId)
        {
            return GetSmartProducts().Find(x => x.ModuleNr == moduleNr && x.BusId == busId);
        }
    }
}
