using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class NetworkInterfaceReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as NetworkInterface);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                NetworkInterface reservoirSmartProduct = GetSmartProduct(dbKey);
                NetworkInterface updateSmartProduct = smartProduct as NetworkInterface;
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

        public List<NetworkInterface> GetSmartProducts()
        {
            List<NetworkInterface> listSmartProducts = new List<NetworkInterface>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as NetworkInterface);
            return listSmartProducts;
        }

        public new List<NetworkInterface> GetSmartProducts(short moduleNr)
        {
            List<NetworkInterface> listSmartProducts = new List<NetworkInterface>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as NetworkInterface);
            }
            return listSmartProducts;
        }

        public NetworkInterface GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as NetworkInterface;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "NetworkInterface mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public NetworkInterface GetSmartProduct(DBKey dBKey, NetworkInterface fallback)
        {
            NetworkInterface smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
