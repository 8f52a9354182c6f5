using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.Client;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class DeviceExchangeTests
    {
        /// <summary>
        /// Puts the files of a new configuration with one article on the stand-in.
        /// </summary>
        private static void PutConfigurationOnDevice(DeviceStandIn device, int plu, string name)
        {
            Configurations.CreateAndOpen();
            Assert.True(DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().Insert(new DrinkArticle { Plu = plu, Name = name }));
            DataLoaderFactory.Instance.CloseKonfigConnections();
            foreach (string file in Directory.GetFiles(DataLoaderFactory.Instance.GetTempFolder(), "*.sqlite"))
            {
                File.Copy(file, Path.Combine(device.Root, Path.GetFileName(file)));
            }
            DataLoaderFactory.Instance.Close();
        }

        [Fact]
        public void AChangeOnTheDeviceEnablesTheDownloadWhichBringsItIntoTheConfiguration()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                PutConfigurationOnDevice(device, 21, "Zwickl");
                string settingsIp = ObsaTraConfig.Instance.ObsaTraIP;
                ObsaTraConfig.Instance.ObsaTraIP = device.Ip;
                try
                {
                    using (FrmMain frmMain = ExchangeJobTests.OpenMainWindow())
                    {
                        bool? offered = null;
                        Ui.WhenShown<SynchronisationForm>(f => { offered = Ui.Field<Button>(f, "btnSendToPC").Enabled; Ui.Click(f, "BtnExit"); });
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.UploadData);
                        Assert.True(ExchangeUi.WaitFor(() => offered != null), "first synchronisation");
                        Assert.False(offered);

                        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(device.Root, "ConfigGlobal.sqlite") + ";Version=3"))
                        using (SQLiteCommand command = new SQLiteCommand("UPDATE DrinkArticles SET name = 'Märzen' WHERE plu = 21", connection))
                        {
                            connection.Open();
                            Assert.Equal(1, command.ExecuteNonQuery());
                        }
                        string changed = null, result = null;
                        Ui.WhenShown<SynchronisationForm>(f =>
                        {
                            changed = Ui.Field<Label>(f, "lblObsatraChanged").Text;
                            Ui.Click(f, Ui.Field<Button>(f, "btnSendToPC").Enabled ? "btnSendToPC" : "BtnExit");
                        });
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.UploadData);

                        Assert.True(ExchangeUi.WaitFor(() => result != null && !Application.OpenForms.OfType<SynchronisationForm>().Any(), 30000), "download");
                        Assert.Equal(Ausgabetexte.ObsatraDataChanged, changed);
                        Assert.Equal(Ausgabetexte.ConfigDataDownloadedFromObsatra.Replace("{0}", device.Ip), result);
                        Assert.Equal("Märzen", DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(21).Name);
                    }
                }
                finally
                {
                    ObsaTraConfig.Instance.ObsaTraIP = settingsIp;
                }
            }
        }

        [Fact]
        public void OnlyFilesWhoseHashDiffersFromTheDevicesAreUploaded()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Configurations.CreateAndOpen();
                string folder = DataLoaderFactory.Instance.GetTempFolder();
                DataLoaderFactory.Instance.CloseKonfigConnections();
                File.Copy(Path.Combine(folder, "ConfigGlobal.sqlite"), Path.Combine(device.Root, "ConfigGlobal.sqlite"));
                File.WriteAllText(Path.Combine(device.Root, "ConfigModule.1.sqlite"), "other");

                var deviating = Task.Run(() => ObsaTraClientProzessor.GetDeviatingFiles_PC_VS_SSA(device.Ip, folder)).Result;

                Assert.DoesNotContain("ConfigGlobal.sqlite", deviating);
                Assert.Contains("ConfigModule.1.sqlite", deviating);
                Assert.Contains("ConfigImages.sqlite", deviating);
            }
        }

        [Fact]
        public void ATokenAboutToExpireIsAskedForAgainAfterItRunsOut()
        {
            using (DeviceStandIn device = new DeviceStandIn(tokenSeconds: 5))
            {
                Stopwatch watch = Stopwatch.StartNew();
                SscmToken token = Task.Run(() => ObsaTraClientProzessor.GetSecureToken(device.Ip, 10)).Result;

                Assert.True(watch.Elapsed.TotalSeconds >= 11);
                Assert.Equal(5, token.Expiration);
                Assert.NotEmpty(token.Token);
            }
        }
    }
}
