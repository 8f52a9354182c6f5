/*
 * Stores CashTicketPrinter items in the inherited myList and finds them by DBKey. Update leaves
 * the list as it is when the key is unknown. Otherwise it copies the incoming values onto the
 * stored object, so references handed out earlier see the change. Lookups scan the list linearly,
 * and a miss logs an error with the current stack trace unless logError is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CashTicketPrintersReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
                myList.Add(smartProduct as ObsaTra.Model.Data.CashTicketPrinter);
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                // An unknown key ends the update here. The lookup has already logged the miss, and
                // nothing is added.
                ObsaTra.Model.Data.CashTicketPrinter reservoirSmartProduct = GetSmartProduct(dbKey);
                if (reservoirSmartProduct == null)
                    return;
                ObsaTra.Model.Data.CashTicketPrinter updateSmartProduct = smartProduct as ObsaTra.Model.Data.CashTicketPrinter;
                reservoirSmartProduct.Update(updateSmartProduct);

                reservoirSmartProduct.SetCash(updateSmartProduct.Cash);
                reservoirSmartProduct.SetPrinter(updateSmartProduct.Printer);
                reservoirSmartProduct.DeleteMeFlag = updateSmartProduct.DeleteMeFlag; // Das Flag für löschen muss synchronisiert werden

                // This check runs only while the inherited testNachUpdate switch is on.
                if (testNachUpdate)
                    Util.TestNachUpdate(reservoirSmartProduct, smartProduct);
            }
        }

        public List<ObsaTra.Model.Data.CashTicketPrinter> GetSmartProducts()
        {
            // The returned list is new but holds the same objects as myList. Editing an element
            // changes the reservoir, while adding to or removing from the returned list does not.
            List<ObsaTra.Model.Data.CashTicketPrinter> listSmartProducts = new List<Data.CashTicketPrinter>(myList.Count);
            foreach (SmartProduct smartProduct in myList)
                listSmartProducts.Add(smartProduct as ObsaTra.Model.Data.CashTicketPrinter);
            return listSmartProducts;
        }

        public ObsaTra.Model.Data.CashTicketPrinter GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            // A key whose IsEmpty is true returns null at once, without searching or logging.
            if (dBKey.IsEmpty)
                return null;
            foreach (SmartProduct smartProduct in myList)
            {
                // The first entry with an equal DBKey wins, so a duplicate key further down the
                // list is never returned.
                if (smartProduct.DBKey.Equals(dBKey))
                    return smartProduct as ObsaTra.Model.Data.CashTicketPrinter;
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CashTicketPrinter mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public ObsaTra.Model.Data.CashTicketPrinter GetSmartProduct(DBKey dBKey, ObsaTra.Model.Data.CashTicketPrinter fallback)
        {
            // Uses the logging overload, so a miss is still logged before the fallback is
            // returned.
            ObsaTra.Model.Data.CashTicketPrinter smartProduct = GetSmartProduct(dBKey);
            if (smartProduct != null)
                return smartProduct;
            return fallback;
        }
    }
}
