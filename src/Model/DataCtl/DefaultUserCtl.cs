using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class DefaultUserCtl : SmartProductCtl
    {
        public DefaultUserCtl(DefaultUserFactory smartFactory, DefaultUserReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal DefaultUserReservoir GetReservoir()
        {
            return smartReservoir as DefaultUserReservoir;
        }

        internal void SetUsers(UserReservoir userReservoir)
        {
            foreach (DefaultUser defaultUser in GetReservoir().GetSmartProducts())
            {
                if (defaultUser.User != null)
                {
                    defaultUser.SetDefaultUser(userReservoir.GetSmartProduct(defaultUser.User.DBKey, defaultUser.User));
                }
            }
        }

        /// <summary>
        /// Default users of one lock of the module, in order of the time they take effect.
        /// </summary>
        internal List<DefaultUser> GetDefaultUsers(short moduleNr, Lock argLock)
        {
            return GetReservoir().GetSmartProducts(moduleNr)
                .Where(du => argLock != null && du.Type == argLock.Type && du.LockIndex == argLock.LockIndex)
                .OrderBy(du => du.TimeEnabled)
                .ToList();
        }
    }
}
