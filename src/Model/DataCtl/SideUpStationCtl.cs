using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SideUpStationCtl : SmartProductCtl
    {
        public SideUpStationCtl(SideUpStationFactory smartFactory, SideUpStationReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal SideUpStationReservoir GetReservoir()
        {
            return smartReservoir as SideUpStationReservoir;
        }

        /// <summary>
        /// Saves the station, then its keys: each key gets the station id; keys flagged for
        /// deletion are removed.
        /// </summary>
        internal bool SaveWithKeys(SideUpStation sideUpStation, List<SideUpKey> sideUpKeys, bool newEntry)
        {
            bool saved = newEntry ? Insert(sideUpStation) : Update(sideUpStation, sideUpStation.DBKey);
            if (!saved)
            {
                return false;
            }
            SideUpKeyCtl sideUpKeyCtl = GetDataLoader().GetSideUpKeyCtl();
            foreach (SideUpKey sideUpKey in sideUpKeys)
            {
                sideUpKey.StationId = sideUpStation.Id;
                sideUpKeyCtl.Alter(sideUpKey);
            }
            return true;
        }

        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen SideUpStation ", smartProduct);
            SideUpStation sideUpStation = (SideUpStation)smartProduct;
            SideUpKeyCtl sideUpKeyCtl = GetDataLoader().GetSideUpKeyCtl();
            foreach (SideUpKey sideUpKey in sideUpKeyCtl.GetSideUpKeys(sideUpStation))
            {
                sideUpKeyCtl.Delete(sideUpKey, preReporting);
            }
            return base.Delete(sideUpStation, preReporting);
        }
    }
}
