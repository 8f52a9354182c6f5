using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ScaleDoorUserReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ScaleDoorUser);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                ScaleDoorUser reservoirSmartProduct = GetSmartProduct(dbKey);
                ScaleDoorUser updateSmartProduct = smartProduct as ScaleDoorUser;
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

        public List<ScaleDoorUser> GetSmartProducts()
        {
            List<ScaleDoorUser> listSmartProducts = new List<ScaleDoorUser>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ScaleDoorUser);
            return listSmartProducts;
        }

        public new List<ScaleDoorUser> GetSmartProducts(short moduleNr)
        {
            List<ScaleDoorUser> listSmartProducts = new List<ScaleDoorUser>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as ScaleDoorUser);
            }
            return listSmartProducts;
        }

        public ScaleDoorUser GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ScaleDoorUser;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ScaleDoorUser mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public ScaleDoorUser GetSmartProduct(DBKey dBKey, ScaleDoorUser fallback)
        {
            ScaleDoorUser smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
