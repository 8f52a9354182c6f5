using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Access codes of the users (global). A code identifies exactly one user.
    /// </summary>
    public class AccessCodeCtl : SmartProductCtl
    {
        /// <summary>
        /// User id of the system administrator, whose PIN is edited on the basic settings.
        /// </summary>
        public const int AdminUserId = 9000;
        private const int MinCodeLength = 4;

        public AccessCodeCtl(AccessCodeFactory accessCodeFactory, AccessCodeReservoir accessCodeReservoir)
        {
            SetFactory(accessCodeFactory);
            SetReservoir(accessCodeReservoir);
        }

        public AccessCodeReservoir GetReservoir()
        {
            return smartReservoir as AccessCodeReservoir;
        }

        public void SetUsers(UserReservoir userReservoir)
        {
            foreach (AccessCode accessCode in GetReservoir().GetSmartProducts())
            {
                if (accessCode.User != null)
                    accessCode.SetUser(userReservoir.GetSmartProduct(accessCode.User.DBKey, false) ?? accessCode.User);
            }
        }

        public List<AccessCode> GetAccessCodes(int userId)
        {
            return GetReservoir().GetSmartProducts().Where(x => x.User != null && x.User.Id == userId).ToList();
        }

        public List<AccessCode> GetAccessCodes(UserGroup userGroup)
        {
            if (userGroup == null)
                return new List<AccessCode>();
            return GetAccessCodesWithUser().Where(x => x.User.UserGroup != null && x.User.UserGroup.DBKey.Equals(userGroup.DBKey)).ToList();
        }

        public List<AccessCode> GetAccessCodesWithUser()
        {
            return GetReservoir().GetSmartProducts().Where(x => x.User != null).ToList();
        }

        /// <summary>
        /// The code of the system administrator; created with "0000" when there is none.
        /// </summary>
        public AccessCode GetOrCreateAdminAccessCode()
        {
            AccessCode accessCode = GetAccessCodes(AdminUserId).FirstOrDefault();
            if (accessCode == null)
            {
                accessCode = new AccessCode(int.MinValue);
                accessCode.SetUser(GetDataLoader().GetUserCtl().GetReservoir().GetSmartProduct(new DBKey((short)0, AdminUserId), true));
                accessCode.Code = "0000";
                if (!Insert(accessCode))
                    return null;
            }
            return accessCode;
        }

        public bool CheckCodeExist(User user, string code)
        {
            return GetReservoir().GetSmartProducts().Any(x => x.Code == code && DBUtilities.DBKeyEquals(x.User, user));
        }

        public bool CheckUserAndCodeExist(User user, string code)
        {
            return CheckCodeExist(user, code);
        }

        /// <summary>
        /// Codes must be digits only, between 4 and the maximum PIN length long, and must not be
        /// used by another user.
        /// </summary>
        public void ValidateCodesForUser(List<AccessCode> accessCodes, User user, SscMessageContainer sscMessageContainer)
        {
            int maxLength = GetDataLoader().SscBasicSettings.MaxPinCodeLength;
            foreach (AccessCode accessCode in accessCodes)
            {
                string code = accessCode.Code ?? "";
                if (code.Length < MinCodeLength || code.Length > maxLength || !code.All(char.IsDigit))
                {
                    sscMessageContainer.Add(MessageType.ERROR, accessCode.GetTechnicalDescription(), string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.AccessCode + " " + code));
                    continue;
                }
                bool usedByOther = GetReservoir().GetSmartProducts().Any(x => x.Code == code && x.Id != accessCode.Id && !DBUtilities.DBKeyEquals(x.User, user));
                if (usedByOther)
                {
                    sscMessageContainer.Add(MessageType.ERROR, accessCode.GetTechnicalDescription(), string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.AccessCode + " " + code));
                }
            }
        }
    }
}
