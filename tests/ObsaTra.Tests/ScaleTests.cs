using System.Linq;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Data;
using Xunit;

namespace ObsaTra.Tests
{
    public class ScaleTests
    {
        [Fact]
        public void DependencyDialogShowsWhatAScaleIsBuiltFrom()
        {
            Configurations.CreateAndOpen();
            Scale scale = new Scale(1, 7);
            ScaleDoor scaleDoor = new ScaleDoor(1, 3) { Description = "Tür 3" };
            scale.SetScaleDoor(scaleDoor);
            scale.SetContainerScalePool(new ContainerScalePool(1, 4) { Name = "Pool 4" });

            using (FrmDepenc frmDepenc = new FrmDepenc(Scale.CrtConstructionDependencies(scale)))
            {
                TreeNode root = Assert.Single(Ui.Field<TreeView>(frmDepenc, "treeView1").Nodes.Cast<TreeNode>());
                Assert.StartsWith("Scale: ", root.Text);
                string[] parts = root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                Assert.Contains(parts, t => t.StartsWith("ScaleDoor: "));
                Assert.Contains(parts, t => t.StartsWith("ContainerScalePool: "));
            }
        }

        [Fact]
        public void DeletingAContainerScalePoolFreesItsScales()
        {
            Configurations.CreateAndOpen();
            DataLoader loader = DataLoaderFactory.Instance.GetDataLoader();
            CircuitBoardCtl circuitBoardCtl = loader.GetCircuitBoardCtl();
            CircuitBoard board = circuitBoardCtl.NewCircuitBoard(CircuitBoardEnum.SCALE_MODULE_6610);
            board.CanNode.ModuleNr = 1;
            board.CanNode.BusId = 20;
            Assert.True(circuitBoardCtl.Alter(board));
            ContainerScalePool pool = new ContainerScalePool(1, int.MinValue) { Name = "Pool" };
            Assert.True(loader.GetContainerScalePoolCtl().Insert(pool));
            Scale scale = new Scale(1, int.MinValue) { Mode = ScaleModeEnum.OPEN_CARGO, Number = 1 };
            scale.SetCanNode(loader.GetCanNodeCtl().GetCanNodeByBus(1, 20));
            scale.SetContainerScalePool(pool);
            Assert.True(loader.GetScaleCtl().Insert(scale));

            Assert.True(loader.GetContainerScalePoolCtl().Delete(pool));

            DataLoaderFactory.Instance.Reload();
            loader = DataLoaderFactory.Instance.GetDataLoader();
            Assert.Empty(loader.GetContainerScalePoolCtl().GetReservoir().GetSmartProducts(1));
            Assert.Null(Assert.Single(loader.GetScaleCtl().GetReservoir().GetSmartProducts(1)).ContainerScalePool);
        }
    }
}
