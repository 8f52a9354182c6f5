using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class SerialInterface : SmartProduct
    {
        public int RowID
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public InterfaceBaseTypeEnum InterfaceBaseType { get; private set; }

        public InterfaceBaseTypeEnum Type
        {
            get { return InterfaceBaseType; }
        }

        public int Port { get; private set; }

        public int Baud { get; set; }

        public string Parity { get; set; }

        public int Bits { get; set; }

        public int Stop { get; set; }

        public SerialInterface(short moduleNr)
        {
            ModuleNr = moduleNr;
            InterfaceBaseType = InterfaceBaseTypeEnum.NONE;
            Port = Int32.MinValue;
            Baud = Int32.MinValue;
            Parity = "";
            Bits = Int32.MinValue;
            Stop = Int32.MinValue;
        }

        public void SetTypeAndPort(InterfaceBaseTypeEnum interfaceBaseType, int port)
        {
            InterfaceBaseType = interfaceBaseType;
            Port = port;
        }

        public SerialInterfacePortEnum GetSerialInterfacePortEnum()
        {
            if (Port == Int32.MinValue || !Enum.IsDefined(typeof(SerialInterfacePortEnum), Port))
            {
                return SerialInterfacePortEnum.NONE;
            }
            return (SerialInterfacePortEnum)Port;
        }

        public void Update(SerialInterface serialInterface)
        {
            InterfaceBaseType = serialInterface.InterfaceBaseType;
            Port = serialInterface.Port;
            Baud = serialInterface.Baud;
            Parity = serialInterface.Parity;
            Bits = serialInterface.Bits;
            Stop = serialInterface.Stop;
        }

        public static SerialInterface Clone(SerialInterface serialInterface)
        {
            if (serialInterface == null)
            {
                return null;
            }
            SerialInterface clone = new SerialInterface(serialInterface.ModuleNr);
            clone.RowID = serialInterface.RowID;
            clone.Update(serialInterface);
            clone.DeleteMeFlag = serialInterface.DeleteMeFlag;
            return clone;
        }

        internal override string GetTopInfo()
        {
            return GetSerialInterfacePortEnum().ToString() + " " + Baud + " " + Bits + Parity + Stop;
        }

        internal override string GetTechnicalDescription()
        {
            return "Module " + ModuleNr + " SerialInterface " + InterfaceBaseType + " Port:" + Port + " Key:" + DBKey.Description;
        }

        public override bool Equals(object obj)
        {
            SerialInterface other = obj as SerialInterface;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr
                && InterfaceBaseType == other.InterfaceBaseType
                && Port == other.Port
                && Baud == other.Baud
                && Parity == other.Parity
                && Bits == other.Bits
                && Stop == other.Stop
                && DeleteMeFlag == other.DeleteMeFlag;
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ ((int)InterfaceBaseType << 12) ^ Port;
        }
    }
}
