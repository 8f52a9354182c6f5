using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Cleaning parameters of one tap line in one cleaning program (table
    /// AutoCleaningProgramTaplines of the module of the line).
    /// </summary>
    [Serializable]
    public class AutoCleaningProgramTaplines : SmartProduct, IEquatable<AutoCleaningProgramTaplines>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public int ProgramId { get; set; }
        public TapLayout TapLayout { get; private set; }
        public int WaterPreFlushMultiplicator10 { get; set; }
        public int LyePreFlushMultiplicator10 { get; set; }
        public int LyePushingAmountMl { get; set; }
        public int LyePushingPauseSeconds { get; set; }
        public int LyePushingMaxRepeat { get; set; }
        public int LyeCleaningTimeSeconds { get; set; }
        public int FlushMultiplicator10 { get; set; }
        public int Co2CleaningMultiplicator10 { get; set; }
        public int DisinfectPreFlushMultiplicator10 { get; set; }
        public int DisinfectPushingAmountMl { get; set; }
        public int DisinfectPushingPauseSeconds { get; set; }
        public int DisinfectPushingMaxRepeat { get; set; }
        public int DisinfectCleaningTimeSeconds { get; set; }
        public int RinseMultiplicator10 { get; set; }
        public int VentValveOpenTimeSeconds10 { get; set; }

        public AutoCleaningProgramTaplines()
        {
            Id = Int32.MinValue;
            ProgramId = Int32.MinValue;
        }

        public AutoCleaningProgramTaplines(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public void SetTapLayout(TapLayout tapLayout)
        {
            TapLayout = tapLayout;
        }

        /// <summary>
        /// "module/valve id" of the line; a line appears once per program.
        /// </summary>
        public string GetModuleValveKey()
        {
            int valveId = TapLayout != null && TapLayout.Valve != null ? TapLayout.Valve.Id : Int32.MinValue;
            int tapLayoutId = TapLayout != null ? TapLayout.Id : Int32.MinValue;
            return ModuleNr + "/" + valveId + "/" + tapLayoutId;
        }

        public void Update(AutoCleaningProgramTaplines item)
        {
            ProgramId = item.ProgramId;
            TapLayout = item.TapLayout;
            WaterPreFlushMultiplicator10 = item.WaterPreFlushMultiplicator10;
            LyePreFlushMultiplicator10 = item.LyePreFlushMultiplicator10;
            LyePushingAmountMl = item.LyePushingAmountMl;
            LyePushingPauseSeconds = item.LyePushingPauseSeconds;
            LyePushingMaxRepeat = item.LyePushingMaxRepeat;
            LyeCleaningTimeSeconds = item.LyeCleaningTimeSeconds;
            FlushMultiplicator10 = item.FlushMultiplicator10;
            Co2CleaningMultiplicator10 = item.Co2CleaningMultiplicator10;
            DisinfectPreFlushMultiplicator10 = item.DisinfectPreFlushMultiplicator10;
            DisinfectPushingAmountMl = item.DisinfectPushingAmountMl;
            DisinfectPushingPauseSeconds = item.DisinfectPushingPauseSeconds;
            DisinfectPushingMaxRepeat = item.DisinfectPushingMaxRepeat;
            DisinfectCleaningTimeSeconds = item.DisinfectCleaningTimeSeconds;
            RinseMultiplicator10 = item.RinseMultiplicator10;
            VentValveOpenTimeSeconds10 = item.VentValveOpenTimeSeconds10;
        }

        public static AutoCleaningProgramTaplines Clone(AutoCleaningProgramTaplines item)
        {
            if (item == null) { return null; }
            AutoCleaningProgramTaplines r = new AutoCleaningProgramTaplines(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " AutoCleaningProgramTaplines " + ProgramId + " " + (TapLayout == null ? "?" : TapLayout.GetDisplayName());
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AutoCleaningProgramTaplines);
        }

        public bool Equals(AutoCleaningProgramTaplines other)
        {
            return other != null &&
                Id == other.Id &&
                ModuleNr == other.ModuleNr &&
                ProgramId == other.ProgramId &&
                DBUtilities.DBKeyEquals(TapLayout, other.TapLayout) &&
                WaterPreFlushMultiplicator10 == other.WaterPreFlushMultiplicator10 &&
                LyePreFlushMultiplicator10 == other.LyePreFlushMultiplicator10 &&
                LyePushingAmountMl == other.LyePushingAmountMl &&
                LyePushingPauseSeconds == other.LyePushingPauseSeconds &&
                LyePushingMaxRepeat == other.LyePushingMaxRepeat &&
                LyeCleaningTimeSeconds == other.LyeCleaningTimeSeconds &&
                FlushMultiplicator10 == other.FlushMultiplicator10 &&
                Co2CleaningMultiplicator10 == other.Co2CleaningMultiplicator10 &&
                DisinfectPreFlushMultiplicator10 == other.DisinfectPreFlushMultiplicator10 &&
                DisinfectPushingAmountMl == other.DisinfectPushingAmountMl &&
                DisinfectPushingPauseSeconds == other.DisinfectPushingPauseSeconds &&
                DisinfectPushingMaxRepeat == other.DisinfectPushingMaxRepeat &&
                DisinfectCleaningTimeSeconds == other.DisinfectCleaningTimeSeconds &&
                RinseMultiplicator10 == other.RinseMultiplicator10 &&
                VentValveOpenTimeSeconds10 == other.VentValveOpenTimeSeconds10;
        }

        public override int GetHashCode()
        {
            return (Id * 397) ^ (ModuleNr * 31) ^ ProgramId;
        }
    }
}
