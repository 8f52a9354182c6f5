using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Getter of the code-cap keys; they are built from the loaded keys (type CODECAP), their
    /// articles and dedicated articles, not read from a table of their own.
    /// </summary>
    public partial class DataLoader
    {
        private CodeCapKeyCtl codeCapKeyCtl;

        public CodeCapKeyCtl GetCodeCapKeyCtl(bool? flag = null)
        {
            if (codeCapKeyCtl == null)
            {
                CodeCapKeyCtl ctl = new CodeCapKeyCtl(new CodeCapKeyReservoir());
                codeCapKeyCtl = ctl;
                ctl.DatenEinlesen();
            }
            return codeCapKeyCtl;
        }
    }
}
