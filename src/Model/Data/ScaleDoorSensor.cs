using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ScaleDoorSensor : SmartCanAddress
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        /// <summary>
        /// Description of the scale door that uses this sensor, empty when none does.
        /// </summary>
        public string UsedByScaleDoor { get; set; }

        public ScaleDoorSensor(short moduleNr, int id)
        {
            ModuleNr = moduleNr;
            Id = id;
            UsedByScaleDoor = string.Empty;
        }

        public ScaleDoorSensor(CanNode canNode, int number) : this(canNode.ModuleNr, Int32.MinValue)
        {
            SetCanNode(canNode);
            Number = number;
        }

        public string DisplayMember
        {
            get
            {
                string text = BusId + "." + Number;
                if (!string.IsNullOrEmpty(UsedByScaleDoor))
                {
                    text += " (" + UsedByScaleDoor + ")";
                }
                return text;
            }
        }

        public void Update(ScaleDoorSensor scaleDoorSensor)
        {
            SetCanNode(scaleDoorSensor.CanNode);
            Number = scaleDoorSensor.Number;
            UsedByScaleDoor = scaleDoorSensor.UsedByScaleDoor;
        }

        public static ScaleDoorSensor Clone(ScaleDoorSensor scaleDoorSensor)
        {
            if (scaleDoorSensor == null)
            {
                return null;
            }
            ScaleDoorSensor clone = new ScaleDoorSensor(scaleDoorSensor.ModuleNr, scaleDoorSensor.Id);
            clone.Update(scaleDoorSensor);
            clone.DeleteMeFlag = scaleDoorSensor.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            ScaleDoorSensor other = obj as ScaleDoorSensor;
            return other != null && ModuleNr == other.ModuleNr && Id == other.Id && Number == other.Number
                && DBUtilities.DBKeyEquals(CanNode, other.CanNode);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override string GetButtonInfo()
        {
            return DisplayMember;
        }
    }
}
