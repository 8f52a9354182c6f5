using System.Linq;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.InitData;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Getters of the CAN bus records. Records that point to nodes, valves ... are read with
    /// placeholders and then resolved against the reservoirs they point into.
    /// </summary>
    public partial class DataLoader
    {
        private CanNodeCtl canNodeCtl;
        private CircuitBoardCtl circuitBoardCtl;
        private CanDisplayCtl canDisplayCtl;
        private ValveCtl valveCtl;
        private FlowCounterCtl flowCounterCtl;
        private FlowCounterTemplateCtl flowCounterTemplateCtl;
        private EmptyIndicatorCtl emptyIndicatorCtl;
        private TapLayoutCtl tapLayoutCtl;
        private TapPoolCtl tapPoolCtl;
        private CanFailureInputCtl canFailureInputCtl;
        private CanTempSensorCtl canTempSensorCtl;
        private CanDomainCtl canDomainCtl;
        private CanSensorCtl canSensorCtl;
        private BaseLoadSwitcherCtl baseLoadSwitcherCtl;
        private KegSwitcherCtl kegSwitcherCtl;
        private MaxCleanerCtl maxCleanerCtl;
        private CanNodeObjectCtl canNodeObjectCtl;
        private TapStartVentingCtl tapStartVentingCtl;
        private PressureControllerCtl pressureControllerCtl;
        private AutoCleanerConfigCtl autoCleanerConfigCtl;
        private AutoCleaningProgramCtl autoCleaningProgramCtl;
        private AutoCleaningProgramTaplinesCtl autoCleaningProgramTaplinesCtl;
        private CanDomainNameCtl canDomainNameCtl;

        public CanNodeCtl GetCanNodeCtl(bool? reload = null)
        {
            if (canNodeCtl == null || reload == true)
            {
                CanNodeFactory canNodeFactory = GetMajorVersion() >= 52 ? new CanNodeFactory_52() : new CanNodeFactory();
                canNodeCtl = LoadCtl(new CanNodeCtl(canNodeFactory, new CanNodeReservoir()));
                circuitBoardCtl = null;
            }
            return canNodeCtl;
        }

        /// <summary>
        /// The boards are built from the loaded nodes, not read from a table.
        /// </summary>
        public CircuitBoardCtl GetCircuitBoardCtl(bool? reload = null)
        {
            if (circuitBoardCtl == null || reload == true)
            {
                CanNodeReservoir canNodeReservoir = GetCanNodeCtl().GetReservoir();
                CircuitBoardCtl ctl = new CircuitBoardCtl(new CircuitBoardFactory(), new CircuitBoardReservoir());
                circuitBoardCtl = ctl;
                ctl.SetCircuitBoards(canNodeReservoir);
                ctl.SetFlowCounters(GetFlowCounterCtl().GetReservoir());
            }
            return circuitBoardCtl;
        }

        public CanDisplayCtl GetCanDisplayCtl(bool? reload = null)
        {
            if (canDisplayCtl == null || reload == true)
            {
                canDisplayCtl = LoadCtl(new CanDisplayCtl(new CanDisplayFactory(), new CanDisplayReservoir()));
                canDisplayCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return canDisplayCtl;
        }

        public ValveCtl GetValveCtl(bool? reload = null)
        {
            if (valveCtl == null || reload == true)
            {
                ValveFactory valveFactory = GetMajorVersion() >= 52 ? new ValveFactory_52() : new ValveFactory();
                valveCtl = LoadCtl(new ValveCtl(valveFactory, new ValveReservoir()));
                valveCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
                valveCtl.SetMixPartners();
            }
            return valveCtl;
        }

        public FlowCounterTemplateCtl GetFlowCounterTemplateCtl(bool? reload = null)
        {
            if (flowCounterTemplateCtl == null || reload == true)
            {
                flowCounterTemplateCtl = LoadCtl(new FlowCounterTemplateCtl(new FlowCounterTemplateFactory(), new FlowCounterTemplateReservoir()), DbId.CONFIG_GLOBAL);
            }
            return flowCounterTemplateCtl;
        }

        public FlowCounterCtl GetFlowCounterCtl(bool? reload = null)
        {
            if (flowCounterCtl == null || reload == true)
            {
                InitDataManager.Instance.AddInitializer(typeof(FlowCounter), () => new InitializerFlowCounter());
                flowCounterCtl = LoadCtl(new FlowCounterCtl(new FlowCounterFactory(), new FlowCounterReservoir()));
                flowCounterCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
                flowCounterCtl.SetFlowCounterTemplates(GetFlowCounterTemplateCtl().GetReservoir());
            }
            return flowCounterCtl;
        }

        public EmptyIndicatorCtl GetEmptyIndicatorCtl(bool? reload = null)
        {
            if (emptyIndicatorCtl == null || reload == true)
            {
                emptyIndicatorCtl = LoadCtl(new EmptyIndicatorCtl(new EmptyIndicatorFactory(), new EmptyIndicatorReservoir()));
                emptyIndicatorCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return emptyIndicatorCtl;
        }

        public TapPoolCtl GetTapPoolCtl(bool? reload = null)
        {
            if (tapPoolCtl == null || reload == true)
            {
                tapPoolCtl = LoadCtl(new TapPoolCtl(new TapPoolFactory(), new TapPoolReservoir()));
                tapPoolCtl.SetDrinkArticle(GetDrinkArticleCtl().GetReservoir());
                tapPoolCtl.SetBillableKeys(GetKeyCtl().GetReservoir());
            }
            return tapPoolCtl;
        }

        public TapLayoutCtl GetTapLayoutCtl(bool? reload = null)
        {
            if (tapLayoutCtl == null || reload == true)
            {
                tapLayoutCtl = LoadCtl(new TapLayoutCtl(new TapLayoutFactory(), new TapLayoutReservoir()));
                tapLayoutCtl.SetValves(GetValveCtl().GetReservoir());
                tapLayoutCtl.SetFlowCounter(GetFlowCounterCtl().GetReservoir());
                tapLayoutCtl.SetEmptyIndicator(GetEmptyIndicatorCtl().GetReservoir());
                tapLayoutCtl.SetTapPool(GetTapPoolCtl().GetReservoir());
            }
            return tapLayoutCtl;
        }

        public CanFailureInputCtl GetCanFailureInputCtl(bool? reload = null)
        {
            if (canFailureInputCtl == null || reload == true)
            {
                InitDataManager.Instance.AddInitializer(typeof(CanFailureInput), () => new InitializerReportInput());
                canFailureInputCtl = LoadCtl(new CanFailureInputCtl(new CanFailureInputFactory(), new CanFailureInputReservoir(DataLoaderFactory.Instance.ModuleNumbers.ToList())));
                canFailureInputCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
                canFailureInputCtl.SetSignalingValve(GetValveCtl().GetReservoir());
            }
            return canFailureInputCtl;
        }
    
        public CanTempSensorCtl GetCanTempSensorCtl(bool? reload = null)
        {
            if (canTempSensorCtl == null || reload == true)
            {
                canTempSensorCtl = LoadCtl(new CanTempSensorCtl(new CanTempSensorFactory(), new CanTempSensorReservoir()));
                canTempSensorCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return canTempSensorCtl;
        }

        public CanDomainCtl GetCanDomainCtl(bool? reload = null)
        {
            if (canDomainCtl == null || reload == true)
            {
                canDomainCtl = LoadCtl(new CanDomainCtl(new CanDomainFactory(), new CanDomainReservoir()), DbId.CONFIG_GLOBAL);
            }
            return canDomainCtl;
        }

        public CanDomainNameCtl GetCanDomainNameCtl(bool? reload = null)
        {
            if (canDomainNameCtl == null || reload == true)
            {
                canDomainNameCtl = LoadCtl(new CanDomainNameCtl(new CanDomainNameFactory(), new CanDomainNameReservoir()), DbId.CONFIG_GLOBAL);
            }
            return canDomainNameCtl;
        }

        public CanSensorCtl GetCanSensorCtl(bool? reload = null)
        {
            if (canSensorCtl == null || reload == true)
            {
                canSensorCtl = LoadCtl(new CanSensorCtl(new CanSensorFactory(), new CanSensorReservoir()));
                canSensorCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return canSensorCtl;
        }

        public AutoCleanerConfigCtl GetAutoCleanerConfigCtl(bool? reload = null)
        {
            if (autoCleanerConfigCtl == null || reload == true)
            {
                autoCleanerConfigCtl = LoadCtl(new AutoCleanerConfigCtl(new AutoCleanerConfigFactory(), new AutoCleanerConfigReservoir()));
                autoCleanerConfigCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
                autoCleanerConfigCtl.SetFlowCounters(GetFlowCounterCtl().GetReservoir());
            }
            return autoCleanerConfigCtl;
        }

        public AutoCleaningProgramCtl GetAutoCleaningProgramCtl(bool? reload = null)
        {
            if (autoCleaningProgramCtl == null || reload == true)
            {
                autoCleaningProgramCtl = LoadCtl(new AutoCleaningProgramCtl(new AutoCleaningProgramFactory(), new AutoCleaningProgramReservoir()), DbId.CONFIG_GLOBAL);
            }
            return autoCleaningProgramCtl;
        }

        public AutoCleaningProgramTaplinesCtl GetAutoCleaningProgramTaplinesCtl(bool? reload = null)
        {
            if (autoCleaningProgramTaplinesCtl == null || reload == true)
            {
                autoCleaningProgramTaplinesCtl = LoadCtl(new AutoCleaningProgramTaplinesCtl(new AutoCleaningProgramTaplinesFactory(), new AutoCleaningProgramTaplinesReservoir()));
                autoCleaningProgramTaplinesCtl.SetTapLayouts(GetTapLayoutCtl().GetReservoir());
            }
            return autoCleaningProgramTaplinesCtl;
        }

        public TapStartVentingCtl GetTapStartVentingCtl(bool? reload = null)
        {
            if (tapStartVentingCtl == null || reload == true)
            {
                tapStartVentingCtl = LoadCtl(new TapStartVentingCtl(new TapStartVentingFactory(), new TapStartVentingReservoir()));
                tapStartVentingCtl.SetEmptyIndicators(GetEmptyIndicatorCtl().GetReservoir());
                tapStartVentingCtl.SetValves(GetValveCtl().GetReservoir());
            }
            return tapStartVentingCtl;
        }

        public PressureControllerCtl GetPressureControllerCtl(bool? reload = null)
        {
            if (pressureControllerCtl == null || reload == true)
            {
                pressureControllerCtl = LoadCtl(new PressureControllerCtl(new PressureControllerFactory(), new PressureControllerReservoir()));
                pressureControllerCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return pressureControllerCtl;
        }

        public CanNodeObjectCtl GetCanNodeObjectCtl(bool? reload = null)
        {
            if (canNodeObjectCtl == null || reload == true)
            {
                canNodeObjectCtl = LoadCtl(new CanNodeObjectCtl(new CanNodeObjectFactory(), new CanNodeObjectReservoir()));
            }
            return canNodeObjectCtl;
        }

        public BaseLoadSwitcherCtl GetBaseLoadSwitcherCtl(bool? reload = null)
        {
            if (baseLoadSwitcherCtl == null || reload == true)
            {
                baseLoadSwitcherCtl = LoadCtl(new BaseLoadSwitcherCtl(new BaseLoadSwitcherFactory(), new BaseLoadSwitcherReservoir()));
                baseLoadSwitcherCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return baseLoadSwitcherCtl;
        }

        public KegSwitcherCtl GetKegSwitcherCtl(bool? reload = null)
        {
            if (kegSwitcherCtl == null || reload == true)
            {
                kegSwitcherCtl = LoadCtl(new KegSwitcherCtl(new KegSwitcherFactory(), new KegSwitcherReservoir()));
                kegSwitcherCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return kegSwitcherCtl;
        }

        public MaxCleanerCtl GetMaxCleanerCtl(bool? reload = null)
        {
            if (maxCleanerCtl == null || reload == true)
            {
                maxCleanerCtl = LoadCtl(new MaxCleanerCtl(new MaxCleanerFactory(), new MaxCleanerReservoir()));
                maxCleanerCtl.SetCanNodes(GetCanNodeCtl().GetReservoir());
            }
            return maxCleanerCtl;
        }
    }
}
