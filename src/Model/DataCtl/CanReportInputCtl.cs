/*
 * Controller for CanFailureInput objects, which its reservoir keeps in lists per module. After
 * loading, SetCanNodes and SetSignalingValve replace the key-only CAN node and valve references
 * with the instances held in the node and valve reservoirs, so those reservoirs must be filled
 * first. The query methods filter a module's list by node key or by bus id and input number.
 * RemoveDisplay edits the comma-separated DisplayIds text of each input and writes every input it
 * touches back through Update.
 */
using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.InitData;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
  public partial class CanFailureInputCtl : SmartProductCtl
  {
    public CanFailureInputCtl(CanFailureInputFactory smartFactory, CanFailureInputReservoir smartReservoir)
    {
      SetReservoir(smartReservoir);
      SetFactory(smartFactory);
    }

    internal CanFailureInputReservoir GetReservoir()
    {
      // The "as" cast yields null if the stored reservoir is of another type, and every method
      // below would then throw.
      return smartReservoir as CanFailureInputReservoir;
    }

    internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
    {
      foreach (Int16 moduleNr in GetReservoir().GetModuleNumbers())
      {
        foreach (CanFailureInput canReportInput in GetReservoir().GetSmartProducts(moduleNr))
        {
          if (canReportInput.CanNode != null)
          {
            // The factory gives each input a node object that holds only its key; this swaps it
            // for the shared instance from the node reservoir, passing the placeholder as the
            // second argument.
            canReportInput.SetCanNode(canNodeReservoir.GetSmartProduct(canReportInput.CanNode.DBKey, canReportInput.CanNode));
          }
          else
          {
            // An input without a node reference is only logged and stays without a node.
            LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "CanFailureInputCtl.SetCanNodes: CanNode konnte nicht geladen werden", canReportInput);
          }
        }
      }
    }

    internal void SetSignalingValve(ValveReservoir valveReservoir)
    {
      foreach (Int16 moduleNr in GetReservoir().GetModuleNumbers())
      {
        foreach (CanFailureInput canReportInput in GetReservoir().GetSmartProducts(moduleNr))
        {
          if (canReportInput.SignalingValve != null)
          {
            // An empty valve key means no signaling valve is assigned, so the placeholder is
            // dropped.
            if (canReportInput.SignalingValve.DBKey.IsEmpty)
            {
              canReportInput.SetSignalingValve(null);
            }
            else
            {
              // If the lookup fails, the placeholder stays on the input and only an error is
              // logged.
              Valve valve = valveReservoir.GetSmartProduct(canReportInput.SignalingValve.DBKey, true);
              if (valve == null)
              {
                // The log entry carries an SQL statement that clears the reference, plus the
                // connection string of the module's configuration database.
                LogWriter.Instance.LogErrorAndSolution(MessageType.ERROR_SERIOUS, "CanFailureInputCtl.SetSignalingValve: Valve " + canReportInput.SignalingValve.DBKey.Description + " konnte nicht geladen werden",
                  "UPDATE CanFailureInputs SET signalingValveId  = NULL WHERE valveId =" + canReportInput.SignalingValve.DBKey.Key1.KeyInt32,
                  smartFactory.GetConnectionString(canReportInput.ModuleNr, DbId.CONFIG_MODULE));
              }
              else
              {
                canReportInput.SetSignalingValve(valve);
              }
            }
          }
        }
      }
    }

    internal List<CanFailureInput> GetCanFailureInputs(CanNode canNode)
    {
      if (canNode == null)
      {
        return new List<CanFailureInput>();
      }

      // Only inputs in the node's own module are searched, and inputs without a node never match.
      return GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey));
    }

    internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
    {
      LogWriter.Instance.Log(MessageType.BASIC, "Start löschen CanFailureInput ", smartProduct);
      // The cast throws an InvalidCastException for any other product type.
      CanFailureInput canFailureInput = (CanFailureInput)smartProduct;
      return base.Delete(canFailureInput, preReporting);
    }

    internal CanFailureInput GetCanFailureInputByBus(Int16 modulNr, Int32 busId, int number)
    {
      // Returns the first match or null, and inputs without a node are skipped.
      return GetReservoir().GetSmartProducts(modulNr).Find(x => x.CanNode != null && x.CanNode.BusId == busId && x.Number == number && x.ModuleNr == modulNr);
    }

    internal void RemoveDisplay(Int16 moduleNr, CanDisplay canDisplay)
    {
      // Without a display node there is no id to remove.
      if (canDisplay == null || canDisplay.CanNode == null)
      {
        return;
      }

      foreach (CanFailureInput canFailureInput in GetReservoir().GetSmartProducts(moduleNr))
      {
        // "-1" stands for an empty display list, so those inputs and inputs with null are left
        // alone.
        if (canFailureInput.DisplayIds != null && !canFailureInput.DisplayIds.Equals("-1"))
        {
          String[] displayIds = canFailureInput.DisplayIds.Split(',');
          List<String> ids = new List<string>();

          foreach (String displayId in displayIds)
          {
            // Ids are compared as text: removing node 7 from "3,7,12" leaves "3,12", and removing
            // the only id gives "-1".
            if (displayId != canDisplay.CanNode.Id.ToString())
            {
              ids.Add(displayId);
            }
          }

          canFailureInput.DisplayIds = (ids.Count > 0) ? String.Join(",", ids) : "-1";

          // Every input with a display list is written back, even when its list did not contain
          // the id.
          Update(canFailureInput, canFailureInput.DBKey);
        }
      }
    }
  }
}
