/*
 * Loads configuration data from the other modules in the active module's CAN domain and merges it
 * into the local data loader. It also pushes a multi-module valve's and tap layout's state out to
 * the matching mirror records in those modules. The constructor gathers one SQLite connection per
 * other module, and Open and Close bracket the reads and writes over them. Lazily built domain
 * controls hold every module's CAN nodes, valves, empty indicators, flow counters and tap layouts,
 * all resolved against the domain-wide CAN node reservoir. DatenEinlesen syncs that hardware into
 * the local controls, then adds keys, tap keys, modules and dedicated articles.
 */
using ObsaTra.Model;
using ObsaTra.Model.ConfigModule;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// DataLoaderDomainModule  
    /// </summary>
    public class DataLoaderDomainModule
    {
        /// <summary>
        /// DomainModulFactory
        /// </summary>
        private DomainModulFactory domainModulFactory;

        /// <summary>
        /// CanDomainCanNodesCtl 
        /// </summary>
        private CanDomainCanNodesCtl canDomainCanNodesCtl;

        /// <summary>
        /// CanDomainValveCtl  
        /// </summary>
        private CanDomainValveCtl canDomainValvesCtl;

        /// <summary>
        /// CanDomainEmptyIndicatorCtl
        /// </summary>
        private CanDomainEmptyIndicatorCtl canDomainEmptyIndicatorsCtl;

        /// <summary>
        /// CanDomainFlowCounterCtl
        /// </summary>
        private CanDomainFlowCounterCtl canDomainFlowCountersCtl;

        /// <summary>
        /// canDomainTapLayoutCtl
        /// </summary>
        private CanDomainTapLayoutCtl canDomainTapLayoutCtl;

        /// <summary>
        /// Datenbankverbindungen der weiteren Module der Domäne
        /// </summary>
        public List<KeyValuePair<int, SQLiteConnection>> ModuleConnections { get; }

        /// <summary>
        /// DataLoaderDomainModul
        /// </summary>
        /// <param name="configFilePath"></param>
        public DataLoaderDomainModule(string configFilePath)
        {
            // The list is keyed by module number. It stays empty when the config major version is
            // below 52, and then every per-module loop in this class does nothing.
            ModuleConnections = new List<KeyValuePair<int, SQLiteConnection>>();
            // This one factory is built around the global data loader and creates every per-module
            // factory used in this class.
            domainModulFactory = new DomainModulFactory(DataLoaderFactory.Instance.GetDataLoader());

            if (DataLoaderFactory.Instance.GetMajorVersion() >= 52)
            {

                // The global config database is opened only long enough to ask which modules
                // belong to the active module's domain, and it is closed again once the list is
                // built.
                SQLiteConnection conn = new SQLiteConnection(DBUtilities.GetConnectionString(DbId.ConfigGlobal, configFilePath, null));
                conn.Open();

                foreach (int modulenr in domainModulFactory.CrtCanDomainFactory(conn).GetModulesOfModule(DataLoaderFactory.Instance.GetActiveModuleNr()))
                {
                    // Any entry equal to the active module is skipped, because the local data
                    // loader already holds its data. For example, a domain of modules 1, 2 and 3,
                    // seen from module 2, yields connections for modules 1 and 3 only.
                    if (modulenr != DataLoaderFactory.Instance.GetActiveModuleNr())
                    {

                        string modulName = DBUtilities.GetModuleName(modulenr);

                        // The connection is created but not opened here, so Open has to run before
                        // any factory reads through it.
                        SQLiteConnection connection = new SQLiteConnection(DBUtilities.GetConnectionString(DbId.ConfigModule, configFilePath, modulName));

                        if (connection == null)
                        {
                            MessageBox.Show("Fehler bei InitAdditionalDomainModules!");
                        }
                        else
                        {
                            ModuleConnections.Add(new KeyValuePair<int, SQLiteConnection>(modulenr, connection));
                        }
                    }
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Get Connection liste
        /// </summary>
        /// <returns></returns>
        private List<SQLiteConnection> GetConnections()
        {
            // Copies the connection values out of ModuleConnections in the same order, because
            // Open and Close do not need the module numbers.
            List<SQLiteConnection> lstConnections = new List<SQLiteConnection>();
            foreach (KeyValuePair<int, SQLiteConnection> pair in ModuleConnections)
            {
                lstConnections.Add(pair.Value);
            }
            return lstConnections;
        }

        /// <summary>
        /// Datenbankendaten einlesen
        /// </summary>
        internal void DatenEinlesen()
        {
            // Connections are opened first because LoadCanDomainExtendedData may build the lazy
            // domain controls, and those read through every module connection.
            Open();            
            LoadCanDomainExtendedData();
            // Keys are read before tap keys and dedicated articles, because those two steps
            // resolve their key references through the local key control after the domain keys
            // have been handed to it.
            DomainKeysEinlesen();
            DomainTapKeysEinlesen();
            DomainModulsEinlesen();
            DomainDedicatedArticlesEinlesen();            
            Close();
        }

        /// <summary>
        /// Datenbankverbindungen aufbauen
        /// </summary>
        internal void Open()
        {
            // A connection is opened only if it is not already open. The do-while repeats the log
            // entry and the open attempt until the state reports Open, and an Open call that
            // throws leaves the loop through that exception.
            foreach (SQLiteConnection connection in GetConnections())
            {
                do
                {
                    LogWriter.Instance.Log(MessageType.INFO, " Öffne Datenbanken DomainModule... " + connection.ConnectionString);                    
                    if (connection.State != ConnectionState.Open)
                        connection.Open();                    
                } while (connection.State != ConnectionState.Open);
            }
        }

        /// <summary>
        /// Datenbankverbindungen schliesen
        /// </summary>
        internal void Close()
        {
            foreach (SQLiteConnection connection in GetConnections())
            {
                // Every connection is logged by its connection string and closed, whatever its
                // current state.
                LogWriter.Instance.Log(MessageType.INFO, " Schließen Datenbanken DomainModule... " + connection.ConnectionString);
                connection.Close();
            }
        }

        /// <summary>
        /// Zusätzliche Daten anlegen
        /// </summary>
        private void LoadCanDomainExtendedData()
        {
            // This is the same version gate as in the constructor: below major version 52 there
            // are no module connections, so there is nothing to sync.
            if (DataLoaderFactory.Instance.GetMajorVersion() < 52)
                return;

            int moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();

            // The method stops when GetDomain returns Int32.MinValue for the active module, and
            // then none of the Sync steps run.
            if (GetDataLoader().GetCanDomainCtl().GetDomain(moduleNr) == Int32.MinValue)
                return;

            // CAN nodes come first so the later steps can find local nodes by bus id. Tap layouts
            // must come before valves, flow counters and empty indicators, because the
            // CreateXIfNecessary helpers return an object only when they first create it. If
            // SyncValves ran first and created a multi-module valve, SyncTapLayouts would get null
            // back for that valve and would not create the local tap layout.
            SyncCanNodes();
            SyncTapLayouts();
            SyncValves();
            SyncFlowCounter();
            SyncEmptyIndicator();
        }

        /// <summary>
        /// SyncCanNodes
        /// </summary>
        private void SyncCanNodes()
        {
            foreach (CanNode canNodeDomain in GetCanDomainCanNodesCtl().GetReservoir().GetSmartProducts())
            {
                // Display nodes from other modules are skipped and are never copied into the local
                // control.
                if (canNodeDomain.IsDisplay())
                    continue;

                // Nodes are matched on bus id alone, so nodes with the same bus id from several
                // modules merge into one local node.
                CanNode canNodeLocal = GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(canNodeDomain.BusId);

                if (canNodeLocal == null)
                {
                    // On the first sighting of a bus id, a local copy is inserted under the active
                    // module with Id Int32.MinValue and DoNotTouch set, and its domain state
                    // records only the active module. For example, bus 5 from module 3, with
                    // module 1 active, gives a local node of module 1 that lists module 1. A later
                    // bus 5 node from module 4 takes the else branch and adds module 4.
                    canNodeLocal = new CanNode();
                    canNodeLocal.Update(canNodeDomain);
                    canNodeLocal.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    canNodeLocal.Id = Int32.MinValue;
                    canNodeLocal.DoNotTouch = true;
                    GetDataLoader().GetCanNodeCtl().Insert(canNodeLocal);
                    canNodeLocal.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
                    // Circuit boards are rebuilt from the local CAN node and flow counter controls
                    // after every inserted node, not once after the loop.
                    GetDataLoader().GetCircuitBoardCtl().SetCircuitBoards(GetDataLoader().GetCanNodeCtl(), GetDataLoader().GetFlowCounterCtl());
                }
                else
                {
                    // When the node already exists locally, only the domain node's module number
                    // is added to the local node's module domain state.
                    canNodeLocal.GetModuleDomainState().AddModule(canNodeDomain.ModuleNr);
                }
            }
        }

        /// <summary>
        /// SyncUpdateValves
        /// </summary>
        /// <param name="valveMaster"></param>
        /// <param name="tapLayoutMaster"></param>
        public void SyncUpdateValves(Valve valveMaster, TapLayout tapLayoutMaster)
        {
            // Only multi-module valves have mirrors in other modules. For any other valve, neither
            // the part mirrors nor the tap layout mirrors are touched.
            if (!valveMaster.GetModuleDomainState().IsMultiModule)
                return;

            // These two calls only force the lazy valve and tap layout domain controls to be built
            // before the loop; their results are discarded.
            GetCanDomainValveCtl().GetReservoir().GetSmartProducts();
            GetCanDomainTapLayoutCtl().GetReservoir().GetSmartProducts();
            // Open, the loop and Close go through the data loader's dataLoaderDomainModule
            // instance, while the factories below come from this instance's domainModulFactory.
            GetDataLoader().dataLoaderDomainModule.Open();
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in GetDataLoader().dataLoaderDomainModule.ModuleConnections)
            {
                // The mirror is the valve in that module that has the master's bus id and the
                // master's valve number.
                Valve valveMirror = GetCanDomainValveCtl().GetReservoir().GetValveByModulAndBus(moduleConnection.Key, valveMaster.CanNode.BusId, valveMaster.Number);

                if (valveMirror == null)
                {
                    // With no mirror yet, CreateMirrorValve receives null and returns a master
                    // copy with Id Int32.MinValue. That copy is attached to the module's CAN node
                    // with the same bus id and written to the module database with AddData.
                    ValveFactory valveFactory = domainModulFactory.CrtValveFactory(moduleConnection.Value, moduleConnection.Key);
                    Valve valveMirrorUpdated = CreateMirrorValve(valveMaster, valveMirror, moduleConnection.Key);
                    valveMirrorUpdated.SetCanNode(GetCanDomainCanNodesCtl().GetReservoir().GetCanNodeByModulAndBus(moduleConnection.Key, valveMaster.CanNode.BusId));
                    valveMirrorUpdated.ModuleNr = moduleConnection.Key;
                    valveFactory.AddData(valveMirrorUpdated);
                    // The new mirror is also added to the domain list, so later lookups in this
                    // session, such as those in SyncUpdateTapLayout, find it without a reload.
                    GetCanDomainValveCtl().AddSmartProductToListe(valveMirrorUpdated);
                }
                else
                {
                    // For an existing mirror, the factory is created for the mirror's own module
                    // number. The rebuilt copy keeps the mirror's Id, module and CAN node, so
                    // UpdateData overwrites the stored row at its DBKey with the master's values.
                    ValveFactory valveFactory = domainModulFactory.CrtValveFactory(moduleConnection.Value, valveMirror.ModuleNr);
                    Valve valveMirrorUpdated = CreateMirrorValve(valveMaster, valveMirror, moduleConnection.Key);
                    valveFactory.UpdateData(valveMirrorUpdated, valveMirrorUpdated.DBKey);
                }

                // The tap layout's empty indicator and flow counter are mirrored per module with
                // the same add-or-update pattern. SyncUpdateTapLayout later links each module's
                // tap layout to exactly these mirrors.
                if (tapLayoutMaster.EmptyIndicator != null)
                {
                    EmptyIndicator emptyIndicatorMaster = tapLayoutMaster.EmptyIndicator;
                    // The empty indicator mirror is found by the indicator's own node and number,
                    // as in UpdateSlaveTapLayout.
                    EmptyIndicator emptyindicatorMirror = GetCanDomainEmptyIndicatorCtl().GetReservoir().GetEmptyIndicatorByModulAndBus(moduleConnection.Key, emptyIndicatorMaster.CanNode.BusId, emptyIndicatorMaster.Number);

                    if (emptyindicatorMirror == null)
                    {
                        EmptyIndicatorFactory emptyCtr = domainModulFactory.CrtEmptyIndicatorFactory(moduleConnection.Value, moduleConnection.Key);
                        // For a new mirror, CreateSlaveEmptyIndicator leaves ModuleNr at
                        // Int32.MinValue and sets no CAN node. Both are filled in here before
                        // AddData writes the record.
                        EmptyIndicator emptyUpdadted = CreateSlaveEmptyIndicator(emptyIndicatorMaster, emptyindicatorMirror);
                        emptyUpdadted.SetCanNode(GetCanDomainCanNodesCtl().GetReservoir().GetCanNodeByModulAndBus(moduleConnection.Key, emptyIndicatorMaster.CanNode.BusId));
                        emptyUpdadted.ModuleNr = moduleConnection.Key;
                        emptyCtr.AddData(emptyUpdadted);
                        GetCanDomainEmptyIndicatorCtl().AddSmartProductToListe(emptyUpdadted);
                    }
                    else
                    {
                        // An existing indicator mirror is rewritten at its DBKey through a factory
                        // for the mirror's own module number.
                        EmptyIndicatorFactory emptyFac = domainModulFactory.CrtEmptyIndicatorFactory(moduleConnection.Value, emptyindicatorMirror.ModuleNr);
                        EmptyIndicator emptyUpdadted = CreateSlaveEmptyIndicator(emptyIndicatorMaster, emptyindicatorMirror);
                        emptyFac.UpdateData(emptyUpdadted, emptyUpdadted.DBKey);
                    }
                }

                if (tapLayoutMaster.FlowCounter != null)
                {
                    FlowCounter flowCounterMaster = tapLayoutMaster.FlowCounter;
                    // As with empty indicators, the flow counter mirror is found by the counter's
                    // own bus id and number.
                    FlowCounter flowCounterMirror = GetCanDomainFlowCounterCtl().GetReservoir().GetFlowCounterByModulAndBus(moduleConnection.Key, flowCounterMaster.CanNode.BusId, flowCounterMaster.Number);

                    if (flowCounterMirror == null)
                    {
                        FlowCounterFactory flowCounterCtl = domainModulFactory.CrtFlowCounterFactory(moduleConnection.Value, moduleConnection.Key);
                        // As with empty indicators, ModuleNr and the CAN node of a new counter
                        // mirror are set here after CreateSlaveFlowCounter leaves them at
                        // Int32.MinValue and null.
                        FlowCounter flowCounterUpdadted = CreateSlaveFlowCounter(flowCounterMaster, flowCounterMirror);
                        flowCounterUpdadted.SetCanNode(GetCanDomainCanNodesCtl().GetReservoir().GetCanNodeByModulAndBus(moduleConnection.Key, flowCounterMaster.CanNode.BusId));
                        flowCounterUpdadted.ModuleNr = moduleConnection.Key;
                        flowCounterCtl.AddData(flowCounterUpdadted);
                        GetCanDomainFlowCounterCtl().AddSmartProductToListe(flowCounterUpdadted);
                    }
                    else
                    {

                        // An existing counter mirror keeps its Id, module and CAN node and takes
                        // everything else from the master.
                        FlowCounterFactory flowCounterFac = domainModulFactory.CrtFlowCounterFactory(moduleConnection.Value, flowCounterMirror.ModuleNr);
                        FlowCounter flowCounterUpdated = CreateSlaveFlowCounter(flowCounterMaster, flowCounterMirror);
                        flowCounterFac.UpdateData(flowCounterUpdated, flowCounterUpdated.DBKey);
                    }
                }
                // The module's key/value pair is logged once its valve, indicator and counter
                // mirrors have been handled.
                LogWriter.Instance.Log(MessageType.INFO, moduleConnection.ToString());

            }
            GetDataLoader().dataLoaderDomainModule.Close();
            // Tap layouts are synced only after the loop, so the valve, indicator and counter
            // mirrors they refer to are already in every module's domain lists when
            // UpdateSlaveTapLayout looks them up.
            SyncUpdateTapLayout(tapLayoutMaster);
        }

        /// <summary>
        /// CreateSlaveFlowCounter
        /// </summary>
        /// <param name="flowCounterMaster"></param>
        /// <param name="flowCounterSlave"></param>
        /// <returns></returns>
        private FlowCounter CreateSlaveFlowCounter(FlowCounter flowCounterMaster, FlowCounter flowCounterSlave)
        {
            // Builds the record written to a mirror module: all master values first, then the
            // identity taken from the existing mirror, or placeholders when there is none yet.
            FlowCounter flowCounterMirror = new FlowCounter();
            flowCounterMirror.Update(flowCounterMaster);

            if (flowCounterSlave == null)
            {
                // With no mirror, Id and ModuleNr become Int32.MinValue and no CAN node is set;
                // SyncUpdateValves then sets the module and CAN node before AddData.
                flowCounterMirror.Id = Int32.MinValue;
                flowCounterMirror.ModuleNr = Int32.MinValue;
                flowCounterMirror.SetCanNode(null);
                flowCounterMirror.SetFlowCounterTemplate(FlowCounterTemplate.Clone(flowCounterMaster.FlowCounterTemplate));
            }
            else
            {
                flowCounterMirror.Id = flowCounterSlave.Id;
                flowCounterMirror.ModuleNr = flowCounterSlave.ModuleNr;
                flowCounterMirror.SetCanNode(flowCounterSlave.CanNode);
                // Both branches set FlowCounterTemplate.Clone of the master's template, so
                // template changes reach existing mirrors as well as new ones.
                flowCounterMirror.SetFlowCounterTemplate(FlowCounterTemplate.Clone(flowCounterMaster.FlowCounterTemplate));
            }
            return flowCounterMirror;
        }

        /// <summary>
        /// CreateSlaveEmptyIndicator
        /// </summary>
        /// <param name="emptyIndicatorMaster"></param>
        /// <param name="emptyIndicatoeSlave"></param>
        /// <returns></returns>
        private EmptyIndicator CreateSlaveEmptyIndicator(EmptyIndicator emptyIndicatorMaster, EmptyIndicator emptyIndicatoeSlave)
        {
            // Follows the same pattern as CreateSlaveFlowCounter but without the template: master
            // values plus the mirror's Id, module and CAN node, or Int32.MinValue and null for a
            // mirror not yet created.
            EmptyIndicator emptyindicatorMirror = new EmptyIndicator();
            emptyindicatorMirror.Update(emptyIndicatorMaster);

            if (emptyIndicatoeSlave == null)
            {
                emptyindicatorMirror.Id = Int32.MinValue;
                emptyindicatorMirror.ModuleNr = Int32.MinValue;
                emptyindicatorMirror.SetCanNode(null);
            }
            else
            {
                emptyindicatorMirror.Id = emptyIndicatoeSlave.Id;
                emptyindicatorMirror.ModuleNr = emptyIndicatoeSlave.ModuleNr;
                emptyindicatorMirror.SetCanNode(emptyIndicatoeSlave.CanNode);
            }
            return emptyindicatorMirror;
        }

        /// <summary>
        /// SyncUpdateTapLayout
        /// </summary>
        /// <param name="tapLayoutMaster"></param>
        internal void SyncUpdateTapLayout(TapLayout tapLayoutMaster)
        {
            // The four lazy domain controls are built here. The tap layout control links to the
            // other three reservoirs when it is first built, so they are touched first.
            GetCanDomainFlowCounterCtl().GetReservoir().GetSmartProducts();
            GetCanDomainEmptyIndicatorCtl().GetReservoir().GetSmartProducts();
            GetCanDomainValveCtl().GetReservoir().GetSmartProducts();
            GetCanDomainTapLayoutCtl().GetReservoir().GetSmartProducts();

            GetDataLoader().dataLoaderDomainModule.Open();
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in GetDataLoader().dataLoaderDomainModule.ModuleConnections)
            {
                // Mirrors are looked up per module from the master. A new mirror stores master.Id
                // in _Domain_Ding_Erinnerungs_Id, the same field that GetCanDomainTapLayoutCtl
                // fills from matched local layouts.
                TapLayout tapLayoutMirror = GetCanDomainTapLayoutCtl().GetTapLayoutBy_Domain_Ding_Erinnerungs_Id(moduleConnection.Key, tapLayoutMaster);

                if (tapLayoutMirror == null)
                {
                    TapLayoutFactory tapLayoutCtl = domainModulFactory.CrtTapLayoutFactory(moduleConnection.Value, moduleConnection.Key);
                    // A new mirror is constructed for the target module and linked to that
                    // module's parts by UpdateSlaveTapLayout. It is then written with AddData and
                    // added to the domain list.
                    TapLayout tapLayoutSlave = new TapLayout(moduleConnection.Key);
                    tapLayoutSlave._Domain_Ding_Erinnerungs_Id = tapLayoutMaster.Id;
                    UpdateSlaveTapLayout(tapLayoutSlave, moduleConnection.Key, tapLayoutMaster);
                    tapLayoutCtl.AddData(tapLayoutSlave);
                    GetCanDomainTapLayoutCtl().AddSmartProductToListe(tapLayoutSlave);
                }
                else
                {
                    // An existing mirror is updated in place and written back at its DBKey through
                    // a factory for the connection's module number.
                    TapLayoutFactory tapLayoutFac = domainModulFactory.CrtTapLayoutFactory(moduleConnection.Value, moduleConnection.Key);
                    UpdateSlaveTapLayout(tapLayoutMirror, moduleConnection.Key, tapLayoutMaster);
                    tapLayoutFac.UpdateData(tapLayoutMirror, tapLayoutMirror.DBKey);
                }
                LogWriter.Instance.Log(MessageType.INFO, moduleConnection.ToString());
            }
            GetDataLoader().dataLoaderDomainModule.Close();
        }

        /// <summary>
        /// UpdateSlaveTapLayout
        /// </summary>
        /// <param name="tapLayout"></param>
        /// <param name="moduleNr"></param>
        /// <param name="tapLayoutMaster"></param>
        private void UpdateSlaveTapLayout(TapLayout tapLayout, int moduleNr, TapLayout tapLayoutMaster)
        {
            // Each part the master has is replaced on the mirror by the part in moduleNr with the
            // same bus id and number. A part the master lacks is not cleared on the mirror and
            // keeps its previous link.
            if (tapLayoutMaster.FlowCounter != null)
            {
                FlowCounter flowCounterMirror = GetCanDomainFlowCounterCtl().GetReservoir()
                                                                            .GetFlowCounterByModulAndBus(moduleNr
                                                                                                        , tapLayoutMaster.FlowCounter.CanNode.BusId
                                                                                                        , tapLayoutMaster.FlowCounter.Number);
                tapLayout.SetFlowCounter(flowCounterMirror);
            }

            if (tapLayoutMaster.EmptyIndicator != null)
            {
                tapLayout.SetEmptyIndicator(GetCanDomainEmptyIndicatorCtl().GetReservoir()
                                                                            .GetEmptyIndicatorByModulAndBus(moduleNr
                                                                                                        , tapLayoutMaster.EmptyIndicator.CanNode.BusId
                                                                                                        , tapLayoutMaster.EmptyIndicator.Number));
            }

            if (tapLayoutMaster.Valve != null)
            {
                tapLayout.SetValve(GetCanDomainValveCtl().GetReservoir()
                                                                    .GetValveByModulAndBus(moduleNr
                                                                                            , tapLayoutMaster.Valve.CanNode.BusId
                                                                                            , tapLayoutMaster.Valve.Number));
            }

            // The mirror takes the master's tap pool object itself, and the mix valve group, empty
            // correction and type are copied, so these fields always follow the master.
            tapLayout.SetTapPool(tapLayoutMaster.TapPool);
            tapLayout.MixValveGroupId = tapLayoutMaster.MixValveGroupId;
            tapLayout.EmptyCorrectionMl = tapLayoutMaster.EmptyCorrectionMl;
            tapLayout.Type = tapLayoutMaster.Type;
        }

        /// <summary>
        /// SyncValves
        /// </summary>
        private void SyncValves()
        {
            // Every domain valve is handled once. Multi-module valves go to
            // CreateValveIfNecessary, and all others are matched locally on bus id and number.
            List<Valve> lstValveDomain = GetCanDomainValveCtl().GetReservoir().GetSmartProducts();
            ValveReservoir valveReservoirLocal = GetDataLoader().GetValveCtl().GetReservoir();
            foreach (Valve valveDomain in lstValveDomain)
            {                
                if(valveDomain.GetModuleDomainState().IsMultiModule)
                {
                    // The return value is ignored here. When the valve already exists locally, the
                    // call only adds the domain valve's module to the local valve's module domain
                    // state.
                    CreateValveIfNecessary(valveReservoirLocal, valveDomain);
                    continue;
                }

                Valve valveLocal = GetDataLoader().GetValveCtl().GetValveByBus(valveReservoirLocal, valveDomain.CanNode.BusId, valveDomain.Number);

                if (valveLocal == null)
                {
                    // A single-module valve from another module gets a local copy that is only
                    // added to the list, not inserted. Its Id is Int32.MaxValue, whereas the
                    // insert paths use Int32.MinValue, and its domain state lists the source
                    // module.
                    Valve valveUpdated = new Valve();
                    valveUpdated.Update(valveDomain);
                    valveUpdated.Id = Int32.MaxValue;
                    valveUpdated.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    // The copy is attached to the local CAN node with the same bus id, which
                    // SyncCanNodes has already created or merged.
                    valveUpdated.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(valveDomain.CanNode.BusId));
                    valveUpdated.GetModuleDomainState().AddModule(valveDomain.ModuleNr);
                    GetDataLoader().GetValveCtl().AddSmartProductToListe(valveUpdated);
                }
                else
                {
                    // A single-module valve whose bus id and number already exist locally is
                    // reported in a message box and otherwise ignored.
                    MessageBox.Show("Das kann eigendlich nicht sein: Ventil " + valveLocal.DisplayMember + " existiert in der Domaine mehrfach!");
                }
            }
        }

        /// <summary>
        /// CreateMirrorValve
        /// </summary>
        /// <param name="valveMaster"></param>
        /// <param name="valveMirror"></param>
        /// <param name="moduleNrMirror"></param>
        /// <returns></returns>
        private Valve CreateMirrorValve(Valve valveMaster, Valve valveMirror, int moduleNrMirror)
        {
            // Builds the record written to one mirror module. A new mirror gets moduleNrMirror as
            // ModuleNr directly, and its CAN node is left for the caller to set.
            Valve valveMirrorUpdated = new Valve();
            valveMirrorUpdated.Update(valveMaster);

            if (valveMirror == null)
            {
                valveMirrorUpdated.Id = Int32.MinValue;
                valveMirrorUpdated.ModuleNr = moduleNrMirror;
                valveMirrorUpdated.SetCanNode(null);
            }
            else
            {
                // An existing mirror keeps its own Id, module and CAN node, so the update lands on
                // the same stored row.
                valveMirrorUpdated.Id = valveMirror.Id;
                valveMirrorUpdated.ModuleNr = valveMirror.ModuleNr;
                valveMirrorUpdated.SetCanNode(valveMirror.CanNode);
            }
            //Bildet ein Ventil seine partner ab
            if (valveMaster.MixPartner != null)
            {
                // The mix partner is mapped to the valve in moduleNrMirror that has the partner's
                // bus id and number. For example, master valve 2 on bus 7, partnered with valve 3
                // on bus 7, gets module 4's valve 3 on bus 7 in its module 4 mirror.
                valveMirrorUpdated.SetMixPartner(GetCanDomainValveCtl().GetReservoir().GetValveByModulAndBus(moduleNrMirror, valveMaster.MixPartner.CanNode.BusId, valveMaster.MixPartner.Number));
            }
            return valveMirrorUpdated;
        }

        /// <summary>
        /// CreateValveIfNecessary
        /// </summary>
        /// <param name="valveReservoir"></param>
        /// <param name="externValve"></param>
        /// <returns></returns>
        private Valve CreateValveIfNecessary(ValveReservoir valveReservoir, Valve externValve)
        {
            // Returns a valve only when it inserts a new one. It returns null for a null or
            // single-module input and for a valve that already exists locally, and SyncTapLayouts
            // relies on this to decide whether to create a local tap layout.
            if(externValve == null)
                    return null;

            if (!externValve.GetModuleDomainState().IsMultiModule)
                return null;

            // The valve is matched on bus id and number within the given reservoir.
            Valve valveLocal = GetDataLoader().GetValveCtl().GetValveByBus(valveReservoir, externValve.CanNode.BusId, externValve.Number);

            if (valveLocal == null)
            {
                // The new local copy is inserted under the active module with Id Int32.MinValue
                // and attached to the local CAN node with the same bus id. Its domain state gets
                // only the active module, and the source module is added on a later call.
                valveLocal = new Valve();
                valveLocal.Update(externValve);
                valveLocal.Id = Int32.MinValue;
                valveLocal.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                valveLocal.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(externValve.CanNode.BusId));
                valveLocal.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
                GetDataLoader().GetValveCtl().Insert(valveLocal);
                return valveLocal;
            }
            
            // When the valve already exists locally, the source valve's module is added to the
            // local valve's module domain state.
            valveLocal.GetModuleDomainState().AddModule(externValve.ModuleNr);            

            return null;
        }

        /// <summary>
        /// SyncFlowCounter
        /// </summary>
        private void SyncFlowCounter()
        {
            // Follows the same scheme as SyncValves, applied to flow counters.
            List<FlowCounter> lstFlowCounterDomain = GetCanDomainFlowCounterCtl().GetReservoir().GetSmartProducts();
            FlowCounterReservoir flowCounterReservoirLocal = GetDataLoader().GetFlowCounterCtl().GetReservoir();
            
            foreach (FlowCounter flowCounterDomain in lstFlowCounterDomain)
            {
                if(flowCounterDomain.GetModuleDomainState().IsMultiModule)
                {
                    CreateFlowCounterIfNecessary(flowCounterReservoirLocal, flowCounterDomain);
                    continue;
                }

                FlowCounter flowCounterLocal = GetDataLoader().GetFlowCounterCtl().GetFlowCounterByBus(flowCounterReservoirLocal, flowCounterDomain.CanNode.BusId, flowCounterDomain.Number);

                if (flowCounterLocal == null)
                {
                    // A single-module counter from another module is only added to the local list,
                    // with Id Int32.MaxValue and the source module in its domain state.
                    FlowCounter flowCounterUpdated = new FlowCounter();
                    flowCounterUpdated.Update(flowCounterDomain);
                    flowCounterUpdated.Id = Int32.MaxValue;
                    flowCounterUpdated.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    flowCounterUpdated.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(flowCounterDomain.CanNode.BusId));
                    flowCounterUpdated.GetModuleDomainState().AddModule(flowCounterDomain.ModuleNr);
                    GetDataLoader().GetFlowCounterCtl().AddSmartProductToListe(flowCounterUpdated);
                }
                else
                {
                    // A duplicate is reported only when the local counter's mode in the tap layout
                    // control is TAPPOOL; counters in other modes pass without a message.
                    if (GetDataLoader().GetTapLayoutCtl().GetFlowCounterMode(flowCounterLocal) == FlowCounterModeEnum.TAPPOOL)
                    {
                        MessageBox.Show("Das kann eigendlich nicht sein: DFZ " + flowCounterLocal.DisplayMember + " existiert in der Domäne mehrfach!");
                    }
                }
            }
        }

        /// <summary>
        /// CreateFlowCounterIfNecessary
        /// </summary>
        /// <param name="flowCounterReservoir"></param>
        /// <param name="externFlowCounter"></param>
        /// <returns></returns>
        private FlowCounter CreateFlowCounterIfNecessary(FlowCounterReservoir flowCounterReservoir, FlowCounter externFlowCounter)
        {
            // Mirrors CreateValveIfNecessary. The new counter is also constructed with the active
            // module number before ModuleNr is set explicitly.
            if (externFlowCounter == null)
                return null;

            if (!externFlowCounter.GetModuleDomainState().IsMultiModule)
                return null;

            FlowCounter flowCounterLocal = GetDataLoader().GetFlowCounterCtl().GetFlowCounterByBus(flowCounterReservoir, externFlowCounter.CanNode.BusId, externFlowCounter.Number);

            if (flowCounterLocal == null)
            {
                flowCounterLocal = new FlowCounter(DataLoaderFactory.Instance.GetActiveModuleNr());
                flowCounterLocal.Update(externFlowCounter);
                flowCounterLocal.Id = Int32.MinValue;
                flowCounterLocal.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                flowCounterLocal.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(externFlowCounter.CanNode.BusId));
                flowCounterLocal.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
                GetDataLoader().GetFlowCounterCtl().Insert(flowCounterLocal);
                return flowCounterLocal;
            }
            
            flowCounterLocal.GetModuleDomainState().AddModule(externFlowCounter.ModuleNr);            
            return null;
        }

        /// <summary>
        /// SyncEmptyIndicator
        /// </summary>
        private void SyncEmptyIndicator()
        {
            // Follows the same scheme as SyncValves, applied to empty indicators.
            List<EmptyIndicator> lstemptyIndicatorDomain = GetCanDomainEmptyIndicatorCtl().GetReservoir().GetSmartProducts();
            EmptyIndicatorReservoir emptyIndicatorReservoirLocal = GetDataLoader().GetEmptyIndicatorCtl().GetReservoir();

            foreach (EmptyIndicator emptyIndicatorDomain in lstemptyIndicatorDomain)
            {
                if(emptyIndicatorDomain.GetModuleDomainState().IsMultiModule)
                {
                    CreateEmptyIndicatorIfNecessary(emptyIndicatorReservoirLocal, emptyIndicatorDomain);
                    continue;
                }

                EmptyIndicator emptyIndicatorLocal = GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(emptyIndicatorReservoirLocal, emptyIndicatorDomain.CanNode.BusId, emptyIndicatorDomain.Number);

                if (emptyIndicatorLocal == null)
                {
                    EmptyIndicator emptyIndicatorUpdated = new EmptyIndicator();
                    emptyIndicatorUpdated.Update(emptyIndicatorDomain);
                    // A single-module indicator from another module is only added to the local
                    // list, with Id Int32.MaxValue and the source module in its domain state.
                    emptyIndicatorUpdated.Id = Int32.MaxValue;
                    emptyIndicatorUpdated.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    emptyIndicatorUpdated.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(emptyIndicatorDomain.CanNode.BusId));
                    emptyIndicatorUpdated.GetModuleDomainState().AddModule(emptyIndicatorDomain.ModuleNr);
                    GetDataLoader().GetEmptyIndicatorCtl().AddSmartProductToListe(emptyIndicatorUpdated);
                }
                else
                {
                    // The message names the domain indicator rather than the local one it collides
                    // with.
                    MessageBox.Show("Das kann eigendlich nicht sein: Leermelder " + emptyIndicatorDomain.DisplayMember + " existiert in der Domäne mehrfach!");
                }
            }
        }

        /// <summary>
        /// CreateEmptyIndicatorIfNecessary
        /// </summary>
        /// <param name="emptyIndicatorReservoir"></param>
        /// <param name="externEmptyIndicator"></param>
        /// <returns></returns>
        private EmptyIndicator CreateEmptyIndicatorIfNecessary(EmptyIndicatorReservoir emptyIndicatorReservoir, EmptyIndicator externEmptyIndicator)
        {
            // Returns an indicator only when it inserts a new one, with the same null and
            // existing-object cases as CreateValveIfNecessary.
            if (externEmptyIndicator == null)
                return null;

            if (!externEmptyIndicator.GetModuleDomainState().IsMultiModule)
                return null;

            EmptyIndicator emptyIndicatorLocal = GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(emptyIndicatorReservoir, externEmptyIndicator.CanNode.BusId, externEmptyIndicator.Number);

            if (emptyIndicatorLocal == null)
            {
                // The new local indicator is constructed for the active module, inserted with Id
                // Int32.MinValue and attached to the local CAN node with the same bus id.
                emptyIndicatorLocal = new EmptyIndicator(DataLoaderFactory.Instance.GetActiveModuleNr());
                emptyIndicatorLocal.Update(externEmptyIndicator);
                emptyIndicatorLocal.Id = Int32.MinValue;
                emptyIndicatorLocal.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                emptyIndicatorLocal.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(externEmptyIndicator.CanNode.BusId));
                emptyIndicatorLocal.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
                GetDataLoader().GetEmptyIndicatorCtl().Insert(emptyIndicatorLocal);
                return emptyIndicatorLocal;
            }
            
            emptyIndicatorLocal.GetModuleDomainState().AddModule(externEmptyIndicator.ModuleNr);            
            return null;
        }

        /// <summary>
        /// SyncTapLayouts
        /// </summary>
        private void SyncTapLayouts()
        {
            // Each domain tap layout's valve, flow counter and empty indicator are passed through
            // the CreateXIfNecessary helpers, which insert missing multi-module parts and return
            // only the ones they newly inserted.
            List<TapLayout> lstTapLayoutDomain = GetCanDomainTapLayoutCtl().GetReservoir().GetSmartProducts();
            List<TapLayout> lstTapLayoutLocal = GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts();

            foreach (TapLayout tapLayoutDomainModule in lstTapLayoutDomain)
            {
                Valve valveLocal = CreateValveIfNecessary(GetDataLoader().GetValveCtl().GetReservoir(), tapLayoutDomainModule.Valve);
                FlowCounter flowCounter = CreateFlowCounterIfNecessary(GetDataLoader().GetFlowCounterCtl().GetReservoir(), tapLayoutDomainModule.FlowCounter);
                EmptyIndicator emptyIndicator = CreateEmptyIndicatorIfNecessary(GetDataLoader().GetEmptyIndicatorCtl().GetReservoir(), tapLayoutDomainModule.EmptyIndicator);

                // A local tap layout is created when at least one part was newly inserted. For
                // example, a domain layout with a new multi-module valve V and a single-module
                // counter gets a local layout that holds V and no counter, because the counter
                // helper returned null. A layout whose parts all existed already creates nothing.
                if (valveLocal != null || flowCounter != null || emptyIndicator != null)
                {
                    // The copy is reset to the active module with Id Int32.MinValue. It holds only
                    // the newly inserted parts, overriding what Update copied, and has no tap
                    // pool.
                    TapLayout tapLayoutNew = new TapLayout(DataLoaderFactory.Instance.GetActiveModuleNr());
                    tapLayoutNew.Update(tapLayoutDomainModule);
                    tapLayoutNew.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
                    tapLayoutNew.Id = Int32.MinValue;
                    tapLayoutNew.SetValve(valveLocal);
                    tapLayoutNew.SetEmptyIndicator(emptyIndicator);
                    tapLayoutNew.SetFlowCounter(flowCounter);
                    tapLayoutNew.SetTapPool(null);
                    GetDataLoader().GetTapLayoutCtl().Insert(tapLayoutNew);
                    // The active module is recorded in the domain state after Insert, in the same
                    // order as the other insert paths here.
                    tapLayoutNew.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
                }
            }
        }

        /// <summary>
        /// Gibt CanDomainCanNodesCtl zurück, bzw legt Ihn an
        /// </summary>
        /// <returns></returns>
        public CanDomainCanNodesCtl GetCanDomainCanNodesCtl()
        {
            // The control is built on the first call and then kept in its field; only this getter
            // assigns the field. It gets a null factory and only collects the nodes read per
            // module.
            if (canDomainCanNodesCtl == null)
            {
                canDomainCanNodesCtl = new CanDomainCanNodesCtl(null, new CanNodeReservoir());

                foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
                {
                    // Each module gets its own factory and control over its connection, so this
                    // first call reads from every module connection.
                    CanNodeFactory canNodeCtl = domainModulFactory.CrtCanNodeFactory(moduleConnection.Value, moduleConnection.Key);
                    CanNodeCtl canNodeSlave = new CanNodeCtl(canNodeCtl, new CanNodeReservoir());
                    // Loading must finish before the nodes are handed to the domain control with
                    // their module number. A load error is caught and shown by DatenEinlesen, and
                    // the loop moves on to the next module.
                    DatenEinlesen(canNodeCtl, canNodeSlave);

                    // DO NOT SHIFT THIS LINES!
                    canDomainCanNodesCtl.AddCanNodes(canNodeSlave.GetReservoir().GetSmartProducts(), moduleConnection.Key, false);
                }
            }
            return canDomainCanNodesCtl;
        }

        /// <summary>
        /// Gibt CanDomainValveCtl zurück, bzw legt Ihn an
        /// </summary>
        /// <returns></returns>
        public CanDomainValveCtl GetCanDomainValveCtl()
        {
            // The control is built on the first call. Building it also builds the domain CAN node
            // control, because each module's valves are resolved against the domain-wide nodes
            // after SetModulNr.
            if (canDomainValvesCtl == null)
            {
                canDomainValvesCtl = new CanDomainValveCtl(null, new ValveReservoir());

                foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
                {
                    ValveFactory valveCtl = domainModulFactory.CrtValveFactory(moduleConnection.Value, moduleConnection.Key);
                    ValveCtl valveSlave = new ValveCtl(valveCtl, new ValveReservoir());
                    DatenEinlesen(valveCtl, valveSlave);
                    valveSlave.SetModulNr(moduleConnection.Key);
                    valveSlave.SetCanNodes(GetCanDomainCanNodesCtl().GetReservoir());

                    // DO NOT SHIFT THIS LINES!
                    canDomainValvesCtl.AddSmartCanAddress(valveSlave.GetReservoir(), moduleConnection.Key);
                }
            }
            return canDomainValvesCtl;
        }

        /// <summary>
        /// Gibt CanDomainEmptyIndicatorCtl zurück, bzw legt Ihn an
        /// </summary>
        /// <returns></returns>
        public CanDomainEmptyIndicatorCtl GetCanDomainEmptyIndicatorCtl()
        {
            if (canDomainEmptyIndicatorsCtl == null)
            {
                // The control is built on the first call, in the same way as the valve control,
                // with indicators resolved against the domain-wide CAN nodes.
                canDomainEmptyIndicatorsCtl = new CanDomainEmptyIndicatorCtl(null, new EmptyIndicatorReservoir());

                foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
                {
                    EmptyIndicatorFactory emptyIndicatorCtl = domainModulFactory.CrtEmptyIndicatorFactory(moduleConnection.Value, moduleConnection.Key);
                    EmptyIndicatorCtl emptyIndicatorSlave = new EmptyIndicatorCtl(emptyIndicatorCtl, new EmptyIndicatorReservoir());
                    DatenEinlesen(emptyIndicatorCtl, emptyIndicatorSlave);
                    emptyIndicatorSlave.SetModulNr(moduleConnection.Key);
                    emptyIndicatorSlave.SetCanNodes(GetCanDomainCanNodesCtl().GetReservoir());

                    //DO NOT SHIFT THIS LINES!
                    canDomainEmptyIndicatorsCtl.AddSmartCanAddress(emptyIndicatorSlave.GetReservoir(), moduleConnection.Key);
                }
            }
            return canDomainEmptyIndicatorsCtl;
        }

        /// <summary>
        /// Gibt CanDomainFlowCounterCtl zurück, bzw legt Ihn an
        /// </summary>
        /// <returns></returns>
        public CanDomainFlowCounterCtl GetCanDomainFlowCounterCtl()
        {
            if (canDomainFlowCountersCtl == null)
            {
                // The control is built on the first call, in the same way as the valve control.
                canDomainFlowCountersCtl = new CanDomainFlowCounterCtl(null, new FlowCounterReservoir());

                foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
                {
                    FlowCounterFactory flowCounterCtl = domainModulFactory.CrtFlowCounterFactory(moduleConnection.Value, moduleConnection.Key);
                    FlowCounterCtl flowCounterSlave = new FlowCounterCtl(flowCounterCtl, new FlowCounterReservoir());
                    DatenEinlesen(flowCounterCtl, flowCounterSlave);
                    flowCounterSlave.SetModulNr(moduleConnection.Key);
                    flowCounterSlave.SetCanNodes(GetCanDomainCanNodesCtl().GetReservoir());
                    // Templates come from the local data loader's template reservoir, because no
                    // templates are read from the module databases here.
                    flowCounterSlave.SetFlowCounterTemplates(GetDataLoader().GetFlowCounterTemplateCtl().GetReservoir());

                    // DO NOT SHIFT THIS LINES!
                    canDomainFlowCountersCtl.AddSmartCanAddress(flowCounterSlave.GetReservoir(), moduleConnection.Key);
                }
            }
            return canDomainFlowCountersCtl;
        }

        /// <summary>
        /// Gibt CanDomainTapLayoutCtl zurück, bzw legt Ihn an
        /// </summary>
        /// <returns></returns>
        public CanDomainTapLayoutCtl GetCanDomainTapLayoutCtl()
        {
            if (canDomainTapLayoutCtl == null)
            {
                // The control is built on the first call. Building it also builds the domain
                // valve, flow counter and empty indicator controls, because the per-module tap
                // layouts link to their reservoirs.
                canDomainTapLayoutCtl = new CanDomainTapLayoutCtl(null, new TapLayoutReservoir());

                foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
                {
                    TapLayoutFactory tapLayoutCtl = domainModulFactory.CrtTapLayoutFactory(moduleConnection.Value, moduleConnection.Key);
                    TapLayoutCtl tapLayoutSlave = new TapLayoutCtl(tapLayoutCtl, new TapLayoutReservoir());
                    DatenEinlesen(tapLayoutCtl, tapLayoutSlave);
                    tapLayoutSlave.SetModulNr(moduleConnection.Key);

                    tapLayoutSlave.SetValves(GetCanDomainValveCtl().GetReservoir());
                    tapLayoutSlave.SetFlowCounter(GetCanDomainFlowCounterCtl().GetReservoir());
                    tapLayoutSlave.SetEmptyIndicator(GetCanDomainEmptyIndicatorCtl().GetReservoir());
                    tapLayoutSlave.SetModulNr(moduleConnection.Key);

                    canDomainTapLayoutCtl.AddSmartCanAddress(tapLayoutSlave.GetReservoir(), moduleConnection.Key);
                }

                // In this second pass, each domain tap layout gets _Domain_Ding_Erinnerungs_Id set
                // to the Id of a local layout it matches. The loops are nested, so when several
                // local layouts match the same domain layout, the last one's Id is kept.
                foreach (TapLayout tapLayoutLocal in DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts())
                {
                    foreach (TapLayout tapLayoutDomain in canDomainTapLayoutCtl.GetReservoir().GetSmartProducts())
                    {
                        // When both layouts have a valve, only the valves are compared. If those
                        // valves differ, the else branch is not tried, so such a pair never
                        // matches on counter and indicator.
                        if (tapLayoutDomain.Valve != null && tapLayoutLocal.Valve != null)
                        {
                            if (SmartCanAddress.EqaulCan(tapLayoutDomain.Valve, tapLayoutLocal.Valve))
                            {
                                tapLayoutDomain._Domain_Ding_Erinnerungs_Id = tapLayoutLocal.Id;
                            }
                        }
                        else if (SmartCanAddress.EqaulCan(tapLayoutDomain.FlowCounter, tapLayoutLocal.FlowCounter)
                             && SmartCanAddress.EqaulCan(tapLayoutDomain.EmptyIndicator, tapLayoutLocal.EmptyIndicator)
                             && SmartCanAddress.EqaulCan(tapLayoutDomain.Valve, tapLayoutLocal.Valve))
                        {
                            tapLayoutDomain._Domain_Ding_Erinnerungs_Id = tapLayoutLocal.Id;
                        }
                    }
                }
            }
            return canDomainTapLayoutCtl;
        }

        /// <summary>
        /// DomainKeysEinlesen
        /// </summary>
        private void DomainKeysEinlesen()
        {
            // For each module, its keys are read into a separate reservoir. Their drink articles
            // and parents are then resolved through the local key control, and each key is handed
            // to that control.
            KeyCtl defaultKeyCtl = GetDataLoader().GetKeyCtl();
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
            {
                KeyFactory domainKeyCtl = domainModulFactory.CrtKeyFactory(moduleConnection.Value, moduleConnection.Key);
                KeyReservoir domainkeyReservoir = new KeyReservoir();
                KeyCtl domainKeyslave = new KeyCtl(domainKeyCtl, domainkeyReservoir);
                DatenEinlesen(domainKeyCtl, domainKeyslave);
                // Drink articles are looked up in the local drink article reservoir, not in the
                // module's own data.
                defaultKeyCtl.SetDrinkArticle(domainkeyReservoir, GetDataLoader().GetDrinkArticleCtl().GetReservoir());
                defaultKeyCtl.SetParent(domainkeyReservoir);
                foreach (Key key in domainkeyReservoir.GetSmartProducts())
                {
                    defaultKeyCtl.AddDomaintProduc(key);
                }
            }
        }

        /// <summary>
        /// DomainTapKeysEinlesen
        /// </summary>
        private void DomainTapKeysEinlesen()
        {
            // Tap keys of each module are read and resolved against the local key reservoir.
            // DatenEinlesen calls this after DomainKeysEinlesen, so the domain keys have already
            // been passed to the local key control.
            TapKeyCtl defaultTapKeyCtl = GetDataLoader().GetTapKeyCtl();
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
            {
                TapKeyFactory domainKeyCtl = domainModulFactory.CrtTapKeyFactory(moduleConnection.Value, moduleConnection.Key);
                TapKeyReservoir domainKeyReservoir = new TapKeyReservoir();
                TapKeyCtl domainKeyslave = new TapKeyCtl(domainKeyCtl, domainKeyReservoir);
                DatenEinlesen(domainKeyCtl, domainKeyslave);
                defaultTapKeyCtl.SetKeys(domainKeyReservoir, GetDataLoader().GetKeyCtl().GetReservoir(false));
                foreach (TapKey tapKey in domainKeyReservoir.GetSmartProducts())
                {
                    defaultTapKeyCtl.AddDomaintProduc(tapKey);
                }
            }
        }

        /// <summary>
        /// DomainDedicatedArticlesEinlesen
        /// </summary>
        private void DomainDedicatedArticlesEinlesen()
        {
            // Dedicated articles of each module resolve their keys and drink articles against the
            // local reservoirs before being handed to the local control.
            DedicatedArticleCtl defaultDedicatedArticleCtl = GetDataLoader().GetDedicatedArticleCtl();
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
            {
                DedicatedArticleFactory domainDAFactory = domainModulFactory.CrtDedicatedArticleFactory(moduleConnection.Value, moduleConnection.Key);
                DedicatedArticleReservoir domainDAReservoir = new DedicatedArticleReservoir();
                DedicatedArticleCtl domainPluSlave = new DedicatedArticleCtl(domainDAFactory, domainDAReservoir);
                DatenEinlesen(domainDAFactory, domainPluSlave);
                defaultDedicatedArticleCtl.SetKey(domainDAReservoir, GetDataLoader().GetKeyCtl().GetReservoir(false));
                defaultDedicatedArticleCtl.SetDrinkArticle(domainDAReservoir, GetDataLoader().GetDrinkArticleCtl().GetReservoir());
                foreach (DedicatedArticle dedicatedArticle in domainDAReservoir.GetSmartProducts())
                {
                    defaultDedicatedArticleCtl.AddDomaintProduc(dedicatedArticle);
                }
            }
        }

        /// <summary>
        /// DomainModulsEinlesen
        /// </summary>
        private void DomainModulsEinlesen()
        {
            // Each module's modules are read and handed to the local module control.
            ModuleCtl domainModuleCtl = GetDataLoader().GetModuleCtl(false);
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
            {
                // The local variable domainModulFactory shadows the field of the same name, which
                // is why the field is reached through this.
                ModuleFactory domainModulFactory = this.domainModulFactory.CrtModulFactory(moduleConnection.Value, moduleConnection.Key);
                ModuleCtl domainModulCtl = new ModuleCtl(domainModulFactory, new ModulReservoir());
                DatenEinlesen(domainModulFactory, domainModulCtl);
                foreach (Module module in domainModulCtl.GetReservoir().GetSmartProducts())
                {
                    domainModuleCtl.AddDomainModul(module);
                }
            }
        }

        /// <summary>
        /// In der Oberklasse SmartFactory sind Einträge für Reservoirs gespeichert, die
        /// so angelegt werden müssen, damit beim SmartProduktCtl alles zusammenpast.     
        /// Dadurch kommt der SmartProduktCtl in das Reservoir bzw die Reservoirs wird eingefügt.
        /// Anschließend kann mit LoadeData das Laden durchgeführt werden.        
        /// </summary>
        /// <param name="smartFactory">Die zu ladende Factory (z.B DrinkFactory)</param>
        /// <param name="smartProductCtl">Der zum laden zu befüllende Ctl (z.B drinkCtl)</param>
        protected void DatenEinlesen(SmartFactory smartFactory, SmartProductCtl smartProductCtl)
        {
            try
            {
                // Loads one factory's data into the given control.
                smartFactory.LoadData(smartProductCtl);
            }
            catch (Exception e)
            {
                // Any exception is logged twice at ERROR_SERIOUS and shown in a message box, then
                // not rethrown, so callers always continue with whatever the control holds.
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Fehler " + e.Message + " Fehler beim Einlesen der Daten:" + smartProductCtl.ToString());
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, e.Message);
                MessageBox.Show("Fehler " + e.Message + " Fehler beim Einlesen der Daten:" + smartProductCtl.ToString());
            }
        }

        private DataLoader GetDataLoader()
        {
            // Every access goes through the DataLoaderFactory.Instance data loader, so all Sync
            // steps read and write the same local controls.
            return DataLoaderFactory.Instance.GetDataLoader();
        }
    }
}
