using System.Linq;
using System.Windows.Forms;
using ObsaTra.Formulare;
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
    }
}
