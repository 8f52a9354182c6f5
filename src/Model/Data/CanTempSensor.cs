using System;
using System.Collections.Generic;
using ObsaTra.Model.Domain;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A temperature sensor input on a CAN node and the displays that show it (table
    /// CanTempSensors).
    /// </summary>
    [Serializable]
    public class CanTempSensor : SmartCanAddress, IEquatable<CanTempSensor>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        /// <summary>
        /// Comma separated node ids of the displays showing the value; "0" main module, "-1" none.
        /// </summary>
        public string DisplayIds { get; set; }

        public CanTempSensor()
        {
            Id = Int32.MinValue;
            Name = "";
            DisplayIds = "0";
        }

        public CanTempSensor(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public CanTempSensor(CanNode canNode, int number) : this(canNode.ModuleNr)
        {
            SetCanNode(canNode);
            Number = number;
        }

        public string DisplayMember
        {
            get
            {
                if (CanNode == null)
                {
                    return "(? T " + Number + ") " + Name;
                }
                return "(" + CanNode.BusId + " T " + Number + ") " + Name;
            }
        }

        public void Update(CanTempSensor canTempSensor)
        {
            SetCanNode(canTempSensor.CanNode);
            Number = canTempSensor.Number;
            Name = canTempSensor.Name;
            DisplayIds = canTempSensor.DisplayIds;
        }

        public static CanTempSensor Clone(CanTempSensor item)
        {
            if (item == null) { return null; }
            CanTempSensor r = new CanTempSensor(item.ModuleNr);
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
                return "CanTempSensor " + CanNode.BusId + "." + Number;
            }
            return "CanTempSensor with missing CanNode";
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            if (CanNode != null)
            {
                return "(" + CanNode.BusId + " T " + Number + ") " + CanNode.Description;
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
            return Equals(obj as CanTempSensor);
        }

        public bool Equals(CanTempSensor other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number &&
                Name == other.Name &&
                DisplayIds == other.DisplayIds;
        }

        public override int GetHashCode()
        {
            int hashCode = 598031107;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DisplayIds);
            return hashCode;
        }
    }
}
