/*
 * Collects the CAN configuration of the other modules in the active module's domain and keeps the
 * active module's data in step with it. The constructor builds one unopened SQLite connection per
 * other module. DatenEinlesen opens those connections and loads each module's nodes, valves,
 * scales, sensors, tap layouts, keys and modules through per-module factories into the domain
 * controllers. It then works out which modules share each local element, syncs CAN nodes and
 * closes the connections. The update and delete methods follow the same order: open the
 * connections, write to each module's database, close them.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Domain;
using ObsaTra.Model.Reservoir;
using ObsaTra.Model.Controller;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.DataManager
{
  public partial class DomainManager
  {
    /// <summary>
    /// Creates factories bound to one module's connection and module number; each Load, Update and
    /// Delete method uses it to reach a module database other than the active one.
    /// </summary>
    private DataFactory domainModulFactory;

    /// <summary>
    /// These domain controllers are created without a factory in DatenEinlesen. They are filled
    /// only by the LoadDomain methods, which copy products out of each module's own short-lived
    /// controller, so they hold every other module's items together.
    /// </summary>
    private CanDomainCanNodesCtl canDomainCanNodesCtl;
    private CanDomainValveCtl canDomainValvesCtl;
    private CanDomainScaleCtl canDomainScaleCtl;
    private CanDomainScaleDoorSensorCtl canDomainScaleDoorSensorCtl;
    private CanDomainEmptyIndicatorCtl canDomainEmptyIndicatorsCtl;
    private CanDomainFlowCounterCtl canDomainFlowCountersCtl;
    private CanDomainTapLayoutCtl canDomainTapLayoutCtl;
    private CanDomainTempSensorCtl canDomainTempSensorCtl;
    private CanDomainFailureInputCtl canDomainFailureInputCtl;
    private CanDomainTapPoolCtl canDomainTapPoolCtl;

    /// <summary>
    /// Pairs of module number and connection, one for each domain module other than the active one.
    /// The connections stay closed between operations. The list is empty below major version 52, so
    /// every per-module loop in this class then does nothing.
    /// </summary>
    public List<KeyValuePair<int, SQLiteConnection>> ModuleConnections { get; }

    /// <summary>
    /// Reads the domain's module list from the global configuration database and prepares, without
    /// opening, one connection per other module in ModuleConnections.
    /// </summary>
    public DomainManager(string configFilePath)
    {
      ModuleConnections = new List<KeyValuePair<int, SQLiteConnection>>();
      domainModulFactory = new DataFactory(DataLoaderFactory.Instance.GetDataLoader());

      if (DataLoaderFactory.Instance.GetMajorVersion() >= 52)
      {
        SQLiteConnection conn = new SQLiteConnection(DBUtilities.CrtConnectionString(DbId.CONFIG_GLOBAL, configFilePath, null));
        conn.Open();

        CanDomainCtl canDomainCtl = domainModulFactory.CrtCanDomainFactory(conn);
        // The returned list can contain the active module itself; it is skipped below so
        // ModuleConnections covers only the other modules.
        List<int> moduleIds = canDomainCtl.GetModulesOfModule(DataLoaderFactory.Instance.GetActiveModuleNr());

        foreach (int moduleId in moduleIds)
        {
          if (moduleId != DataLoaderFactory.Instance.GetActiveModuleNr())
          {
            string moduleName = DBUtilities.GetModuleName(moduleId);
            string connectionString = DBUtilities.CrtConnectionString(DbId.CONFIG_MODULE, configFilePath, moduleName);
            // Only the connection object is created here; OpenModuleConnections opens it later,
            // right before each batch of reads or writes.
            SQLiteConnection moduleConnection = new SQLiteConnection(connectionString);
            if (moduleConnection == null)
            {
              MessageBox.Show("Fehler bei InitAdditionalDomainModules!");
            }
            else
            {
              ModuleConnections.Add(new KeyValuePair<int, SQLiteConnection>(moduleId, moduleConnection));
            }
          }
        }
        // The global connection is needed only to read the module list, so it is closed as soon as
        // the loop ends.
        conn.Close();
      }
    }

    /// <summary>
    /// Returns a separate list of just the connections, which OpenModuleConnections and
    /// CloseModuleConnections walk.
    /// </summary>
    private List<SQLiteConnection> GetConnections()
    {
      List<SQLiteConnection> result = new List<SQLiteConnection>();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections) {
        result.Add(keyValuePair.Value);
      }
      return result;
    }

    /// <summary>
    /// Rebuilds all domain data from scratch. It first replaces the ten domain controllers with
    /// empty ones, so a repeated call drops earlier results instead of adding to them. The loads
    /// run inside one open/close bracket, and the derived module sets and node sync run on the
    /// freshly loaded data.
    /// </summary>
    internal void DatenEinlesen()
    {
      canDomainCanNodesCtl = new CanDomainCanNodesCtl(null, new CanNodeReservoir());
      canDomainValvesCtl = new CanDomainValveCtl(null, new ValveReservoir());
      canDomainScaleCtl = new CanDomainScaleCtl(null, new ScaleReservoir());
      canDomainScaleDoorSensorCtl = new CanDomainScaleDoorSensorCtl(null, new ScaleDoorSensorReservoir());
      canDomainEmptyIndicatorsCtl = new CanDomainEmptyIndicatorCtl(null, new EmptyIndicatorReservoir());
      canDomainFlowCountersCtl = new CanDomainFlowCounterCtl(null, new FlowCounterReservoir());
      canDomainTapLayoutCtl = new CanDomainTapLayoutCtl(null, new TapLayoutReservoir());
      canDomainTempSensorCtl = new CanDomainTempSensorCtl(null, new CanTempSensorReservoir());
      canDomainFailureInputCtl = new CanDomainFailureInputCtl(null, new CanFailureInputReservoir());
      canDomainTapPoolCtl = new CanDomainTapPoolCtl(null, new TapPoolReservoir());

      // CanDomainCanNodesCtl muss als erstes eingelesen werden!
      // Die anderen Controller bauen die Datenobjekte auf, die eine Beziehung
      // zu den CanNodes haben
      if (!UseDomain()) {
        // Returning here leaves every domain controller empty, so the GetDomain getters then yield
        // only active-module items, and only when incActModule is true.
        return;
      }

      // Every Load method below reads through ModuleConnections, so the connections must be open
      // before the first load and stay open until CloseModuleConnections.
      OpenModuleConnections();

      LoadDomainCanNodes();
      LoadDomainScales();
      LoadDomainScaleDoorSensors();
      LoadDomainValves();
      LoadDomainEmptyIndicators();
      LoadDomainFlowCounters();
      // Tap pools, valves, flow counters and empty indicators must be loaded first, because
      // LoadDomainTapLayout links each layout to these domain reservoirs.
      LoadDomainTapPools();
      LoadDomainTapLayout();
      LoadDomainTempSensors();
      LoadDomainFailureInputs();

      // Both flow counter usability passes look up tap layouts, so they depend on
      // LoadDomainTapLayout having run; the module-number passes that follow need the sensors and
      // valves already loaded.
      SetModuleDomainStateFlowCounter();
      SetDomainStateFlowCounter();
      SetModuleDomainStateNrScaleDoorSensor();
      SetModuleDomainStateNrScales();
      SetModuleDomainStateNrValve();
      SetModuleDomainStateNrEmptyIndicator();
      SetModuleDomainStateNrFlowCounter();
      SetModuleDomainStateNrTempSensor();
      SetModuleDomainStateNrFailureInput();

      // Zusätzliche CanNodes müssen in die Modulliste aufgenommen werden
      SyncCanNodes();

      // Keys link to domain CAN nodes and domain scales, so they come after those loads; tap keys
      // and dedicated articles are loaded after the keys.
      LoadDomainKeys();
      LoadDomainTapKeys();
      LoadDomainModuls();
      LoadDomainDedicatedArticles();

      // Loader exceptions are caught inside DatenEinlesen(factory, ctl), so a failing module table
      // does not skip this close.
      CloseModuleConnections();
    }

    /// <summary>
    /// Reports whether domain handling applies: the major version must be 52 or higher, and the
    /// active module must belong to a domain.
    /// </summary>
    internal bool UseDomain()
    {
      if (DataLoaderFactory.Instance.GetMajorVersion() < 52) {
        return false;
      }

      int moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
      // GetDomain signals "no domain" with int.MinValue; any other value counts as a domain.
      int domainModuleNr = GetDataLoader().GetCanDomainCtl().GetDomain(moduleNr);
      if (domainModuleNr == int.MinValue) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// For each module, loads its tap pools, tags them with that module number, links them to the
    /// active loader's drink articles, and copies them into canDomainTapPoolCtl.
    /// </summary>
    private void LoadDomainTapPools()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        TapPoolFactory tapPoolFactory = domainModulFactory.CrtTapPoolFactory(keyValuePair.Value, keyValuePair.Key);
        TapPoolCtl tapPoolCtl = new TapPoolCtl(tapPoolFactory, new TapPoolReservoir());
        DatenEinlesen(tapPoolFactory, tapPoolCtl);
        tapPoolCtl.SetModulNr(keyValuePair.Key);
        tapPoolCtl.SetDrinkArticle(GetDataLoader().GetDrinkArticleCtl().GetReservoir());

        foreach (TapPool tapPool in tapPoolCtl.GetReservoir().GetSmartProducts()) {
          canDomainTapPoolCtl.AddSmartProductToListe(tapPool);
        }
      }
    }

    /// <summary>
    /// Loads each module's tap layouts and links them to the domain valves, flow counters, empty
    /// indicators and tap pools collected before. These links are what GetFlowCounterMode and
    /// GetTapLayout later search.
    /// </summary>
    private void LoadDomainTapLayout()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        TapLayoutFactory tapLayoutFactory = domainModulFactory.CrtTapLayoutFactory(keyValuePair.Value, keyValuePair.Key);
        TapLayoutCtl tapLayoutCtl = new TapLayoutCtl(tapLayoutFactory, new TapLayoutReservoir());
        DatenEinlesen(tapLayoutFactory, tapLayoutCtl);
        tapLayoutCtl.SetModulNr(keyValuePair.Key);
        tapLayoutCtl.SetValves(canDomainValvesCtl.GetReservoir());
        tapLayoutCtl.SetFlowCounter(canDomainFlowCountersCtl.GetReservoir());
        tapLayoutCtl.SetEmptyIndicator(canDomainEmptyIndicatorsCtl.GetReservoir());
        tapLayoutCtl.SetTapPool(canDomainTapPoolCtl.GetReservoir());

        foreach (TapLayout tapLayout in tapLayoutCtl.GetReservoir().GetSmartProducts()) {
          canDomainTapLayoutCtl.AddSmartProductToListe(tapLayout);
        }
      }

    }

    /// <summary>
    /// Loads each module's temperature sensors and binds them to the domain CAN node reservoir
    /// before copying them into canDomainTapPoolCtl's sibling canDomainTempSensorCtl.
    /// </summary>
    private void LoadDomainTempSensors()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        CanTempSensorFactory tempSensorFactory = domainModulFactory.CrtCanTempSensorFactory(keyValuePair.Value, keyValuePair.Key);
        CanTempSensorCtl tempSensorCtl = new CanTempSensorCtl(tempSensorFactory, new CanTempSensorReservoir());
        DatenEinlesen(tempSensorFactory, tempSensorCtl);
        tempSensorCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());

        foreach (CanTempSensor tempSensor in tempSensorCtl.GetReservoir().GetSmartProducts()) {
          canDomainTempSensorCtl.AddSmartProductToListe(tempSensor);
        }
      }
    }

    /// <summary>
    /// Same pattern as LoadDomainTempSensors, for failure inputs: load per module, bind to domain
    /// CAN nodes, copy into canDomainFailureInputCtl.
    /// </summary>
    private void LoadDomainFailureInputs()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        CanFailureInputFactory failureInputFactory = domainModulFactory.CrtCanFailureInputFactory(keyValuePair.Value, keyValuePair.Key);
        CanFailureInputCtl failureInputCtl = new CanFailureInputCtl(failureInputFactory, new CanFailureInputReservoir());
        DatenEinlesen(failureInputFactory, failureInputCtl);
        failureInputCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());

        foreach (CanFailureInput failureInput in failureInputCtl.GetReservoir().GetSmartProducts()) {
          canDomainFailureInputCtl.AddSmartProductToListe(failureInput);
        }
      }
    }

    /// <summary>
    /// Loads every other module's CAN nodes into canDomainCanNodesCtl. It then enforces the per-bus
    /// ownership rule, saving corrections to the other modules' databases and to the active module.
    /// </summary>
    private void LoadDomainCanNodes()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        CanNodeFactory canNodeFactory = domainModulFactory.CrtCanNodeFactory(keyValuePair.Value, keyValuePair.Key);
        CanNodeCtl canNodeCtl = new CanNodeCtl(canNodeFactory, new CanNodeReservoir());
        DatenEinlesen(canNodeFactory, canNodeCtl);
        // The module number is passed along so each node can be told apart from same-bus nodes of
        // other modules.
        canDomainCanNodesCtl.AddCanNodes(canNodeCtl.GetReservoir().GetSmartProducts(), keyValuePair.Key, false);
      }
      bool changed = false;
      // Ownership rule: on each bus, exactly one node across all modules, the active one included,
      // has DoNotTouch false. For example, if bus 3 is editable both here and in module 2, the
      // count is 2 and the active module takes it over. The main module's bus is left out: main
      // modules belong to one module only (see UpdateCanNode), so each module keeps its own.
      foreach (int canBusId in canDomainCanNodesCtl.GetSupportetdBusIds()) {
        // The active module's own node on this bus, or null when the active module has none.
        CanNode mainCanNode = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(canBusId);

        // The node list comes from the domain manager the data loader hands out, with
        // active-module nodes included, so the count below covers all modules on this bus.
        List<CanNode> canNodes = GetDataLoader().GetDomainManager().GetDomainCanNodes(true).Where(x => x.BusId.Equals(canBusId)).ToList();
        if (canNodes.Exists(x => x.IsMainModule())) {
          continue;
        }
        int nodesWithoutTouch = 0;
        foreach (CanNode canNode in canNodes)
        {
          if (!canNode.DoNotTouch) {
            nodesWithoutTouch++;
          }
        }
        // Example with no owner: bus 3 is DoNotTouch in the active module and in modules 2 and 4,
        // so the count is 0. Modules 2 and 4 are set DoNotTouch again, and the active node becomes
        // the editable one.
        if (nodesWithoutTouch != 1)
        {
          if (mainCanNode == null)
          {
            MessageBox.Show("Datenbankfehler: Es soll in der Domäne ein CanNode geben mit dem Bus " + canBusId + ". Der konnte aber nicht eingelesen werden.");
          }
          else
          {
            // Every other module's node on this bus is demoted and written to that module's
            // database, so only the active module's node remains editable.
            foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
            {
              CanNodeFactory canNodeFactory = domainModulFactory.CrtCanNodeFactory(moduleConnection.Value, moduleConnection.Key);
              CanNode otherCanNode = canDomainCanNodesCtl.GetReservoir().GetSmartProducts().
                Find(x => x.BusId.Equals(canBusId) && x.ModuleNr == moduleConnection.Key);
              if (otherCanNode != null)
              {
                otherCanNode.DoNotTouch = true;
                canDomainCanNodesCtl.UpdateDoNotToutch(otherCanNode, otherCanNode.DBKey, canNodeFactory as CanNodeFactory_52);
                changed = true;
              }
            }
            // The promotion is saved through the active module's own CanNodeCtl, not through a
            // module connection.
            mainCanNode.DoNotTouch = false;
            DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl().Update(mainCanNode, mainCanNode.DBKey);
          }
        }
      }
      // The flag is set only when another module's node was rewritten, so the notice appears once,
      // after all buses are checked.
      if (changed) {
        MessageBox.Show(Ausgabetexte.CanNodeDoNotTouchFixed);
      }
    }

    /// <summary>
    /// Makes the given active-module node the editable owner of its bus and marks the same-bus node
    /// in each other module DoNotTouch, in memory and in that module's database.
    /// </summary>
    internal void CanNodeSetDoTouch(CanNode canNode)
    {
      canNode.DoNotTouch = false;
      canDomainCanNodesCtl.UpdateDoNotToutch(canNode, canNode.DBKey, GetDataLoader().GetCanNodeCtl().GetFactory() as CanNodeFactory_52);
      DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl().Update(canNode, canNode.DBKey);
      // The active module's writes happen before this, since they do not use the module
      // connections; the connections are opened only for the per-module writes.
      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> moduleConnection in ModuleConnections)
      {
        CanNodeFactory canNodeFactory = domainModulFactory.CrtCanNodeFactory(moduleConnection.Value, moduleConnection.Key);
        // Only nodes already in the in-memory domain reservoir are found, so a module with no node
        // on this bus is left alone.
        CanNode otherCanNode = canDomainCanNodesCtl.GetReservoir().GetSmartProducts().
          Find(x => x.BusId.Equals(canNode.BusId) && x.ModuleNr.Equals(moduleConnection.Key));
        if (otherCanNode != null)
        {
          otherCanNode.DoNotTouch = true;
          canDomainCanNodesCtl.UpdateDoNotToutch(otherCanNode, otherCanNode.DBKey, canNodeFactory as CanNodeFactory_52);
        }
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Deletes a CAN node's bus from every other module, but only when no domain element still uses
    /// that bus. Otherwise it returns an ERROR message that lists the blocking elements.
    /// </summary>
    internal SscMessage DeleteCanNode(CanNode canNode)
    {
      string result = string.Empty;

      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        // This check reads only in-memory domain reservoirs, which is why the connections are not
        // opened until the deletion step.
        foreach (Valve valve in canDomainValvesCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          // In ExistingElementInModul, {0} is replaced with the module number and {1} with the
          // element type and its name.
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.Valve + " " + valve.DisplayMember);
        }
        foreach (Scale scale in canDomainScaleCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.FormConnectorEnum_SCALES + " " + scale.DisplayMember);
        }
        foreach (ScaleDoorSensor scaleDoorSensor in canDomainScaleDoorSensorCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.ScaleDoor + " " + scaleDoorSensor.DisplayMember);
        }
        foreach (FlowCounter flowCounter in canDomainFlowCountersCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.FlowCounter + " " + flowCounter.DisplayMember);
        }
        foreach (EmptyIndicator emptyIndicator in canDomainEmptyIndicatorsCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.EmptyIndicator + " " + emptyIndicator.DisplayMember);
        }
        foreach (CanTempSensor tempSensor in canDomainTempSensorCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.TemperatureSensor + " " + tempSensor.GetTechnicalDescription());
        }
        foreach (CanFailureInput failureInput in canDomainFailureInputCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode.BusId.Equals(canNode.BusId))){
          result += Environment.NewLine + Ausgabetexte.ExistingElementInModul.Replace("{0}", keyValuePair.Key.ToString()).Replace("{1}", Ausgabetexte.CanReportInput + " " + failureInput.GetTechnicalDescription());
        }
      }
      // Any collected text blocks the deletion entirely; nothing has been written to any database
      // at this point.
      if (!string.IsNullOrEmpty(result))
      {
        return new SscMessage(MessageType.ERROR, result);
      }

      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        // A module without a node on this bus is skipped. Where one exists, it is deleted from
        // that module's database and from the in-memory domain reservoir.
        CanNode moduleCanNode = canDomainCanNodesCtl.GetCanNodeByBus(keyValuePair.Key, canNode.BusId);
        if (moduleCanNode != null)
        {
          CanNodeFactory canNodeFactory = domainModulFactory.CrtCanNodeFactory(keyValuePair.Value, keyValuePair.Key);
          canNodeFactory.DeleteCanNodeByBusId(moduleCanNode);
          canDomainCanNodesCtl.GetReservoir().Remove(moduleCanNode);
        }
      }
      CloseModuleConnections();

      return new SscMessage(MessageType.INFO, Ausgabetexte.Ok);
    }

    /// <summary>
    /// Copies a changed active-module flow counter to its matching counter in each other module. It
    /// does nothing unless the counter's module set marks it as multi-module.
    /// </summary>
    internal void UpdateFlowCounter(FlowCounter flowCounterMaster)
    {
      if (!flowCounterMaster.GetModuleDomainState().IsMultiModule)
        return;

      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        // The mirror is the counter in that module with the master's bus and number; a module
        // without one is skipped but still logged.
        FlowCounter flowCounterMirror = canDomainFlowCountersCtl.GetReservoir().GetFlowCounterByModulAndBus(keyValuePair.Key, flowCounterMaster.CanNode.BusId, flowCounterMaster.Number);
        if (flowCounterMirror != null)
        {
          FlowCounterFactory flowCounterFactory = domainModulFactory.CrtFlowCounterFactory(keyValuePair.Value, flowCounterMirror.ModuleNr);
          FlowCounter flowCounter = CreateMirrorFlowCounter(flowCounterMaster, flowCounterMirror, keyValuePair.Key);
          flowCounterFactory.UpdateData(flowCounter, flowCounter.DBKey);
        }
        LogWriter.Instance.Log(MessageType.INFO, keyValuePair.ToString());
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Deletes the scale door sensor with this bus and number from each other module's database,
    /// then rebuilds the domain sensor list from the databases.
    /// </summary>
    internal void DeleteScaleDoorSensor(int BusId, int Number)
    {
      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        ScaleDoorSensor scaleDoorSensorMirror = canDomainScaleDoorSensorCtl.GetReservoir().GetScaleDoorSensorByModulAndBus(keyValuePair.Key, BusId, Number);
        if (scaleDoorSensorMirror != null)
        {
          ScaleDoorSensorFactory scaleDoorSensorFactory = domainModulFactory.CrtScaleDoorSensorFactory(keyValuePair.Value, keyValuePair.Key);
          scaleDoorSensorFactory.DeleteData(scaleDoorSensorMirror);
        }
      }

      // The domain list is cleared and reloaded rather than edited item by item. The reload reads
      // through the still-open connections, so CloseModuleConnections must stay after it.
      canDomainScaleDoorSensorCtl.GetSmartReservoir().Clear();
      LoadDomainScaleDoorSensors();
      SetModuleDomainStateNrScaleDoorSensor();
      CloseModuleConnections();
    }

    /// <summary>
    /// Example: master in module 1 on bus 3 with number 2, mirror in module 4 with Id 17. The
    /// result carries the master's settings but has Id 17, ModuleNr 4 and the mirror's CanNode.
    /// </summary>
    private FlowCounter CreateMirrorFlowCounter(FlowCounter flowCounterMaster, FlowCounter flowCounterMirror, int key)
    {
      FlowCounter flowCounter = new FlowCounter(flowCounterMirror.ModuleNr);
      flowCounter.Update(flowCounterMaster);
      flowCounter.Id = flowCounterMirror.Id;
      flowCounter.ModuleNr = flowCounterMirror.ModuleNr;
      flowCounter.SetCanNode(flowCounterMirror.CanNode);
      return flowCounter;
    }

    /// <summary>
    /// Loads each module's scale door sensors and that module's own scale doors. The sensors are
    /// linked to the domain CAN nodes and to those doors, then added to canDomainScaleDoorSensorCtl
    /// under the module number.
    /// </summary>
    private void LoadDomainScaleDoorSensors()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        ScaleDoorSensorFactory scaleDoorSensorFactory = domainModulFactory.CrtScaleDoorSensorFactory(keyValuePair.Value, keyValuePair.Key);
        ScaleDoorSensorCtl scaleDoorSensorCtl = new ScaleDoorSensorCtl(scaleDoorSensorFactory, new ScaleDoorSensorReservoir());
        DatenEinlesen(scaleDoorSensorFactory, scaleDoorSensorCtl);
        ScaleDoorFactory scaleDoorFactory = domainModulFactory.CrtScaleDoorFactory(keyValuePair.Value);
        ScaleDoorCtl scaleDoorCtl = new ScaleDoorCtl(scaleDoorFactory, new ScaleDoorReservoir());
        DatenEinlesen(scaleDoorFactory, scaleDoorCtl);
        scaleDoorSensorCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());
        scaleDoorSensorCtl.SetScaleDoors(scaleDoorCtl.GetReservoir());
        canDomainScaleDoorSensorCtl.AddSmartCanAddress(scaleDoorSensorCtl.GetReservoir(), keyValuePair.Key);
      }
    }

    /// <summary>
    /// Loads each module's scales and binds them to the domain CAN nodes. Container scale pools and
    /// scale doors come from the active loader, not from the module's database.
    /// </summary>
    private void LoadDomainScales()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        ScaleFactory scaleFactory = domainModulFactory.CrtScaleFactory(keyValuePair.Value, keyValuePair.Key);
        ScaleCtl scaleCtl = new ScaleCtl(scaleFactory, new ScaleReservoir());
        DatenEinlesen(scaleFactory, scaleCtl);
        scaleCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());
        scaleCtl.SetContainerScalePoolReservoir(GetDataLoader().GetContainerScalePoolCtl(false).GetReservoir());
        scaleCtl.SetScaleDoor(GetDataLoader().GetScaleDoorCtl().GetReservoir());
        canDomainScaleCtl.AddSmartCanAddress(scaleCtl.GetReservoir(), keyValuePair.Key);
      }
    }

    /// <summary>
    /// Loads each module's valves, tags them with the module number, binds them to the domain CAN
    /// nodes and adds them to canDomainValvesCtl.
    /// </summary>
    private void LoadDomainValves()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        ValveFactory valveFactory = domainModulFactory.CrtValveFactory(keyValuePair.Value, keyValuePair.Key);
        ValveCtl valveCtl = new ValveCtl(valveFactory, new ValveReservoir());
        DatenEinlesen(valveFactory, valveCtl);
        valveCtl.SetModulNr(keyValuePair.Key);
        valveCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());
        canDomainValvesCtl.AddSmartCanAddress(valveCtl.GetReservoir(), keyValuePair.Key);
      }
    }

    /// <summary>
    /// Every local sensor gets the module number of every domain sensor with the same bus and
    /// number. The module set is used like a set here, so duplicates are expected to collapse.
    /// </summary>
    internal void SetModuleDomainStateNrScaleDoorSensor()
    {
      foreach (ScaleDoorSensor localScaleDoorSensor in DataLoaderFactory.Instance.GetDataLoader().GetScaleDoorSensorCtl().GetReservoir().GetSmartProducts())
      {
        foreach (ScaleDoorSensor scaleDoorSensor in canDomainScaleDoorSensorCtl.GetReservoir().GetSmartProducts().Where(x => x.CanNode != null && x.BusId == localScaleDoorSensor.BusId && x.Number == localScaleDoorSensor.Number)) {
          localScaleDoorSensor.GetModuleDomainState().AddModule(scaleDoorSensor.ModuleNr);
        }
      }
    }

    /// <summary>
    /// Each local scale receives the module number of every domain scale, whatever its bus or
    /// number.
    /// </summary>
    private void SetModuleDomainStateNrScales()
    {
      foreach (Scale localScale in DataLoaderFactory.Instance.GetDataLoader().GetScaleCtl().GetReservoir().GetSmartProducts())
      {
        foreach (Scale scale in canDomainScaleCtl.GetReservoir().GetSmartProducts()) {
          localScale.GetModuleDomainState().AddModule(scale.ModuleNr);
        }
      }
    }

    /// <summary>
    /// Adds to each local valve the module numbers of domain valves with the same bus and valve
    /// number. localValve.CanNode must not be null.
    /// </summary>
    private void SetModuleDomainStateNrValve()
    {
      foreach (Valve localValve in DataLoaderFactory.Instance.GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts())
      {
        foreach (Valve valve in canDomainValvesCtl.GetReservoir().GetValvesByBus(localValve.CanNode.BusId, localValve.Number)) {
          localValve.GetModuleDomainState().AddModule(valve.ModuleNr);
        }
      }
    }

    /// <summary>
    /// Recomputes the module set of every active-module temperature sensor through the public
    /// overload below.
    /// </summary>
    private void SetModuleDomainStateNrTempSensor()
    {
      foreach (CanTempSensor localCanTempSensor in DataLoaderFactory.Instance.GetDataLoader().GetCanTempSensorCtl().GetReservoir().GetSmartProducts()) {
        SetModuleDomainStateNrTempSensor(localCanTempSensor);
      }
    }

    /// <summary>
    /// Example: a sensor on bus 5, number 1, whose node belongs to module 1, with matching domain
    /// sensors in modules 2 and 3. The set becomes {1, 2, 3}. It is reset first, so repeated calls
    /// do not pile up stale modules.
    /// </summary>
    public void SetModuleDomainStateNrTempSensor(CanTempSensor canTempSensor)
    {
      ModuleDomainStateClearModules(canTempSensor.CanNode, canTempSensor.GetModuleDomainState());
      foreach (CanTempSensor tempSensor in canDomainTempSensorCtl.GetReservoir().GetTempSensorByBus(canTempSensor.CanNode.BusId, canTempSensor.Number)) {
        canTempSensor.GetModuleDomainState().AddModule(tempSensor.ModuleNr);
      }
    }

    /// <summary>
    /// Resets a module set to just the owning node's module, or to empty when there is no node,
    /// before matches are added again.
    /// </summary>
    private void ModuleDomainStateClearModules(CanNode canNode, ModuleDomainState moduleDomainState)
    {
      moduleDomainState.Modules.Clear();
      if (canNode != null) {
        moduleDomainState.Modules.Add(canNode.ModuleNr);
      }
    }

    /// <summary>
    /// Recomputes the module set of every active-module failure input through the public overload
    /// below.
    /// </summary>
    private void SetModuleDomainStateNrFailureInput()
    {
      foreach (CanFailureInput localCanFailureInput in DataLoaderFactory.Instance.GetDataLoader().GetCanFailureInputCtl().GetReservoir().GetSmartProducts()) {
        SetModuleDomainStateNrFailureInput(localCanFailureInput);
      }
    }

    /// <summary>
    /// Works like the temperature sensor overload: reset to the node's own module, then add each
    /// domain failure input with the same bus and number.
    /// </summary>
    public void SetModuleDomainStateNrFailureInput(CanFailureInput canFailureInput)
    {
      ModuleDomainStateClearModules(canFailureInput.CanNode, canFailureInput.GetModuleDomainState());
      foreach (CanFailureInput failureInput in canDomainFailureInputCtl.GetReservoir().GetFailureInputByBus(canFailureInput.CanNode.BusId, canFailureInput.Number)) {
        canFailureInput.GetModuleDomainState().AddModule(failureInput.ModuleNr);
      }
    }

    /// <summary>
    /// Copies a changed multi-module empty indicator to its matching indicator in each other
    /// module. It writes each mirror's database row and also refreshes the in-memory mirror object.
    /// </summary>
    internal void UpdateEmptyIndicator(EmptyIndicator emptyIndicatorMaster)
    {
      if (!emptyIndicatorMaster.GetModuleDomainState().IsMultiModule)
        return;

      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        EmptyIndicator emptyIndicatorMirror = canDomainEmptyIndicatorsCtl.GetReservoir().GetEmptyIndicatorByModulAndBus(keyValuePair.Key, emptyIndicatorMaster.CanNode.BusId, emptyIndicatorMaster.Number);
        if (emptyIndicatorMirror != null) {
          EmptyIndicatorFactory emptyIndicatorFactory = domainModulFactory.CrtEmptyIndicatorFactory(keyValuePair.Value, emptyIndicatorMirror.ModuleNr);
          EmptyIndicator emptyIndicator = this.CreateMirrorEmptyIndicator(emptyIndicatorMaster, emptyIndicatorMirror, keyValuePair.Key);
          emptyIndicatorFactory.UpdateData(emptyIndicator, emptyIndicator.DBKey);
          // The in-memory domain mirror takes the written values, so later domain reads show the
          // change without a reload.
          emptyIndicatorMirror.Update(emptyIndicator);
        }
        LogWriter.Instance.Log(MessageType.INFO, keyValuePair.ToString());
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Returns the domain CAN nodes, optionally with the active module's nodes, sorted by module
    /// number and then bus id.
    /// </summary>
    internal List<CanNode> GetDomainCanNodes(bool incActModule)
    {
      List<CanNode> list = canDomainCanNodesCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<CanNode> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.BusId).ToList();

      return result;
    }

    /// <summary>
    /// Narrows the full temperature sensor list to one bus; only BusId is compared, so sensors of
    /// every module on that bus are returned.
    /// </summary>
    internal List<CanTempSensor> GetDomainTempSensors(bool incActModule, CanNode canNode)
    {
      List<CanTempSensor> result = GetDomainTempSensors(incActModule).Where(x => x.CanNode.BusId.Equals(canNode.BusId)).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain temperature sensors, optionally with the active module's, ordered by
    /// module number and then by CanNode through its default comparer.
    /// </summary>
    internal List<CanTempSensor> GetDomainTempSensors(bool incActModule)
    {
      List<CanTempSensor> list = this.canDomainTempSensorCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetCanTempSensorCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<CanTempSensor> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain failure inputs, optionally with the active module's, in the same
    /// module-then-CanNode order as the other sensor getters.
    /// </summary>
    internal List<CanFailureInput> GetDomainFailureInputSensors(bool incActModule)
    {
      List<CanFailureInput> list = this.canDomainFailureInputCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetCanFailureInputCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      return list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList<CanFailureInput>();
    }

    /// <summary>
    /// Returns the domain scales, optionally with the active module's, ordered by module number and
    /// then CanNode.
    /// </summary>
    internal List<Scale> GetDomainScales(bool incActModule)
    {
      List<Scale> list = canDomainScaleCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetScaleCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<Scale> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    /// <summary>
    /// Narrows the scale door sensor list to the given node's bus; sensors from every module on
    /// that bus are kept.
    /// </summary>
    internal List<ScaleDoorSensor> GetDomainScaleDoorSensors(bool incActModule, CanNode canNode)
    {
      List<ScaleDoorSensor> result = this.GetDomainScaleDoorSensors(incActModule).Where(x => x.CanNode.BusId.Equals(canNode.BusId)).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain scale door sensors, optionally with the active module's, ordered by
    /// module number and then CanNode.
    /// </summary>
    internal List<ScaleDoorSensor> GetDomainScaleDoorSensors(bool incActModule)
    {
      List<ScaleDoorSensor> list = this.canDomainScaleDoorSensorCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetScaleDoorSensorCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<ScaleDoorSensor> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    /// <summary>
    /// Builds the row to write into a mirror module: the master's values with the mirror's Id,
    /// module number and CanNode. moduleNrMirror does not affect the result.
    /// </summary>
    private EmptyIndicator CreateMirrorEmptyIndicator(EmptyIndicator emptyIndicatorMaster, EmptyIndicator emptyIndicatorMirror, int moduleNrMirror)
    {
      EmptyIndicator emptyIndicator = new EmptyIndicator();
      emptyIndicator.Update(emptyIndicatorMaster);
      emptyIndicator.Id = emptyIndicatorMirror.Id;
      emptyIndicator.ModuleNr = emptyIndicatorMirror.ModuleNr;
      emptyIndicator.SetCanNode(emptyIndicatorMirror.CanNode);
      return emptyIndicator;
    }

    /// <summary>
    /// Loads each module's empty indicators, tags them with the module number, binds them to the
    /// domain CAN nodes and adds them to canDomainEmptyIndicatorsCtl.
    /// </summary>
    private void LoadDomainEmptyIndicators()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        EmptyIndicatorFactory emptyIndicatorFactory = domainModulFactory.CrtEmptyIndicatorFactory(keyValuePair.Value, keyValuePair.Key);
        EmptyIndicatorCtl emptyIndicatorCtl = new EmptyIndicatorCtl(emptyIndicatorFactory, new EmptyIndicatorReservoir());
        DatenEinlesen(emptyIndicatorFactory, emptyIndicatorCtl);
        emptyIndicatorCtl.SetModulNr(keyValuePair.Key);
        emptyIndicatorCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());
        canDomainEmptyIndicatorsCtl.AddSmartCanAddress(emptyIndicatorCtl.GetReservoir(), keyValuePair.Key);
      }
    }

    /// <summary>
    /// Adds to each local empty indicator the module numbers of domain indicators with the same bus
    /// and number.
    /// </summary>
    private void SetModuleDomainStateNrEmptyIndicator()
    {
      foreach (EmptyIndicator localEmptyIndicator in DataLoaderFactory.Instance.GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts())
      {
        foreach (EmptyIndicator emptyIndicator in canDomainEmptyIndicatorsCtl.GetReservoir().GetEmptyIndicatorsBydBusAndNumber(localEmptyIndicator.CanNode.BusId, localEmptyIndicator.Number)) {
          localEmptyIndicator.GetModuleDomainState().AddModule(emptyIndicator.ModuleNr);
        }
      }
    }

    /// <summary>
    /// Loads each module's flow counters, binds them to the domain CAN nodes and to the active
    /// loader's flow counter templates, then adds them to canDomainFlowCountersCtl.
    /// </summary>
    private void LoadDomainFlowCounters()
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        FlowCounterFactory taraFlowCounterFactory = domainModulFactory.CrtFlowCounterFactory(keyValuePair.Value, keyValuePair.Key);
        FlowCounterCtl taraFlowCounterCtl = new FlowCounterCtl(taraFlowCounterFactory, new FlowCounterReservoir());
        DatenEinlesen(taraFlowCounterFactory, taraFlowCounterCtl);
        taraFlowCounterCtl.SetModulNr(keyValuePair.Key);
        taraFlowCounterCtl.SetCanNodes(canDomainCanNodesCtl.GetReservoir());
        taraFlowCounterCtl.SetFlowCounterTemplates(GetDataLoader().GetFlowCounterTemplateCtl().GetReservoir());
        canDomainFlowCountersCtl.AddSmartCanAddress(taraFlowCounterCtl.GetReservoir(), keyValuePair.Key);
      }
    }

    /// <summary>
    /// Marks each active-module flow counter multi- or single-use, judged against the active
    /// module's own tap layouts.
    /// </summary>
    private void SetDomainStateFlowCounter()
    {
      foreach (FlowCounter localFlowCounter in DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl().GetReservoir().GetSmartProducts())
      {
        if (GetFlowCounterMode(localFlowCounter, DataLoaderFactory.Instance.GetDataLoader().GetTapLayoutCtl().GetReservoir()) == FlowCounterModeEnum.VALVE)
        {
          localFlowCounter.GetModuleDomainState().SetUsabilityMulti();
        }
        else
        {
          localFlowCounter.GetModuleDomainState().SetUsabilitySingle();
        }
      }
    }

    /// <summary>
    /// Does the same for the other modules' counters, judged against the domain tap layouts, so
    /// LoadDomainTapLayout must have run.
    /// </summary>
    private void SetModuleDomainStateFlowCounter()
    {
      foreach (FlowCounter flowCounter in canDomainFlowCountersCtl.GetReservoir().GetSmartProducts()) {
        if (GetFlowCounterMode(flowCounter, canDomainTapLayoutCtl.GetReservoir()) == FlowCounterModeEnum.VALVE) {
          flowCounter.GetModuleDomainState().SetUsabilityMulti();
        }
        else {
          flowCounter.GetModuleDomainState().SetUsabilitySingle();
        }
      }
    }

    /// <summary>
    /// Gives a flow counter's mode from the tap layout that uses it. Any of the three mix types
    /// gives VALVE, TAP_POOL gives TAPPOOL, and INVALD, any other type or no matching layout gives
    /// NOT_ASSIGNED.
    /// </summary>
    private FlowCounterModeEnum GetFlowCounterMode(FlowCounter flowCounter, TapLayoutReservoir tapLayoutReservoir)
    {
      FlowCounterModeEnum result = FlowCounterModeEnum.NOT_ASSIGNED;
      // A layout matches only if it is in the counter's module and its counter has the same Id, so
      // equal Ids in different modules do not collide.
      TapLayout tapLayout = tapLayoutReservoir.GetSmartProducts().Find(x => x.FlowCounter != null && x.ModuleNr == flowCounter.ModuleNr && x.FlowCounter.Id == flowCounter.Id);
      if (tapLayout != null)
      {
        switch (tapLayout.Type)
        {
          case TapLayoutTypeEnum.INVALD:
            result = FlowCounterModeEnum.NOT_ASSIGNED;
            break;
          case TapLayoutTypeEnum.TAP_POOL:
            result = FlowCounterModeEnum.TAPPOOL;
            break;
          case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
            result = FlowCounterModeEnum.VALVE;
            break;
          case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
            result = FlowCounterModeEnum.VALVE;
            break;
          case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
            result = FlowCounterModeEnum.VALVE;
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// Adds to each local flow counter the module numbers of domain counters with the same bus and
    /// number.
    /// </summary>
    private void SetModuleDomainStateNrFlowCounter()
    {
      foreach (FlowCounter localFlowCounter in DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterCtl().GetReservoir().GetSmartProducts())
      {
        foreach (FlowCounter flowCounter in canDomainFlowCountersCtl.GetReservoir().GetFlowCountersByBusAndNumber(localFlowCounter.CanNode.BusId, localFlowCounter.Number)) {
          localFlowCounter.GetModuleDomainState().AddModule(flowCounter.ModuleNr);
        }
      }
    }

    /// <summary>
    /// Opens every module connection, logging each attempt; connections already open are left as
    /// they are.
    /// </summary>
    internal void OpenModuleConnections() {
      foreach (var conn in GetConnections()) {
        // Open is retried until the connection reports Open. An exception from Open leaves the
        // loop and propagates to the caller.
        do {
          LogWriter.Instance.Log(MessageType.INFO, " Öffne Datenbanken DomainModule... " + conn.ConnectionString);
          if (conn.State != ConnectionState.Open) {
            conn.Open();
          }

        } while (conn.State != ConnectionState.Open);
      }
    }

    /// <summary>
    /// Closes every module connection, each time logging its connection string; every open/close
    /// bracket in this class ends here.
    /// </summary>
    internal void CloseModuleConnections() {
      foreach (var conn in GetConnections()) {
        LogWriter.Instance.Log(MessageType.INFO, " Schließen Datenbanken DomainModule... " + conn.ConnectionString);
        conn.Close();
      }
    }

    /// <summary>
    /// Brings the active module's CAN nodes in line with the domain in two passes. The first gives
    /// the active module a DoNotTouch copy of every bus it lacks. The second copies each bus
    /// owner's data onto the DoNotTouch nodes in the active module and the other modules.
    /// </summary>
    private void SyncCanNodes()
    {
      List<CanNode> canNodes = canDomainCanNodesCtl.GetReservoir().GetSmartProducts();
      foreach (CanNode canNode in canNodes)
      {
        // Display nodes are skipped; UpdateCanNode treats them as belonging to one module only.
        if (!canNode.IsDisplay())
        {
          CanNode localCanNode = GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(canNode.BusId);
          if (localCanNode == null)
          {
            // Example: module 2 has a node on bus 7 and the active module has none. A copy of it
            // is inserted into the active module as a DoNotTouch node, with the active module
            // number.
            localCanNode = new CanNode();
            localCanNode.Update(canNode);
            localCanNode.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            localCanNode.Id = int.MinValue;
            localCanNode.DoNotTouch = true;
            GetDataLoader().GetCanNodeCtl().Insert(localCanNode);
            localCanNode.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
            // Circuit boards are rebuilt after each insert so the new node gets its boards.
            GetDataLoader().GetCircuitBoardCtl().CrtCircuitBoards(GetDataLoader().GetCanNodeCtl(), GetDataLoader().GetFlowCounterCtl());
          }
          else
          {
            // When the active module already has this bus, the domain node's module is added to
            // the local node's module set.
            localCanNode.GetModuleDomainState().AddModule(canNode.ModuleNr);
          }
        }
      }
      foreach (CanNode canNode in GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()))
      {
        // Every local node is checked against its bus owner. When the owner is another module's
        // node, the local DoNotTouch node is overwritten with the owner's data and stays
        // DoNotTouch.
        CanNode canNode2 = this.GetDoTouchNode(canNode);
        // A null owner means no node on this bus is editable anywhere, and the bus is left
        // unchanged.
        if (canNode2 != null)
        {
          if (canNode.DoNotTouch)
          {
            canNode.Update(canNode2);
            canNode.DoNotTouch = true;
            if (GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(canNode.BusId) == null)
            {
              GetDataLoader().GetCanNodeCtl().Insert(canNode);
            }
            else
            {
              GetDataLoader().GetCanNodeCtl().Update(canNode, canNode.DBKey);
            }
          }
          // The owner's data is also pushed to the DoNotTouch nodes of every other module, whether
          // the owner is local or in another module.
          UpdateDoNotTouchNode(canNode, canNode2);
        }
      }
    }

    /// <summary>
    /// Finds the editable node for a bus. It prefers the active module's node and otherwise takes
    /// the first editable domain node in reservoir order; it returns null if every node on the bus
    /// is DoNotTouch.
    /// </summary>
    private CanNode GetDoTouchNode(CanNode canNode)
    {
      CanNode result = GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(canNode.BusId);
      if (result != null && !result.DoNotTouch) {
        return result;
      }

      foreach (CanNode canNode2 in canDomainCanNodesCtl.GetReservoir().GetSmartProducts())
      {
        if (canNode2.BusId == canNode.BusId && !canNode2.DoNotTouch)
        {
          return canNode2;
        }
      }
      return null;
    }

    /// <summary>
    /// Pushes edits of an owned CAN node to its DoNotTouch copies in the other modules. It returns
    /// false for null arguments, versions below 52, or a DoNotTouch caller node, and true
    /// otherwise.
    /// </summary>
    internal bool UpdateCanNode(CanNode oldCanNodeDoTouch, CanNode newCanNodeDoTouch)
    {
      if (newCanNodeDoTouch == null || oldCanNodeDoTouch == null) {
        return false;
      }

      if (GetDataLoader().GetMajorVersion() < 52)
      {
        return false;
      }

      // Display and main-module nodes are not shared across modules, so they need no propagation
      // and the call succeeds at once.
      if (oldCanNodeDoTouch.IsDisplay() || oldCanNodeDoTouch.IsMainModule())
      {
        return true;
      }

      // Only the bus owner may pass its changes on; a DoNotTouch node reaching here is reported
      // and refused.
      if (oldCanNodeDoTouch.DoNotTouch)
      {
        MessageBox.Show("Interner Fehler: Der DomainManager.UpdateCanNode() ist aufgerufen worden, obwohl der Aufrufer nicht den CanNode edetieren kann!");
        return false;
      }

      // Unlike SyncCanNodes, this is called outside DatenEinlesen, so it opens and closes the
      // connections itself.
      OpenModuleConnections();
      UpdateDoNotTouchNode(oldCanNodeDoTouch, newCanNodeDoTouch);
      CloseModuleConnections();

      return true;
    }

    /// <summary>
    /// For each other module, overwrites its DoNotTouch node on the same bus with the owner's data,
    /// keeping DoNotTouch set, and saves it. The connections must already be open.
    /// </summary>
    private void UpdateDoNotTouchNode(CanNode dontTouchNode, CanNode doTouchNode)
    {
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        CanNodeFactory canNodeFactory = domainModulFactory.CrtCanNodeFactory(keyValuePair.Value, keyValuePair.Key);
        CanNodeCtl canNodeCtl = new CanNodeCtl(canNodeFactory, new CanNodeReservoir());
        // Each module's nodes are read fresh from its database rather than from the domain
        // reservoir, so the row written back matches the stored one.
        canNodeFactory.LoadData(canNodeCtl);
        CanNode canNode = canNodeCtl.GetCanNodeByBus((short)keyValuePair.Key, dontTouchNode.BusId);
        // A module whose node on this bus is itself editable, or that has no node there, is not
        // changed.
        if (canNode != null && canNode.DoNotTouch)
        {
          canNode.Update(doTouchNode);
          canNode.DoNotTouch = true;
          canNodeFactory.UpdateData(canNode, canNode.DBKey);
        }
      }
    }

    /// <summary>
    /// Copies a changed multi-module valve to the matching valve, by bus and number, in each other
    /// module's database; single-module valves return at once.
    /// </summary>
    public void UpdateValve(Valve valveMaster)
    {
      if (!valveMaster.GetModuleDomainState().IsMultiModule)
        return;

      OpenModuleConnections();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        Valve valveMirror = canDomainValvesCtl.GetReservoir().GetValveByModulAndBus(keyValuePair.Key, valveMaster.CanNode.BusId, valveMaster.Number);
        if (valveMirror != null)
        {
          ValveFactory valveFactory = domainModulFactory.CrtValveFactory(keyValuePair.Value, valveMirror.ModuleNr);
          Valve valve = CreateMirrorValve(valveMaster, valveMirror, keyValuePair.Key);
          valveFactory.UpdateData(valve, valve.DBKey);
        }
        LogWriter.Instance.Log(MessageType.INFO, keyValuePair.ToString());
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Finds the domain tap layout whose valve has the same DBKey. With none it logs a serious
    /// error, shows it and returns null; with several it returns the first.
    /// </summary>
    internal TapLayout GetTapLayout(Valve valve)
    {
      TapLayout result;
      List<TapLayout> list = (from x in canDomainTapLayoutCtl.GetReservoir().GetSmartProducts() where x.Valve != null && x.Valve.DBKey.Equals(valve.DBKey) select x).ToList<TapLayout>();
      if (list.Count == 0)
      {
        string text = Ausgabetexte.MissingThing_i.Replace("{0}", "TapLayout for " + valve.GetTechnicalDescription());
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, text);
        System.Windows.Forms.MessageBox.Show(text);
        result = null;
      }
      else {
        result = list[0];
      }
      return result;
    }
    /// <summary>
    /// Narrows the valve list to the given node's bus; valves from every module on that bus are
    /// returned.
    /// </summary>
    internal List<Valve> GetDomainValves(bool incActModule, CanNode canNode)
    {
      List<Valve> result = GetDomainValves(incActModule).Where(x => x.CanNode.BusId.Equals(canNode.BusId)).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain valves, optionally with the active module's, ordered by module number and
    /// then CanNode.
    /// </summary>
    internal List<Valve> GetDomainValves(bool incActModule)
    {
      List<Valve> list = canDomainValvesCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<Valve> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain tap layouts, optionally with the active module's, ordered by module
    /// number only.
    /// </summary>
    internal List<TapLayout> GetDomainTapLayouts(bool incActModule)
    {
      List<TapLayout> list = canDomainTapLayoutCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<TapLayout> result = list.OrderBy(x => x.ModuleNr).ToList();
      return result;
    }

    /// <summary>
    /// Narrows the flow counter list to the given node's bus, across all modules.
    /// </summary>
    internal List<FlowCounter> GetDomainFlowCounters(bool incActModule, CanNode canNode)
    {
      List<FlowCounter> result = GetDomainFlowCounters(incActModule).Where(x => x.CanNode.BusId.Equals(canNode.BusId)).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain flow counters, optionally with the active module's, ordered by module
    /// number and then CanNode.
    /// </summary>
    internal List<FlowCounter> GetDomainFlowCounters(bool incActModule)
    {
      List<FlowCounter> list = canDomainFlowCountersCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetFlowCounterCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<FlowCounter> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    /// <summary>
    /// Narrows the empty indicator list to the given node's bus, across all modules.
    /// </summary>
    internal List<EmptyIndicator> GetDomainEmptyIndicators(bool incActModule, CanNode canNode)
    {
      List<EmptyIndicator> result = GetDomainEmptyIndicators(incActModule).Where(x => x.CanNode.BusId.Equals(canNode.BusId)).ToList();
      return result;
    }

    /// <summary>
    /// Returns the domain empty indicators, optionally with the active module's, ordered by module
    /// number and then CanNode.
    /// </summary>
    internal List<EmptyIndicator> GetDomainEmptyIndicators(bool incActModule)
    {
      List<EmptyIndicator> list = canDomainEmptyIndicatorsCtl.GetReservoir().GetSmartProducts();
      if (incActModule) {
        list.AddRange(GetDataLoader().GetEmptyIndicatorCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()));
      }

      List<EmptyIndicator> result = list.OrderBy(x => x.ModuleNr).ThenBy(x => x.CanNode).ToList();
      return result;
    }

    internal CanDomainCanNodesCtl GetCanDomainCanNodesCtl()
    {
      return canDomainCanNodesCtl;
    }

    /// <summary>
    /// Builds the valve row for a mirror module: the master's settings with the mirror's Id, module
    /// number and CanNode.
    /// </summary>
    private Valve CreateMirrorValve(Valve valveMaster, Valve valveMirror, int moduleNrMirror)
    {
      Valve valve = new Valve(valveMirror.ModuleNr);
      valve.Update(valveMaster);
      valve.Id = valveMirror.Id;
      valve.ModuleNr = valveMirror.ModuleNr;
      valve.SetCanNode(valveMirror.CanNode);
      // The partner is looked up in the mirror module by the master partner's bus and number, so
      // the mirror points at a valve of its own module.
      if (valveMaster.MixPartner != null && valveMaster.MixPartner.CanNode != null)
      {
        valve.SetMixPartner(canDomainValvesCtl.GetReservoir().GetValveByModulAndBus(moduleNrMirror, valveMaster.MixPartner.CanNode.BusId, valveMaster.MixPartner.Number));
      }
      return valve;
    }

    private void SyncFlowCounter()
    {
      List<FlowCounter> flowCounters = canDomainFlowCountersCtl.GetReservoir().GetSmartProducts();
      FlowCounterReservoir flowCounterReservoir = GetDataLoader().GetFlowCounterCtl().GetReservoir();
      foreach (FlowCounter flowCounter in flowCounters)
      {
        if (flowCounter.GetModuleDomainState().IsMultiModule)
        {
          CreateFlowCounterIfNecessary(flowCounterReservoir, flowCounter);
        }
        else
        {
          FlowCounter localFlowCounter = GetDataLoader().GetFlowCounterCtl().GetFlowCounterByBus(flowCounterReservoir, flowCounter.CanNode.BusId, flowCounter.Number);
          if (localFlowCounter == null)
          {
            // The entry takes the domain counter's values, Id int.MaxValue, the active module
            // number, the active module's node on that bus, and the domain counter's module in its
            // set. It goes through AddSmartProductToListe, not Insert.
            FlowCounter placeholderFlowCounter = new FlowCounter(DataLoaderFactory.Instance.GetActiveModuleNr());
            placeholderFlowCounter.Update(flowCounter);
            placeholderFlowCounter.Id = int.MaxValue;
            placeholderFlowCounter.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(flowCounter.CanNode.BusId));
            placeholderFlowCounter.GetModuleDomainState().AddModule(flowCounter.ModuleNr);

            GetDataLoader().GetFlowCounterCtl().AddSmartProductToListe(placeholderFlowCounter);
          }
          else if (GetDataLoader().GetTapLayoutCtl().GetFlowCounterMode(localFlowCounter) == FlowCounterModeEnum.TAPPOOL)
          {
            // A single-module counter that exists both locally and in another module, and that the
            // local tap layout runs as TAPPOOL, is reported to the user.
            MessageBox.Show("Das kann eigendlich nicht sein: DFZ " + localFlowCounter.DisplayMember + " existiert in der Domäne mehrfach!");
          }
        }
      }
    }

    /// <summary>
    /// Ensures the active module has a flow counter matching a multi-module domain counter by bus
    /// and number. If one is missing, it creates, inserts and returns one; otherwise it records the
    /// domain counter's module and returns null.
    /// </summary>
    private FlowCounter CreateFlowCounterIfNecessary(FlowCounterReservoir flowCounterReservoir, FlowCounter externFlowCounter)
    {
      if (externFlowCounter == null || !externFlowCounter.GetModuleDomainState().IsMultiModule)
      {
        return null;
      }
      FlowCounter flowCounter = GetDataLoader().GetFlowCounterCtl().GetFlowCounterByBus(flowCounterReservoir, externFlowCounter.CanNode.BusId, externFlowCounter.Number);
      if (flowCounter == null)
      {
        // The new counter uses the active module's node on that bus, and its module set starts
        // with the active module only.
        flowCounter = new FlowCounter(DataLoaderFactory.Instance.GetActiveModuleNr());
        flowCounter.Update(externFlowCounter);
        flowCounter.Id = int.MinValue;
        flowCounter.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
        flowCounter.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(externFlowCounter.CanNode.BusId));
        flowCounter.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
        GetDataLoader().GetFlowCounterCtl().Insert(flowCounter);
        return flowCounter;
      }
      // The counter already exists, so only the other module's number is added to its set.
      flowCounter.GetModuleDomainState().AddModule(externFlowCounter.ModuleNr);
      return null;
    }

    /// <summary>
    /// Works like SyncFlowCounter for empty indicators, but the message is shown for every
    /// single-module indicator that already has a local match.
    /// </summary>
    private void SyncEmptyIndicator()
    {
      List<EmptyIndicator> emptyIndicators = canDomainEmptyIndicatorsCtl.GetReservoir().GetSmartProducts();
      EmptyIndicatorReservoir emptyIndicatorReservoir = GetDataLoader().GetEmptyIndicatorCtl().GetReservoir();
      foreach (EmptyIndicator emptyIndicator in emptyIndicators)
      {
        if (emptyIndicator.GetModuleDomainState().IsMultiModule)
        {
          CreateEmptyIndicatorIfNecessary(emptyIndicatorReservoir, emptyIndicator);
        }
        else if (GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(emptyIndicatorReservoir, emptyIndicator.CanNode.BusId, emptyIndicator.Number) == null)
        {
          // The entry takes the domain indicator's values, Id int.MaxValue, the active module
          // number and the local node on that bus, and goes into the local list without Insert.
          EmptyIndicator placeholderEmptyIndicator = new EmptyIndicator();
          placeholderEmptyIndicator.Update(emptyIndicator);
          placeholderEmptyIndicator.Id = int.MaxValue;
          placeholderEmptyIndicator.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
          placeholderEmptyIndicator.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(emptyIndicator.CanNode.BusId));
          placeholderEmptyIndicator.GetModuleDomainState().AddModule(emptyIndicator.ModuleNr);
          GetDataLoader().GetEmptyIndicatorCtl().AddSmartProductToListe(placeholderEmptyIndicator);
        }
        else
        {
          MessageBox.Show("Das kann eigendlich nicht sein: Leermelder " + emptyIndicator.DisplayMember + " existiert in der Domäne mehrfach!");
        }
      }
    }

    /// <summary>
    /// Same create-or-record logic as CreateFlowCounterIfNecessary, for empty indicators matched by
    /// bus and number.
    /// </summary>
    private EmptyIndicator CreateEmptyIndicatorIfNecessary(EmptyIndicatorReservoir emptyIndicatorReservoir, EmptyIndicator externEmptyIndicator)
    {
      if (externEmptyIndicator == null || !externEmptyIndicator.GetModuleDomainState().IsMultiModule)
      {
        return null;
      }
      EmptyIndicator emptyIndicator = GetDataLoader().GetEmptyIndicatorCtl().GetEmptyIndicatorByBus(emptyIndicatorReservoir, externEmptyIndicator.CanNode.BusId, externEmptyIndicator.Number);
      if (emptyIndicator == null)
      {
        emptyIndicator = new EmptyIndicator(DataLoaderFactory.Instance.GetActiveModuleNr());
        emptyIndicator.Update(externEmptyIndicator);
        emptyIndicator.Id = int.MinValue;
        emptyIndicator.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
        emptyIndicator.SetCanNode(GetDataLoader().GetCanNodeCtl().GetCanNodeByBus(externEmptyIndicator.CanNode.BusId));
        emptyIndicator.GetModuleDomainState().AddModule(DataLoaderFactory.Instance.GetActiveModuleNr());
        GetDataLoader().GetEmptyIndicatorCtl().Insert(emptyIndicator);
        return emptyIndicator;
      }
      emptyIndicator.GetModuleDomainState().AddModule(externEmptyIndicator.ModuleNr);
      return null;
    }

    /// <summary>
    /// Loads each module's keys and devices and links the keys to domain CAN nodes, domain scales
    /// and the active loader's drink articles. Each key is then added to the active KeyCtl as a
    /// domain product.
    /// </summary>
    private void LoadDomainKeys()
    {
      KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        KeyFactory keyFactory = domainModulFactory.CrtKeyFactory(keyValuePair.Value, keyValuePair.Key);

        KeyReservoir keyReservoir = new KeyReservoir();
        KeyCtl keyCtlModule = new KeyCtl(keyFactory, keyReservoir);
        DatenEinlesen(keyFactory, keyCtlModule);

        DeviceFactory deviceFactory = domainModulFactory.CrtDeviceFactory(keyValuePair.Value);
        DeviceCtl deviceCtl = new DeviceCtl(deviceFactory, new DeviceReservoir());
        DatenEinlesen(deviceFactory, deviceCtl);

        // This CanNodeCtl reads through the module's factory but shares the domain CAN node
        // reservoir, so SetParent resolves nodes across all modules.
        CanNodeCtl canNodeCtl = new CanNodeCtl(domainModulFactory.CrtCanNodeFactory(keyValuePair.Value, keyValuePair.Key), canDomainCanNodesCtl.GetReservoir());

        keyCtlModule.SetParent(canNodeCtl, canDomainCanNodesCtl.GetReservoir(), deviceCtl.GetReservoir(), canDomainScaleCtl.GetReservoir(), keyReservoir);
        keyCtlModule.SetDrinkArticle(keyReservoir, GetDataLoader().GetDrinkArticleCtl().GetReservoir());

        foreach (Key key in keyReservoir.GetSmartProducts()) {
          keyCtl.AddDomaintProduc(key);
        }
      }
    }

    /// <summary>
    /// Writes the given keys back to the module databases they belong to. Null keys are skipped,
    /// and keys whose ModuleNr matches no module connection are not written.
    /// </summary>
    internal void UpdateDomainKeys(List<Key> keys)
    {
      OpenModuleConnections();
      KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        KeyFactory keyFactory = domainModulFactory.CrtKeyFactory(keyValuePair.Value, keyValuePair.Key);

        foreach (Key key in keys)
        {
          if (key != null && key.ModuleNr == keyValuePair.Key)
          {
            // The stored domain key with the same DBKey takes the new values and is then written,
            // so the in-memory domain copy and the database stay alike.
            Key key_1 = keyCtl.GetDomaintProduct(key.DBKey);
            key_1.Update(key);
            keyFactory.UpdateData(key_1, key_1.DBKey);
          }
        }
        keyFactory = null;
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Loads each module's tap keys, links them to the active KeyCtl's reservoir, and adds them to
    /// the active TapKeyCtl as domain products; it runs after LoadDomainKeys.
    /// </summary>
    private void LoadDomainTapKeys()
    {
      TapKeyCtl tapKeyCtl = GetDataLoader().GetTapKeyCtl();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        TapKeyFactory tapKeyFactory = domainModulFactory.CrtTapKeyFactory(keyValuePair.Value, keyValuePair.Key);

        TapKeyReservoir tapKeyReservoir = new TapKeyReservoir();
        TapKeyCtl tapKeyCtlModule = new TapKeyCtl(tapKeyFactory, tapKeyReservoir);
        DatenEinlesen(tapKeyFactory, tapKeyCtlModule);

        tapKeyCtlModule.SetKeys(tapKeyReservoir, GetDataLoader().GetKeyCtl().GetReservoir(false));

        foreach (TapKey tapKey in tapKeyReservoir.GetSmartProducts()) {
          tapKeyCtl.AddDomaintProduct(tapKey);
        }
      }
    }

    /// <summary>
    /// Writes tap keys to the module their Key belongs to; tap keys without a Key are skipped. Each
    /// stored domain tap key is updated before its row is written.
    /// </summary>
    internal void UpdateDomainTapKeys(List<TapKey> tapKeys)
    {
      OpenModuleConnections();
      TapKeyCtl tapKeyCtl = GetDataLoader().GetTapKeyCtl();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        TapKeyFactory tapKeyFactory = domainModulFactory.CrtTapKeyFactory(keyValuePair.Value, keyValuePair.Key);

        foreach (TapKey tapKey in tapKeys)
        {
          if (tapKey.Key != null && tapKey.Key.ModuleNr == keyValuePair.Key)
          {
            TapKey tapKey_1 = tapKeyCtl.GetDomaintProduct(tapKey.Key);
            tapKey_1.Update(tapKey);
            tapKeyFactory.UpdateData(tapKey_1, tapKey_1.DBKey);
          }
        }
        tapKeyFactory = null;
      }
      CloseModuleConnections();
    }

    /// <summary>
    /// Loads each module's dedicated articles, links them to the active keys and drink articles,
    /// and adds them to the active DedicatedArticleCtl as domain products.
    /// </summary>
    private void LoadDomainDedicatedArticles()
    {
      DedicatedArticleCtl dedicatedArticleCtl = GetDataLoader().GetDedicatedArticleCtl();
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        DedicatedArticleFactory dedicatedArticlFactory = domainModulFactory.CrtDedicatedArticleFactory(keyValuePair.Value, keyValuePair.Key);

        DedicatedArticleReservoir dedicatedArticleReservoir = new DedicatedArticleReservoir();
        DedicatedArticleCtl dedicatedArticleCtlModule = new DedicatedArticleCtl(dedicatedArticlFactory, dedicatedArticleReservoir);
        DatenEinlesen(dedicatedArticlFactory, dedicatedArticleCtlModule);

        dedicatedArticleCtlModule.SetKey(dedicatedArticleReservoir, GetDataLoader().GetKeyCtl().GetReservoir(false));
        dedicatedArticleCtlModule.SetDrinkArticle(dedicatedArticleReservoir, GetDataLoader().GetDrinkArticleCtl().GetReservoir());

        foreach (DedicatedArticle dedicatedArticle in dedicatedArticleReservoir.GetSmartProducts()) {
          dedicatedArticleCtl.AddDomaintProduc(dedicatedArticle);
        }
      }
    }

    /// <summary>
    /// Loads each other module's module records and adds them to the active ModuleCtl as domain
    /// modules.
    /// </summary>
    private void LoadDomainModuls()
    {
      ModuleCtl moduleCtl = GetDataLoader().GetModuleCtl(false);
      foreach (KeyValuePair<int, SQLiteConnection> keyValuePair in ModuleConnections)
      {
        ModuleFactory moduleFactory = domainModulFactory.CrtModuleFactory(keyValuePair.Value, keyValuePair.Key);
        ModuleCtl moduleCtlDomain = new ModuleCtl(moduleFactory, new ModulReservoir());
        DatenEinlesen(moduleFactory, moduleCtlDomain);
        foreach (Module module in moduleCtlDomain.GetReservoir().GetSmartProducts()) {
          moduleCtl.AddDomainModul(module);
        }
      }
    }

    /// <summary>
    /// Loads one controller from its factory. An exception is logged twice and shown to the user,
    /// and the method returns normally, so the caller goes on with the controller as it stands.
    /// </summary>
    protected void DatenEinlesen(SmartFactory smartFactory, SmartProductCtl smartProductCtl)
    {
      try
      {
        smartFactory.LoadData(smartProductCtl);
      }
      catch (Exception ex)
      {
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Fehler " + ex.Message + " Fehler beim Einlesen der Daten:" + smartProductCtl);
        LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, ex.Message);
        System.Windows.Forms.MessageBox.Show("Fehler " + ex.Message + " Fehler beim Einlesen der Daten:" + smartProductCtl);
      }
    }

    /// <summary>
    /// Fetches the current loader from DataLoaderFactory on every call instead of keeping one.
    /// </summary>
    private DataLoader GetDataLoader()
    {
      return DataLoaderFactory.Instance.GetDataLoader();
    }
  }
}
