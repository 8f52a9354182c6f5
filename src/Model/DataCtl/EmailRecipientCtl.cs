using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class EmailRecipientCtl : SmartProductCtl
    {
        public EmailRecipientCtl(EmailRecipientFactory smartFactory, EmailRecipientReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal EmailRecipientReservoir GetReservoir()
        {
            return smartReservoir as EmailRecipientReservoir;
        }

        /// <summary>
        /// Replaces the account placeholders read by the factory with the stored accounts.
        /// </summary>
        internal void SetEmailAccounts(EmailAccountReservoir emailAccountReservoir)
        {
            foreach (EmailRecipient emailRecipient in GetReservoir().GetSmartProducts())
            {
                if (emailRecipient.EmailAccount != null)
                {
                    emailRecipient.SetEmailAccount(emailAccountReservoir.GetSmartProduct(emailRecipient.EmailAccount.DBKey, emailRecipient.EmailAccount));
                }
            }
        }
    }
}
