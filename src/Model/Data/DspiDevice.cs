using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class DspiDevice : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public Device Device { get; private set; }

        public int Address { get; set; }

        public bool BillingActive { get; set; }

        public DspiDevice(short moduleNr)
        {
            ModuleNr = moduleNr;
            Address = 0;
            BillingActive = false;
        }

        public void SetDevice(Device device)
        {
            Device = device;
        }

        public void Update(DspiDevice dspiDevice)
        {
            Device = dspiDevice.Device;
            Address = dspiDevice.Address;
            BillingActive = dspiDevice.BillingActive;
        }

        public static DspiDevice Clone(DspiDevice dspiDevice)
        {
            if (dspiDevice == null)
            {
                return null;
            }
            DspiDevice clone = new DspiDevice(dspiDevice.ModuleNr);
            clone.Id = dspiDevice.Id;
            clone.Update(dspiDevice);
            clone.DeleteMeFlag = dspiDevice.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            DspiDevice other = obj as DspiDevice;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Address == other.Address
                && BillingActive == other.BillingActive
                && (Device == null ? other.Device == null : other.Device != null && Device.Id == other.Device.Id);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }
    }
}
