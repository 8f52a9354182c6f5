using System;
using ObsaTra.Model.Domain;
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    /// <summary>
    /// Base of every record that sits on a CAN node under a number (valve, flow counter, empty
    /// indicator, sensors ...).
    /// </summary>
    [Serializable]
    public class SmartCanAddress : SmartProduct
    {
        private ModuleDomainState moduleDomainState;

        public CanNode CanNode { get; private set; }

        public int Number { get; set; }

        public virtual string Name { get; set; }

        public int BusId
        {
            get
            {
                if (CanNode == null)
                {
                    return Int32.MinValue;
                }
                return CanNode.BusId;
            }
        }

        public SmartCanAddress()
        {
            Number = Int32.MinValue;
        }

        public void SetCanNode(CanNode canNode)
        {
            CanNode = canNode;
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
        /// Two addresses are the same place on the bus when both are null or both sit on the same
        /// bus id under the same number.
        /// </summary>
        public static bool EqaulCan(SmartCanAddress a, SmartCanAddress b)
        {
            if (a == null && b == null)
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            return a.BusId == b.BusId && a.Number == b.Number;
        }

        /// <summary>
        /// Sharing of inputs between modules of a domain needs major version 52 (domain support).
        /// </summary>
        public static bool IsShareSupported()
        {
            return ObsaTra.DataManager.DataLoaderFactory.Instance.GetMajorVersion() >= 52;
        }
    }
}
