using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Preset of flow counter values for one kind of counter (table FlowCounterTemplates).
    /// </summary>
    [Serializable]
    public class FlowCounterTemplate : SmartProduct
    {

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public string Name { get; set; }
        public int ImpulsesPerLiter { get; set; }
        public int MinImpulsesPerLiter { get; set; }
        public int MaxImpulsesPerLiter { get; set; }
        public int ThresholdLowImpPerSec { get; set; }
        public int StopCorrectionImpulses { get; set; }
        public bool IsDefault { get; set; }
        public bool IsHolzfass { get; set; }

        public FlowCounterTemplate()
        {
            Id = Int32.MinValue;
            Name = "";
        }

        public FlowCounterTemplate(DBKey dBKey) : this()
        {
            if (dBKey != null)
            {
                ModuleNr = dBKey.ModuleNr;
                Id = dBKey.Key1.KeyInt32;
            }
        }

        public int GetMinImpulsesPerLiter()
        {
            return MinImpulsesPerLiter;
        }

        public int GetMaxImpulsesPerLiter()
        {
            return MaxImpulsesPerLiter;
        }

        public string DisplayMember
        {
            get { return Name; }
        }

        public void Update(FlowCounterTemplate item)
        {
            Name = item.Name;
            ImpulsesPerLiter = item.ImpulsesPerLiter;
            MinImpulsesPerLiter = item.MinImpulsesPerLiter;
            MaxImpulsesPerLiter = item.MaxImpulsesPerLiter;
            ThresholdLowImpPerSec = item.ThresholdLowImpPerSec;
            StopCorrectionImpulses = item.StopCorrectionImpulses;
            IsDefault = item.IsDefault;
            IsHolzfass = item.IsHolzfass;
        }

        public static FlowCounterTemplate Clone(FlowCounterTemplate item)
        {
            if (item == null) { return null; }
            FlowCounterTemplate r = new FlowCounterTemplate();
            r.ModuleNr = item.ModuleNr;
            r.Id = item.Id;
            r.Update(item);
            return r;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }
    }
}
