using System;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Formulare.GeraeteUndKassen;
using ObsaTra.Formulare.SystemComponents;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class StationAndScalePageTests
    {
        private static DataLoader Loader => DataLoaderFactory.Instance.GetDataLoader();

        private static T NewPage<T>(FormConnectorEnum formConnectorEnum) where T : SmartUserControl
        {
            return DeviceTests.NewEntryPage(c => (T)UserControlFactory.CreateButtonMenueUserControl(c, null), formConnectorEnum);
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
    }
}
