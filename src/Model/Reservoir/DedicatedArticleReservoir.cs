using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class DedicatedArticleReservoir : SmartReservoir
    {
        internal override void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                myList.Add(smartProduct as DedicatedArticle);
            }
        }

        internal override void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct != null)
            {
                DedicatedArticle dedicatedArticleAlt = GetSmartProduct(dbKey, true);
                DedicatedArticle dedicatedArticleNew = smartProduct as DedicatedArticle;
                if (dedicatedArticleAlt == null)
                {
                    Add(dedicatedArticleNew);
                    return;
                }
                if (!ReferenceEquals(dedicatedArticleAlt, dedicatedArticleNew))
                {
                    dedicatedArticleAlt.Update(dedicatedArticleNew);
                    dedicatedArticleAlt.DeleteMeFlag = dedicatedArticleNew.DeleteMeFlag;
                }
            }
        }

        public List<DedicatedArticle> GetSmartProducts()
        {
            return myList.OfType<DedicatedArticle>().ToList();
        }

        public List<DedicatedArticle> GetSmartProducts(short moduleNr)
        {
            return myList.OfType<DedicatedArticle>().Where(x => x.ModuleNr == moduleNr).ToList();
        }

        public DedicatedArticle GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            if (dBKey == null || dBKey.IsEmpty)
                return null;

            foreach (SmartProduct sp in myList)
            {
                if (sp.DBKey.Equals(dBKey))
                {
                    return sp as DedicatedArticle;
                }
            }
            if (logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "DedicatedArticle mit dem Key " + dBKey.ToString() + " konnte nicht eingelesen werden!");
                StackTrace stackTrace = new StackTrace();
                LogWriter.Instance.Log(MessageType.ERROR, stackTrace.ToString());
            }
            return null;
        }

        public DedicatedArticle GetSmartProduct(DBKey dBKey, DedicatedArticle fallback)
        {
            DedicatedArticle dedicatedArticle = GetSmartProduct(dBKey);
            return dedicatedArticle ?? fallback;
        }
    }
}
