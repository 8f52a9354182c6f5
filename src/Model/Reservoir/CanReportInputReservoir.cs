/*
 * Stores CanFailureInput objects in per-module lists and serves lookups by key, by bus id and
 * input number, and in-place updates. The list getters return new lists, so callers can filter
 * them or add and remove entries without changing the reservoir, while the objects inside are
 * shared. Update merges the new values into the stored object instead of replacing it, so
 * references held elsewhere stay current.
 */
using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CanFailureInputReservoir : SmartReservoir
    {
        public CanFailureInputReservoir(List<Int16> modules)
        {
            // Creates one list for each module number passed in.
            InitDictionary(modules);
        }

        public CanFailureInputReservoir() : this(new List<Int16>())
        {
        }

        public List<CanFailureInput> GetSmartProducts()
        {
            // Collects the products of all modules into a new list.
            return new List<CanFailureInput>(GetSmartProducts<CanFailureInput>(true));
        }

        public List<CanFailureInput> GetSmartProducts(Int16 moduleNr)
        {
            List<CanFailureInput> list = new List<CanFailureInput>();
            list.AddRange(GetSmartProducts<CanFailureInput>(moduleNr));
            return list;
        }

        public CanFailureInput GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }

            // The search is linear over the key's module only, and the first equal key wins.
            foreach (SmartProduct smartProduct in myListDictionary[dBKey.ModuleNr])
            {
                if (smartProduct.DBKey.Equals(dBKey))
                {
                    return smartProduct as CanFailureInput;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CanFailureInput mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                // The caller's stack trace is logged so the failed lookup can be traced to its
                // origin.
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }

            return null;
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                CanFailureInput input = GetSmartProduct(dbKey, true);
                // For an unknown key, GetSmartProduct has already logged the error and the update
                // is skipped.
                if (input == null)
                    return;
                CanFailureInput newInput = smartProduct as CanFailureInput;
                input.Update(newInput, true);
                // DeleteMeFlag is copied separately after the merge.
                input.DeleteMeFlag = newInput.DeleteMeFlag;

                if (testNachUpdate)
                {
                    // An optional check that runs only when testNachUpdate is set.
                    Util.TestNachUpdate(input, smartProduct);
                }
            }
        }
        internal List<CanFailureInput> GetFailureInputByBus(Int32 busId, int number)
        {
            // All modules are searched, so inputs with the same bus id and number in several
            // modules are all returned.
            return GetSmartProducts().FindAll(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number);
        }

        /// <summary>
        /// Same filter as above, limited to a single module.
        /// </summary>
        internal List<CanFailureInput> GetFailureInputByBus(Int16 moduleNr, Int32 busId, int number)
        {
            List<CanFailureInput> canReportInputs = new List<CanFailureInput>();
            foreach (CanFailureInput actReportInput in GetSmartProducts(moduleNr))
            {
                if (actReportInput.CanNode != null && actReportInput.CanNode.BusId == busId && actReportInput.Number == number)
                {
                    canReportInputs.Add(actReportInput);
                }
            }

            return canReportInputs;
        }
    }
}
