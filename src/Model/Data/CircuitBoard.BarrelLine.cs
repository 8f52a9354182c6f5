using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.Data
{
    public partial class CircuitBoard
    {
        public bool IsKegSwitcher()
        {
            return MuxCanNode.IsBarrelSwitcherKeg3141(CircuitBoardEnum);
        }

        public bool IsBaseLoadSwitcher()
        {
            return CircuitBoardEnum == CircuitBoardEnum.BASE_LOAD_SWITCHER;
        }

        /// <summary>
        /// The barrel line of a barrel switcher is kept as its empty indicator under
        /// EmptyIndicatorCtl.BarrelLineNumber.
        /// </summary>
        public bool HasFwLine()
        {
            return CanNode != null && DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicators(CanNode)
                .Any(x => x.Number == EmptyIndicatorCtl.BarrelLineNumber);
        }

        /// <summary>
        /// The line is one a lead module of the bus domain keeps on the same board.
        /// </summary>
        public bool HasSubscribedFwLine()
        {
            return HasFwLine() && DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl().FindLeadModuleBarrelLineShareSources(CanNode).Count > 0;
        }
    }
}
