using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class TiltingStation : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public Valve Valve { get; set; }

        public Valve DescentValve { get; set; }

        public int StartDelayMs { get; set; }

        public int DeactivationPercent { get; set; }

        public int State { get; set; }

        public TiltingStation(short moduleNr, int id)
        {
            ModuleNr = moduleNr;
            Id = id;
            Description = "";
        }

        public void Update(TiltingStation tiltingStation)
        {
            Description = tiltingStation.Description;
            Valve = tiltingStation.Valve;
            DescentValve = tiltingStation.DescentValve;
            StartDelayMs = tiltingStation.StartDelayMs;
            DeactivationPercent = tiltingStation.DeactivationPercent;
            State = tiltingStation.State;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static TiltingStation Clone(TiltingStation tiltingStation)
        {
            if (tiltingStation == null)
            {
                return null;
            }
            TiltingStation clone = new TiltingStation(tiltingStation.ModuleNr, tiltingStation.Id);
            clone.Update(tiltingStation);
            clone.DeleteMeFlag = tiltingStation.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            TiltingStation other = obj as TiltingStation;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Description == other.Description
                && DBUtilities.DBKeyEquals(Valve, other.Valve) && DBUtilities.DBKeyEquals(DescentValve, other.DescentValve)
                && StartDelayMs == other.StartDelayMs && DeactivationPercent == other.DeactivationPercent && State == other.State;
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
