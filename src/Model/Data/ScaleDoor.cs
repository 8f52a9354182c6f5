using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ScaleDoor : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public ScaleDoorWorkModeEnum Mode { get; set; }

        public LockDisplayLock LockDisplayLock { get; private set; }

        public Valve Valve { get; private set; }

        public ScaleDoorSensor ScaleDoorSensor { get; private set; }

        public ScaleDoor(short moduleNr)
        {
            ModuleNr = moduleNr;
            Description = "";
            Mode = ScaleDoorWorkModeEnum.AUTHORIZATION;
        }

        public ScaleDoor(short moduleNr, int id) : this(moduleNr)
        {
            Id = id;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public void SetValve(Valve valve)
        {
            Valve = valve;
        }

        public void SetScaleDoorSensor(ScaleDoorSensor scaleDoorSensor)
        {
            ScaleDoorSensor = scaleDoorSensor;
        }

        public void Update(ScaleDoor scaleDoor)
        {
            Description = scaleDoor.Description;
            Mode = scaleDoor.Mode;
            LockDisplayLock = scaleDoor.LockDisplayLock;
            Valve = scaleDoor.Valve;
            ScaleDoorSensor = scaleDoor.ScaleDoorSensor;
        }

        public static ScaleDoor Clone(ScaleDoor scaleDoor)
        {
            if (scaleDoor == null)
            {
                return null;
            }
            ScaleDoor clone = new ScaleDoor(scaleDoor.ModuleNr, scaleDoor.Id);
            clone.Update(scaleDoor);
            clone.LockDisplayLock = LockDisplayLock.Clone(scaleDoor.LockDisplayLock);
            clone.DeleteMeFlag = scaleDoor.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            ScaleDoor other = obj as ScaleDoor;
            return other != null && ModuleNr == other.ModuleNr && Id == other.Id && Description == other.Description
                && Mode == other.Mode && Equals(LockDisplayLock, other.LockDisplayLock)
                && DBUtilities.DBKeyEquals(Valve, other.Valve) && DBUtilities.DBKeyEquals(ScaleDoorSensor, other.ScaleDoorSensor);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return Description;
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
