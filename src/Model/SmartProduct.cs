using System;
using Newtonsoft.Json;


namespace ObsaTra.Model
{

    /// <summary>
    /// Verwalten der Datenbank Einträge im Programmspeicher
    /// </summary>
    [Serializable]
    public class SmartProduct : IComparable<SmartProduct>
    {
        /// <summary>
        /// Holds the database key; ModuleNr is copied into it, so both always carry the same module
        /// number.
        /// </summary>
        protected DBKey _dBKey;

        /// <summary>
        /// Datensatz wird zum Löschen vorgemerkt
        /// </summary>
        public bool DeleteMeFlag { get; set; }

        /// <summary>
        /// Key des Datensatzes aus der DB
        /// </summary>
        public DBKey DBKey { get { return _dBKey; } }

        protected short _moduleNr;

        /// <summary>
        /// Nr des Modules zu dem der Datensatz gehört
        /// </summary>
        public short ModuleNr
        {
            get
            {
                return _moduleNr;
            }
            set
            {
                // Keeps the key's ModuleNr in step with the record's ModuleNr.
                _moduleNr = value;
                _dBKey.ModuleNr = _moduleNr;
            }
        }

        /// <summary>
        /// Speicherplatz für DB Meldungen, die während des Ladens auftreten.
        /// </summary>
        public SscMessageContainer SscMessageContainer { get; set; }

        /// <summary>
        /// A new record has an empty key, so Alter treats it as an insert until the key is filled.
        /// </summary>
        public SmartProduct()
        {
            _dBKey = new DBKey();
            ModuleNr = 0;
            DeleteMeFlag = false;
        }

        public override string ToString()
        {
            return this.GetType().FullName + " " + ToJson();
        }

        /// <summary>
        /// Reference-based equality with loop ignoring lets objects that override Equals, or that
        /// refer back to each other, be serialized without Json.NET mixing up distinct objects or
        /// recursing forever.
        /// </summary>
        private static readonly JsonSerializerSettings toJsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            EqualityComparer = ReferenceEqualityComparer.Instance
        };
        internal virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, toJsonSettings);
        }


        internal virtual string GetTechnicalDescription()
        {

            return "Module " + ModuleNr.ToString() + " "
                + this.GetType().Name + " Key:" + this.DBKey.Description;
        }

        /// <summary>
        /// Überprüfung ob dem Datensatz ein DBKey zugeordnet wurde.
        /// </summary>
        /// <returns></returns>
        internal virtual bool DBKeyIsEmpty()
        {

            // A key counts as empty only if all three parts are empty; a single set part makes
            // Alter update or delete instead of insert.
            return this.DBKey.Key1.IsEmpty && this.DBKey.Key2.IsEmpty && this.DBKey.Key3.IsEmpty;
        }


        /// <summary>
        /// Für die Anzeige der Produkte in der OBSATRA-Software (ComboBoxen, Listen)
        /// </summary>
        /// <returns></returns>
        internal virtual string GetTopInfo()
        {
            return "";
        }

        /// <summary>
        /// Für die Anzeige der Produkte in der OBSATRA-Software (ComboBoxen, Listen)
        /// </summary>
        /// <returns></returns>
        internal virtual string GetMiddleInfo()
        {
            return "";
        }

        /// <summary>
        /// Für die Anzeige der Produkt NAmen in der SparrowApp
        /// </summary> 
        /// <returns></returns>
        internal virtual string GetButtonInfo()
        {
            return "";
        }

        /// <summary>
        /// Gibt einen Key zum Sortieren für die Anzeige der Produkte in der OBSATRA-Software (ComboBoxen, Listen)
        /// </summary>
        /// <returns></returns>
        internal virtual DBKey GetSortKey()
        {
            // By default records sort by their top info text; subclasses that return "" there all
            // compare equal.
            return new DBKey(GetTopInfo());
        }

        /// <summary>
        /// Gibt einen Key zum Sortieren für die Anzeige der Produkte in der Sparrow-App
        /// </summary>
        /// <returns></returns>
        internal virtual string GetSortKey(SscButtonOrder sscButtonOrder)
        {
            return GetTopInfo();
        }

        public int CompareTo(SmartProduct other, SscButtonOrder sscButtonOrder)
        {
            // A null other sorts before this record.
            if (other == null)
            {
                return 1;
            }
            return GetSortKey(sscButtonOrder).CompareTo(other.GetSortKey(sscButtonOrder));
        }

        public int CompareTo(SmartProduct other)
        {
            if (other == null)
            {
                return 1;
            }
            return GetSortKey().CompareTo(other.GetSortKey());
        }


        /// <summary>
        /// Equality and hash are based on object identity only, ignoring any override of Equals or
        /// GetHashCode.
        /// </summary>
        sealed class ReferenceEqualityComparer : System.Collections.IEqualityComparer
        {
            /// <summary>Compares two reference objects using reference equality.</summary>
            public new bool Equals(object x, object y)
            {
                return x == y;
            }
            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
            internal static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
        }

    }
}
