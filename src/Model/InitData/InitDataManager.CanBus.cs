using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

namespace ObsaTra.Model.InitData
{
    /// <summary>
    /// Default values for new CAN bus records: type defaults and the first free place on a board.
    /// </summary>
    public partial class InitDataManager
    {
        /// <summary>
        /// New flow counter of the module: values of init when given, else of the default template;
        /// placed on the first flow counter board the module owns (not DoNotTouch) with a free number.
        /// </summary>
        public FlowCounter InitFlowCounter(short moduleNr, FlowCounter init)
        {
            FlowCounter flowCounter = new FlowCounter(moduleNr);
            InitFlowCounter initFlowCounter = new InitFlowCounter();
            if (init != null)
            {
                initFlowCounter.Init(flowCounter, init);
            }
            else
            {
                initFlowCounter.Init(flowCounter);
            }
            flowCounter.SetModuleDomainState(new Domain.ModuleDomainState(moduleNr));
            flowCounter.GetModuleDomainState().SetUsabilitySingle();

            CircuitBoardCtl circuitBoardCtl = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl();
            foreach (CircuitBoard circuitBoard in circuitBoardCtl.GetFlowCounterCircuitBoards().Where(x => x.ModuleNr == moduleNr && !x.CanNode.DoNotTouch))
            {
                List<int> numbers = circuitBoard.GetFlowCounterAvailable(Int32.MinValue);
                if (numbers.Count != 0)
                {
                    flowCounter.SetCanNode(circuitBoard.CanNode);
                    flowCounter.Number = numbers[0];
                    break;
                }
            }
            return flowCounter;
        }

        /// <summary>
        /// New valve of the given type and name with the defaults of its type, placed on the first
        /// board the module owns (not DoNotTouch) that takes this valve and has a free number.
        /// </summary>
        public Valve InitNextValve(short moduleNr, ValveTypeEnum valveTypeEnum, string name)
        {
            Valve valve = new Valve(moduleNr);
            valve.Type = valveTypeEnum;
            valve.Name = name;
            new InitValve().Init(valve);
            valve.SetModuleDomainState(new Domain.ModuleDomainState(moduleNr));
            valve.GetModuleDomainState().SetUsabilitySingle();

            CircuitBoardCtl circuitBoardCtl = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl();
            foreach (CircuitBoard circuitBoard in circuitBoardCtl.GetValveCircuitBoards(valve).Where(x => x.ModuleNr == moduleNr && !x.CanNode.DoNotTouch))
            {
                if (SetFirstFreeValveNumber(valve, circuitBoard))
                {
                    break;
                }
            }
            return valve;
        }

        /// <summary>
        /// New power locked valve for a scale door, on the board of the scale when it has a free
        /// valve number, else like InitNextValve.
        /// </summary>
        public Valve InitNextDoorValve(short moduleNr, Scale scale, string name)
        {
            Valve valve = InitNextValve(moduleNr, ValveTypeEnum.POWER_LOCKED, name);
            if (scale != null && scale.CanNode != null)
            {
                CircuitBoard circuitBoard = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl().GetCircuitBoard(scale.CanNode);
                if (circuitBoard != null)
                {
                    SetFirstFreeValveNumber(valve, circuitBoard);
                }
            }
            return valve;
        }

        private static bool SetFirstFreeValveNumber(Valve valve, CircuitBoard circuitBoard)
        {
            List<int> numbers = circuitBoard.GetValvesAvailable(Int32.MinValue);
            if (numbers.Count == 0)
            {
                return false;
            }
            valve.SetCanNode(circuitBoard.CanNode);
            valve.Number = numbers[0];
            return true;
        }

        /// <summary>
        /// New flow counter for the automatic cleaning of a module: on the cleaner's board when it
        /// has a free number, named after the line.
        /// </summary>
        public FlowCounter InitAutoCleanerFlowCounter(AutoCleanerConfig autoCleanerConfig, BeverageLine beverageLine)
        {
            FlowCounter flowCounter = InitFlowCounter(autoCleanerConfig.ModuleNr, null);
            if (autoCleanerConfig.CanNode != null)
            {
                CircuitBoard circuitBoard = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl().GetCircuitBoard(autoCleanerConfig.CanNode);
                if (circuitBoard != null)
                {
                    List<int> numbers = circuitBoard.GetFlowCounterAvailable(Int32.MinValue);
                    if (numbers.Count != 0)
                    {
                        flowCounter.SetCanNode(circuitBoard.CanNode);
                        flowCounter.Number = numbers[0];
                    }
                }
            }
            if (beverageLine != null)
            {
                flowCounter.Name = beverageLine.GetDefaultElementName();
            }
            return flowCounter;
        }
    }
}
