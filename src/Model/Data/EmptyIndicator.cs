using System;
using ObsaTra.Model.Domain;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// An empty (barrel) indicator input on a CAN node (table EmptyIndicators).
    /// </summary>
    [Serializable]
    public class EmptyIndicator : SmartCanAddress, IEquatable<EmptyIndicator>
    {

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public EmptyIndicator()
        {
            Id = Int32.MinValue;
            Name = "";
        }

        public EmptyIndicator(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public EmptyIndicator(DBKey dBKey) : this()
        {
            if (dBKey != null)
            {
                ModuleNr = dBKey.ModuleNr;
                Id = dBKey.Key1.KeyInt32;
            }
        }

        public string DisplayMember
        {
            get
            {
                if (CanNode == null)
                {
                    return "(? L " + Number + ") " + Name;
                }
                return "(" + CanNode.BusId + " L " + Number + ") " + Name;
            }
        }

        public void Update(EmptyIndicator emptyIndicator)
        {
            SetCanNode(emptyIndicator.CanNode);
            Number = emptyIndicator.Number;
            Name = emptyIndicator.Name;
        }

        public static EmptyIndicator Clone(EmptyIndicator item)
        {
            if (item == null) { return null; }
            EmptyIndicator r = new EmptyIndicator(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.SetCanNode(CanNode.Clone(item.CanNode));
            r.DeleteMeFlag = item.DeleteMeFlag;
            r.SetModuleDomainState(ModuleDomainState.Clone(item.GetModuleDomainState()));
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            if (CanNode != null)
            {
                return "EmptyIndicator " + CanNode.BusId + "." + Number;
            }
            return "EmptyIndicator with missing CanNode";
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            if (CanNode != null)
            {
                return "(" + CanNode.BusId + " L " + Number + ") " + CanNode.Description;
            }
            return "? " + Ausgabetexte.Number + " " + Number;
        }

        internal override DBKey GetSortKey()
        {
            DBKey r = new DBKey();
            if (CanNode != null)
            {
                r.SetKey1(new KeyElement(CanNode.BusId));
                r.SetKey2(new KeyElement(Number));
            }
            return r;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EmptyIndicator);
        }

        public bool Equals(EmptyIndicator other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number &&
                Name == other.Name;
        }

        public override int GetHashCode()
        {
            int hashCode = -559413920;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            return hashCode;
        }
    }
}
