using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using Xunit;

namespace ObsaTra.Tests
{
    public class CanBusPanelTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static CircuitBoard AddBoard(CircuitBoardEnum kind, int busId)
        {
            CircuitBoardCtl circuitBoardCtl = Loader.GetCircuitBoardCtl();
            CircuitBoard board = circuitBoardCtl.NewCircuitBoard(kind);
            board.CanNode.ModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            board.CanNode.BusId = busId;
            Assert.True(circuitBoardCtl.Alter(board));
            return StoredBoard(busId);
        }

        private static CircuitBoard StoredBoard(int busId)
        {
            return Loader.GetCircuitBoardCtl().GetCircuitBoard(Loader.GetCanNodeCtl().GetCanNodeByBus(busId), false);
        }

        private static UcCanNode OpenPage(CircuitBoard board)
        {
            return new UcCanNode(new FormConnector(FormConnectorEnum.CAN_NODE_NO_DISPLAY, board.CanNode.DBKey), null);
        }

        [Fact]
        public void BarrelLineSetOnTheBoardPageReadsBack()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.WALLA, 30);
            UcCanNode page = OpenPage(board);
            UcCanNodeFwLine fwLine = Ui.Field<UcCanNodeFwLine>(page, "ucCanNodeFwLine");
            Ui.Field<CheckBox>(fwLine, "chkBarrelLine").Checked = true;
            Ui.Field<TextBox>(fwLine, "edtBarrelLineDescription").Text = "Keller links";
            Ui.Field<NumericUpDown>(fwLine, "edtBarrelLineCount").Value = 3;
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            CircuitBoard stored = StoredBoard(30);
            CircuitBoardFactory factory = (CircuitBoardFactory)Loader.GetCircuitBoardCtl().GetFactory();
            Assert.True(stored.HasFwLine());
            Assert.Equal("Keller links", factory.GetBarrelSwitcherLineText(stored));
            Assert.Equal(3, factory.GetBarrelSwitcherLineCount(stored));
        }

        [Fact]
        public void BaseLoadSwitcherSettingsSetOnTheBoardPageReadBack()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.BASE_LOAD_SWITCHER, 31);
            UcCanNode page = OpenPage(board);
            UcCanNodeBaseLoadSwitcher panel = Ui.Field<UcCanNodeBaseLoadSwitcher>(page, "ucCanNodeBaseLoadSwitcher");
            Ui.Field<NumericUpDown>(panel, "edtBaseLoadNumber").Value = 3;
            Ui.Field<NumericUpDown>(panel, "edtMaxAllowedActive").Value = 2;
            Ui.Field<NumericUpDown>(panel, "edtDrainTimeSeconds").Value = 12.5m;
            page.SaveData(null, EventArgs.Empty);

            DataLoaderFactory.Instance.Reload();
            BaseLoadSwitcher stored = Loader.GetBaseLoadSwitcherCtl().GetBaseLoadSwitcher(StoredBoard(31).CanNode);
            Assert.Equal(3, stored.BaseLoadNumber);
            Assert.Equal(2, stored.MaxAllowedActive);
            Assert.Equal(125, stored.DrainTimeSeconds10);
        }

        [Fact]
        public void ACleanerBoardFilledToTheRangeMaximumShowsItsVolume()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MAX_CLEANER, 33);
            FlowCounter flowCounter = new FlowCounter(board.CanNode.ModuleNr) { Number = 1, ImpulsesPerLiter = 7000 };
            flowCounter.SetCanNode(board.CanNode);
            Assert.True(Loader.GetFlowCounterCtl().Insert(flowCounter));
            Loader.GetMaxCleanerCtl().GetOrCreate(board.CanNode);
            Loader.GetMaxCleanerCtl().SetFillContainerImpulses(board.CanNode, 100000);

            UcCanNode page = OpenPage(board);
            NumericUpDown liters = Ui.Field<NumericUpDown>(Ui.Field<UcCanNodeMaxCleaner>(page, "ucCanNodeMaxCleaner"), "edtFillContainerLiters");
            Assert.True(liters.Enabled);
            Assert.Equal(liters.Maximum, liters.Value);
        }

        [Fact]
        public void DeviceObjectsSetInTheParameterDialogReadBack()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MAX_CLEANER, 32);
            using (FrmCanNodeObjectsParams form = new FrmCanNodeObjectsParams(board))
            {
                Ui.WhenShown<FrmCanNodeObjectsParams>(f =>
                {
                    TableLayoutPanel table = Ui.Field<TableLayoutPanel>(f, "tableLayoutPanel1");
                    ((CheckBox)table.Controls["chkParam1"]).Checked = true;
                    table.Controls["nmParam1"].Text = "45";
                    ((CheckBox)table.Controls["chkParam12"]).Checked = true;
                    ((ComboBox)table.Controls["drpValue12"]).SelectedIndex = (int)LyeTypeEnum.AUTOMATIC_LYE_TANK;
                    Ui.Click(f, "btnSave");
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }

            DataLoaderFactory.Instance.Reload();
            CanNode canNode = Loader.GetCanNodeCtl().GetCanNodeByBus(32);
            var stored = Loader.GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNodeId == canNode.Id);
            Assert.Equal(2, stored.Count);
            Assert.Equal(45, stored.Single(x => x.ObjectIndex == (int)ObjectIndexEnum.SAFETY_TIME_WATER).Value);
            Assert.Equal((int)LyeTypeEnum.AUTOMATIC_LYE_TANK, stored.Single(x => x.ObjectIndex == (int)ObjectIndexEnum.FUNCTION_LYE_CLEANING).Value);
        }

        [Fact]
        public void ADeviceObjectUncheckedAndCheckedAgainInTheParameterDialogKeepsItsValue()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = AddBoard(CircuitBoardEnum.MAX_CLEANER, 33);
            Func<Action<TableLayoutPanel>, DialogResult> dialog = edit =>
            {
                using (FrmCanNodeObjectsParams form = new FrmCanNodeObjectsParams(board))
                {
                    Ui.WhenShown<FrmCanNodeObjectsParams>(f =>
                    {
                        edit(Ui.Field<TableLayoutPanel>(f, "tableLayoutPanel1"));
                        Ui.Click(f, "btnSave");
                    });
                    return form.ShowDialog();
                }
            };
            Assert.Equal(DialogResult.OK, dialog(table =>
            {
                ((CheckBox)table.Controls["chkParam1"]).Checked = true;
                table.Controls["nmParam1"].Text = "45";
            }));
            Assert.Equal(DialogResult.OK, dialog(table =>
            {
                ((CheckBox)table.Controls["chkParam1"]).Checked = false;
                ((CheckBox)table.Controls["chkParam1"]).Checked = true;
            }));

            DataLoaderFactory.Instance.Reload();
            CanNode canNode = Loader.GetCanNodeCtl().GetCanNodeByBus(33);
            CanNodeObject stored = Assert.Single(Loader.GetCanNodeObjectCtl().GetReservoir().GetSmartProducts(canNode.ModuleNr).FindAll(x => x.CanNodeId == canNode.Id));
            Assert.Equal(45, stored.Value);
        }

        [Fact]
        public void AWallaBoardMadeOnItsPageShowsItsBarrelLinePanelSavesItsKegSwitchAndTakesItAndItsCleanerConfigAlongWhenDeleted()
        {
            MainWindow.Run(frmMain =>
            {
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                object footer = Ui.Field<object>(page, "ucSaveCancelDelete");
                Ui.Click(footer, "btnNewEntry");
                ComboBox kind = Ui.Field<ComboBox>(page, "drpCircuitBoard");
                kind.SelectedItem = kind.Items.Cast<SelectorItem>().Single(x => x.Id == (int)CircuitBoardEnum.WALLA);
                UcCanNodeFwLine fwLine = Ui.Field<UcCanNodeFwLine>(page, "ucCanNodeFwLine");
                ComboBox kegType = Ui.Field<ComboBox>(fwLine, "cmbxKegSwitcherTypeChoice");
                kegType.SelectedIndex = (int)KegSwitcherTypeChoice.Tank;
                Ui.Click(footer, "btnSave");

                Assert.True(fwLine.Visible);
                Assert.Equal((int)KegSwitcherTypeChoice.Tank, kegType.SelectedIndex);
                Ui.WhenShown<FrmSelect>(f =>
                {
                    Ui.Field<NumericUpDown>(f.Controls.OfType<UcKegSwitch>().Single(), "nmThreshold").Value = 7;
                    f.Controls.OfType<UcSaveExit>().Single().btnSave.PerformClick();
                });
                Ui.Click(fwLine, "btnEdtKegSwitch");
                SmartUserControl cleanerPage = MainWindow.Open(frmMain, FormConnectorEnum.AUTOCLEANING_CONFIG);
                Ui.Click(Ui.Field<object>(cleanerPage, "ucSaveCancelDelete"), "btnNewEntry");
                Ui.Field<TextBox>(cleanerPage, "edtAquastopAmountWaterL").Text = "30";
                Ui.Click(Ui.Field<object>(cleanerPage, "ucSaveCancelDelete"), "btnSave");

                DataLoaderFactory.Instance.Reload();
                CanNode canNode = Loader.GetCanNodeCtl().GetReservoir().GetSmartProducts(DataLoaderFactory.Instance.GetActiveModuleNr()).Single(x => !x.IsMainModule());
                KegSwitcher kegSwitcher = Loader.GetKegSwitcherCtl().GetKegSwitch(canNode);
                Assert.Equal(new object[] { (int)CanNodeTypeEnum.BARREL_SWITCHER, KegSwitcherTypeChoice.Tank, 7 },
                    new object[] { canNode.Type, kegSwitcher.TypeChoice, kegSwitcher.PressureSensorSwitchingThreshold });
                Assert.Contains(1, Loader.GetCanFailureInputCtl().GetCanFailureInputs(canNode).Select(x => x.Number));
                Assert.Single(Loader.GetCanSensorCtl().GetCanSensor(canNode));
                Assert.Single(Loader.GetAutoCleanerConfigCtl().GetReservoir().GetSmartProducts());

                page = MainWindow.Open(frmMain, FormConnectorEnum.CAN_NODE_NO_DISPLAY);
                SscButtonMenue menu = Ui.Field<Panel>(frmMain, "pnlSscButton").Controls.OfType<SscButtonMenue>().Single();
                menu.SelectSscButton(menu.GetButtons().Single(b => !((CircuitBoard)b.SscButtonData.SmartProduct).CanNode.IsMainModule()));
                using (Ui.AnswerMessageBoxes(DialogResult.Yes))
                {
                    Ui.Click(Ui.Field<object>(page, "ucSaveCancelDelete"), "btnDelete");
                }
                DataLoaderFactory.Instance.Reload();
                Assert.Empty(Loader.GetKegSwitcherCtl().GetReservoir().GetSmartProducts());
                Assert.Equal(new[] { 0, 0, 0 }, new[] { Loader.GetCanFailureInputCtl().GetReservoir().GetSmartProducts().Count,
                    Loader.GetCanSensorCtl().GetReservoir().GetSmartProducts().Count, Loader.GetAutoCleanerConfigCtl().GetReservoir().GetSmartProducts().Count });
                cleanerPage = MainWindow.Open(frmMain, FormConnectorEnum.AUTOCLEANING_CONFIG);
                Assert.True(Ui.Field<UcSaveCancelDelete>(cleanerPage, "ucSaveCancelDelete").btnNewEntry.Visible);
            });
        }
    }
}
