using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    public partial class CanFailureInputCtl
    {
        /// <summary>
        /// The last-barrel input a lead module of the bus domain keeps on the same board, or null.
        /// </summary>
        internal CanFailureInput FindLastBarrelShareSource(CanNode canNode)
        {
            if (canNode == null)
            {
                return null;
            }
            return GetDataLoader().GetDomainManager().GetDomainFailureInputSensors(canNode.ModuleNr, false)
                .Find(x => x.CanNode != null && !x.CanNode.DoNotTouch && x.BusId == canNode.BusId && x.Number == KegSwitcherCtl.LastBarrelFailureInputNumber);
        }
    }
}
