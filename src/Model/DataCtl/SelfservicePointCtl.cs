using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SelfservicePointCtl : SmartProductCtl
    {
        public SelfservicePointCtl(SelfservicePointFactory smartFactory, SelfservicePointReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal SelfservicePointReservoir GetReservoir()
        {
            return smartReservoir as SelfservicePointReservoir;
        }

        /// <summary>
        /// The factory only reads the ids; after loading they are replaced by the stored scanner
        /// and remote point.
        /// </summary>
        internal void SetScannersAndRemotePoints(ScannerReservoir scannerReservoir, SelfserviceRemotePointReservoir remotePointReservoir)
        {
            foreach (SelfservicePoint selfservicePoint in GetReservoir().GetSmartProducts())
            {
                if (selfservicePoint.Scanner != null)
                {
                    selfservicePoint.SetScanner(scannerReservoir.GetSmartProduct(selfservicePoint.Scanner.DBKey, selfservicePoint.Scanner));
                }
                if (selfservicePoint.SelfserviceRemotePoint != null && !selfservicePoint.SelfserviceRemotePoint.DBKeyIsEmpty())
                {
                    selfservicePoint.SetSelfserviceRemotePoint(remotePointReservoir.GetSmartProduct(selfservicePoint.SelfserviceRemotePoint.DBKey, selfservicePoint.SelfserviceRemotePoint));
                }
            }
        }
    }
}
