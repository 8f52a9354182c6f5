using System;

namespace ObsaTra.Model
{
    /// <summary>
    /// Schlüssel eines Datensatzes: Modulnummer und bis zu drei Schlüsselteile.
    /// </summary>
    [Serializable]
    public class DBKey : IComparable<DBKey>, IEquatable<DBKey>
    {
        public KeyElement Key1 { get; set; }
        public KeyElement Key2 { get; set; }
        public KeyElement Key3 { get; set; }

        public short ModuleNr { get; set; }

        public DBKey()
        {
            Key1 = new KeyElement();
            Key2 = new KeyElement();
            Key3 = new KeyElement();
            ModuleNr = 0;
        }

        public DBKey(string key1) : this()
        {
            Key1 = new KeyElement(key1);
        }

        public DBKey(int key1) : this()
        {
            Key1 = new KeyElement(key1);
        }

        public DBKey(short moduleNr, int key1) : this(key1)
        {
            ModuleNr = moduleNr;
        }

        public DBKey(int moduleNr, int key1) : this((short)moduleNr, key1)
        {
        }

        public DBKey(short moduleNr, int key1, int key2, int key3) : this(moduleNr, key1)
        {
            Key2 = new KeyElement(key2);
            Key3 = new KeyElement(key3);
        }

        public bool IsEmpty
        {
            get { return Key1.IsEmpty && Key2.IsEmpty && Key3.IsEmpty; }
        }

        public string Description
        {
            get
            {
                string text = "M" + ModuleNr + ":" + Key1.ToString();
                if (!Key2.IsEmpty || !Key3.IsEmpty) text += "/" + Key2.ToString();
                if (!Key3.IsEmpty) text += "/" + Key3.ToString();
                return text;
            }
        }

        public void SetKey1(KeyElement keyElement)
        {
            Key1 = KeyElement.Clone(keyElement) ?? new KeyElement();
        }

        public void SetKey2(KeyElement keyElement)
        {
            Key2 = KeyElement.Clone(keyElement) ?? new KeyElement();
        }

        public void SetKey3(KeyElement keyElement)
        {
            Key3 = KeyElement.Clone(keyElement) ?? new KeyElement();
        }

        public static DBKey Clone(DBKey dbKey)
        {
            if (dbKey == null) return null;
            DBKey result = new DBKey();
            result.ModuleNr = dbKey.ModuleNr;
            result.SetKey1(dbKey.Key1);
            result.SetKey2(dbKey.Key2);
            result.SetKey3(dbKey.Key3);
            return result;
        }

        public int CompareTo(DBKey other)
        {
            if (other == null) return 1;
            int result = ModuleNr.CompareTo(other.ModuleNr);
            if (result == 0) result = Key1.CompareTo(other.Key1);
            if (result == 0) result = Key2.CompareTo(other.Key2);
            if (result == 0) result = Key3.CompareTo(other.Key3);
            return result;
        }

        public bool Equals(DBKey other)
        {
            return other != null
                && ModuleNr == other.ModuleNr
                && Key1.Equals(other.Key1)
                && Key2.Equals(other.Key2)
                && Key3.Equals(other.Key3);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DBKey);
        }

        public override int GetHashCode()
        {
            int hashCode = -1046223498;
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + Key1.GetHashCode();
            hashCode = hashCode * -1521134295 + Key2.GetHashCode();
            hashCode = hashCode * -1521134295 + Key3.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
