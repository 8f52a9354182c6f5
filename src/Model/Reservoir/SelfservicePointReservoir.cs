using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class SelfservicePointReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as SelfservicePoint);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                SelfservicePoint reservoirSmartProduct = GetSmartProduct(dbKey);
                SelfservicePoint updateSmartProduct = smartProduct as SelfservicePoint;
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

        public List<SelfservicePoint> GetSmartProducts()
        {
            List<SelfservicePoint> listSmartProducts = new List<SelfservicePoint>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as SelfservicePoint);
            return listSmartProducts;
        }

        public new List<SelfservicePoint> GetSmartProducts(short moduleNr)
        {
            List<SelfservicePoint> listSmartProducts = new List<SelfservicePoint>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as SelfservicePoint);
            }
            return listSmartProducts;
        }

        public SelfservicePoint GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as SelfservicePoint;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SelfservicePoint mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public SelfservicePoint GetSmartProduct(DBKey dBKey, SelfservicePoint fallback)
        {
            SelfservicePoint smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
