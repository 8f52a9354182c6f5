using System;
using ObsaTra.Model.Domain;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One tap line of a module: which valve, flow counter, empty indicator and tap pool belong
    /// together (table TapLayouts).
    /// </summary>
    [Serializable]
    public class TapLayout : SmartProduct, IEquatable<TapLayout>
    {
        private ModuleDomainState moduleDomainState;

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public TapLayoutTypeEnum Type { get; set; }
        public Valve Valve { get; private set; }
        public FlowCounter FlowCounter { get; private set; }
        public EmptyIndicator EmptyIndicator { get; private set; }
        public TapPool TapPool { get; private set; }
        public int MixValveGroupId { get; set; }
        public int EmptyCorrectionMl { get; set; }

        public TapLayout()
        {
            Id = Int32.MinValue;
            Type = TapLayoutTypeEnum.TAP_POOL;
            MixValveGroupId = Int32.MinValue;
            EmptyCorrectionMl = 0;
        }

        public TapLayout(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public TapLayout(DBKey dBKey) : this()
        {
            if (dBKey != null)
            {
                ModuleNr = dBKey.ModuleNr;
                Id = dBKey.Key1.KeyInt32;
            }
        }

        public void SetValve(Valve valve)
        {
            Valve = valve;
        }

        public void SetFlowCounter(FlowCounter flowCounter)
        {
            FlowCounter = flowCounter;
        }

        public void SetEmptyIndicator(EmptyIndicator emptyIndicator)
        {
            EmptyIndicator = emptyIndicator;
        }

        public void SetTapPool(TapPool tapPool)
        {
            TapPool = tapPool;
        }

        public bool DoNotTouch
        {
            get
            {
                return Valve != null && Valve.CanNode != null && Valve.CanNode.DoNotTouch;
            }
        }

        public ModuleDomainState GetModuleDomainState()
        {
            if (moduleDomainState == null)
            {
                moduleDomainState = new ModuleDomainState(ModuleNr);
            }
            return moduleDomainState;
        }

        public void SetModuleDomainState(ModuleDomainState moduleDomainState)
        {
            this.moduleDomainState = moduleDomainState;
        }

        public string DisplayMemberValve
        {
            get
            {
                if (Valve == null)
                {
                    return null;
                }
                return Valve.DisplayMember;
            }
        }

        public string DisplayMixValveGroupId
        {
            get
            {
                if (MixValveGroupId == Int32.MinValue)
                {
                    return "";
                }
                return MixValveGroupId.ToString();
            }
        }

        public string GetDisplayName()
        {
            if (Valve != null)
            {
                return Valve.DisplayMember;
            }
            if (FlowCounter != null)
            {
                return FlowCounter.DisplayMember;
            }
            return Util.EnumTranslate(Type);
        }

        /// <summary>
        /// Copies type, values and the references to the parts; Id and ModuleNr stay.
        /// </summary>
        public void Update(TapLayout tapLayout)
        {
            Type = tapLayout.Type;
            Valve = tapLayout.Valve;
            FlowCounter = tapLayout.FlowCounter;
            EmptyIndicator = tapLayout.EmptyIndicator;
            TapPool = tapLayout.TapPool;
            MixValveGroupId = tapLayout.MixValveGroupId;
            EmptyCorrectionMl = tapLayout.EmptyCorrectionMl;
        }

        public static TapLayout Clone(TapLayout item)
        {
            if (item == null) { return null; }
            TapLayout r = new TapLayout(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            r.SetModuleDomainState(ModuleDomainState.Clone(item.moduleDomainState));
            return r;
        }

        /// <summary>
        /// Same values and the same parts by key (Id is ignored).
        /// </summary>
        public bool EqualsDeep(TapLayout other)
        {
            return other != null &&
                Type == other.Type &&
                DBUtilities.DBKeyEquals(Valve, other.Valve) &&
                DBUtilities.DBKeyEquals(FlowCounter, other.FlowCounter) &&
                DBUtilities.DBKeyEquals(EmptyIndicator, other.EmptyIndicator) &&
                DBUtilities.DBKeyEquals(TapPool, other.TapPool) &&
                MixValveGroupId == other.MixValveGroupId &&
                EmptyCorrectionMl == other.EmptyCorrectionMl;
        }

        internal override string GetTechnicalDescription()
        {
            return "TapLayout " + Id + " " + GetDisplayName();
        }

        internal override string GetTopInfo()
        {
            return GetDisplayName();
        }

        internal override string GetMiddleInfo()
        {
            return Util.EnumTranslate(Type);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TapLayout);
        }

        public bool Equals(TapLayout other)
        {
            return other != null && Id == other.Id && ModuleNr == other.ModuleNr && EqualsDeep(other);
        }

        public override int GetHashCode()
        {
            int hashCode = 1742981433;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            return hashCode;
        }
    }
}
