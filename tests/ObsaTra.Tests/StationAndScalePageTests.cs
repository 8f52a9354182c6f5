using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.GeraeteUndKassen;
using ObsaTra.Formulare.SmartButton;
using ObsaTra.Formulare.Stammdaten.Scales;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using Xunit;

namespace ObsaTra.Tests
{
    public class StationAndScalePageTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static T NewPage<T>(FormConnectorEnum formConnectorEnum) where T : SmartUserControl
        {
            return DeviceTests.NewEntryPage(c =>
            {
                c.ResetButtonMenue(new SscButtonMenue(formConnectorEnum.ToString()));
                return (T)UserControlFactory.CreateButtonMenueUserControl(c, null);
            }, formConnectorEnum);
        }

        private static CircuitBoard NewScaleBoard(int busId)
        {
            CircuitBoardCtl circuitBoardCtl = Loader.GetCircuitBoardCtl();
            CircuitBoard board = circuitBoardCtl.NewCircuitBoard(CircuitBoardEnum.SCALE_MODULE_6610);
            board.CanNode.ModuleNr = 1;
            board.CanNode.BusId = busId;
            Assert.True(circuitBoardCtl.Alter(board));
            return circuitBoardCtl.GetCircuitBoard(Loader.GetCanNodeCtl().GetCanNodeByBus(1, busId), true);
        }

        private static Valve AddValve(ValveTypeEnum type, int busId, int number)
        {
            CircuitBoardCtl circuitBoardCtl = Loader.GetCircuitBoardCtl();
            CircuitBoard board = circuitBoardCtl.NewCircuitBoard(CircuitBoardEnum.MULTI_KOMBI_12);
            board.CanNode.ModuleNr = 1;
            board.CanNode.BusId = busId;
            Assert.True(circuitBoardCtl.Alter(board));
            Valve valve = new Valve(1) { Name = "V" + number, Number = number, Type = type };
            valve.SetCanNode(Loader.GetCanNodeCtl().GetCanNodeByBus(1, busId));
            Assert.True(Loader.GetValveCtl().Insert(valve));
            return valve;
        }

        [Fact]
        public void ScalePageSavesTheScaleOnItsBoardAndNumber()
        {
            Configurations.CreateAndOpen();
            NewScaleBoard(20);
            CircuitBoard board = NewScaleBoard(21);
            using (UcScales page = NewPage<UcScales>(FormConnectorEnum.SCALES))
            {
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpMode"), (int)ScaleModeEnum.CONTAINER);
                Ui.Field<ComboBox>(page, "drpCanMember").SelectedItem = board;
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpCircuitBoardNo"), 1);
                Ui.Field<TextBox>(page, "edtName").Text = "Waage Fass";
                Ui.Field<TextBox>(page, "nmDriftLimitMl").Text = "250";
                Ui.Field<TextBox>(page, "nmCapacity").Text = "5000";
                Ui.Field<TextBox>(page, "edtUnit").Text = "kg";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Scale stored = Assert.Single(Loader.GetScaleCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Waage Fass", stored.Name);
            Assert.Equal(ScaleModeEnum.CONTAINER, stored.Mode);
            Assert.Equal(21, stored.CanNode.BusId);
            Assert.Equal(1, stored.Number);
            Assert.Equal(250, stored.DriftLimitMl);
            Assert.Equal(5000, stored.Capacity);
            Assert.Equal("kg", stored.Unit);
        }

        [Fact]
        public void ScaleDoorSensorPageSavesTheSensorOnItsBoardAndNumber()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = NewScaleBoard(22);
            using (UcScaleDoorSensor page = NewPage<UcScaleDoorSensor>(FormConnectorEnum.SCALE_DOOR_SENSORS))
            {
                Ui.Field<ComboBox>(page, "drpScaleDoorSensorCanNode").SelectedItem = board;
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpScaleDoorSensorCanNodeNumber"), 2);
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            ScaleDoorSensor stored = Assert.Single(Loader.GetScaleDoorSensorCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal(22, stored.CanNode.BusId);
            Assert.Equal(2, stored.Number);
        }

        [Fact]
        public void ScaleDoorPageSavesTheDoorWithItsModeAndSensor()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = NewScaleBoard(23);
            ScaleDoorSensor sensor = new ScaleDoorSensor(board.CanNode, 1);
            Assert.True(Loader.GetScaleDoorSensorCtl().Insert(sensor));
            Valve valve = AddValve(ValveTypeEnum.POWER_LOCKED, 30, 3);
            using (UcScaleDoor page = NewPage<UcScaleDoor>(FormConnectorEnum.SCALE_DOORS))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Kühlraum";
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpWorkMode"), (int)ScaleDoorWorkModeEnum.IMMEDIATELY);
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpValve"), valve.Id);
                ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
                locks.SelectedItem = locks.Items.Cast<LockDisplayLock>().First(l => l.IsMainLock());
                ComboBox sensors = Ui.Field<ComboBox>(page, "drpSensor");
                sensors.SelectedItem = sensors.Items.Cast<SelectorItem>().First(i => ((ScaleDoorSensor)i.Tag).Number == 1);
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            ScaleDoor stored = Assert.Single(Loader.GetScaleDoorCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Kühlraum", stored.Description);
            Assert.Equal(ScaleDoorWorkModeEnum.IMMEDIATELY, stored.Mode);
            Assert.Equal(23, stored.ScaleDoorSensor.CanNode.BusId);
            Assert.Equal(1, stored.ScaleDoorSensor.Number);
            Assert.Equal(3, stored.Valve.Number);
            Assert.True(stored.LockDisplayLock.IsMainLock());
        }

        [Fact]
        public void ScannerPageSavesTheScannerWithItsSerialInterface()
        {
            Configurations.CreateAndOpen();
            using (UcScanner page = NewPage<UcScanner>(FormConnectorEnum.SCANNER))
            {
                ComboBox ports = Ui.Field<ComboBox>(page, "drpSerialInterface");
                Ui.Field<TextBox>(page, "edtDescription").Text = "Scanner Theke";
                DeviceTests.Select(ports, (int)SerialInterfacePortEnum.TAP_DISPLAY_5);
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpBaudrate"), 38400);
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Scanner stored = Assert.Single(Loader.GetScannerCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Scanner Theke", stored.Description);
            Assert.Equal((int)SerialInterfacePortEnum.TAP_DISPLAY_5, stored.SerialInterface.Port);
            Assert.Equal(38400, stored.SerialInterface.Baud);
        }

        [Fact]
        public void ANewKeyInputScannerCreatesTheMissingKeyOfItsKeyNodeNumber()
        {
            Configurations.CreateAndOpen();
            CanNode display = new CanNode(1) { BusId = 40, Type = (int)CanNodeTypeEnum.DISPLAY_MODULE, Description = "Display 40" };
            Assert.True(Loader.GetCanNodeCtl().Insert(display));
            DrinkArticle article = new DrinkArticle { Plu = 9, Name = "Pils" };
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            using (Ui.AnswerMessageBoxes(DialogResult.OK))
            using (UcScanner page = NewPage<UcScanner>(FormConnectorEnum.SCANNER))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Tastenscanner";
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpSerialInterface"), (int)SerialInterfacePortEnum.TAP_DISPLAY_5);
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpScannerTyp"), (int)ScannerTypeEnum.BUTTON_INPUT);
                Ui.Field<TextBox>(page, "edtPrefixKeyNr").Text = "40.5";
                Ui.WhenShown<FrmSelectArticle>(f =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(Ui.Field<UcSelectArtikel>(f, "ucSelectArtikel"), "dbgrdArticleAvailable");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DrinkArticle)r.DataBoundItem).Name == "Pils").Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Ui.Click(f, "btnOk");
                });
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Key key = Loader.GetKeyCtl().GetKey(1, 40, 5);
            Assert.NotNull(key);
            Assert.Equal(9, key.DrinkArticle?.Plu);
        }

        [Fact]
        public void PouringDevicePageSavesTheDeviceWithItsTimingsAndCupDefaults()
        {
            Configurations.CreateAndOpen();
            using (UcPouringDevice page = NewPage<UcPouringDevice>(FormConnectorEnum.PORTIONING))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Portionierer";
                Ui.Field<TextBox>(page, "nmStartDelayMs").Text = "150";
                Ui.Field<TextBox>(page, "nmHeelCorrectionMs").Text = "40";
                Ui.Field<TextBox>(page, "nmPauseMs").Text = "300";
                Ui.Field<TextBox>(page, "nmPouringDefault40").Text = "2500";
                Ui.Field<CheckBox>(page, "chkAeration").Checked = true;
                ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
                locks.SelectedItem = locks.Items.Cast<LockDisplayLock>().First(l => l.IsMainLock());
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            PouringDevice stored = Assert.Single(Loader.GetPouringDeviceCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Portionierer", stored.Device.Description);
            Assert.Equal(150, stored.StartDelayMs);
            Assert.Equal(40, stored.HeelCorrectionMs);
            Assert.Equal(300, stored.PauseMs);
            Assert.True(stored.Aeration);
            Assert.Equal(2500, Loader.GetPouringDefaultsCtl().GetReservoir().GetSmartProduct(new DBKey(1, 40), true).Milliseconds);
        }
        [Fact]
        public void TiltingStationPageSavesANewStationWithItsPreselectedValve()
        {
            Configurations.CreateAndOpen();
            AddValve(ValveTypeEnum.ACTUATOR, 31, 1);
            using (UcTiltingStation page = NewPage<UcTiltingStation>(FormConnectorEnum.TILTING_STATION))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Kippstation";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            TiltingStation stored = Assert.Single(Loader.GetTiltingStationCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal(1, stored.Valve?.Number);
        }

        [Fact]
        public void TiltingStationPageSavesTheStationWithItsValveAndDescentValve()
        {
            Configurations.CreateAndOpen();
            AddValve(ValveTypeEnum.ACTUATOR, 31, 1);
            AddValve(ValveTypeEnum.ACTUATOR, 32, 2);
            using (UcTiltingStation page = NewPage<UcTiltingStation>(FormConnectorEnum.TILTING_STATION))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Kippstation";
                Ui.Field<TextBox>(page, "nmStartDelayMs").Text = "700";
                Ui.Field<TextBox>(page, "nmDeactivationPercent").Text = "80";
                ComboBox valves = Ui.Field<ComboBox>(page, "drpValve");
                valves.SelectedItem = valves.Items.Cast<Valve>().First(v => v.Number == 2);
                ComboBox descentValves = Ui.Field<ComboBox>(page, "drpDescentValve");
                descentValves.SelectedItem = descentValves.Items.Cast<Valve>().First(v => v.Number == 1);
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            TiltingStation stored = Assert.Single(Loader.GetTiltingStationCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Kippstation", stored.Description);
            Assert.Equal(700, stored.StartDelayMs);
            Assert.Equal(80, stored.DeactivationPercent);
            Assert.Equal(2, stored.Valve.Number);
            Assert.Equal(1, stored.DescentValve.Number);
        }

        [Fact]
        public void CodeCapPageSavesTheDeviceWithItsScannerValveAndLock()
        {
            Configurations.CreateAndOpen();
            Valve valve = AddValve(ValveTypeEnum.CODE_CAP, 33, 4);
            Scanner scanner = new Scanner(1) { Description = "Scanner Kappe" };
            scanner.SetSerialInterface(Loader.GetSerialInterfaceCtl().GetOrCreateDefault(1, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER, 104), InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER);
            Assert.True(Loader.GetScannerCtl().SaveWithSerialInterface(scanner, true));
            using (UcCodeCap page = NewPage<UcCodeCap>(FormConnectorEnum.CODE_CAP))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Codekappe";
                Ui.Field<TextBox>(page, "nmOnIntervalMs").Text = "400";
                Ui.Field<TextBox>(page, "nmOffIntervalMs").Text = "900";
                Ui.Field<ComboBox>(page, "drpValve").SelectedItem = Ui.Field<ComboBox>(page, "drpValve").Items.Cast<Valve>().Single(v => v.Number == 4);
                Ui.Field<ComboBox>(page, "drpScanner").SelectedItem = Ui.Field<ComboBox>(page, "drpScanner").Items.Cast<Scanner>().Single();
                ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
                locks.SelectedItem = locks.Items.Cast<LockDisplayLock>().First(l => l.IsMainLock());
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            CodeCapDevice stored = Assert.Single(Loader.GetCodeCapDeviceCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Codekappe", stored.Description);
            Assert.Equal(400, stored.OnIntervalMs);
            Assert.Equal(900, stored.OffIntervalMs);
            Assert.Equal(4, stored.Valve.Number);
            Assert.Equal("Scanner Kappe", stored.Scanner.Description);
            Assert.True(stored.LockDisplayLock.IsMainLock());
        }

        [Fact]
        public void SideUpStationPageSavesTheStationWithTheKeysAddedToIt()
        {
            Configurations.CreateAndOpen();
            CanNode display = new CanNode(1) { BusId = 40, Type = (int)CanNodeTypeEnum.DISPLAY_MODULE, Description = "Display 40" };
            Assert.True(Loader.GetCanNodeCtl().Insert(display));
            Key key = Loader.GetKeyCtl().CreateNewKey(2, display, KeyTypeEnum.TAP);
            Assert.True(Loader.GetKeyCtl().Insert(key));
            using (UcSideUpStation page = NewPage<UcSideUpStation>(FormConnectorEnum.SIDE_UP_STATION))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Seitenstation";
                ComboBox keys = Ui.Field<ComboBox>(page, "drpKey");
                keys.SelectedItem = keys.Items.Cast<Key>().Single(k => k.DBKey.Equals(key.DBKey));
                Ui.Click(page, "btnAddKey");
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            SideUpStation stored = Assert.Single(Loader.GetSideUpStationCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Seitenstation", stored.Description);
            SideUpKey storedKey = Assert.Single(Loader.GetSideUpKeyCtl().GetSideUpKeys(stored));
            Assert.Equal(key.DBKey, storedKey.Key.DBKey);
        }

        [Fact]
        public void SelfserviceRemotePointPageSavesTheRemotePoint()
        {
            Configurations.CreateAndOpen();
            using (UcSelfserviceRemotePoint page = NewPage<UcSelfserviceRemotePoint>(FormConnectorEnum.SELFSERVICE_REMOTE_POINT))
            {
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpType"), (int)SelfserviceRemotePointEnum.IBELSA);
                Ui.Field<TextBox>(page, "edtDescription").Text = "Hotel";
                Ui.Field<TextBox>(page, "edtAddress").Text = "10.0.0.9";
                Ui.Field<TextBox>(page, "edtUser").Text = "bar";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            SelfserviceRemotePoint stored = Assert.Single(Loader.GetSelfserviceRemotePointCtl().GetReservoir().GetSmartProducts());
            Assert.Equal(SelfserviceRemotePointEnum.IBELSA, stored.Type);
            Assert.Equal("Hotel", stored.Description);
            Assert.Equal("10.0.0.9", stored.Address);
            Assert.Equal("bar", stored.User);
        }

        [Fact]
        public void SelfservicePointPageSavesThePointWithItsScannerAndRemotePoint()
        {
            Configurations.CreateAndOpen();
            Scanner scanner = new Scanner(1) { Description = "Scanner SB" };
            scanner.SetSerialInterface(Loader.GetSerialInterfaceCtl().GetOrCreateDefault(1, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER, 106), InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER);
            Assert.True(Loader.GetScannerCtl().SaveWithSerialInterface(scanner, true));
            SelfserviceRemotePoint remotePoint = new SelfserviceRemotePoint(0, int.MinValue, SelfserviceRemotePointEnum.SSA_SERVICE) { Description = "Zentrale" };
            Assert.True(Loader.GetSelfserviceRemotePointCtl().Insert(remotePoint));
            using (UcSelfservicePoint page = NewPage<UcSelfservicePoint>(FormConnectorEnum.SELFSERVICE_POINT))
            {
                Ui.Field<ComboBox>(page, "drpScanner").SelectedItem = Ui.Field<ComboBox>(page, "drpScanner").Items.Cast<Scanner>().Single();
                Ui.Field<ComboBox>(page, "drpRemotePoint").SelectedItem = Ui.Field<ComboBox>(page, "drpRemotePoint").Items.Cast<SelfserviceRemotePoint>().Single();
                DeviceTests.Select(Ui.Field<ComboBox>(page, "drpPointType"), (int)ServicePointType.BRIDGE);
                Ui.Field<TextBox>(page, "edtParameters").Text = "p=1";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            SelfservicePoint stored = Assert.Single(Loader.GetSelfservicePointCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Scanner SB", stored.Scanner.Description);
            Assert.Equal("Zentrale", stored.SelfserviceRemotePoint.Description);
            Assert.Equal(ServicePointType.BRIDGE, stored.PointType);
            Assert.Equal("p=1", stored.Parameters);
        }

        [Fact]
        public void OpenCargoPageSavesTheContainerScalePool()
        {
            Configurations.CreateAndOpen();
            using (UcScaleOpenCargo page = NewPage<UcScaleOpenCargo>(FormConnectorEnum.OPEN_CARGO))
            {
                Ui.Field<TextBox>(page, "edtName").Text = "Fasspool";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            ContainerScalePool stored = Assert.Single(Loader.GetContainerScalePoolCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Fasspool", stored.Name);
        }

        [Fact]
        public void GeneralCargoPageSavesTheScalesPiecesKeyWithItsArticle()
        {
            Configurations.CreateAndOpen();
            CircuitBoard board = NewScaleBoard(24);
            Scale scale = new Scale(1, int.MinValue) { Mode = ScaleModeEnum.GENERAL_CARGO, Number = 1, Name = "Stückgut" };
            scale.SetCanNode(board.CanNode);
            Assert.True(Loader.GetScaleCtl().Insert(scale));
            DrinkArticle article = new DrinkArticle { Plu = 31, Name = "Flasche" };
            article.SetState(DrinkArticleStateEnum.KNOWN);
            Assert.True(Loader.GetDrinkArticleCtl().Insert(article));
            FormConnector parent = new FormConnector(FormConnectorEnum.GENERAL_CARGO);
            parent.ResetButtonMenue(new SscButtonMenue(FormConnectorEnum.GENERAL_CARGO.ToString()));
            FormConnector connector = FormConnector.CreateFormConnector(parent, FormConnectorEnum.GENERAL_CARGO, scale, parent.SscButtonMenue);
            using (UcScaleGeneralCargo page = (UcScaleGeneralCargo)UserControlFactory.CreateButtonMenueUserControl(connector, null))
            {
                Ui.WhenShown<FrmSelectArticle>(f => Ui.Click(f, "btnOk"));
                Ui.Click(page, "cmdSelectDrinkArticle");
                Ui.Field<TextBox>(page, "edtDescription").Text = "Flaschen";
                Ui.Field<CheckBox>(page, "chkStaffAllowed").Checked = true;
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Key stored = Loader.GetKeyCtl().GetKey(Assert.Single(Loader.GetScaleCtl().GetReservoir().GetSmartProducts(1)));
            Assert.Equal(KeyTypeEnum.PIECES, stored.Type);
            Assert.Equal("Flasche", stored.DrinkArticle.Name);
            Assert.Equal("Flaschen", stored.Description);
            Assert.True(stored.StaffAllowed);
        }
    }
}
