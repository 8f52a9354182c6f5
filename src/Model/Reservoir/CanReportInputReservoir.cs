using ObsaTra.Model.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CanReportInputReservoir : SmartReservoir
    {
        public CanReportInputReservoir(List<Int16> modules)
        {
            InitDictionary(modules);
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove entries without touching the
        /// reservoir's own module list.
        /// </summary>
        public List<CanReportInput> GetSmartProducts(Int16 moduleNr)
        {
            List<CanReportInput> list = new List<CanReportInput>();
            list.AddRange(GetSmartProducts<CanReportInput>(moduleNr));
            return list;
        }

        /// <summary>
        /// Returns null for a null or empty key, and for a key not found in that module; logs the
        /// miss with a stack trace unless logError is false.
        /// </summary>
        public CanReportInput GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (DBUtilities.IsNullOrEmpty(dBKey))
            {
                return null;
            }

            foreach (SmartProduct smartProduct in myListDictionary[dBKey.ModuleNr])
            {
                if (smartProduct.DBKey.Equals(dBKey))
                {
                    return smartProduct as CanReportInput;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CanFailureInput mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }

            return null;
        }

        /// <summary>
        /// A null product is ignored. The existing entry is looked up by dbKey and changed in
        /// place, and the delete flag is copied as well.
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                CanReportInput input = GetSmartProduct(dbKey, true);
                CanReportInput newInput = smartProduct as CanReportInput;
                input.Update(newInput, true);
                input.DeleteMeFlag = newInput.DeleteMeFlag;

                if (testNachUpdate)
                {
                    Util.TestNachUpdate(input, smartProduct);
                }
            }
        }
        /// <summary>
        /// Can match several inputs, because nothing here stops two inputs on one bus from sharing
        /// a number; inputs without a node are skipped.
        /// </summary>
        internal List<CanReportInput> GetFailureInputByBus(Int16 moduleNr, Int32 busId, int number)
        {
            List<CanReportInput> canReportInputs = new List<CanReportInput>();
            foreach (CanReportInput actReportInput in GetSmartProducts(moduleNr))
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
