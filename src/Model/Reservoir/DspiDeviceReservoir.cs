using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class DspiDeviceReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as DspiDevice);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                DspiDevice reservoirSmartProduct = GetSmartProduct(dbKey);
                DspiDevice updateSmartProduct = smartProduct as DspiDevice;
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

        public List<DspiDevice> GetSmartProducts()
        {
            List<DspiDevice> listSmartProducts = new List<DspiDevice>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as DspiDevice);
            return listSmartProducts;
        }

        public new List<DspiDevice> GetSmartProducts(short moduleNr)
        {
            List<DspiDevice> listSmartProducts = new List<DspiDevice>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as DspiDevice);
            }
            return listSmartProducts;
        }

        public DspiDevice GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as DspiDevice;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "DspiDevice mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public DspiDevice GetSmartProduct(DBKey dBKey, DspiDevice fallback)
        {
            DspiDevice smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
