using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CodeCapDeviceReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as CodeCapDevice);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                CodeCapDevice reservoirSmartProduct = GetSmartProduct(dbKey);
                CodeCapDevice updateSmartProduct = smartProduct as CodeCapDevice;
                if (reservoirSmartProduct == null)
                    return;
                if (!ReferenceEquals(reservoirSmartProduct, updateSmartProduct))
                {
                    reservoirSmartProduct.Update(updateSmartProduct);
                }
                reservoirSmartProduct.DeleteMeFlag = updateSmartProduct.DeleteMeFlag;

                if (testNachUpdate)
                    Util.TestNachUpdate(reservoirSmartProduct, smartProduct);
            }
        }

        public List<CodeCapDevice> GetSmartProducts()
        {
            List<CodeCapDevice> listSmartProducts = new List<CodeCapDevice>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as CodeCapDevice);
            return listSmartProducts;
        }

        public new List<CodeCapDevice> GetSmartProducts(short moduleNr)
        {
            List<CodeCapDevice> listSmartProducts = new List<CodeCapDevice>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as CodeCapDevice);
            }
            return listSmartProducts;
        }

        public CodeCapDevice GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as CodeCapDevice;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CodeCapDevice mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public CodeCapDevice GetSmartProduct(DBKey dBKey, CodeCapDevice fallback)
        {
            CodeCapDevice smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
