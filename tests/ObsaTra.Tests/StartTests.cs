using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using Xunit;

namespace ObsaTra.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsEmptyAndShowsNavigationOfANewConfiguration()
        {
            DataLoaderFactory.Instance.Close();
            ObsaTraConfig.Instance.LoadConfig();
            using (FrmMain frmMain = new FrmMain())
            {
                frmMain.Show();
                TreeView navigation = Ui.Field<TreeView>(frmMain, "trvConfig");
                Assert.Equal("FrmMain", frmMain.Name);
                Assert.Empty(navigation.Nodes);

                string folder = Configurations.NewFolder();
                Ui.WhenShown<NewConfigurationForm>(f => Configurations.FillNewConfigurationForm(f, folder, "start"));
                Ui.SaveFirstSetUpWhenShown();
                Ui.Click(frmMain, "mniNewConfiguration");

                Assert.False(DataLoaderFactory.Instance.IsClosed());
                Assert.StartsWith(folder, DataLoaderFactory.Instance.FullPath);
                Assert.NotEmpty(navigation.Nodes);
            }
        }
    }
}
