using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One part of the recipe of a mix key: a main product, an addition (dosed or manual), a
    /// topping on a main product, or a pause. Stored per key in table MixSequences.
    /// </summary>
    [Serializable]
    public class MixSequence : SmartProduct
    {
        public const MixSequenceTypeEnum TYP_MIX_MAIN = MixSequenceTypeEnum.MAIN_PRODUCT;
        public const MixSequenceTypeEnum TYP_MIX_ADDITION_DOSED = MixSequenceTypeEnum.ADMIXTURE_LIMITED;
        public const MixSequenceTypeEnum TYP_MIX_ADDITION_MANUAL = MixSequenceTypeEnum.ADMIXTURE_NOT_LIMITED;
        public const MixSequenceTypeEnum TYP_MIX_PAUSE = MixSequenceTypeEnum.PAUSE;
        public const MixSequenceTypeEnum TYP_MIX_TOPPING = MixSequenceTypeEnum.WITH_MAIN_PRODUCT;

        private int _id;

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public MixSequenceTypeEnum Type { get; set; }
        public int SequenceNumber { get; set; }
        public int StepAmountMl { get; set; }
        public double AdditionRatio { get; set; }
        public int RinseAmountMl { get; set; }
        public int ValvePulsingAmountMl { get; set; }
        public int PauseMs { get; set; }
        public int PumpPowerPercent { get; set; }
        public int FoamIntervalMs { get; set; }
        public Key Key { get; private set; }
        public TapLayout TapLayout { get; private set; }

        public MixSequence()
        {
            Id = int.MinValue;
            SequenceNumber = int.MinValue;
            PumpPowerPercent = int.MinValue;
            PauseMs = int.MinValue;
            AdditionRatio = double.MinValue;
        }

        public MixSequence(short moduleNr, int id) : this()
        {
            ModuleNr = moduleNr;
            Id = id;
        }

        public void SetKey(Key key)
        {
            Key = key;
            if (key != null)
                ModuleNr = key.ModuleNr;
        }

        public void SetTapLayout(TapLayout tapLayout)
        {
            TapLayout = tapLayout;
        }

        public Valve GetValve()
        {
            return TapLayout?.Valve;
        }

        public int GetDefaultPumpPowerPercent()
        {
            Valve valve = GetValve();
            return valve != null ? valve.DefaultPowerPercent : int.MinValue;
        }

        /// <summary>
        /// The own pump power, or the default power of the valve when none is set.
        /// </summary>
        public int GetEffectivePumpPowerPercent()
        {
            return PumpPowerPercent != int.MinValue ? PumpPowerPercent : GetDefaultPumpPowerPercent();
        }

        public double GetPauseSeconds()
        {
            return PauseMs == int.MinValue ? 0d : PauseMs / 1000d;
        }

        public void SetPauseSeconds(double seconds)
        {
            PauseMs = Convert.ToInt32(seconds * 1000d);
        }

        public string DisplayMember
        {
            get
            {
                string text = Util.EnumTranslate(Type);
                if (TapLayout != null)
                    text += " " + TapLayout.GetDisplayName();
                return text;
            }
        }

        public void Update(MixSequence other)
        {
            ModuleNr = other.ModuleNr;
            Id = other.Id;
            DeleteMeFlag = other.DeleteMeFlag;
            Type = other.Type;
            SequenceNumber = other.SequenceNumber;
            StepAmountMl = other.StepAmountMl;
            AdditionRatio = other.AdditionRatio;
            RinseAmountMl = other.RinseAmountMl;
            ValvePulsingAmountMl = other.ValvePulsingAmountMl;
            PauseMs = other.PauseMs;
            PumpPowerPercent = other.PumpPowerPercent;
            FoamIntervalMs = other.FoamIntervalMs;
            Key = other.Key;
            TapLayout = other.TapLayout;
        }

        public static MixSequence Clone(MixSequence mixSequence)
        {
            if (mixSequence == null)
                return null;
            MixSequence clone = new MixSequence();
            clone.Update(mixSequence);
            return clone;
        }

        /// <summary>
        /// Same stored values; key and tap layout compared by database key.
        /// </summary>
        public bool EqualsDeep(MixSequence other)
        {
            return other != null && Id == other.Id && Type == other.Type && SequenceNumber == other.SequenceNumber &&
                   StepAmountMl == other.StepAmountMl && AdditionRatio.Equals(other.AdditionRatio) &&
                   RinseAmountMl == other.RinseAmountMl && ValvePulsingAmountMl == other.ValvePulsingAmountMl &&
                   PauseMs == other.PauseMs && PumpPowerPercent == other.PumpPowerPercent && FoamIntervalMs == other.FoamIntervalMs &&
                   DBUtilities.DBKeyEquals(Key, other.Key) && DBUtilities.DBKeyEquals(TapLayout, other.TapLayout);
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " MixSequence " + Id + " " + Type + " Nr " + SequenceNumber + (Key != null ? " Key " + Key.Id : "");
        }
    }
}
