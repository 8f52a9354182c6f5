using System;
using System.Collections.Generic;
using ObsaTra.Model.Domain;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A sensor input on a CAN node: temperature, pressure, CO2 or current (table CanSensors).
    /// </summary>
    [Serializable]
    public class CanSensor : SmartCanAddress, IEquatable<CanSensor>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanSensorTypeEnum SensorTypeEnum { get; set; }

        public bool IsTemperature()
        {
            return SensorTypeEnum == CanSensorTypeEnum.TEMPERATURE;
        }

        public bool IsPressure()
        {
            return SensorTypeEnum == CanSensorTypeEnum.PRESSURE || SensorTypeEnum == CanSensorTypeEnum.TANK_PRESSURE;
        }

        public bool IsCO2()
        {
            return SensorTypeEnum == CanSensorTypeEnum.CO2;
        }

        public bool IsCurrent()
        {
            return SensorTypeEnum == CanSensorTypeEnum.CURRENT;
        }

        public CanSensor()
        {
            Id = Int32.MinValue;
            Name = "";
            SensorTypeEnum = CanSensorTypeEnum.UNKNOWN;
        }

        public CanSensor(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public CanSensor(CanNode canNode, int number) : this(canNode.ModuleNr)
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
                return "(" + CanNode.BusId + " S " + Number + ") " + Name;
            }
        }

        public void Update(CanSensor canSensor)
        {
            SetCanNode(canSensor.CanNode);
            Number = canSensor.Number;
            Name = canSensor.Name;
            SensorTypeEnum = canSensor.SensorTypeEnum;
        }

        public static CanSensor Clone(CanSensor item)
        {
            if (item == null) { return null; }
            CanSensor r = new CanSensor(item.ModuleNr);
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
                return "CanSensor " + CanNode.BusId + "." + Number;
            }
            return "CanSensor with missing CanNode";
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            if (CanNode != null)
            {
                return "(" + CanNode.BusId + " S " + Number + ") " + CanNode.Description;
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
            return Equals(obj as CanSensor);
        }

        public bool Equals(CanSensor other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number &&
                Name == other.Name &&
                SensorTypeEnum == other.SensorTypeEnum;
        }

        public override int GetHashCode()
        {
            int hashCode = 598031107;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + SensorTypeEnum.GetHashCode();
            return hashCode;
        }
    }
}
