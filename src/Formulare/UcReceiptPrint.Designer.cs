#region

using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;

#endregion

namespace ObsaTra.Formulare
{
  partial class UcBonPrint : SmartUserControl
  {
    private ModuleCtl moduleCtl;
    private Model.Data.Module cloneModule;
  }
}
