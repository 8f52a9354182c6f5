using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Saves a tap line: first its parts, then the layout that ties them together.
    /// </summary>
    public class BeverageLinesCtl
    {
        public bool SaveBeverageLine(BeverageLine beverageLine)
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            bool result = true;
            if (beverageLine.Valve != null)
            {
                beverageLine.Valve.ModuleNr = beverageLine.ModuleNr;
                result &= dataLoader.GetValveCtl().Alter(beverageLine.Valve);
            }
            if (beverageLine.FlowCounter != null)
            {
                beverageLine.FlowCounter.ModuleNr = beverageLine.ModuleNr;
                result &= dataLoader.GetFlowCounterCtl().Alter(beverageLine.FlowCounter);
            }
            if (beverageLine.EmptyIndicator != null)
            {
                beverageLine.EmptyIndicator.ModuleNr = beverageLine.ModuleNr;
                result &= dataLoader.GetEmptyIndicatorCtl().Alter(beverageLine.EmptyIndicator);
            }
            if (beverageLine.TapPool != null)
            {
                beverageLine.TapPool.ModuleNr = beverageLine.ModuleNr;
                result &= dataLoader.GetTapPoolCtl().Alter(beverageLine.TapPool);
            }
            if (!result)
            {
                return false;
            }
            TapLayout tapLayout = beverageLine.TapLayout;
            tapLayout.ModuleNr = beverageLine.ModuleNr;
            tapLayout.SetValve(beverageLine.Valve);
            tapLayout.SetFlowCounter(beverageLine.FlowCounter);
            tapLayout.SetEmptyIndicator(beverageLine.EmptyIndicator);
            tapLayout.SetTapPool(beverageLine.TapPool);
            return dataLoader.GetTapLayoutCtl().Alter(tapLayout);
        }
    }
}
