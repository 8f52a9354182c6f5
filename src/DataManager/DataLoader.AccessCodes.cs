using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Getter of the access codes of the users (global database).
    /// </summary>
    public partial class DataLoader
    {
        private AccessCodeCtl accessCodeCtl;

        public AccessCodeCtl GetAccessCodeCtl(bool? flag = null)
        {
            if (accessCodeCtl == null)
            {
                AccessCodeCtl ctl = new AccessCodeCtl(new AccessCodeFactory(), new AccessCodeReservoir());
                accessCodeCtl = LoadCtl(ctl, DbId.CONFIG_GLOBAL);
                if (GetUserCtl() != null)
                {
                    ctl.SetUsers(GetUserCtl().GetReservoir());
                }
            }
            return accessCodeCtl;
        }
    }
}
