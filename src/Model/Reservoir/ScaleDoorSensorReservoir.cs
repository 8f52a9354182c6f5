using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ScaleDoorSensorReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ScaleDoorSensor);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                ScaleDoorSensor reservoirSmartProduct = GetSmartProduct(dbKey);
                ScaleDoorSensor updateSmartProduct = smartProduct as ScaleDoorSensor;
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

        public List<ScaleDoorSensor> GetSmartProducts()
        {
            List<ScaleDoorSensor> listSmartProducts = new List<ScaleDoorSensor>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ScaleDoorSensor);
            return listSmartProducts;
        }

        public new List<ScaleDoorSensor> GetSmartProducts(short moduleNr)
        {
            List<ScaleDoorSensor> listSmartProducts = new List<ScaleDoorSensor>();
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.ModuleNr == moduleNr)
                    listSmartProducts.Add(smartProduct as ScaleDoorSensor);
            }
            return listSmartProducts;
        }

        public ScaleDoorSensor GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ScaleDoorSensor;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ScaleDoorSensor mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public ScaleDoorSensor GetSmartProduct(DBKey dBKey, ScaleDoorSensor fallback)
        {
            ScaleDoorSensor smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }

        internal ScaleDoorSensor GetScaleDoorSensorByModulAndBus(int moduleNr, int busId, int number)
        {
            return GetSmartProducts((short)moduleNr).Find(x => x.CanNode != null && x.BusId == busId && x.Number == number);
        }
    }
}
