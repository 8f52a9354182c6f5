using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Venting of a line when tapping starts: the venting valve opened for a while when the empty
    /// indicator of the line reports (table TapStartVentings).
    /// </summary>
    [Serializable]
    public class TapStartVenting : SmartProduct, IEquatable<TapStartVenting>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public EmptyIndicator EmptyIndicator { get; private set; }
        public Valve Valve { get; private set; }
        public int VentingTimeMs { get; set; }

        public TapStartVenting()
        {
            Id = Int32.MinValue;
        }

        public TapStartVenting(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public void SetEmptyIndicator(EmptyIndicator emptyIndicator)
        {
            EmptyIndicator = emptyIndicator;
        }

        public void SetValve(Valve valve)
        {
            Valve = valve;
        }

        public string DisplayMember
        {
            get
            {
                return (EmptyIndicator == null ? "?" : EmptyIndicator.DisplayMember) + " / " + (Valve == null ? "?" : Valve.DisplayMember);
            }
        }

        public void Update(TapStartVenting item)
        {
            EmptyIndicator = item.EmptyIndicator;
            Valve = item.Valve;
            VentingTimeMs = item.VentingTimeMs;
        }

        public static TapStartVenting Clone(TapStartVenting item)
        {
            if (item == null) { return null; }
            TapStartVenting r = new TapStartVenting(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " TapStartVenting " + DisplayMember;
        }

        internal override string GetTopInfo()
        {
            return EmptyIndicator == null ? "" : EmptyIndicator.Name;
        }

        internal override string GetButtonInfo()
        {
            return DisplayMember;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TapStartVenting);
        }

        public bool Equals(TapStartVenting other)
        {
            return other != null && Id == other.Id && ModuleNr == other.ModuleNr &&
                DBUtilities.DBKeyEquals(EmptyIndicator, other.EmptyIndicator) &&
                DBUtilities.DBKeyEquals(Valve, other.Valve) &&
                VentingTimeMs == other.VentingTimeMs;
        }

        public override int GetHashCode()
        {
            return (Id * 397) ^ ModuleNr;
        }
    }
}
