using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Settings of a base load switcher board (table BaseLoadSwitchers, one row per node).
    /// </summary>
    [Serializable]
    public class BaseLoadSwitcher : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanNode CanNode { get; private set; }
        public int BaseLoadNumber { get; set; }
        public int MaxAllowedActive { get; set; }
        public int PressureSensorSwitchingThreshold { get; set; }
        public int WaitFirstSwitchingSeconds { get; set; }
        public int WaitFurtherSwitchingSeconds { get; set; }
        public int EmergencySetPressurePercent { get; set; }
        public int DrainTimeSeconds10 { get; set; }

        public BaseLoadSwitcher()
        {
            Id = Int32.MinValue;
        }

        public BaseLoadSwitcher(CanNode canNode) : this()
        {
            ModuleNr = canNode.ModuleNr;
            CanNode = canNode;
            BaseLoadNumber = 1;
            MaxAllowedActive = 1;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
        }

        public void Update(BaseLoadSwitcher item)
        {
            CanNode = item.CanNode;
            BaseLoadNumber = item.BaseLoadNumber;
            MaxAllowedActive = item.MaxAllowedActive;
            PressureSensorSwitchingThreshold = item.PressureSensorSwitchingThreshold;
            WaitFirstSwitchingSeconds = item.WaitFirstSwitchingSeconds;
            WaitFurtherSwitchingSeconds = item.WaitFurtherSwitchingSeconds;
            EmergencySetPressurePercent = item.EmergencySetPressurePercent;
            DrainTimeSeconds10 = item.DrainTimeSeconds10;
        }

        internal override string GetTechnicalDescription()
        {
            return "BaseLoadSwitcher " + (CanNode == null ? "?" : CanNode.DisplayMember) + " Module " + ModuleNr;
        }
    }

    /// <summary>
    /// Settings of a keg switcher board (table KegSwitchers, one row per node).
    /// </summary>
    [Serializable]
    public class KegSwitcher : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanNode CanNode { get; private set; }
        public KegSwitcherTypeChoice TypeChoice { get; set; }
        public int PressureSensorSwitchingThreshold { get; set; }

        public KegSwitcher()
        {
            Id = Int32.MinValue;
        }

        public KegSwitcher(CanNode canNode) : this()
        {
            ModuleNr = canNode.ModuleNr;
            CanNode = canNode;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
        }

        public void Update(KegSwitcher item)
        {
            CanNode = item.CanNode;
            TypeChoice = item.TypeChoice;
            PressureSensorSwitchingThreshold = item.PressureSensorSwitchingThreshold;
        }

        internal override string GetTechnicalDescription()
        {
            return "KegSwitcher " + (CanNode == null ? "?" : CanNode.DisplayMember) + " Module " + ModuleNr;
        }
    }

    /// <summary>
    /// Settings of a cleaner board (table MaxCleaners, one row per node).
    /// </summary>
    [Serializable]
    public class MaxCleaner : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public CanNode CanNode { get; private set; }
        public int FillContainerImpulses { get; set; }

        public MaxCleaner()
        {
            Id = Int32.MinValue;
        }

        public MaxCleaner(CanNode canNode) : this()
        {
            ModuleNr = canNode.ModuleNr;
            CanNode = canNode;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
        }

        public void Update(MaxCleaner item)
        {
            CanNode = item.CanNode;
            FillContainerImpulses = item.FillContainerImpulses;
        }

        internal override string GetTechnicalDescription()
        {
            return "MaxCleaner " + (CanNode == null ? "?" : CanNode.DisplayMember) + " Module " + ModuleNr;
        }
    }
}
