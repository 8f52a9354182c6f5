using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ScaleDoorReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ScaleDoor);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                ScaleDoor reservoirSmartProduct = GetSmartProduct(dbKey);
                ScaleDoor updateSmartProduct = smartProduct as ScaleDoor;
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

        public List<ScaleDoor> GetSmartProducts()
        {
            List<ScaleDoor> listSmartProducts = new List<ScaleDoor>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ScaleDoor);
            return listSmartProducts;
        }

        public new List<ScaleDoor> GetSmartProducts(short moduleNr)
        {
            List<ScaleDoor> listSmartProducts = new List<ScaleDoor>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as ScaleDoor);
            }
            return listSmartProducts;
        }

        public ScaleDoor GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ScaleDoor;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ScaleDoor mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public ScaleDoor GetSmartProduct(DBKey dBKey, ScaleDoor fallback)
        {
            ScaleDoor smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
