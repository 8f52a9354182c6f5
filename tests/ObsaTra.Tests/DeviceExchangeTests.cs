using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ObsaTra.DataManager;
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
        public void DownloadReplacesTheConfigurationByTheDevicesFiles()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                PutConfigurationOnDevice(device, 21, "Zwickl");
                Configurations.CreateAndOpen();
                bool? success = null;
                ManualResetEvent done = new ManualResetEvent(false);

                new Thread(new Thread_DOWNLOAD_DATA(false, device.Ip, ok => { success = ok; done.Set(); }).InstanceMethodAsync).Start();

                Assert.True(done.WaitOne(30000));
                Assert.True(success);
                DataLoaderFactory.Instance.Reload();
                Assert.Equal("Zwickl", DataLoaderFactory.Instance.GetDataLoader().GetDrinkArticleCtl().GetArticleByPlu(21).Name);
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
