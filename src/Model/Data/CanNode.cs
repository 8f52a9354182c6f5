using System;
using ObsaTra.Model.Domain;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One board on the CAN bus of a module (table CanNodes). The bus address 0 is the module
    /// itself (main module).
    /// </summary>
    [Serializable]
    public class CanNode : SmartProduct, IEquatable<CanNode>
    {
        internal const int MainModuleBusId = 0;

        private ModuleDomainState moduleDomainState;

        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set
            {
                _dBKey.Key1.KeyInt32 = value;
            }
        }

        public int BusId { get; set; }

        public int Type { get; set; }

        public string Description { get; set; }

        public long ProductCode { get; set; }

        /// <summary>
        /// The node belongs to another module of the bus domain and must not be changed here.
        /// </summary>
        public bool DoNotTouch { get; set; }

        public LockDisplayLock LockDisplayLock { get; private set; }

        public CanNodeStateInfo CanNodeStateInfo { get; set; }

        public CanNode()
        {
            Id = Int32.MinValue;
            BusId = Int32.MinValue;
            Description = "";
            ProductCode = 0;
            DoNotTouch = false;
            CanNodeStateInfo = new CanNodeStateInfo(0);
        }

        public CanNode(int moduleNr) : this()
        {
            ModuleNr = ToModuleNr(moduleNr);
        }

        public CanNode(int moduleNr, DBKey dBKey) : this(moduleNr)
        {
            if (dBKey != null)
            {
                Id = dBKey.Key1.KeyInt32;
            }
        }

        public CanNode(DBKey dBKey) : this(dBKey == null ? 0 : dBKey.ModuleNr, dBKey)
        {
        }

        internal static short ToModuleNr(int moduleNr)
        {
            if (moduleNr < Int16.MinValue || moduleNr > Int16.MaxValue)
            {
                return Int16.MinValue;
            }
            return (short)moduleNr;
        }

        public string DisplayMember
        {
            get
            {
                return "(" + BusId + ") " + Description;
            }
        }

        public bool IsMainModule()
        {
            return BusId == MainModuleBusId;
        }

        public bool IsDisplay()
        {
            return Type == (int)CanNodeTypeEnum.DISPLAY_MODULE;
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public string LockText()
        {
            if (LockDisplayLock == null)
            {
                return "";
            }
            return LockDisplayLock.DisplayMember;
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

        /// <summary>
        /// Copies the stored values; Id and ModuleNr stay.
        /// </summary>
        public void Update(CanNode canNode)
        {
            BusId = canNode.BusId;
            Type = canNode.Type;
            Description = canNode.Description;
            ProductCode = canNode.ProductCode;
            DoNotTouch = canNode.DoNotTouch;
            LockDisplayLock = canNode.LockDisplayLock;
            CanNodeStateInfo = canNode.CanNodeStateInfo;
        }

        public static CanNode Clone(CanNode item)
        {
            if (item == null) { return null; }
            CanNode r = new CanNode(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            r.SetModuleDomainState(ModuleDomainState.Clone(item.moduleDomainState));
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "CanNode " + BusId + " (" + Description + ") Module " + ModuleNr;
        }

        internal override string GetTopInfo()
        {
            return DisplayMember;
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(ModuleNr, BusId);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CanNode);
        }

        public bool Equals(CanNode other)
        {
            return other != null &&
                Id == other.Id &&
                ModuleNr == other.ModuleNr &&
                BusId == other.BusId &&
                Type == other.Type &&
                Description == other.Description &&
                ProductCode == other.ProductCode &&
                DoNotTouch == other.DoNotTouch &&
                DBUtilities.DBKeyEquals(LockDisplayLock, other.LockDisplayLock);
        }

        public override int GetHashCode()
        {
            int hashCode = 1207342851;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + BusId.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
            hashCode = hashCode * -1521134295 + ProductCode.GetHashCode();
            hashCode = hashCode * -1521134295 + DoNotTouch.GetHashCode();
            return hashCode;
        }
    }
}
