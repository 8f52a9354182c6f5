using System;
using ObsaTra.Model.Domain;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A valve or pump output on a CAN node (table Valves).
    /// </summary>
    [Serializable]
    public class Valve : SmartCanAddress, IEquatable<Valve>
    {

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public ValveTypeEnum Type { get; set; }
        public Valve MixPartner { get; set; }
        public int MixRatio { get; set; }
        public int RefreshIntervalSeconds { get; set; }
        public int DefaultPowerPercent { get; set; }
        public int OpenTimeMs { get; set; }
        public int FlowTimePerLiterMs { get; set; }
        public int FlowTimePerLiterMsAt100 { get; set; }
        public int FlowTimePerLiterMsAt75 { get; set; }
        public int FlowTimePerLiterMsAt50 { get; set; }
        public int FlowTimePerLiterMsAt25 { get; set; }
        public short TimeoutSeconds { get; set; }
        public int PumpMinPowerPercent { get; set; }

        public Valve()
        {
            Id = Int32.MinValue;
            Name = "";
            Type = ValveTypeEnum.UNKNOWN;
        }

        public Valve(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public Valve(DBKey dBKey) : this()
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
                    return "(? V " + Number + ") " + Name;
                }
                return "(" + CanNode.BusId + " V " + Number + ") " + Name;
            }
        }

        public void SetMixPartner(Valve mixPartner)
        {
            MixPartner = mixPartner;
        }

        /// <summary>
        /// Copies everything but Id and ModuleNr; node and mix partner are shared, not cloned.
        /// </summary>
        public void Update(Valve valve)
        {
            SetCanNode(valve.CanNode);
            Number = valve.Number;
            Name = valve.Name;
            Type = valve.Type;
            MixPartner = valve.MixPartner;
            MixRatio = valve.MixRatio;
            RefreshIntervalSeconds = valve.RefreshIntervalSeconds;
            DefaultPowerPercent = valve.DefaultPowerPercent;
            OpenTimeMs = valve.OpenTimeMs;
            FlowTimePerLiterMs = valve.FlowTimePerLiterMs;
            FlowTimePerLiterMsAt100 = valve.FlowTimePerLiterMsAt100;
            FlowTimePerLiterMsAt75 = valve.FlowTimePerLiterMsAt75;
            FlowTimePerLiterMsAt50 = valve.FlowTimePerLiterMsAt50;
            FlowTimePerLiterMsAt25 = valve.FlowTimePerLiterMsAt25;
            TimeoutSeconds = valve.TimeoutSeconds;
            PumpMinPowerPercent = valve.PumpMinPowerPercent;
        }

        public static Valve Clone(Valve item)
        {
            if (item == null) { return null; }
            Valve r = new Valve(item.ModuleNr);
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
                return "Valve " + CanNode.BusId + "." + Number;
            }
            return "Valve with missing CanNode";
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return Util.EnumTranslate(Type);
        }

        internal override string GetButtonInfo()
        {
            if (CanNode != null)
            {
                return "(" + CanNode.BusId + " V " + Number + ") " + CanNode.Description;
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
            return Equals(obj as Valve);
        }

        public bool Equals(Valve other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number &&
                Name == other.Name &&
                Type == other.Type &&
                DBUtilities.DBKeyEquals(MixPartner, other.MixPartner) &&
                MixRatio == other.MixRatio &&
                RefreshIntervalSeconds == other.RefreshIntervalSeconds &&
                DefaultPowerPercent == other.DefaultPowerPercent &&
                OpenTimeMs == other.OpenTimeMs &&
                FlowTimePerLiterMs == other.FlowTimePerLiterMs &&
                FlowTimePerLiterMsAt100 == other.FlowTimePerLiterMsAt100 &&
                FlowTimePerLiterMsAt75 == other.FlowTimePerLiterMsAt75 &&
                FlowTimePerLiterMsAt50 == other.FlowTimePerLiterMsAt50 &&
                FlowTimePerLiterMsAt25 == other.FlowTimePerLiterMsAt25 &&
                TimeoutSeconds == other.TimeoutSeconds &&
                PumpMinPowerPercent == other.PumpMinPowerPercent;
        }

        public override int GetHashCode()
        {
            int hashCode = -1093462735;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            return hashCode;
        }
    }
}
