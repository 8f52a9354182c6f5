using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Reservoir
{
    /// <summary>
    /// Liste der Datensätze eines Typs im Programmspeicher. Ohne InitDictionary liegen alle Datensätze
    /// in myList, sonst je Modul in myListDictionary.
    /// </summary>
    [Serializable]
    public abstract class SmartReservoir
    {
        protected List<SmartProduct> myList = new List<SmartProduct>();

        protected Dictionary<short, List<SmartProduct>> myListDictionary;

        /// <summary>
        /// Nach jedem Update prüfen, ob der gespeicherte Datensatz dem übergebenen entspricht.
        /// </summary>
        protected bool testNachUpdate = false;

        protected void InitDictionary(List<short> modules)
        {
            myListDictionary = new Dictionary<short, List<SmartProduct>>();
            foreach (short moduleNr in modules)
            {
                if (!myListDictionary.ContainsKey(moduleNr))
                {
                    myListDictionary.Add(moduleNr, new List<SmartProduct>());
                }
            }
        }

        private List<SmartProduct> GetList(short moduleNr, bool create)
        {
            if (myListDictionary == null)
            {
                return myList;
            }
            List<SmartProduct> list;
            if (!myListDictionary.TryGetValue(moduleNr, out list) && create)
            {
                list = new List<SmartProduct>();
                myListDictionary.Add(moduleNr, list);
            }
            return list;
        }

        private IEnumerable<SmartProduct> GetAll()
        {
            if (myListDictionary == null)
            {
                return myList;
            }
            return myListDictionary.Values.SelectMany(list => list);
        }

        internal virtual void Add(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                GetList(smartProduct.DBKey.ModuleNr, true).Add(smartProduct);
            }
        }

        /// <summary>
        /// Ersetzt den Datensatz mit dem Schlüssel dbKey durch den übergebenen.
        /// </summary>
        internal virtual void Update(SmartProduct smartProduct, DBKey dbKey)
        {
            if (smartProduct == null) return;
            List<SmartProduct> list = GetList(dbKey.ModuleNr, true);
            int index = list.FindIndex(p => p != null && p.DBKey.Equals(dbKey));
            if (index >= 0)
            {
                list[index] = smartProduct;
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR, GetType().Name + ": Update ohne Datensatz zum Key " + dbKey.ToString());
            }
        }

        internal void Remove(SmartProduct smartProduct)
        {
            if (smartProduct == null) return;
            List<SmartProduct> list = GetList(smartProduct.DBKey.ModuleNr, false);
            if (list == null) return;
            if (!list.Remove(smartProduct))
            {
                int index = list.FindIndex(p => p != null && p.DBKey.Equals(smartProduct.DBKey));
                if (index >= 0)
                {
                    list.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Position des Datensatzes (gesucht über den DBKey) in seiner Liste; -1, wenn er nicht
        /// enthalten ist.
        /// </summary>
        internal int GetIndex(SmartProduct smartProduct)
        {
            if (smartProduct == null) return -1;
            List<SmartProduct> list = GetList(smartProduct.DBKey.ModuleNr, false);
            if (list == null) return -1;
            int index = list.IndexOf(smartProduct);
            if (index >= 0) return index;
            return list.FindIndex(p => p != null && p.DBKey.Equals(smartProduct.DBKey));
        }

        /// <summary>
        /// Datensätze eines Moduls; Modul 0 liefert ohne eigene Modulliste alle Datensätze.
        /// </summary>
        public List<T> GetSmartProducts<T>(short moduleNr) where T : SmartProduct
        {
            return GetSmartProducts(moduleNr).OfType<T>().ToList();
        }

        /// <summary>
        /// Alle Datensätze aller Module, sonst die des Moduls 0.
        /// </summary>
        public IEnumerable<T> GetSmartProducts<T>(bool allModules) where T : SmartProduct
        {
            if (allModules)
            {
                return GetAll().OfType<T>().ToList();
            }
            return GetSmartProducts<T>((short)0);
        }

        public IEnumerable<SmartProduct> GetSmartProducts(short moduleNr)
        {
            if (myListDictionary != null)
            {
                List<SmartProduct> list = GetList(moduleNr, false);
                if (list != null) return list.ToList();
                return moduleNr == 0 ? GetAll().ToList() : new List<SmartProduct>();
            }
            if (moduleNr == 0)
            {
                return myList.ToList();
            }
            return myList.Where(p => p != null && p.ModuleNr == moduleNr).ToList();
        }

        /// <summary>
        /// Nummern der Module, für die Datensätze geführt werden.
        /// </summary>
        public IEnumerable<short> GetModuleNumbers()
        {
            if (myListDictionary != null)
            {
                return myListDictionary.Keys.OrderBy(k => k).ToList();
            }
            return myList.Where(p => p != null).Select(p => p.ModuleNr).Distinct().OrderBy(k => k).ToList();
        }

        internal void Clear()
        {
            myList.Clear();
            if (myListDictionary != null)
            {
                foreach (List<SmartProduct> list in myListDictionary.Values)
                {
                    list.Clear();
                }
            }
        }
    }
}
