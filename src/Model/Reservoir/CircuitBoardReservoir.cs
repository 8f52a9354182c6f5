using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    /// <summary>
    /// The boards built from the CAN nodes; a board has the key of its node.
    /// </summary>
    [Serializable]
    public class CircuitBoardReservoir : SmartReservoir
    {
        public List<CircuitBoard> GetSmartProducts()
        {
            return GetSmartProducts<CircuitBoard>(true).ToList();
        }

        public new List<CircuitBoard> GetSmartProducts(short moduleNr)
        {
            return GetSmartProducts<CircuitBoard>(true).Where(x => x.ModuleNr == moduleNr).ToList();
        }

        public CircuitBoard GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }
            CircuitBoard result = GetSmartProducts<CircuitBoard>(true).FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CircuitBoard mit dem Key " + dBKey.ToString() + " konnte nicht gefunden werden!");
                LogWriter.Instance.Log(MessageType.ERROR, new StackTrace().ToString());
            }
            return result;
        }

        /// <summary>
        /// The board in the list is replaced by the changed one (its type may have changed).
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            CircuitBoard stored = GetSmartProduct(dbKey, false);
            if (stored == null)
            {
                Add(smartProduct);
                return;
            }
            if (!ReferenceEquals(stored, smartProduct))
            {
                Remove(stored);
                Add(smartProduct);
            }
        }
    }
}
