using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class LockGroupCtl : SmartProductCtl
    {
        public LockGroupCtl(LockGroupFactory smartFactory, LockGroupReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal LockGroupReservoir GetReservoir()
        {
            return smartReservoir as LockGroupReservoir;
        }

        /// <summary>
        /// Highest lock group id in use, 0 when there is none.
        /// </summary>
        internal int GetMaxLockGroup()
        {
            return GetReservoir().GetSmartProducts().Select(lg => lg.LockGroupId).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// A lock group that a module's lock is assigned to must not be deleted.
        /// </summary>
        internal bool IsProtectedFromDelete(LockGroup lockGroup)
        {
            if (lockGroup == null)
                return true;
            GlobalLockCtl globalLockCtl = GetDataLoader().GetGlobalLockCtl();
            if (globalLockCtl == null)
                return false;
            return globalLockCtl.GetReservoir().GetSmartProducts().Any(gl =>
                gl.LockGroup1 == lockGroup.LockGroupId || gl.LockGroup2 == lockGroup.LockGroupId || gl.LockGroup3 == lockGroup.LockGroupId);
        }
    }
}
