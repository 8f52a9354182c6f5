using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    public partial class DataLoader
    {
        private LockCtl lockCtl;
        private DefaultUserCtl defaultUserCtl;

        public LockCtl GetLockCtl(bool? flag = null)
        {
            if ((lockCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_MODULE, "Locks"))
            {
                lockCtl = LoadCtl(new LockCtl(new LockFactory(), new LockReservoir()));
                if (GetUserCtl() != null)
                {
                    lockCtl.SetDefaultUsers(GetUserCtl().GetReservoir());
                }
            }
            return lockCtl;
        }

        public DefaultUserCtl GetDefaultUserCtl(bool? flag = null)
        {
            if ((defaultUserCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_MODULE, "DefaultUsers"))
            {
                defaultUserCtl = LoadCtl(new DefaultUserCtl(new DefaultUserFactory(), new DefaultUserReservoir()));
                if (GetUserCtl() != null)
                {
                    defaultUserCtl.SetUsers(GetUserCtl().GetReservoir());
                }
            }
            return defaultUserCtl;
        }
    }
}
