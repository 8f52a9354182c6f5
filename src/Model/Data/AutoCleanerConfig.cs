using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Automatic line cleaning of a module: the cleaner board, its flow counter and the flow and
    /// amount settings (table AutoCleanerConfigs).
    /// </summary>
    [Serializable]
    public class AutoCleanerConfig : SmartProduct, IEquatable<AutoCleanerConfig>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanNode CanNode { get; private set; }
        public FlowCounter FlowCounter { get; private set; }
        public LyeTypeEnum LyeType { get; set; }
        public int MaxWaterFlowMlPerSec { get; set; }
        public int MaxSodaFlowMlPerSec { get; set; }
        public int MaxLyeFlowMlPerSec { get; set; }
        public int LyeContainerVolumeMl { get; set; }
        public int SupplyAmountMl { get; set; }
        public int AquastopAmountWaterL { get; set; }
        public int AquastopAmountSodaL { get; set; }
        public int InflowRateL10 { get; set; }

        public AutoCleanerConfig()
        {
            Id = Int32.MinValue;
            LyeType = LyeTypeEnum.MANUAL_LYE_TANK;
        }

        public AutoCleanerConfig(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        /// <summary>
        /// A config without key takes its board's id as key (its page refuses a config that never
        /// got a board); storing it keys it by its row.
        /// </summary>
        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
            if (Id == Int32.MinValue && canNode != null)
            {
                Id = canNode.Id;
            }
        }

        public void SetFlowCounter(FlowCounter flowCounter)
        {
            FlowCounter = flowCounter;
        }

        public void Update(AutoCleanerConfig item)
        {
            CanNode = item.CanNode;
            FlowCounter = item.FlowCounter;
            LyeType = item.LyeType;
            MaxWaterFlowMlPerSec = item.MaxWaterFlowMlPerSec;
            MaxSodaFlowMlPerSec = item.MaxSodaFlowMlPerSec;
            MaxLyeFlowMlPerSec = item.MaxLyeFlowMlPerSec;
            LyeContainerVolumeMl = item.LyeContainerVolumeMl;
            SupplyAmountMl = item.SupplyAmountMl;
            AquastopAmountWaterL = item.AquastopAmountWaterL;
            AquastopAmountSodaL = item.AquastopAmountSodaL;
            InflowRateL10 = item.InflowRateL10;
        }

        public static AutoCleanerConfig Clone(AutoCleanerConfig item)
        {
            if (item == null) { return null; }
            AutoCleanerConfig r = new AutoCleanerConfig(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " AutoCleanerConfig " + (CanNode == null ? "?" : CanNode.DisplayMember);
        }

        internal override string GetTopInfo()
        {
            return CanNode == null ? "" : CanNode.DisplayMember;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AutoCleanerConfig);
        }

        public bool Equals(AutoCleanerConfig other)
        {
            return other != null &&
                Id == other.Id &&
                ModuleNr == other.ModuleNr &&
                DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                DBUtilities.DBKeyEquals(FlowCounter, other.FlowCounter) &&
                LyeType == other.LyeType &&
                MaxWaterFlowMlPerSec == other.MaxWaterFlowMlPerSec &&
                MaxSodaFlowMlPerSec == other.MaxSodaFlowMlPerSec &&
                MaxLyeFlowMlPerSec == other.MaxLyeFlowMlPerSec &&
                LyeContainerVolumeMl == other.LyeContainerVolumeMl &&
                SupplyAmountMl == other.SupplyAmountMl &&
                AquastopAmountWaterL == other.AquastopAmountWaterL &&
                AquastopAmountSodaL == other.AquastopAmountSodaL &&
                InflowRateL10 == other.InflowRateL10;
        }

        public override int GetHashCode()
        {
            return (Id * 397) ^ ModuleNr;
        }
    }
}
