using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class NetworkInterface : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public NetworkProtocolEnum Protocol { get; set; }

        public NetworkInterface(short moduleNr)
        {
            ModuleNr = moduleNr;
            IpAddress = "";
            Port = Int32.MinValue;
            Protocol = NetworkProtocolEnum.UNKNOWN;
        }

        public void Update(NetworkInterface networkInterface)
        {
            IpAddress = networkInterface.IpAddress;
            Port = networkInterface.Port;
            Protocol = networkInterface.Protocol;
        }

        public static NetworkInterface Clone(NetworkInterface networkInterface)
        {
            if (networkInterface == null)
            {
                return null;
            }
            NetworkInterface clone = new NetworkInterface(networkInterface.ModuleNr);
            clone.Id = networkInterface.Id;
            clone.Update(networkInterface);
            clone.DeleteMeFlag = networkInterface.DeleteMeFlag;
            return clone;
        }

        internal override string GetTopInfo()
        {
            return IpAddress + ":" + Port;
        }

        public override bool Equals(object obj)
        {
            NetworkInterface other = obj as NetworkInterface;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && IpAddress == other.IpAddress
                && Port == other.Port && Protocol == other.Protocol && DeleteMeFlag == other.DeleteMeFlag;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }
    }
}
