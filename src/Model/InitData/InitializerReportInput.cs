/*
 * Gives CanFailureInput objects their starting values. FirstInit sets fixed defaults. NextInit
 * copies the values of a template object and, only for an input whose Id is Int32.MinValue, sets
 * its text from the CAN node. Both then derive the repeat interval from the severity.
 * ForecastNextCanNode picks the next free input number on the input's current circuit board, or
 * else moves it to the first board in the module that has a free input.
 */
using System;
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.InitData
{
  internal class InitializerReportInput : InitializerSmartProduct
  {
    /// <summary>
    /// This is fetched when the initializer is constructed, so the data loader must already provide
    /// its circuit board controller by then.
    /// </summary>
    private CircuitBoardCtl circuitBoardCtl = DataLoaderFactory.Instance.GetDataLoader().GetCircuitBoardCtl();

    internal override void FirstInit(SmartProduct smartProduct)
    {
      CanFailureInput canReportInput = smartProduct as CanFailureInput;

      canReportInput.DisplayIds = "0";
      canReportInput.RepeatIntervalSeconds = 300;
      canReportInput.DelaySeconds = 0;
      canReportInput.Severity = ServertyEnum.INFO;
      canReportInput.Text = "";
      canReportInput.LockWhenActive = LockWhenActiveEnum.NO_BAN;
      // This replaces the 300 set above; with INFO severity it comes to the same 300.
      InitRepeatIntervalSeconds(canReportInput);
    }

    internal override void NextInit(SmartProduct smartProduct, SmartProduct initData)
    {
      CanFailureInput canReportInput = smartProduct as CanFailureInput;
      CanFailureInput initPara = initData as CanFailureInput;

      canReportInput.Update(initPara, true);

      // Only an input with Id Int32.MinValue has its text set here; other inputs keep the text
      // copied from the template.
      if (canReportInput.Id == Int32.MinValue)
      {
        if (canReportInput.CanNode != null && canReportInput.CanNode.Type == (int)CanNodeTypeEnum.BARREL_SWITCHER)
        {
          // A barrel switcher node passes its description on as the input's text.
          canReportInput.Text = canReportInput.CanNode.Description;
        }
        else
        {
          canReportInput.Text = "";
        }
      }

      // The interval copied from the template is replaced by the one derived from the severity.
      InitRepeatIntervalSeconds(canReportInput);
    }

    internal override void InitUpdate(SmartProduct oldInit, SmartProduct newInit)
    {
      CanFailureInput canReportInput = oldInit as CanFailureInput;
      CanFailureInput initCanReportInput = newInit as CanFailureInput;
      canReportInput.Update(initCanReportInput, true);
    }


    internal void InitRepeatIntervalSeconds(CanFailureInput canReportInput)
    {
      // ERROR gives 900 seconds, WARNING gives 3600 seconds, and any other severity gives 300
      // seconds.
      switch (canReportInput.Severity)
      {
        case ServertyEnum.ERROR:
          {
            canReportInput.RepeatIntervalSeconds = 900;
          }
          break;

        case ServertyEnum.WARNING:
          {
            canReportInput.RepeatIntervalSeconds = 3600;
          }
          break;

        default:
          {
            canReportInput.RepeatIntervalSeconds = 300;
          }
          break;
      }
    }

    internal void ForecastNextCanNode(CanFailureInput canReportInput)
    {
      CircuitBoard circuitBoard = circuitBoardCtl.GetCircuitBoard(canReportInput.CanNode, false);
      if (circuitBoard == null)
      {
        // When the current node has no board, the first board in the module with a free input is
        // used, and the search starts at number 1.
        circuitBoard = circuitBoardCtl.GetFirstAvailableCanFailureInputCircuitBoard(canReportInput.ModuleNr);
        if (circuitBoard == null)
        {
          // es kann im Modul kein CanFailureInput angelegt werden
          return;
        }

        canReportInput.SetCanNode(circuitBoard.CanNode);
        canReportInput.Number = GetNumberAvailable(circuitBoard.GetCanFailureInputAvailable(canReportInput.Number), 1);
      }
      else
      {
        canReportInput.Number = GetNumberAvailable(circuitBoard.GetCanFailureInputAvailable(canReportInput.Number), canReportInput.Number + 1);
        // The code treats 0 as "no further free number on this board" and moves to the next board
        // with room; if there is none, Number stays 0.
        if (canReportInput.Number == 0)
        {
          circuitBoard = circuitBoardCtl.GetFirstAvailableCanFailureInputCircuitBoard(canReportInput.ModuleNr);
          if (circuitBoard != null)
          {
            canReportInput.SetCanNode(circuitBoard.CanNode);
            canReportInput.Number = GetNumberAvailable(circuitBoard.GetCanFailureInputAvailable(canReportInput.Number), 1);
          }
        }
      }
    }

    internal override SmartProduct Clone(SmartProduct smartProduct)
    {
      return CanFailureInput.Clone(smartProduct as CanFailureInput);
    }
  }
}
