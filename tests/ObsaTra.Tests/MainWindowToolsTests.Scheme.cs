using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.Tools;
using Xunit;

namespace ObsaTra.Tests
{
    public partial class MainWindowToolsTests
    {
        [Fact]
        public void RefreshingAnotherSchemeRecoloursTheMainWindow()
        {
            Configurations.CreateAndOpen();
            using (FrmMain frmMain = new FrmMain())
            using (Form popup = new Form())
            {
                UcObsaTraConfigScheme page = new UcObsaTraConfigScheme(popup, null, Ui.Field<Panel>(frmMain, "pnlPage").Controls, frmMain);
                popup.Show();
                ComboBox schemes = Ui.Field<ComboBox>(page, "cmbxSchemes");
                Scheme other = schemes.Items.Cast<Scheme>().First(s => s.RibbonColor != SchemeManager.GetActiveScheme().RibbonColor
                    && s.MainTreeColor != SchemeManager.GetActiveScheme().MainTreeColor && !s.MainTreeColor.IsEmpty);
                schemes.SelectedItem = other;
                Assert.NotEqual(other.MainTreeColor, Ui.Field<TreeView>(frmMain, "trvConfig").BackColor);

                page.btnRefresh.PerformClick();

                Assert.Equal(other.MainTreeColor, Ui.Field<TreeView>(frmMain, "trvConfig").BackColor);
                Assert.Equal(other.BasicBackColor, frmMain.BackColor);
            }
        }

        [Fact]
        public void ColourSchemeWindowOpensAndSavesWhenNoSchemeHasTheActiveName()
        {
            string activeName = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME);
            try
            {
                MainWindow.Run(frmMain =>
                {
                    ObsaTraConfig.Instance.SetConfigValue(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME, "Altes Schema");
                    Ui.WhenShown<Form>(popup => popup.Controls.OfType<UcObsaTraConfigScheme>().Single().btnSave.PerformClick(),
                        f => f.Controls.OfType<UcObsaTraConfigScheme>().Any());
                    Ui.Field<ToolStripMenuItem>(frmMain, "mniTechnician").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == Ausgabetexte.ColorScheme).PerformClick();

                    Assert.Equal(SchemeManager.GetActiveScheme().Name, ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME));
                });
            }
            finally
            {
                ObsaTraConfig.Instance.SetConfigValue(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME, activeName);
                ObsaTraConfig.Instance.SaveConfig();
            }
        }
    }
}
