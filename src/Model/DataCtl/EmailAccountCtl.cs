using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class EmailAccountCtl : SmartProductCtl
    {
        public EmailAccountCtl(EmailAccountFactory smartFactory, EmailAccountReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal EmailAccountReservoir GetReservoir()
        {
            return smartReservoir as EmailAccountReservoir;
        }

        /// <summary>
        /// The default account; null when the configuration has none.
        /// </summary>
        internal EmailAccount GetDefaultEmailAccount()
        {
            return GetReservoir().GetSmartProducts().Where(ea => ea.IsDefaultAccount()).OrderBy(ea => ea.Id).FirstOrDefault();
        }
    }
}
