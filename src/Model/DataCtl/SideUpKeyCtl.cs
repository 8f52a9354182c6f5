using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class SideUpKeyCtl : SmartProductCtl
    {
        public SideUpKeyCtl(SideUpKeyFactory smartFactory, SideUpKeyReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal SideUpKeyReservoir GetReservoir()
        {
            return smartReservoir as SideUpKeyReservoir;
        }

        /// <summary>
        /// The factory only reads the key id; after loading it is replaced by the stored key.
        /// </summary>
        internal void SetKeys(KeyReservoir keyReservoir)
        {
            foreach (SideUpKey sideUpKey in GetReservoir().GetSmartProducts())
            {
                if (sideUpKey.Key != null && !sideUpKey.Key.DBKeyIsEmpty())
                {
                    sideUpKey.SetKey(keyReservoir.GetSmartProduct(sideUpKey.Key.DBKey, sideUpKey.Key));
                }
            }
        }

        internal List<SideUpKey> GetSideUpKeys(SideUpStation sideUpStation)
        {
            return GetReservoir().GetSmartProducts(sideUpStation.ModuleNr).FindAll(x => x.StationId == sideUpStation.Id);
        }
    }
}
