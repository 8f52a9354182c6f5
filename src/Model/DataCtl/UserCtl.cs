using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class UserCtl : SmartProductCtl
    {
        private User noUser;

        public UserCtl(UserFactory smartFactory, UserReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal UserReservoir GetReservoir()
        {
            return smartReservoir as UserReservoir;
        }

        /// <summary>
        /// Replaces the group placeholders read by the factory with the stored groups.
        /// </summary>
        internal void SetUserGroups(UserGroupReservoir userGroupReservoir)
        {
            foreach (User user in GetReservoir().GetSmartProducts())
            {
                if (user.UserGroup != null)
                {
                    user.SetUserGroup(userGroupReservoir.GetSmartProduct(user.UserGroup.DBKey, user.UserGroup));
                }
            }
        }

        internal User GetUser(int id)
        {
            return GetReservoir().GetSmartProduct(new DBKey((short)0, id), false);
        }

        /// <summary>
        /// Placeholder for "no user"; always the same instance, so it can be selected in lists.
        /// </summary>
        internal User GetNoUserUsed()
        {
            if (noUser == null)
            {
                noUser = new User();
                noUser.CustomName = Ausgabetexte.NotAssigned;
            }
            return noUser;
        }

        /// <summary>
        /// Users of the groups shown in the configuration, ordered by id.
        /// </summary>
        internal List<User> GetUserToEdit()
        {
            return GetUserToEdit(GetDataLoader().GetUserGroupCtl().GetUserGroupDisplayable());
        }

        internal List<User> GetUserToEdit(IEnumerable<UserGroup> userGroups)
        {
            HashSet<int> userGroupIds = new HashSet<int>(userGroups.Select(ug => ug.Id));
            return GetReservoir().GetSmartProducts()
                .Where(u => u.UserGroup != null && userGroupIds.Contains(u.UserGroup.Id))
                .OrderBy(u => u.Id)
                .ToList();
        }

        /// <summary>
        /// Users of the given group; without a group every user.
        /// </summary>
        internal List<User> GetAssignableUsers(UserGroup userGroup)
        {
            return GetReservoir().GetSmartProducts()
                .Where(u => userGroup == null || (u.UserGroup != null && u.UserGroup.Id == userGroup.Id))
                .OrderBy(u => u.Id)
                .ToList();
        }

        /// <summary>
        /// First line of a user export file; ImportUserAndKey reads its columns in this order.
        /// </summary>
        internal string GetExportHeader(char splitter)
        {
            return string.Join(splitter.ToString(), new string[] { "UserId", "Name", "UserGroupId", "Team", "Deletable", "BillingGroup", "AccessCodes" });
        }
    }
}
