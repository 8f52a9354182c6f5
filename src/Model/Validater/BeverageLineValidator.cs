using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Checks the parts of a tap line with the rules of their Ctls.
    /// </summary>
    public class BeverageLineValidator
    {
        public void Validate(BeverageLine beverageLine, SscMessageContainer sscMessageContainer)
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            SscMessage errors = new SscMessage();
            if (beverageLine.Valve != null)
            {
                dataLoader.GetValveCtl().Validate(beverageLine.Valve, ref errors, true);
            }
            if (beverageLine.FlowCounter != null)
            {
                dataLoader.GetFlowCounterCtl().Validate(beverageLine.FlowCounter, ref errors, true);
            }
            if (beverageLine.EmptyIndicator != null)
            {
                dataLoader.GetEmptyIndicatorCtl().Validate(beverageLine.EmptyIndicator, ref errors, true);
            }
            if (beverageLine.TapLayoutType == TapLayoutTypeEnum.TAP_POOL && beverageLine.TapPool == null)
            {
                errors.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", "TapPool"));
            }
            if (!string.IsNullOrEmpty(errors.MessageText))
            {
                sscMessageContainer.Add(errors);
            }
        }
    }

    /// <summary>
    /// Checks that a record on the bus sits on an existing node and a number the node's board
    /// offers.
    /// </summary>
    public class CanNodeValidator
    {
        public void ValidateSmartCanAddress(SmartCanAddress smartCanAddress, SscMessageContainer sscMessageContainer)
        {
            if (smartCanAddress == null)
            {
                return;
            }
            if (smartCanAddress.CanNode == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.CanNodeRemoved);
                return;
            }
            CircuitBoard circuitBoard = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl().GetCircuitBoard(smartCanAddress.CanNode, false);
            if (circuitBoard == null)
            {
                sscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.CanNodeRemoved);
                return;
            }
            if (smartCanAddress.Number == System.Int32.MinValue || smartCanAddress.Number < 1)
            {
                sscMessageContainer.Add(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Number));
            }
        }
    }
}
