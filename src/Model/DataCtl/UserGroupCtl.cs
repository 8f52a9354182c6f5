using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class UserGroupCtl : SmartProductCtl
    {
        private const int DEFAULT_USER_GROUP_ID = 2;
        private const int USER_GROUP_12567813 = 12567813;

        public UserGroupCtl(UserGroupFactory smartFactory, UserGroupReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal UserGroupReservoir GetReservoir()
        {
            return smartReservoir as UserGroupReservoir;
        }

        internal UserGroup GetUserGroup(int id)
        {
            return GetReservoir().GetSmartProduct(new DBKey((short)0, id), false);
        }

        /// <summary>
        /// Groups shown (true) or hidden (false) in the configuration, ordered by id.
        /// </summary>
        internal List<UserGroup> GetUserGroup(bool displayable)
        {
            return GetReservoir().GetSmartProducts().Where(ug => ug.Displayable == displayable).OrderBy(ug => ug.Id).ToList();
        }

        internal List<UserGroup> GetUserGroupDisplayable()
        {
            return GetUserGroup(true);
        }

        /// <summary>
        /// Group 2, which new users get when no group is given.
        /// </summary>
        internal UserGroup GetDefaultUserGroup()
        {
            return GetUserGroup(DEFAULT_USER_GROUP_ID);
        }

        internal UserGroup GetUserGroup12567813()
        {
            return GetUserGroup(USER_GROUP_12567813);
        }

        /// <summary>
        /// Users that may be default user of a lock: the users of the displayed groups.
        /// </summary>
        internal List<User> GetUserAvailableForLock()
        {
            return GetDataLoader().GetUserCtl().GetUserToEdit(GetUserGroupDisplayable());
        }
    }
}
