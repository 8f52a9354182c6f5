using System;
using ObsaTra.Model.Domain;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A flow counter input on a CAN node (table FlowCounters).
    /// </summary>
    [Serializable]
    public class FlowCounter : SmartCanAddress, IEquatable<FlowCounter>
    {

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public FlowCounterTemplate FlowCounterTemplate { get; set; }
        public int ImpulsesPerLiter { get; set; }
        public int ThresholdLowImpPerSec { get; set; }
        public int StopCorrectionImpulses { get; set; }

        /// <summary>
        /// 1 = active, 0 = inactive.
        /// </summary>
        public int State { get; set; }

        public FlowCounter()
        {
            Id = Int32.MinValue;
            Name = "";
            State = 1;
        }

        public FlowCounter(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public FlowCounter(DBKey dBKey) : this()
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
                    return "(? D " + Number + ") " + Name;
                }
                return "(" + CanNode.BusId + " D " + Number + ") " + Name;
            }
        }

        public void SetFlowCounterTemplate(FlowCounterTemplate flowCounterTemplate)
        {
            FlowCounterTemplate = flowCounterTemplate;
        }

        public int LitersToImpulses(double liters)
        {
            return Convert.ToInt32(liters * ImpulsesPerLiter);
        }

        public double ImpulsesToLiters(int impulses)
        {
            if (ImpulsesPerLiter == 0)
            {
                return 0;
            }
            return (double)impulses / ImpulsesPerLiter;
        }

        public void Update(FlowCounter flowCounter)
        {
            SetCanNode(flowCounter.CanNode);
            Number = flowCounter.Number;
            Name = flowCounter.Name;
            FlowCounterTemplate = flowCounter.FlowCounterTemplate;
            ImpulsesPerLiter = flowCounter.ImpulsesPerLiter;
            ThresholdLowImpPerSec = flowCounter.ThresholdLowImpPerSec;
            StopCorrectionImpulses = flowCounter.StopCorrectionImpulses;
            State = flowCounter.State;
        }

        public static FlowCounter Clone(FlowCounter item)
        {
            if (item == null) { return null; }
            FlowCounter r = new FlowCounter(item.ModuleNr);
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
                return "FlowCounter " + CanNode.BusId + "." + Number;
            }
            return "FlowCounter with missing CanNode";
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            if (CanNode != null)
            {
                return "(" + CanNode.BusId + " D " + Number + ") " + CanNode.Description;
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
            return Equals(obj as FlowCounter);
        }

        public bool Equals(FlowCounter other)
        {
            return other != null &&
                Id == other.Id &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number &&
                Name == other.Name &&
                DBUtilities.DBKeyEquals(FlowCounterTemplate, other.FlowCounterTemplate) &&
                ImpulsesPerLiter == other.ImpulsesPerLiter &&
                ThresholdLowImpPerSec == other.ThresholdLowImpPerSec &&
                StopCorrectionImpulses == other.StopCorrectionImpulses &&
                State == other.State;
        }

        public override int GetHashCode()
        {
            int hashCode = 412305987;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + DBUtilities.GetHashCodeDBKey(CanNode);
            hashCode = hashCode * -1521134295 + Number.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            return hashCode;
        }
    }
}
