using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.DataManager
{
    /// <summary>
    /// Getters of the settings, users, groups, locks and mail records. A Ctl is null when the
    /// opened configuration has no table for its records (older versions).
    /// </summary>
    public partial class DataLoader
    {
        private UserCtl userCtl;
        private UserGroupCtl userGroupCtl;
        private LockGroupCtl lockGroupCtl;
        private GlobalLockCtl globalLockCtl;
        private GlobalSettingsCtl globalSettingsCtl;
        private LocationCtl locationCtl;
        private BillingSettingCtl billingSettingCtl;
        private EmailAccountCtl emailAccountCtl;
        private EmailRecipientCtl emailRecipientCtl;
        private KeyValueStoreCtl keyValueStoreCtl;

        public UserGroupCtl GetUserGroupCtl(bool? flag = null)
        {
            if ((userGroupCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "UserGroups"))
            {
                userGroupCtl = LoadCtl(new UserGroupCtl(new UserGroupFactory(), new UserGroupReservoir()), DbId.CONFIG_GLOBAL);
            }
            return userGroupCtl;
        }

        public UserCtl GetUserCtl(bool? flag = null)
        {
            if ((userCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "Users"))
            {
                userCtl = LoadCtl(new UserCtl(new UserFactory(), new UserReservoir()), DbId.CONFIG_GLOBAL);
                if (GetUserGroupCtl() != null)
                {
                    userCtl.SetUserGroups(GetUserGroupCtl().GetReservoir());
                }
            }
            return userCtl;
        }

        public LockGroupCtl GetLockGroupCtl(bool? flag = null)
        {
            if ((lockGroupCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "LockGroups"))
            {
                lockGroupCtl = LoadCtl(new LockGroupCtl(new LockGroupFactory(), new LockGroupReservoir()), DbId.CONFIG_GLOBAL);
            }
            return lockGroupCtl;
        }

        public GlobalLockCtl GetGlobalLockCtl(bool? flag = null)
        {
            if ((globalLockCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "GlobalLocks"))
            {
                globalLockCtl = LoadCtl(new GlobalLockCtl(new GlobalLockFactory(), new GlobalLockReservoir()), DbId.CONFIG_GLOBAL);
            }
            return globalLockCtl;
        }

        public GlobalSettingsCtl GetGlobalSettingsCtl(bool? flag = null)
        {
            if ((globalSettingsCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "GlobalSettings"))
            {
                globalSettingsCtl = LoadCtl(new GlobalSettingsCtl(new GlobalSettingsFactory(), new GlobalSettingsReservoir()), DbId.CONFIG_GLOBAL);
            }
            return globalSettingsCtl;
        }

        public LocationCtl GetLocationCtl(bool? flag = null)
        {
            if ((locationCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "Locations"))
            {
                locationCtl = LoadCtl(new LocationCtl(new LocationFactory(), new LocationReservoir()), DbId.CONFIG_GLOBAL);
            }
            return locationCtl;
        }

        public BillingSettingCtl GetBillingSettingCtl(bool? flag = null)
        {
            if ((billingSettingCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "BillingSettings"))
            {
                billingSettingCtl = LoadCtl(new BillingSettingCtl(new BillingSettingFactory(), new BillingSettingReservoir()), DbId.CONFIG_GLOBAL);
            }
            return billingSettingCtl;
        }

        public EmailAccountCtl GetEmailAccountCtl(bool? flag = null)
        {
            if ((emailAccountCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "EmailAccounts"))
            {
                emailAccountCtl = LoadCtl(new EmailAccountCtl(new EmailAccountFactory(), new EmailAccountReservoir()), DbId.CONFIG_GLOBAL);
            }
            return emailAccountCtl;
        }

        public EmailRecipientCtl GetEmailRecipientCtl(bool? flag = null)
        {
            if ((emailRecipientCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "EmailRecipients"))
            {
                emailRecipientCtl = LoadCtl(new EmailRecipientCtl(new EmailRecipientFactory(), new EmailRecipientReservoir()), DbId.CONFIG_GLOBAL);
                if (GetEmailAccountCtl() != null)
                {
                    emailRecipientCtl.SetEmailAccounts(GetEmailAccountCtl().GetReservoir());
                }
            }
            return emailRecipientCtl;
        }

        public KeyValueStoreCtl GetKeyValueStoreCtl(bool? flag = null)
        {
            if ((keyValueStoreCtl == null || flag == true) && SettingsTableExists(DbId.CONFIG_GLOBAL, "KeyValueStore"))
            {
                keyValueStoreCtl = LoadCtl(new KeyValueStoreCtl(new KeyValueStoreFactory(), new KeyValueStoreReservoir()), DbId.CONFIG_GLOBAL);
            }
            return keyValueStoreCtl;
        }

        /// <summary>
        /// True when the table exists in the global database (CONFIG_GLOBAL) or in the database of
        /// the active module (CONFIG_MODULE).
        /// </summary>
        private bool SettingsTableExists(DbId dbId, string tableName)
        {
            short moduleNr = dbId == DbId.CONFIG_GLOBAL ? (short)0 : DataLoaderFactory.Instance.GetActiveModuleNr();
            SQLiteSscConnection connection = DataLoaderFactory.Instance.GetConnection(dbId, moduleNr);
            if (connection == null || connection.SQLiteConnection == null)
                return false;
            using (SQLiteCommand command = new SQLiteCommand(connection.SQLiteConnection))
            {
                command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type='table' AND name=:name";
                command.Parameters.AddWithValue("name", tableName);
                return System.Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }
    }
}
