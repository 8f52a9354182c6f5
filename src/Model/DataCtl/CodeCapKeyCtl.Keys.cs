using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataCtl
{
    public partial class CodeCapKeyCtl
    {
        /// <summary>
        /// One code-cap key per code cap (article), the first found over the modules; code caps
        /// without article are listed each.
        /// </summary>
        public List<CodeCapKey> CrtFirstOfCodeCapKeys()
        {
            List<CodeCapKey> ret = new List<CodeCapKey>();
            foreach (CodeCapKey codeCapKey in GetReservoir().GetSmartProducts().OrderBy(x => x.ModuleNr))
            {
                if (codeCapKey.CodeCapName == null || !ret.Any(x => x.CodeCapName != null && x.CodeCapName.DBKey.Equals(codeCapKey.CodeCapName.DBKey)))
                {
                    ret.Add(codeCapKey);
                }
            }
            return ret;
        }
    }
}
