using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class SelfserviceRemotePointReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as SelfserviceRemotePoint);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                SelfserviceRemotePoint reservoirSmartProduct = GetSmartProduct(dbKey);
                SelfserviceRemotePoint updateSmartProduct = smartProduct as SelfserviceRemotePoint;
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

        public List<SelfserviceRemotePoint> GetSmartProducts()
        {
            List<SelfserviceRemotePoint> listSmartProducts = new List<SelfserviceRemotePoint>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as SelfserviceRemotePoint);
            return listSmartProducts;
        }

        public new List<SelfserviceRemotePoint> GetSmartProducts(short moduleNr)
        {
            List<SelfserviceRemotePoint> listSmartProducts = new List<SelfserviceRemotePoint>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as SelfserviceRemotePoint);
            }
            return listSmartProducts;
        }

        public SelfserviceRemotePoint GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as SelfserviceRemotePoint;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SelfserviceRemotePoint mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public SelfserviceRemotePoint GetSmartProduct(DBKey dBKey, SelfserviceRemotePoint fallback)
        {
            SelfserviceRemotePoint smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
