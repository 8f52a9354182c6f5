using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class ChangeLogCtl : SmartProductCtl
    {
        public ChangeLogCtl(ChangeLogFactory smartFactory, ChangeLogReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ChangeLogReservoir GetReservoir()
        {
            return smartReservoir as ChangeLogReservoir;
        }

        /// <summary>
        /// The newest applied script of the given module, or null when the module has none.
        /// </summary>
        internal ChangeLog GetNewest(short moduleNr)
        {
            return GetReservoir().GetSmartProducts<ChangeLog>(moduleNr).OrderByDescending(x => x.Version).FirstOrDefault();
        }
    }
}
