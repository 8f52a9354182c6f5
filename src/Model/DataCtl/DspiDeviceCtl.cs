using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class DspiDeviceCtl : SmartProductCtl
    {
        public DspiDeviceCtl(DspiDeviceFactory smartFactory, DspiDeviceReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal DspiDeviceReservoir GetReservoir()
        {
            return smartReservoir as DspiDeviceReservoir;
        }

        internal DspiDevice GetDspiDevice(Device device)
        {
            if (device == null || device.DBKeyIsEmpty())
            {
                return null;
            }
            return GetReservoir().GetSmartProducts(device.ModuleNr).Find(x => x.Device != null && x.Device.Id == device.Id);
        }
    }
}
