/*
 * Holds CodeCapKey objects in the myList inherited from SmartReservoir. Add appends, and lookups
 * scan the list linearly for an equal DBKey. Update copies key, article, name and delete flag from
 * an incoming object onto the stored one in place, so references to the stored object see the new
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;
using ObsaTra.Model.Data;
using ObsaTra.DataManager;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class CodeCapKeyReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as CodeCapKey);
            }
        }

        /// <summary>
        /// Does nothing when the incoming product is null or no stored entry has dbKey; in that
        /// case the lookup logs the miss.
        /// </summary>
        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                CodeCapKey codeCapKeyAlt = GetSmartProduct(dbKey, true);
                if (codeCapKeyAlt == null)
                    return;
                CodeCapKey codeCapKeyNew = smartProduct as CodeCapKey;
                codeCapKeyAlt.SetCodeCapKey(codeCapKeyNew.Key);
                codeCapKeyAlt.SetCodeCapArticle(codeCapKeyNew.CodeCapDedicatedArticle);
                codeCapKeyAlt.SetCodeCapName(codeCapKeyNew.CodeCapName);
                codeCapKeyAlt.DeleteMeFlag = codeCapKeyNew.DeleteMeFlag;

                // Only when the inherited testNachUpdate flag is set, Util.TestNachUpdate is run
                // on the updated entry and the incoming product.
                if (testNachUpdate)
                    Util.TestNachUpdate<CodeCapKey>(codeCapKeyAlt, smartProduct);
            }
        }

        /// <summary>
        /// Returns a new typed list in reservoir order. Adding to or removing from it leaves myList
        /// unchanged, but the items are the same objects.
        /// </summary>
        public List<CodeCapKey> GetSmartProducts()
        {
            List<CodeCapKey> codeCapKeyReservoir = new List<CodeCapKey>(myList.Count);

            foreach (SmartProduct smartProduct in myList)
            {
                codeCapKeyReservoir.Add(smartProduct as CodeCapKey);
            }
            return codeCapKeyReservoir;
        }

        /// <summary>
        /// An empty key returns null without logging. A miss logs an error plus the current stack
        /// trace unless logError is false.
        /// </summary>
        public CodeCapKey GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if(sp.DBKey.Equals(dBKey))
                {
                    return sp as CodeCapKey;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "CodeCapKey mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        /// <summary>
        /// Uses the logging overload, so a miss is always logged before the fallback is returned.
        /// </summary>
        public CodeCapKey GetSmartProduct(DBKey dBKey, CodeCapKey fallback)
        {
            CodeCapKey actCodeCapKey = GetSmartProduct(dBKey);
            if(actCodeCapKey != null)
            {
                return actCodeCapKey;
            }
            return fallback;
        }
    }
}
