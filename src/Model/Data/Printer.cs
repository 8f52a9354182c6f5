using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class Printer : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public int Type { get; set; }

        public string Description { get; set; }

        public bool USBInterface { get; set; }

        public SerialInterface SerialInterface { get; private set; }

        public NetworkInterface NetworkInterface { get; private set; }

        public Printer(short moduleNr)
        {
            ModuleNr = moduleNr;
            Type = 0;
            Description = "";
        }

        public void SetSerialInterface(SerialInterface serialInterface)
        {
            SerialInterface = serialInterface;
        }

        public void SetNetworkInterface(NetworkInterface networkInterface)
        {
            NetworkInterface = networkInterface;
        }

        public void Update(Printer printer)
        {
            Type = printer.Type;
            Description = printer.Description;
            USBInterface = printer.USBInterface;
            SerialInterface = printer.SerialInterface;
            NetworkInterface = printer.NetworkInterface;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static Printer Clone(Printer printer)
        {
            if (printer == null)
            {
                return null;
            }
            Printer clone = new Printer(printer.ModuleNr);
            clone.Id = printer.Id;
            clone.Update(printer);
            clone.SerialInterface = SerialInterface.Clone(printer.SerialInterface);
            clone.NetworkInterface = NetworkInterface.Clone(printer.NetworkInterface);
            clone.DeleteMeFlag = printer.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            Printer other = obj as Printer;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Type == other.Type
                && Description == other.Description && USBInterface == other.USBInterface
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

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
