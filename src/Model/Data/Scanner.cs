using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class Scanner : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public ScannerTypeEnum Type { get; set; }

        public string Description { get; set; }

        public InterfaceBaseTypeEnum InterfaceBaseType { get; set; }

        public SerialInterface SerialInterface { get; private set; }

        public ScannerParameter ScannerParameter { get; private set; }

        public Scanner(short moduleNr, int id)
        {
            ModuleNr = moduleNr;
            Id = id;
            Description = "";
            InterfaceBaseType = InterfaceBaseTypeEnum.NONE;
            ScannerParameter = new ScannerParameter();
        }

        public Scanner(short moduleNr) : this(moduleNr, Int32.MinValue)
        {
        }

        public void SetSerialInterface(SerialInterface serialInterface, InterfaceBaseTypeEnum interfaceBaseType)
        {
            SerialInterface = serialInterface;
            InterfaceBaseType = interfaceBaseType;
        }

        public void SetParameters(string parameters)
        {
            ScannerParameter = ScannerParameter.FromJson(parameters);
        }

        public int GetPinLength()
        {
            return ScannerParameter.PinLength == Int32.MinValue ? 0 : ScannerParameter.PinLength;
        }

        public void Update(Scanner scanner)
        {
            Type = scanner.Type;
            Description = scanner.Description;
            InterfaceBaseType = scanner.InterfaceBaseType;
            SerialInterface = scanner.SerialInterface;
            ScannerParameter = scanner.ScannerParameter;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static Scanner Clone(Scanner scanner)
        {
            if (scanner == null)
            {
                return null;
            }
            Scanner clone = new Scanner(scanner.ModuleNr, scanner.Id);
            clone.Update(scanner);
            clone.SerialInterface = SerialInterface.Clone(scanner.SerialInterface);
            clone.ScannerParameter = ScannerParameter.Clone(scanner.ScannerParameter);
            clone.DeleteMeFlag = scanner.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            Scanner other = obj as Scanner;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Type == other.Type
                && Description == other.Description && InterfaceBaseType == other.InterfaceBaseType
                && Equals(SerialInterface, other.SerialInterface)
                && Equals(ScannerParameter, other.ScannerParameter);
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
            return Util.EnumTranslate(Type);
        }

        internal override string GetButtonInfo()
        {
            return Description;
        }
    }
}
