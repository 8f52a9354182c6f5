using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanNodeCtl : SmartProductCtl
    {
        public CanNodeCtl(CanNodeFactory smartFactory, CanNodeReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanNodeReservoir GetReservoir()
        {
            return smartReservoir as CanNodeReservoir;
        }

        /// <summary>
        /// Node at this bus address in the active module, or null.
        /// </summary>
        public CanNode GetCanNodeByBus(int busId)
        {
            return GetCanNodeByBus(DataLoaderFactory.Instance.GetActiveModuleNr(), busId);
        }

        public CanNode GetCanNodeByBus(short moduleNr, int busId)
        {
            return GetReservoir().GetCanNodeByModulAndBus(moduleNr, busId);
        }

        /// <summary>
        /// The node of the module itself (bus address 0). A module without a stored one gets an
        /// unsaved node, so keys without a board still have a node to hang on.
        /// </summary>
        public CanNode GetMainModule(short moduleNr)
        {
            CanNode mainModule = GetReservoir().GetCanNodeByModulAndBus(moduleNr, CanNode.MainModuleBusId);
            if (mainModule == null)
            {
                mainModule = new CanNode(moduleNr)
                {
                    BusId = CanNode.MainModuleBusId,
                    Type = (int)CanNodeTypeEnum.MULTI_MODULE,
                    Description = Ausgabetexte.Mainmodule
                };
            }
            return mainModule;
        }

        /// <summary>
        /// Main modules of every module of the configuration.
        /// </summary>
        public List<CanNode> CrtListAllMainModules()
        {
            List<CanNode> result = new List<CanNode>();
            foreach (short moduleNr in DataLoaderFactory.Instance.ModuleNumbers)
            {
                result.Add(GetMainModule(moduleNr));
            }
            return result;
        }

        /// <summary>
        /// Main module of the given module; with showAll also those of the other modules of its bus
        /// domain.
        /// </summary>
        public List<CanNode> CrtListMainModules(bool showAll, short moduleNr)
        {
            List<CanNode> result = new List<CanNode> { GetMainModule(moduleNr) };
            if (showAll)
            {
                foreach (int domainModuleNr in GetDataLoader().GetCanDomainCtl().GetModulesOfModule(moduleNr))
                {
                    if (domainModuleNr != moduleNr)
                    {
                        result.Add(GetMainModule((short)domainModuleNr));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For each given main module: the main module and then the nodes of its module that carry
        /// keys (display boards and boards with keys), by bus address.
        /// </summary>
        public List<CanNode> GetCanNodesForProductKeys(List<CanNode> mainModules)
        {
            List<CanNode> result = new List<CanNode>();
            CircuitBoardCtl circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            foreach (CanNode mainModule in mainModules)
            {
                if (mainModule == null)
                {
                    continue;
                }
                result.Add(mainModule);
                foreach (CanNode canNode in GetReservoir().GetSmartProducts(mainModule.ModuleNr).OrderBy(x => x.BusId))
                {
                    if (canNode.IsMainModule())
                    {
                        continue;
                    }
                    CircuitBoard circuitBoard = circuitBoardCtl.GetCircuitBoard(canNode);
                    if (canNode.IsDisplay() || (circuitBoard != null && circuitBoard.KeyQuantity != 0))
                    {
                        result.Add(canNode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Circuit boards are deleted as their node. Valves, flow counters, empty indicators, failure
        /// inputs, sensors, temperature sensors, pressure controllers, scales, the cleaner
        /// configuration, the display settings and the setting rows of the node (keg switcher,
        /// base-load switcher, cleaner, device objects) go with it.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            CanNode canNode = smartProduct is CircuitBoard circuitBoard ? circuitBoard.CanNode : smartProduct as CanNode;
            if (canNode == null)
            {
                return false;
            }
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen CanNode ", canNode);

            DataLoader dataLoader = GetDataLoader();
            ValveCtl valveCtl = dataLoader.GetValveCtl();
            foreach (Valve valve in valveCtl.GetValves(canNode))
            {
                if (!valveCtl.Delete(valve, preReporting)) return false;
            }
            FlowCounterCtl flowCounterCtl = dataLoader.GetFlowCounterCtl();
            foreach (FlowCounter flowCounter in flowCounterCtl.GetFlowCounters(canNode))
            {
                if (!flowCounterCtl.Delete(flowCounter, preReporting)) return false;
            }
            EmptyIndicatorCtl emptyIndicatorCtl = dataLoader.GetEmptyIndicatorCtl();
            foreach (EmptyIndicator emptyIndicator in emptyIndicatorCtl.GetEmptyIndicators(canNode))
            {
                if (!emptyIndicatorCtl.Delete(emptyIndicator, preReporting)) return false;
            }
            CanFailureInputCtl canFailureInputCtl = dataLoader.GetCanFailureInputCtl();
            foreach (CanFailureInput canFailureInput in canFailureInputCtl.GetCanFailureInputs(canNode))
            {
                if (!canFailureInputCtl.Delete(canFailureInput, preReporting)) return false;
            }
            CanSensorCtl canSensorCtl = dataLoader.GetCanSensorCtl();
            foreach (CanSensor canSensor in canSensorCtl.GetCanSensor(canNode))
            {
                if (!canSensorCtl.Delete(canSensor, preReporting)) return false;
            }
            CanTempSensorCtl canTempSensorCtl = dataLoader.GetCanTempSensorCtl();
            foreach (CanTempSensor canTempSensor in canTempSensorCtl.GetCanTempSensors(canNode))
            {
                if (!canTempSensorCtl.Delete(canTempSensor, preReporting)) return false;
            }
            PressureControllerCtl pressureControllerCtl = dataLoader.GetPressureControllerCtl();
            foreach (PressureController pressureController in pressureControllerCtl.GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey)))
            {
                if (!pressureControllerCtl.Delete(pressureController, preReporting)) return false;
            }
            ScaleCtl scaleCtl = dataLoader.GetScaleCtl();
            foreach (Scale scale in scaleCtl.GetScales(canNode))
            {
                if (!scaleCtl.Delete(scale, preReporting)) return false;
            }
            AutoCleanerConfigCtl autoCleanerConfigCtl = dataLoader.GetAutoCleanerConfigCtl();
            foreach (AutoCleanerConfig autoCleanerConfig in autoCleanerConfigCtl.GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey)))
            {
                if (!autoCleanerConfigCtl.Delete(autoCleanerConfig, preReporting)) return false;
            }
            CanDisplayCtl canDisplayCtl = dataLoader.GetCanDisplayCtl();
            CanDisplay canDisplay = canDisplayCtl.GetCanDisplay(canNode);
            if (canDisplay != null && !canDisplayCtl.Delete(canDisplay, preReporting))
            {
                return false;
            }
            KegSwitcherCtl kegSwitcherCtl = dataLoader.GetKegSwitcherCtl();
            KegSwitcher kegSwitcher = kegSwitcherCtl.GetKegSwitch(canNode);
            if (kegSwitcher != null && !kegSwitcherCtl.Delete(kegSwitcher, preReporting))
            {
                return false;
            }
            BaseLoadSwitcherCtl baseLoadSwitcherCtl = dataLoader.GetBaseLoadSwitcherCtl();
            BaseLoadSwitcher baseLoadSwitcher = baseLoadSwitcherCtl.GetBaseLoadSwitcher(canNode);
            if (baseLoadSwitcher != null && !baseLoadSwitcherCtl.Delete(baseLoadSwitcher, preReporting))
            {
                return false;
            }
            MaxCleanerCtl maxCleanerCtl = dataLoader.GetMaxCleanerCtl();
            MaxCleaner maxCleaner = maxCleanerCtl.GetMaxCleaner(canNode);
            if (maxCleaner != null && !maxCleanerCtl.Delete(maxCleaner, preReporting))
            {
                return false;
            }
            CanNodeObjectCtl canNodeObjectCtl = dataLoader.GetCanNodeObjectCtl();
            foreach (CanNodeObject canNodeObject in canNodeObjectCtl.GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNodeId == canNode.Id))
            {
                if (!canNodeObjectCtl.Delete(canNodeObject, preReporting)) return false;
            }
            return base.Delete(canNode, preReporting);
        }

        /// <summary>
        /// A node needs a bus address that no other node of its module uses.
        /// </summary>
        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            if (!(smartProduct is CanNode canNode))
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.WrongSmartProductType.Replace("{0}", smartProduct == null ? "null" : smartProduct.GetTechnicalDescription()).Replace("{1}", "CanNode"));
                return;
            }
            if (canNode.BusId == Int32.MinValue || canNode.BusId < 0)
            {
                errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.CanAddress));
                return;
            }
            foreach (CanNode other in GetReservoir().GetSmartProducts(canNode.ModuleNr))
            {
                if (other.BusId == canNode.BusId && !other.DBKey.Equals(canNode.DBKey))
                {
                    errors.Add(MessageType.ERROR, GetPrefixMessage(smartProduct, printKey) + Ausgabetexte.CanAddress + " " + canNode.BusId + ": " + Ausgabetexte.IsAlreadyUsed);
                }
            }
        }
    }
}
