using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using System.Data.SQLite;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Views on the bus domain for the pages: the records of the other modules of the domain of a
    /// module, with or without that module's own.
    /// </summary>
    public partial class DomainManager
    {
        internal bool UseDomain(short moduleNr)
        {
            if (DataLoaderFactory.Instance.GetMajorVersion() < 52)
            {
                return false;
            }
            return GetDataLoader().GetCanDomainCtl().GetDomain(moduleNr) != Int32.MinValue;
        }

        /// <summary>
        /// The modules of the bus domain of moduleNr (itself included); without a domain only
        /// moduleNr.
        /// </summary>
        internal List<short> GetActDomainModuleNumbers(short moduleNr)
        {
            List<short> result = GetDataLoader().GetCanDomainCtl().GetModulesOfModule(moduleNr).Select(x => (short)x).ToList();
            if (!result.Contains(moduleNr))
            {
                result.Insert(0, moduleNr);
            }
            return result;
        }

        private static List<T> OfModule<T>(IEnumerable<T> list, short moduleNr, bool incActModule) where T : SmartProduct
        {
            return list.Where(x => incActModule || x.ModuleNr != moduleNr).ToList();
        }

        internal List<CanNode> GetDomainCanNodes(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainCanNodes(incActModule), moduleNr, incActModule);
        }

        internal List<Valve> GetDomainValves(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainValves(incActModule), moduleNr, incActModule);
        }

        internal List<FlowCounter> GetDomainFlowCounters(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainFlowCounters(incActModule), moduleNr, incActModule);
        }

        internal List<CanTempSensor> GetDomainTempSensors(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainTempSensors(incActModule), moduleNr, incActModule);
        }

        internal List<CanFailureInput> GetDomainFailureInputSensors(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainFailureInputSensors(incActModule), moduleNr, incActModule);
        }

        internal List<Scale> GetDomainScales(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainScales(incActModule), moduleNr, incActModule);
        }

        internal List<ScaleDoorSensor> GetDomainScaleDoorSensors(short moduleNr, bool incActModule)
        {
            return OfModule(GetDomainScaleDoorSensors(incActModule), moduleNr, incActModule);
        }

        /// <summary>
        /// With justUnique an indicator that several modules share (same bus address and number) is
        /// listed once.
        /// </summary>
        internal List<EmptyIndicator> GetDomainEmptyIndicators(short moduleNr, bool incActModule, bool justUnique)
        {
            List<EmptyIndicator> result = OfModule(GetDomainEmptyIndicators(incActModule), moduleNr, incActModule);
            if (justUnique)
            {
                result = result.GroupBy(x => new { x.BusId, x.Number }).Select(x => x.First()).ToList();
            }
            return result;
        }

        private List<CanSensor> domainCanSensors;

        /// <summary>
        /// The sensors of the other modules of the domain are read on first use.
        /// </summary>
        internal List<CanSensor> GetDomainCanSensors(short moduleNr, bool incActModule)
        {
            if (domainCanSensors == null)
            {
                domainCanSensors = new List<CanSensor>();
                if (UseDomain())
                {
                    OpenModuleConnections();
                    foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
                    {
                        CanSensorFactory canSensorFactory = new CanSensorFactory();
                        canSensorFactory.SetFixConnection(new SQLiteSscConnection(keyValuePair.Value, (short)keyValuePair.Key));
                        CanSensorCtl canSensorCtl = new CanSensorCtl(canSensorFactory, new CanSensorReservoir());
                        DatenEinlesen(canSensorFactory, canSensorCtl);
                        canSensorCtl.SetCanNodes(GetCanDomainCanNodesCtl().GetReservoir());
                        domainCanSensors.AddRange(canSensorCtl.GetReservoir().GetSmartProducts());
                    }
                    CloseModuleConnections();
                }
            }
            List<CanSensor> result = new List<CanSensor>(domainCanSensors);
            if (incActModule)
            {
                result.AddRange(GetDataLoader().GetCanSensorCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
            }
            return OfModule(result, moduleNr, incActModule);
        }

        /// <summary>
        /// The modules that use the record, e.g. "1, 2".
        /// </summary>
        internal string GetDomainStateDescription(SmartCanAddress smartCanAddress)
        {
            if (smartCanAddress == null)
            {
                return "";
            }
            return smartCanAddress.GetModuleDomainState().GetDescription();
        }

        /// <summary>
        /// The active module leads a record on the bus when its own node at that bus address is not
        /// owned by another module (DoNotTouch); records without a node are always its own.
        /// </summary>
        internal bool IsLeadModuleOf(SmartProduct smartProduct)
        {
            CanNode canNode = smartProduct as CanNode;
            if (smartProduct is SmartCanAddress smartCanAddress)
            {
                canNode = smartCanAddress.CanNode;
            }
            else if (smartProduct is CircuitBoard circuitBoard)
            {
                canNode = circuitBoard.CanNode;
            }
            if (canNode == null)
            {
                return true;
            }
            short activeModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            CanNode ownCanNode = GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(activeModuleNr, canNode.BusId);
            if (ownCanNode == null)
            {
                return canNode.ModuleNr == activeModuleNr && !canNode.DoNotTouch;
            }
            return !ownCanNode.DoNotTouch;
        }

        /// <summary>
        /// Boards the other modules of the domain own (their nodes without DoNotTouch) on bus
        /// addresses moduleNr has no node at, as offered to moduleNr for taking over.
        /// </summary>
        internal List<CircuitBoard> GetProvidetDomainCircuitBoards(short moduleNr)
        {
            CircuitBoardFactory circuitBoardFactory = new CircuitBoardFactory();
            List<CircuitBoard> result = new List<CircuitBoard>();
            foreach (CanNode canNode in GetDomainCanNodes(moduleNr, false).Where(x => !x.DoNotTouch && !x.IsMainModule()).OrderBy(x => x.BusId))
            {
                if (GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(moduleNr, canNode.BusId) == null)
                {
                    result.Add(circuitBoardFactory.CreateCircuitBoard(canNode));
                }
            }
            return result;
        }

        /// <summary>
        /// Takes a board another module of the domain provides into moduleNr: a copy of its node
        /// that the providing module keeps leading (DoNotTouch), as SyncCanNodes makes them.
        /// </summary>
        internal CircuitBoard TakeOverDomainCircuitBoard(CircuitBoard circuitBoard, short moduleNr)
        {
            CircuitBoardCtl circuitBoardCtl = GetDataLoader().GetCircuitBoardCtl();
            CanNode canNode = new CanNode(moduleNr);
            canNode.Update(circuitBoard.CanNode);
            canNode.DoNotTouch = true;
            if (!circuitBoardCtl.Alter(((CircuitBoardFactory)circuitBoardCtl.GetFactory()).CreateCircuitBoard(circuitBoard.CircuitBoardEnum, canNode)))
            {
                return null;
            }
            return circuitBoardCtl.GetCircuitBoardByBusID(moduleNr, canNode.BusId);
        }

        /// <summary>
        /// Empty indicators the other modules of the domain keep on boards moduleNr has too, at
        /// bus addresses and numbers where moduleNr has none, as offered to moduleNr for taking
        /// over.
        /// </summary>
        internal List<EmptyIndicator> GetProvidetDomainEmptyIndicators(short moduleNr)
        {
            List<EmptyIndicator> own = GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(moduleNr);
            return GetDomainEmptyIndicators(moduleNr, false, true)
                .Where(x => x.CanNode != null && GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(moduleNr, x.BusId) != null
                         && !own.Exists(y => y.BusId == x.BusId && y.Number == x.Number))
                .OrderBy(x => x.BusId).ThenBy(x => x.Number).ToList();
        }

        /// <summary>
        /// Tap start ventings of the other modules of the domain on empty indicators moduleNr has
        /// too (same bus address and number) and has no venting on yet, as offered to moduleNr for
        /// taking over.
        /// </summary>
        internal List<TapStartVenting> GetProvidetDomainTapStartVentings(short moduleNr)
        {
            List<short> moduleNumbers = GetActDomainModuleNumbers(moduleNr);
            List<EmptyIndicator> own = GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(moduleNr);
            TapStartVentingCtl tapStartVentingCtl = GetDataLoader().GetTapStartVentingCtl();
            return tapStartVentingCtl.GetReservoir().GetSmartProducts()
                .Where(x => x.ModuleNr != moduleNr && moduleNumbers.Contains(x.ModuleNr) && x.EmptyIndicator?.CanNode != null
                         && own.Exists(y => y.BusId == x.EmptyIndicator.BusId && y.Number == x.EmptyIndicator.Number)
                         && tapStartVentingCtl.GetTapStartVenting(moduleNr, x.EmptyIndicator.BusId, x.EmptyIndicator.Number) == null)
                .ToList();
        }
    }
}
