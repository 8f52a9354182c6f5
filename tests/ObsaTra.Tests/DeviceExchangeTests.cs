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

        /// <summary>
        /// Adds an article on the article page of the main window.
        /// </summary>
        private static void AddArticle(FrmMain frmMain, int plu, string name)
        {
            SmartUserControl page = MainWindow.Open(frmMain, FormConnectorEnum.ARTICLE_KNOWN);
            Ui.Click(page.GetButtomControl(), "btnNewEntry");
            Ui.Field<TextBox>(page, "edtPlu").Text = plu.ToString();
            Ui.Field<TextBox>(page, "edtName").Text = name;
            Ui.Click(page.GetButtomControl(), "btnSave");
        }

        [Fact]
        public void AChangeOnTheDeviceAfterAnUploadEnablesTheDownloadWhichBringsItIntoTheConfiguration()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                string settingsIp = ObsaTraConfig.Instance.ObsaTraIP;
                ObsaTraConfig.Instance.ObsaTraIP = device.Ip;
                try
                {
                    using (FrmMain frmMain = ExchangeJobTests.OpenMainWindow())
                    {
                        AddArticle(frmMain, 101, "Pils");
                        AddArticle(frmMain, 102, "Weizen");
                        bool? offered = null;
                        string result = null;
                        Ui.WhenShown<SynchronisationForm>(f => { offered = Ui.Field<Button>(f, "btnSendToPC").Enabled; Ui.Click(f, "btnSendToSSA"); });
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.UploadData);
                        Assert.True(ExchangeUi.WaitFor(() => result != null && !Application.OpenForms.OfType<SynchronisationForm>().Any(), 30000), "upload");
                        Assert.False(offered);
                        Assert.Equal(Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", device.Ip), result);
                        ExchangeUi.WaitFor(() => !DataLoaderFactory.Instance.SscComposite.RefreshHashValues, 5000); // the device's hashes taken after the upload

                        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(device.Root, "ConfigGlobal.sqlite") + ";Version=3"))
                        using (SQLiteCommand command = new SQLiteCommand("UPDATE DrinkArticles SET name = 'Märzen' WHERE plu = 101", connection))
                        {
                            connection.Open();
                            Assert.Equal(1, command.ExecuteNonQuery());
                        }
                        string changed = null;
                        result = null;
                        Ui.WhenShown<SynchronisationForm>(f =>
                        {
                            changed = Ui.Field<Label>(f, "lblObsatraChanged").Text;
                            Ui.Click(f, Ui.Field<Button>(f, "btnSendToPC").Enabled ? "btnSendToPC" : "BtnExit");
                        });
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.UploadData);

                        Assert.True(ExchangeUi.WaitFor(() => !Application.OpenForms.OfType<SynchronisationForm>().Any() && (result != null || changed == ""), 30000), "download");
                        Assert.Equal(Ausgabetexte.ObsatraDataChanged, changed);
                        Assert.Equal(Ausgabetexte.ConfigDataDownloadedFromObsatra.Replace("{0}", device.Ip), result);
                        Assert.Equal("Märzen", DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(101).Name);
                    }
                }
                finally
                {
                    ObsaTraConfig.Instance.ObsaTraIP = settingsIp;
                }
            }
        }

        [Fact]
        public void ADownloadFromAPickedDeviceKeepsItsAddressForTheNextUpload()
        {
            using (DeviceStandIn deviceA = new DeviceStandIn())
            using (DeviceStandIn deviceB = new DeviceStandIn())
            {
                PutConfigurationOnDevice(deviceB, 31, "Dunkel");
                foreach (Model.Components.SscModule found in Task.Run(() => SearchTargets.SearchAsync(deviceB.Ip + "-" + deviceB.Ip.Split('.')[3])).Result)
                {
                    DataLoaderFactory.Instance.NetworkSSAs.AddOrReplace(found);
                }
                string settingsIp = ObsaTraConfig.Instance.ObsaTraIP;
                ObsaTraConfig.Instance.ObsaTraIP = deviceA.Ip;
                try
                {
                    using (FrmMain frmMain = ExchangeJobTests.OpenMainWindow())
                    {
                        string result = null;
                        TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                        TreeNode shown = navigation.Nodes[0];
                        Ui.WhenShown<FrmSelectObsatra>(f => Ui.Field<MenuStrip>(f, "mnstrpDownload").Items.OfType<ToolStripMenuItem>()
                            .First(i => (i.Tag as Model.Components.SscModule)?.GetIpAddress() == deviceB.Ip).PerformClick());
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.Download);
                        Assert.True(ExchangeUi.WaitFor(() => result != null && navigation.Nodes.Count > 0 && navigation.Nodes[0] != shown, 30000), "download");
                        Assert.Equal("Dunkel", DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(31).Name);

                        AddArticle(frmMain, 32, "Bock");
                        string address = null;
                        result = null;
                        Ui.WhenShown<SynchronisationForm>(f => { address = Ui.Field<Label>(f, "lblIPAddress").Text; Ui.Click(f, "btnSendToSSA"); });
                        ExchangeUi.WhenPleaseWaitDone(text => result = text);
                        ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.UploadData);
                        Assert.True(ExchangeUi.WaitFor(() => result != null && !Application.OpenForms.OfType<SynchronisationForm>().Any(), 30000), "upload");

                        Assert.Equal(deviceB.Ip, address);
                        Assert.Equal(Ausgabetexte.ConfigDataSendToObsatra.Replace("{0}", deviceB.Ip), result);
                        Assert.False(File.Exists(Path.Combine(deviceA.Root, "ConfigGlobal.sqlite")));
                    }
                }
                finally
                {
                    ObsaTraConfig.Instance.ObsaTraIP = settingsIp;
                }
            }
        }

        [Fact]
        public void ADownloadWithNoConfigurationOpenReportsItsFailure()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                PutConfigurationOnDevice(device, 41, "Kellerbier");
                foreach (Model.Components.SscModule found in Task.Run(() => SearchTargets.SearchAsync(device.Ip + "-" + device.Ip.Split('.')[3])).Result)
                {
                    DataLoaderFactory.Instance.NetworkSSAs.AddOrReplace(found);
                }
                using (FrmMain frmMain = new FrmMain())
                {
                    frmMain.Show();
                    string result = null;
                    Ui.WhenShown<FrmSelectObsatra>(f => Ui.Field<MenuStrip>(f, "mnstrpDownload").Items.OfType<ToolStripMenuItem>()
                        .First(i => (i.Tag as Model.Components.SscModule)?.GetIpAddress() == device.Ip).PerformClick());
                    ExchangeUi.WhenPleaseWaitDone(text => result = text);
                    ExchangeJobTests.ClickObsatraEntry(frmMain, Ausgabetexte.Download);
                    Assert.True(ExchangeUi.WaitFor(() => result != null, 30000), "download");
                    Assert.Equal(Ausgabetexte.ConfigDataDownloadedFromObsatraError.Replace("{0}", device.Ip), result);
                    Assert.Null(DataLoaderFactory.Instance.GetTempFolder());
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
