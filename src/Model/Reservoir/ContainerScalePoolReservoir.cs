using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ContainerScalePoolReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ContainerScalePool);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                ContainerScalePool reservoirSmartProduct = GetSmartProduct(dbKey);
                ContainerScalePool updateSmartProduct = smartProduct as ContainerScalePool;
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

        public List<ContainerScalePool> GetSmartProducts()
        {
            List<ContainerScalePool> listSmartProducts = new List<ContainerScalePool>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ContainerScalePool);
            return listSmartProducts;
        }

        public new List<ContainerScalePool> GetSmartProducts(short moduleNr)
        {
            List<ContainerScalePool> listSmartProducts = new List<ContainerScalePool>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as ContainerScalePool);
            }
            return listSmartProducts;
        }

        public ContainerScalePool GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ContainerScalePool;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ContainerScalePool mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public ContainerScalePool GetSmartProduct(DBKey dBKey, ContainerScalePool fallback)
        {
            ContainerScalePool smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
