using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ObsaTra.Model.Reservoir
{
    /// <summary>
    /// Flat in-memory list of one record type; Update copies the incoming values onto the stored
    /// instance, so references held elsewhere see the change.
    /// </summary>
    [Serializable]
    public abstract class SettingsReservoir<T> : SmartReservoir where T : SmartProduct
    {
        protected abstract void CopyValues(T stored, T incoming);

        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as T);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            T reservoirSmartProduct = GetSmartProduct(dbKey);
            T updateSmartProduct = smartProduct as T;
            if (reservoirSmartProduct == null || updateSmartProduct == null)
                return;
            CopyValues(reservoirSmartProduct, updateSmartProduct);
            reservoirSmartProduct.DeleteMeFlag = updateSmartProduct.DeleteMeFlag;
            if (testNachUpdate)
                Util.TestNachUpdate(reservoirSmartProduct, smartProduct);
        }

        public List<T> GetSmartProducts()
        {
            List<T> listSmartProducts = new List<T>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as T);
            return listSmartProducts;
        }

        public List<T> GetSmartProducts(short moduleNr)
        {
            List<T> listSmartProducts = new List<T>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as T);
            }
            return listSmartProducts;
        }

        public T GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as T;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, typeof(T).Name + " mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public T GetSmartProduct(DBKey dBKey, T fallback)
        {
            T smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
