/*
 * Holds one CAN node object entry: a module number, node id, object index and sub index, plus an
 * integer value, length and command. The three index setters also write into the three key parts
 * of _dBKey, so the database key follows the properties, and the DBKey constructor reads them back
 * from such a key. Equality and hash code use node id, both indexes, Value, Length and Command,
 * but not ModuleNr. Clone rebuilds the keys through the DBKey constructor and then copies the data
 * fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public partial class CanNodeObject : SmartProduct, IEquatable<CanNodeObject>
    {
        /// <summary>
        /// Setting this also writes Key1 of _dBKey; ObjectIndex and SubIndex do the same with Key2
        /// and Key3, so key and properties stay in step.
        /// </summary>
        public int CanNodeId 
        { 
            get => _canNodeId;
            set
            {
                _canNodeId = value;
                _dBKey.Key1.KeyInt32 = value; 
            }
        }

        public int ObjectIndex
        {
            get => _objectIndex;
            set
            {
                _objectIndex = value;
                _dBKey.Key2.KeyInt32 = value;
            }
        }

        public int SubIndex
        {
            get => _subIndex;
            set
            {
                _subIndex = value;
                _dBKey.Key3.KeyInt32 = value;
            }
        }

        public int Value { get; set; }

        public int Length { get; set; }

        public string Command { get; set; }

        #region ...structors

        private int _canNodeId;
        private int _objectIndex;
        private int _subIndex;

        /// <summary>
        /// Starts every key part at its type's minimum value; a deserializer that sets the public
        /// properties then replaces them through the setters, which also fill _dBKey.
        /// </summary>
        [Obsolete("Der parameterlose Konstruktor darf nicht verwendet werden. Nur für json")]
        public CanNodeObject()
        {
            ModuleNr = short.MinValue;
            CanNodeId = int.MinValue;
            ObjectIndex = int.MinValue;
            SubIndex = int.MinValue;
        }

        public CanNodeObject(short moduleNr, int canNodeId, int objectIndex, int subIndex)
        {
            ModuleNr = moduleNr;
            CanNodeId = canNodeId;
            ObjectIndex = objectIndex;
            SubIndex = subIndex;
        }

        /// <summary>
        /// Reads node id, object index and sub index from Key1, Key2 and Key3; the setters then
        /// store them in _dBKey again.
        /// </summary>
        public CanNodeObject(short moduleNr, DBKey dBKey)
        {
            ModuleNr = moduleNr;
            CanNodeId = dBKey.Key1.KeyInt32;
            ObjectIndex = dBKey.Key2.KeyInt32;
            SubIndex = dBKey.Key3.KeyInt32;
        }

        #endregion ...structors

        #region other methods

        /// <summary>
        /// Returns null for null input; Update copies only Value and Command, so Length is copied
        /// by the lines below and Value and Command are assigned twice.
        /// </summary>
        public static CanNodeObject Clone(CanNodeObject item)
        {
            if (item == null)
            {
                return null;
            }

            CanNodeObject ret = new CanNodeObject(item.ModuleNr, item.DBKey);
            ret.Update(item);
            ret.Value = item.Value;
            ret.Length = item.Length;
            ret.Command = item.Command;

            return ret;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanNodeObject);
        }

        /// <summary>
        /// ModuleNr is not compared, so entries that differ only in module number are equal;
        /// GetHashCode uses the same six fields to stay consistent.
        /// </summary>
        public bool Equals(CanNodeObject other)
        {
            return other != null &&
                   CanNodeId == other.CanNodeId &&
                   ObjectIndex == other.ObjectIndex &&
                   SubIndex == other.SubIndex &&
                   Value == other.Value &&
                   this.Length == other.Length &&
                   Command == other.Command;
        }

        /// <summary>
        /// Copies only Value and Command; key parts and Length stay as they are.
        /// </summary>
        internal void Update(CanNodeObject canNodeObjects)
        {
            this.Value = canNodeObjects.Value;
            this.Command = canNodeObjects.Command;
        }

        /// <summary>
        /// Combines the six fields by multiply and add; overflow wraps in the default unchecked
        /// context, and EqualityComparer accepts a null Command.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -837480062;
            hashCode = hashCode * -1521134295 + CanNodeId.GetHashCode();
            hashCode = hashCode * -1521134295 + ObjectIndex.GetHashCode();
            hashCode = hashCode * -1521134295 + SubIndex.GetHashCode();
            hashCode = hashCode * -1521134295 + Value.GetHashCode();
            hashCode = hashCode * -1521134295 + Length.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Command);
            return hashCode;
        }

        #region Anzeigenamen

        /// <summary>
        /// Example: node id 5 with command "SDO" gives "CanNodeObjects 5 SDO".
        /// </summary>
        internal override string GetTechnicalDescription()
        {
             return "CanNodeObjects " + CanNodeId + " " + Command;
        }

        internal override string GetTopInfo()
        {
            return "";
        }

        internal override string GetMiddleInfo()
        {
            return "";
        }
        internal override string GetButtonInfo()
        {
            return "";
        }
        #endregion
        #endregion other methods
    }
}
