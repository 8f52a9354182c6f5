using System;
using System.Globalization;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class Device : SmartProduct
    {
        private const int FLAG_CHECKSUM = 0x10000;
        private const int FLAG_CREDITS_WITH_NUMBER = 0x20000;
        private const int FLAG_REFERENCE_ACKNOWLEDGEMENT = 0x40000;
        private const int MASK_HEX_POSITIV = 0x000FF;
        private const int MASK_HEX_NEGATIV = 0x0FF00;

        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public DeviceProtocolEnum Protocol { get; set; }

        public int TimeoutMs { get; set; }

        public DeviceEntryOperatingModeEnum Mode { get; set; }

        public bool PreDraw { get; set; }

        public bool OfflineNotification { get; set; }

        public int PollingIntervalMs { get; set; }

        public int Flags { get; private set; }

        public LockDisplayLock LockDisplayLock { get; private set; }

        public SerialInterface SerialInterface { get; private set; }

        public Device(short moduleNr)
        {
            ModuleNr = moduleNr;
            Description = "";
            TimeoutMs = Int32.MinValue;
            PollingIntervalMs = Int32.MinValue;
            Flags = 0;
        }

        public void SetFlag(int flags)
        {
            Flags = flags == Int32.MinValue ? 0 : flags;
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public void SetSerialInterface(SerialInterface serialInterface)
        {
            SerialInterface = serialInterface;
        }

        private bool GetFlagBit(int bit)
        {
            return (Flags & bit) != 0;
        }

        private void SetFlagBit(int bit, bool value)
        {
            Flags = value ? (Flags | bit) : (Flags & ~bit);
        }

        public bool GetCheckSum()
        {
            return GetFlagBit(FLAG_CHECKSUM);
        }

        public void SetCheckSum(bool value)
        {
            SetFlagBit(FLAG_CHECKSUM, value);
        }

        public bool GetSendCreditsWithNumber()
        {
            return GetFlagBit(FLAG_CREDITS_WITH_NUMBER);
        }

        public void SetCreditsWithNumber(bool value)
        {
            SetFlagBit(FLAG_CREDITS_WITH_NUMBER, value);
        }

        public bool GetReferenceAcknowledgement()
        {
            return GetFlagBit(FLAG_REFERENCE_ACKNOWLEDGEMENT);
        }

        public void SetReferenceAcknowledgement(bool value)
        {
            SetFlagBit(FLAG_REFERENCE_ACKNOWLEDGEMENT, value);
        }

        public string GetHexValuePositiv()
        {
            return (Flags & MASK_HEX_POSITIV).ToString("X2");
        }

        public string GetHexValueNegativ()
        {
            return ((Flags & MASK_HEX_NEGATIV) >> 8).ToString("X2");
        }

        public void SetHexValuePositiv(string hexValue)
        {
            if (IsValidHexValue(hexValue))
            {
                Flags = (Flags & ~MASK_HEX_POSITIV) | int.Parse(hexValue, NumberStyles.HexNumber);
            }
        }

        public void SetHexValueNegativ(string hexValue)
        {
            if (IsValidHexValue(hexValue))
            {
                Flags = (Flags & ~MASK_HEX_NEGATIV) | (int.Parse(hexValue, NumberStyles.HexNumber) << 8);
            }
        }

        public static bool IsValidHexValue(string hexValue)
        {
            if (string.IsNullOrEmpty(hexValue) || hexValue.Length > 2)
            {
                return false;
            }
            return int.TryParse(hexValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _);
        }

        public void Update(Device device)
        {
            Description = device.Description;
            Protocol = device.Protocol;
            TimeoutMs = device.TimeoutMs;
            Mode = device.Mode;
            PreDraw = device.PreDraw;
            OfflineNotification = device.OfflineNotification;
            PollingIntervalMs = device.PollingIntervalMs;
            Flags = device.Flags;
            LockDisplayLock = device.LockDisplayLock;
            SerialInterface = device.SerialInterface;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static Device Clone(Device device)
        {
            if (device == null)
            {
                return null;
            }
            Device clone = new Device(device.ModuleNr);
            clone.Id = device.Id;
            clone.Update(device);
            clone.LockDisplayLock = LockDisplayLock.Clone(device.LockDisplayLock);
            clone.SerialInterface = SerialInterface.Clone(device.SerialInterface);
            clone.DeleteMeFlag = device.DeleteMeFlag;
            return clone;
        }

        public bool EqualsDeep(Device device)
        {
            if (device == null)
            {
                return false;
            }
            return ModuleNr == device.ModuleNr
                && Id == device.Id
                && Description == device.Description
                && Protocol == device.Protocol
                && TimeoutMs == device.TimeoutMs
                && Mode == device.Mode
                && PreDraw == device.PreDraw
                && OfflineNotification == device.OfflineNotification
                && PollingIntervalMs == device.PollingIntervalMs
                && Flags == device.Flags
                && Equals(LockDisplayLock, device.LockDisplayLock)
                && Equals(SerialInterface, device.SerialInterface);
        }

        internal override string GetTopInfo()
        {
            return Description;
        }

        internal override string GetMiddleInfo()
        {
            return Util.EnumTranslate(Protocol);
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
