using System;
using System.Globalization;
using ObsaTra.Model.Components;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class Scale : SmartCanAddress
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public ScaleModeEnum Mode { get; set; }

        public int RelevanceTimeoutSeconds { get; set; }

        public int RelevanceThresholdDigits { get; set; }

        public int ValidityThresholdDigits { get; set; }

        public int DriftThresholdDigits { get; set; }

        public int DriftLimitMl { get; set; }

        public int AdjustedTaraDigits { get; set; }

        public int AdjustedGrossDigits { get; set; }

        public int AdjustedContentUnits { get; set; }

        public int DigitsPerContentUnit { get; set; }

        public int Capacity { get; set; }

        public int Active { get; set; }

        public string Info { get; set; }

        public string Unit { get; set; }

        public int Format { get; set; }

        public double ScalingFactor { get; set; }

        public ScaleDoor ScaleDoor { get; private set; }

        public ContainerScalePool ContainerScalePool { get; private set; }

        public Key Key { get; private set; }

        public Scale(short moduleNr, int id)
        {
            ModuleNr = moduleNr;
            Id = id;
            Name = "";
            Info = "";
            Unit = "";
            Active = 1;
            ScalingFactor = 1.0;
            AdjustedTaraDigits = Int32.MinValue;
            AdjustedGrossDigits = Int32.MinValue;
            AdjustedContentUnits = Int32.MinValue;
        }

        public string DisplayMember
        {
            get { return BusId + "." + Number + " " + Name; }
        }

        public void SetScaleDoor(ScaleDoor scaleDoor)
        {
            ScaleDoor = scaleDoor;
        }

        public void SetContainerScalePool(ContainerScalePool containerScalePool)
        {
            ContainerScalePool = containerScalePool;
        }

        public void SetKey(Key key)
        {
            Key = key;
        }

        /// <summary>
        /// Tara of the last adjustment in content units; empty when the scale was never adjusted.
        /// </summary>
        public string GetAdjustedTara()
        {
            if (AdjustedTaraDigits == Int32.MinValue || DigitsPerContentUnit == Int32.MinValue || DigitsPerContentUnit == 0)
            {
                return "";
            }
            return ((double)AdjustedTaraDigits / DigitsPerContentUnit).ToString("0.###", CultureInfo.CurrentCulture);
        }

        public void Update(Scale scale)
        {
            SetCanNode(scale.CanNode);
            Number = scale.Number;
            Name = scale.Name;
            Mode = scale.Mode;
            RelevanceTimeoutSeconds = scale.RelevanceTimeoutSeconds;
            RelevanceThresholdDigits = scale.RelevanceThresholdDigits;
            ValidityThresholdDigits = scale.ValidityThresholdDigits;
            DriftThresholdDigits = scale.DriftThresholdDigits;
            DriftLimitMl = scale.DriftLimitMl;
            AdjustedTaraDigits = scale.AdjustedTaraDigits;
            AdjustedGrossDigits = scale.AdjustedGrossDigits;
            AdjustedContentUnits = scale.AdjustedContentUnits;
            DigitsPerContentUnit = scale.DigitsPerContentUnit;
            Capacity = scale.Capacity;
            Active = scale.Active;
            Info = scale.Info;
            Unit = scale.Unit;
            Format = scale.Format;
            ScalingFactor = scale.ScalingFactor;
            ScaleDoor = scale.ScaleDoor;
            ContainerScalePool = scale.ContainerScalePool;
            Key = scale.Key;
        }

        public static Scale Clone(Scale scale)
        {
            if (scale == null)
            {
                return null;
            }
            Scale clone = new Scale(scale.ModuleNr, scale.Id);
            clone.Update(scale);
            clone.DeleteMeFlag = scale.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            Scale other = obj as Scale;
            return other != null && ModuleNr == other.ModuleNr && Id == other.Id && Number == other.Number
                && Name == other.Name && Mode == other.Mode
                && RelevanceTimeoutSeconds == other.RelevanceTimeoutSeconds && RelevanceThresholdDigits == other.RelevanceThresholdDigits
                && ValidityThresholdDigits == other.ValidityThresholdDigits && DriftThresholdDigits == other.DriftThresholdDigits
                && DriftLimitMl == other.DriftLimitMl && AdjustedTaraDigits == other.AdjustedTaraDigits
                && AdjustedGrossDigits == other.AdjustedGrossDigits && AdjustedContentUnits == other.AdjustedContentUnits
                && DigitsPerContentUnit == other.DigitsPerContentUnit && Capacity == other.Capacity && Active == other.Active
                && Info == other.Info && Unit == other.Unit && Format == other.Format && ScalingFactor.Equals(other.ScalingFactor)
                && DBUtilities.DBKeyEquals(CanNode, other.CanNode) && DBUtilities.DBKeyEquals(ScaleDoor, other.ScaleDoor)
                && DBUtilities.DBKeyEquals(ContainerScalePool, other.ContainerScalePool);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return BusId + "." + Number;
        }

        internal override string GetButtonInfo()
        {
            return Name;
        }

        /// <summary>
        /// What the scale is built from: its board, its door (with valve, sensor and lock), its
        /// container pool and its key.
        /// </summary>
        public static ConstructionDependencies CrtConstructionDependencies(Scale scale)
        {
            if (scale == null)
            {
                return null;
            }
            ConstructionDependencies dependencies = new ConstructionDependencies(scale);
            dependencies.AddChild(scale.CanNode);
            if (scale.ScaleDoor != null)
            {
                ConstructionDependencies door = new ConstructionDependencies(scale.ScaleDoor);
                door.AddChild(scale.ScaleDoor.Valve);
                if (scale.ScaleDoor.ScaleDoorSensor != null)
                {
                    ConstructionDependencies sensor = new ConstructionDependencies(scale.ScaleDoor.ScaleDoorSensor);
                    sensor.AddChild(scale.ScaleDoor.ScaleDoorSensor.CanNode);
                    door.AddChild(sensor);
                }
                door.AddChild(scale.ScaleDoor.LockDisplayLock);
                dependencies.AddChild(door);
            }
            dependencies.AddChild(scale.ContainerScalePool);
            dependencies.AddChild(scale.Key);
            return dependencies;
        }
    }
}
