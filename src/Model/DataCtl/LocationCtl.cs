using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class LocationCtl : SmartProductCtl
    {
        public LocationCtl(LocationFactory smartFactory, LocationReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal LocationReservoir GetReservoir()
        {
            return smartReservoir as LocationReservoir;
        }
    }
}
