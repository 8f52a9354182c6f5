using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SelfserviceRemotePointCtl : SmartProductCtl
    {
        public SelfserviceRemotePointCtl(SelfserviceRemotePointFactory smartFactory, SelfserviceRemotePointReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal SelfserviceRemotePointReservoir GetReservoir()
        {
            return smartReservoir as SelfserviceRemotePointReservoir;
        }

        /// <summary>
        /// Stored passwords belong to the device they were made for; before an upload to another
        /// device they are cleared. True when at least one password was cleared.
        /// </summary>
        internal bool ResetPasswords()
        {
            bool reset = false;
            foreach (SelfserviceRemotePoint remotePoint in GetReservoir().GetSmartProducts())
            {
                if (!string.IsNullOrEmpty(remotePoint.Password))
                {
                    SelfserviceRemotePoint clone = SelfserviceRemotePoint.Clone(remotePoint);
                    clone.Password = "";
                    if (Update(clone, clone.DBKey))
                    {
                        reset = true;
                    }
                }
            }
            return reset;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen SelfserviceRemotePoint ", smartProduct);
            SelfserviceRemotePoint remotePoint = (SelfserviceRemotePoint)smartProduct;
            SelfservicePointCtl selfservicePointCtl = GetDataLoader().GetSelfservicePointCtl();
            foreach (SelfservicePoint selfservicePoint in selfservicePointCtl.GetReservoir().GetSmartProducts().ToArray())
            {
                if (selfservicePoint.SelfserviceRemotePoint != null && selfservicePoint.SelfserviceRemotePoint.DBKey.Equals(remotePoint.DBKey))
                {
                    selfservicePointCtl.Delete(selfservicePoint, preReporting);
                }
            }
            return base.Delete(remotePoint, preReporting);
        }
    }
}
