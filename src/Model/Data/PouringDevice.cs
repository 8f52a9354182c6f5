using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class PouringDevice : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public Device Device { get; private set; }

        public int StartDelayMs { get; set; }

        public int HeelCorrectionMs { get; set; }

        public int PauseMs { get; set; }

        public bool Aeration { get; set; }

        public PouringDevice(short moduleNr)
        {
            ModuleNr = moduleNr;
        }

        public void SetDevice(Device device)
        {
            Device = device;
        }

        public void Update(PouringDevice pouringDevice)
        {
            Device = pouringDevice.Device;
            StartDelayMs = pouringDevice.StartDelayMs;
            HeelCorrectionMs = pouringDevice.HeelCorrectionMs;
            PauseMs = pouringDevice.PauseMs;
            Aeration = pouringDevice.Aeration;
        }

        public static PouringDevice Clone(PouringDevice pouringDevice)
        {
            if (pouringDevice == null)
            {
                return null;
            }
            PouringDevice clone = new PouringDevice(pouringDevice.ModuleNr);
            clone.Id = pouringDevice.Id;
            clone.Update(pouringDevice);
            clone.Device = Device.Clone(pouringDevice.Device);
            clone.DeleteMeFlag = pouringDevice.DeleteMeFlag;
            return clone;
        }

        public bool EqualsDeep(PouringDevice pouringDevice)
        {
            if (pouringDevice == null)
            {
                return false;
            }
            return ModuleNr == pouringDevice.ModuleNr && Id == pouringDevice.Id
                && StartDelayMs == pouringDevice.StartDelayMs && HeelCorrectionMs == pouringDevice.HeelCorrectionMs
                && PauseMs == pouringDevice.PauseMs && Aeration == pouringDevice.Aeration
                && (Device == null ? pouringDevice.Device == null : Device.EqualsDeep(pouringDevice.Device));
        }

        internal override string GetTopInfo()
        {
            return Device == null ? "" : Device.Description;
        }

        internal override string GetButtonInfo()
        {
            return GetTopInfo();
        }
    }
}
