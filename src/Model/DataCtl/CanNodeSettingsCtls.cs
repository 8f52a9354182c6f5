using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class BaseLoadSwitcherCtl : SmartProductCtl
    {
        public BaseLoadSwitcherCtl(BaseLoadSwitcherFactory smartFactory, BaseLoadSwitcherReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public BaseLoadSwitcherReservoir GetReservoir()
        {
            return smartReservoir as BaseLoadSwitcherReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (BaseLoadSwitcher item in GetReservoir().GetSmartProducts())
            {
                if (item.CanNode != null)
                {
                    item.SetCanNode(canNodeReservoir.GetSmartProduct(item.CanNode.DBKey, item.CanNode));
                }
            }
        }

        public BaseLoadSwitcher GetBaseLoadSwitcher(CanNode canNode)
        {
            if (canNode == null) return null;
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).Find(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        /// <summary>
        /// The stored settings of the node; a node without gets a new stored record.
        /// </summary>
        public BaseLoadSwitcher GetOrCreate(CanNode canNode)
        {
            BaseLoadSwitcher item = GetBaseLoadSwitcher(canNode);
            if (item == null)
            {
                item = new BaseLoadSwitcher(canNode);
                if (!Insert(item))
                {
                    return null;
                }
            }
            return item;
        }

        /// <summary>
        /// Pressure sensors other modules of the bus domain keep on the same bus address.
        /// </summary>
        public List<CanSensor> FindPressureSensorShareSources(CanNode canNode)
        {
            return CanNodeShareSources.FindPressureSensors(canNode);
        }

        /// <summary>
        /// Failure inputs other modules of the bus domain keep on the same bus address.
        /// </summary>
        public List<CanFailureInput> FindReportInputShareSources(CanNode canNode)
        {
            return CanNodeShareSources.FindFailureInputs(canNode);
        }
    }

    public class KegSwitcherCtl : SmartProductCtl
    {
        internal const int PressureSensorNumber = 1;
        internal const int LastBarrelFailureInputNumber = 2;

        public KegSwitcherCtl(KegSwitcherFactory smartFactory, KegSwitcherReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public KegSwitcherReservoir GetReservoir()
        {
            return smartReservoir as KegSwitcherReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (KegSwitcher item in GetReservoir().GetSmartProducts())
            {
                if (item.CanNode != null)
                {
                    item.SetCanNode(canNodeReservoir.GetSmartProduct(item.CanNode.DBKey, item.CanNode));
                }
            }
        }

        public KegSwitcher GetKegSwitch(CanNode canNode)
        {
            if (canNode == null) return null;
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).Find(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        /// <summary>
        /// The stored switcher of the node (created when missing) with the chosen type; the
        /// pressure sensor the type needs and the failure input of the last barrel are created on
        /// the node when missing.
        /// </summary>
        public KegSwitcher GetOrCreate(CanNode canNode, KegSwitcherTypeChoice typeChoice, CanSensorCtl canSensorCtl, CircuitBoard circuitBoard)
        {
            KegSwitcher item = GetKegSwitch(canNode);
            if (item == null)
            {
                item = new KegSwitcher(canNode) { TypeChoice = typeChoice };
                if (!Insert(item))
                {
                    return null;
                }
            }
            else if (item.TypeChoice != typeChoice)
            {
                item.TypeChoice = typeChoice;
                Update(item, item.DBKey);
            }

            CanSensorTypeEnum? sensorType = MuxKegSwitcher.GetPressureSensorType(typeChoice);
            if (sensorType.HasValue && canSensorCtl != null && canSensorCtl.GetPressureSensor(canNode, PressureSensorNumber) == null)
            {
                CanSensor sensor = new CanSensor(canNode, PressureSensorNumber) { SensorTypeEnum = sensorType.Value, Name = canNode.Description };
                canSensorCtl.Insert(sensor);
            }

            CanFailureInputCtl canFailureInputCtl = GetDataLoader().GetCanFailureInputCtl();
            if (circuitBoard != null && circuitBoard.FailureInputsQuantity >= LastBarrelFailureInputNumber
                && !canFailureInputCtl.GetCanFailureInputs(canNode).Any(x => x.Number == LastBarrelFailureInputNumber))
            {
                CanFailureInput canFailureInput = new CanFailureInput(canNode, LastBarrelFailureInputNumber);
                canFailureInput.ModuleNr = canNode.ModuleNr;
                canFailureInput.Text = canNode.Description;
                canFailureInputCtl.Insert(canFailureInput);
            }
            return item;
        }

        public List<CanSensor> FindPressureSensorShareSources(CanNode canNode)
        {
            return CanNodeShareSources.FindPressureSensors(canNode);
        }

        public void SetPressureSensorSwitchingThreshold(CanNode canNode, int digits)
        {
            KegSwitcher item = GetKegSwitch(canNode);
            if (item != null)
            {
                item.PressureSensorSwitchingThreshold = digits;
                Update(item, item.DBKey);
            }
        }

        /// <summary>
        /// What is missing before the switcher can work.
        /// </summary>
        public List<KegSwitcherSetupIssue> GetSetupIssues(CanNode canNode)
        {
            List<KegSwitcherSetupIssue> issues = new List<KegSwitcherSetupIssue>();
            KegSwitcher item = GetKegSwitch(canNode);
            if (item == null)
            {
                issues.Add(KegSwitcherSetupIssue.RecordMissing);
                return issues;
            }
            if (canNode.CanNodeStateInfo == null || !canNode.CanNodeStateInfo.Bit45)
            {
                issues.Add(KegSwitcherSetupIssue.Sw2Dip1Off);
            }
            if (MuxKegSwitcher.GetPressureSensorType(item.TypeChoice).HasValue)
            {
                List<CanSensor> pressureSensors = GetDataLoader().GetCanSensorCtl().GetCanSensor(canNode).FindAll(x => x.IsPressure());
                if (pressureSensors.Count == 0)
                {
                    issues.Add(KegSwitcherSetupIssue.PressureSensorMissing);
                }
                else if (!pressureSensors.Any(x => x.Number == PressureSensorNumber))
                {
                    issues.Add(KegSwitcherSetupIssue.PressureSensorWrongNumber);
                }
            }
            if (!GetDataLoader().GetCanFailureInputCtl().GetCanFailureInputs(canNode).Any(x => x.Number == LastBarrelFailureInputNumber))
            {
                issues.Add(KegSwitcherSetupIssue.LastBarrelFailureInputMissing);
            }
            return issues;
        }
    }

    public class MaxCleanerCtl : SmartProductCtl
    {
        internal const int FillFlowCounterNumber = 1;

        public MaxCleanerCtl(MaxCleanerFactory smartFactory, MaxCleanerReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public MaxCleanerReservoir GetReservoir()
        {
            return smartReservoir as MaxCleanerReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (MaxCleaner item in GetReservoir().GetSmartProducts())
            {
                if (item.CanNode != null)
                {
                    item.SetCanNode(canNodeReservoir.GetSmartProduct(item.CanNode.DBKey, item.CanNode));
                }
            }
        }

        public MaxCleaner GetMaxCleaner(CanNode canNode)
        {
            if (canNode == null) return null;
            return GetReservoir().GetSmartProducts(canNode.ModuleNr).Find(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
        }

        public MaxCleaner GetOrCreate(CanNode canNode)
        {
            MaxCleaner item = GetMaxCleaner(canNode);
            if (item == null)
            {
                item = new MaxCleaner(canNode);
                if (!Insert(item))
                {
                    return null;
                }
            }
            return item;
        }

        public void SetFillContainerImpulses(CanNode canNode, int impulses)
        {
            MaxCleaner item = GetMaxCleaner(canNode);
            if (item != null)
            {
                item.FillContainerImpulses = impulses;
                Update(item, item.DBKey);
            }
        }

        /// <summary>
        /// The flow counter on the cleaner's node that measures the fill of the container.
        /// </summary>
        public FlowCounter GetFillFlowCounter(CanNode canNode)
        {
            if (canNode == null) return null;
            return GetDataLoader().GetFlowCounterCtl().GetFlowCounters(canNode).Find(x => x.Number == FillFlowCounterNumber);
        }
    }

    /// <summary>
    /// Records on the same bus address in the other modules of the bus domain, offered for
    /// subscription when a module takes over a shared board.
    /// </summary>
    internal static class CanNodeShareSources
    {
        internal static List<CanSensor> FindPressureSensors(CanNode canNode)
        {
            if (canNode == null) return new List<CanSensor>();
            return ObsaTra.DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDomainManager().GetDomainCanSensors(canNode.ModuleNr, false)
                .FindAll(x => x.BusId == canNode.BusId && x.IsPressure());
        }

        internal static List<CanFailureInput> FindFailureInputs(CanNode canNode)
        {
            if (canNode == null) return new List<CanFailureInput>();
            return ObsaTra.DataManager.DataLoaderFactory.Instance.GetDataLoader().GetDomainManager().GetDomainFailureInputSensors(canNode.ModuleNr, false)
                .FindAll(x => x.BusId == canNode.BusId);
        }
    }
}
