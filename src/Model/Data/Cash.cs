using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class Cash : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public CashEntryProtocolEnum Protocol { get; set; }

        public int Flags { get; set; }

        public int TimeoutMs { get; set; }

        public int Mode { get; set; }

        public bool ForwardBon { get; set; }

        public bool PrintTicket { get; set; }

        public SerialInterface SerialInterface { get; private set; }

        public NetworkInterface NetworkInterface { get; private set; }

        public Cash(short moduleNr)
        {
            ModuleNr = moduleNr;
            Description = "";
            Flags = 0;
            TimeoutMs = Int32.MinValue;
            Mode = 0;
        }

        public void SetSerialInterface(SerialInterface serialInterface)
        {
            SerialInterface = serialInterface;
        }

        public void SetNetworkInterface(NetworkInterface networkInterface)
        {
            NetworkInterface = networkInterface;
        }

        public void Update(Cash cash)
        {
            Description = cash.Description;
            Protocol = cash.Protocol;
            Flags = cash.Flags;
            TimeoutMs = cash.TimeoutMs;
            Mode = cash.Mode;
            ForwardBon = cash.ForwardBon;
            PrintTicket = cash.PrintTicket;
            SerialInterface = cash.SerialInterface;
            NetworkInterface = cash.NetworkInterface;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static Cash Clone(Cash cash)
        {
            if (cash == null)
            {
                return null;
            }
            Cash clone = new Cash(cash.ModuleNr);
            clone.Id = cash.Id;
            clone.Update(cash);
            clone.SerialInterface = SerialInterface.Clone(cash.SerialInterface);
            clone.NetworkInterface = NetworkInterface.Clone(cash.NetworkInterface);
            clone.DeleteMeFlag = cash.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            Cash other = obj as Cash;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Description == other.Description
                && Protocol == other.Protocol && Flags == other.Flags && TimeoutMs == other.TimeoutMs
                && Mode == other.Mode && ForwardBon == other.ForwardBon && PrintTicket == other.PrintTicket
                && Equals(SerialInterface, other.SerialInterface)
                && Equals(NetworkInterface, other.NetworkInterface);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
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
