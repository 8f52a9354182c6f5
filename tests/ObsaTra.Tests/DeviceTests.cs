using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.GeraeteUndKassen;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class DeviceTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        internal static void Select(ComboBox comboBox, int id)
        {
            comboBox.SelectedItem = comboBox.Items.Cast<SelectorItem>().First(i => i.Id == id);
        }

        internal static bool Offers(ComboBox comboBox, int id)
        {
            return comboBox.Items.Cast<SelectorItem>().Any(i => i.Id == id);
        }

        /// <summary>
        /// The page a new record is entered on, as its "new" button opens it.
        /// </summary>
        internal static T NewEntryPage<T>(Func<FormConnector, T> create, FormConnectorEnum formConnectorEnum) where T : SmartUserControl
        {
            T page = create(new FormConnector(formConnectorEnum));
            page.AddNewEntry(null, EventArgs.Empty);
            return page;
        }

        [Fact]
        public void DevicePageSavesTheDeviceWithItsSerialPortWhichIsThenNoLongerOffered()
        {
            Configurations.CreateAndOpen();
            using (UcDevice page = NewEntryPage(c => new UcDevice(c), FormConnectorEnum.DEVICES))
            {
                Select(Ui.Field<ComboBox>(page, "drpProtocol"), (int)DeviceProtocolEnum.IPLC);
                Ui.Field<TextBox>(page, "edtDescription").Text = "Kasse Bar";
                Ui.Field<TextBox>(page, "nmTimeoutMs").Text = "5";
                Select(Ui.Field<ComboBox>(page, "drpSerialInterface"), (int)SerialInterfacePortEnum.COM2);
                Select(Ui.Field<ComboBox>(page, "drpBaudrate"), 19200);
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Device stored = Assert.Single(Loader.GetDeviceCtl().GetDevives(1));
            Assert.Equal("Kasse Bar", stored.Description);
            Assert.Equal(DeviceProtocolEnum.IPLC, stored.Protocol);
            Assert.Equal((int)SerialInterfacePortEnum.COM2, stored.SerialInterface.Port);
            Assert.Equal(19200, stored.SerialInterface.Baud);
            Assert.Equal(5000, stored.TimeoutMs);
            using (UcDevice second = NewEntryPage(c => new UcDevice(c), FormConnectorEnum.DEVICES))
            {
                Select(Ui.Field<ComboBox>(second, "drpProtocol"), (int)DeviceProtocolEnum.IPLC);
                Assert.False(Offers(Ui.Field<ComboBox>(second, "drpSerialInterface"), (int)SerialInterfacePortEnum.COM2));
            }
        }

        [Fact]
        public void CashPageSavesTheCashWithItsNetworkInterface()
        {
            Configurations.CreateAndOpen();
            using (UcCashes page = NewEntryPage(c => new UcCashes(c), FormConnectorEnum.CASHES))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Kasse 1";
                Select(Ui.Field<ComboBox>(page, "drpInterface"), (int)InterfaceBaseTypeEnum.NETWORK);
                Ui.Field<TextBox>(page, "edtIpAddress").Text = "192.168.1.20";
                Ui.Field<NumericUpDown>(page, "nmPort").Value = 4001;
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Cash stored = Assert.Single(Loader.GetCashCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Kasse 1", stored.Description);
            Assert.Null(stored.SerialInterface);
            Assert.Equal("192.168.1.20", stored.NetworkInterface.IpAddress);
            Assert.Equal(4001, stored.NetworkInterface.Port);
        }

        [Fact]
        public void PrinterPageSavesThePrinterWithItsNetworkInterface()
        {
            Configurations.CreateAndOpen();
            using (UcPrinter page = NewEntryPage(c => new UcPrinter(c), FormConnectorEnum.PRINTER))
            {
                Ui.Field<TextBox>(page, "edtDescription").Text = "Bondrucker";
                Select(Ui.Field<ComboBox>(page, "drpInterface"), (int)InterfaceBaseTypeEnum.NETWORK);
                Ui.Field<TextBox>(page, "edtIpAddress").Text = "10.0.0.7";
                page.SaveData(null, EventArgs.Empty);
            }

            DataLoaderFactory.Instance.Reload();
            Printer stored = Assert.Single(Loader.GetPrinterCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal("Bondrucker", stored.Description);
            Assert.Equal("10.0.0.7", stored.NetworkInterface.IpAddress);
            Assert.Equal(9100, stored.NetworkInterface.Port);
        }

        [Fact]
        public void InterfacesAreStoredOncePerPortAndDeletedWithTheirLastDevice()
        {
            Configurations.CreateAndOpen();
            Scanner first = NewScannerOnPort(102);
            Scanner second = NewScannerOnPort(102);
            Assert.Equal(first.SerialInterface.DBKey, second.SerialInterface.DBKey);
            Assert.Single(Loader.GetSerialInterfaceCtl().GetReservoir().GetSmartProducts(1));

            Assert.True(Loader.GetScannerCtl().Delete(first));
            Assert.Single(Loader.GetSerialInterfaceCtl().GetReservoir().GetSmartProducts(1));
            Assert.True(Loader.GetScannerCtl().Delete(second));

            Device device = new Device(1) { Description = "Automat" };
            Model.InitData.InitDataManager.Instance.InitSmartProduct(device);
            DspiDevice dspiDevice = new DspiDevice(1) { Address = 3 };
            Assert.True(Loader.GetDeviceCtl().SaveWithSerialInterfaceAndDspi(device, dspiDevice, true));
            Assert.NotNull(Loader.GetDspiDeviceCtl().GetDspiDevice(device));
            Assert.True(Loader.GetDeviceCtl().Delete(device));

            SerialInterface com1 = Loader.GetSerialInterfaceCtl().GetOrCreateDefault(1, InterfaceBaseTypeEnum.SERIAL_ONBOARD, (int)SerialInterfacePortEnum.COM1);
            Assert.True(Loader.GetSerialInterfaceCtl().Alter(com1));
            Assert.False(Loader.GetSerialInterfaceCtl().Delete(com1));

            DataLoaderFactory.Instance.Reload();
            Assert.Empty(Loader.GetScannerCtl().GetReservoir().GetSmartProducts(1));
            Assert.Empty(Loader.GetDeviceCtl().GetDevives(1));
            Assert.Null(Loader.GetDspiDeviceCtl().GetDspiDevice(device));
            SerialInterface left = Assert.Single(Loader.GetSerialInterfaceCtl().GetReservoir().GetSmartProducts(1));
            Assert.Equal((int)SerialInterfacePortEnum.COM1, left.Port);
        }

        /// <summary>Enters a new device on the devices page of the main window, on the lock the pick chooses (none: the preselected one).</summary>
        private static void NewDeviceOnPage(FrmMain frmMain, string description, Func<LockDisplayLock, bool> pick)
        {
            SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.DEVICES);
            Ui.Click(page.GetButtomControl(), "btnNewEntry");
            Select(Ui.Field<ComboBox>(page, "drpProtocol"), (int)DeviceProtocolEnum.IPLC);
            Ui.Field<TextBox>(page, "edtDescription").Text = description;
            ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
            if (pick != null) locks.SelectedItem = locks.Items.Cast<LockDisplayLock>().First(pick);
            Ui.Click(page.GetButtomControl(), "btnSave");
            Application.DoEvents();
        }

        /// <summary>Makes waiter lock 1 on its page and the device "Automat A" on it.</summary>
        private static void NewDeviceOnNewWaiterLock1(FrmMain frmMain)
        {
            SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.WAITER_LOCKS);
            Ui.Click(page.GetButtomControl(), "btnNewEntry");
            Ui.Field<NumericUpDown>(page, "nmLockIndex").Value = 1;
            Ui.Click(page.GetButtomControl(), "btnSave");
            NewDeviceOnPage(frmMain, "Automat A", l => l.IsMainLock() && l.Index == 1);
        }

        [Fact]
        public void NewDeviceOfANewConfigurationTakesItsMainLockNotTheLockOfTheLastConfigurationsDevice()
        {
            MainWindow.Run(frmMain =>
            {
                NewDeviceOnNewWaiterLock1(frmMain);
                Assert.Equal(1, Assert.Single(Loader.GetDeviceCtl().GetDevives(DataLoaderFactory.Instance.GetActiveModuleNr())).LockDisplayLock.Index);

                string folder = Configurations.NewFolder();
                Ui.WhenShown<NewConfigurationForm>(f => Configurations.FillNewConfigurationForm(f, folder, "B"));
                Ui.SaveFirstSetUpWhenShown();
                using (Ui.AnswerMessageBoxes(DialogResult.No))
                {
                    Ui.Click(frmMain, "mniNewConfiguration");
                }
                NewDeviceOnPage(frmMain, "Automat B", null);
                Device stored = Assert.Single(Loader.GetDeviceCtl().GetDevives(DataLoaderFactory.Instance.GetActiveModuleNr()));
                Assert.Equal("Automat B", stored.Description);
                Assert.True(stored.LockDisplayLock.IsMainLock());
                Assert.Equal(0, stored.LockDisplayLock.Index);
            });
        }

        /// <summary>Each lock stands once in the device page's lock list, and a new device's lock, taken from the last one made, is the one selected.</summary>
        [Fact]
        public void EachLockStandsOnceInTheLockListWithTheDevicesLockSelected()
        {
            MainWindow.Run(frmMain =>
            {
                NewDeviceOnNewWaiterLock1(frmMain);
                SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.DEVICES);
                Ui.Click(page.GetButtomControl(), "btnNewEntry");
                ComboBox locks = Ui.Field<ComboBox>(page, "drpDisplaysAndMainLocks");
                Assert.Equal(new[] { Ausgabetexte.Lock + " 0", Ausgabetexte.Lock + " 1" }, locks.Items.Cast<LockDisplayLock>().Select(x => x.DisplayMember));
                Assert.Same(locks.Items[1], locks.SelectedItem);
            });
        }

        private static Scanner NewScannerOnPort(int port)
        {
            Scanner scanner = new Scanner(1) { Description = "Scanner " + port };
            SerialInterface serialInterface = Loader.GetSerialInterfaceCtl().GetOrCreateDefault(1, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER, port);
            scanner.SetSerialInterface(serialInterface, InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER);
            Assert.True(Loader.GetScannerCtl().SaveWithSerialInterface(scanner, true));
            return scanner;
        }
    }
}
