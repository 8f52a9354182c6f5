using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class SerialInterfaceReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as SerialInterface);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                SerialInterface reservoirSmartProduct = GetSmartProduct(dbKey);
                SerialInterface updateSmartProduct = smartProduct as SerialInterface;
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

        public List<SerialInterface> GetSmartProducts()
        {
            List<SerialInterface> listSmartProducts = new List<SerialInterface>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as SerialInterface);
            return listSmartProducts;
        }

        public new List<SerialInterface> GetSmartProducts(short moduleNr)
        {
            List<SerialInterface> listSmartProducts = new List<SerialInterface>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as SerialInterface);
            }
            return listSmartProducts;
        }

        public SerialInterface GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as SerialInterface;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SerialInterface mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public SerialInterface GetSmartProduct(DBKey dBKey, SerialInterface fallback)
        {
            SerialInterface smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }

        public SerialInterface GetSmartProduct(short moduleNr, InterfaceBaseTypeEnum type, int port, bool logError)
        {
            foreach (SerialInterface serialInterface in GetSmartProducts(moduleNr))
            {
                if (serialInterface.InterfaceBaseType == type && serialInterface.Port == port)
                    return serialInterface;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "SerialInterface " + type + " Port " + port + " im Modul " + moduleNr + " konnte nicht gefunden werden!");
            }
            return null;
        }
    }
}
