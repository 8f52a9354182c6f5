using System;
using System.Collections.Generic;
using ObsaTra.Model.Domain;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A gas pressure controller output on a CAN node (table PressureControllers).
    /// </summary>
    [Serializable]
    public class PressureController : SmartCanAddress, IEquatable<PressureController>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public PressureControllerTypeEnum Type { get; set; }
        public int SetPressureMbar { get; set; }

        public PressureController()
        {
            Id = Int32.MinValue;
            Name = "";
        }

        public PressureController(int moduleNr) : this()
        {
            ModuleNr = CanNode.ToModuleNr(moduleNr);
        }

        public string DisplayMember
        {
            get
            {
                return "(" + (CanNode == null ? "?" : CanNode.BusId.ToString()) + " P " + Number + ") " + Name;
            }
        }

        public void Update(PressureController item)
        {
            SetCanNode(item.CanNode);
            Number = item.Number;
            Name = item.Name;
            Type = item.Type;
            SetPressureMbar = item.SetPressureMbar;
        }

        public static PressureController Clone(PressureController item)
        {
            if (item == null) { return null; }
            PressureController r = new PressureController(item.ModuleNr);
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            r.SetModuleDomainState(ModuleDomainState.Clone(item.GetModuleDomainState()));
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "PressureController " + BusId + "." + Number;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetButtonInfo()
        {
            return DisplayMember;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PressureController);
        }

        public bool Equals(PressureController other)
        {
            return other != null && Id == other.Id && DBUtilities.DBKeyEquals(CanNode, other.CanNode) &&
                Number == other.Number && Name == other.Name && Type == other.Type && SetPressureMbar == other.SetPressureMbar;
        }

        public override int GetHashCode()
        {
            return (Id * 397) ^ EqualityComparer<string>.Default.GetHashCode(Name);
        }
    }
}
