using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class CodeCapDevice : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Description { get; set; }

        public int OnIntervalMs { get; set; }

        public int OffIntervalMs { get; set; }

        public Scanner Scanner { get; private set; }

        public Valve Valve { get; private set; }

        public LockDisplayLock LockDisplayLock { get; private set; }

        public CodeCapDevice(short moduleNr)
        {
            ModuleNr = moduleNr;
            Description = "";
        }

        public void SetScanner(Scanner scanner)
        {
            Scanner = scanner;
        }

        public void SetValve(Valve valve)
        {
            Valve = valve;
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public void Update(CodeCapDevice codeCapDevice)
        {
            Description = codeCapDevice.Description;
            OnIntervalMs = codeCapDevice.OnIntervalMs;
            OffIntervalMs = codeCapDevice.OffIntervalMs;
            Scanner = codeCapDevice.Scanner;
            Valve = codeCapDevice.Valve;
            LockDisplayLock = codeCapDevice.LockDisplayLock;
        }

        public string DisplayMember
        {
            get { return Description; }
        }

        public static CodeCapDevice Clone(CodeCapDevice codeCapDevice)
        {
            if (codeCapDevice == null)
            {
                return null;
            }
            CodeCapDevice clone = new CodeCapDevice(codeCapDevice.ModuleNr);
            clone.Id = codeCapDevice.Id;
            clone.Update(codeCapDevice);
            clone.LockDisplayLock = LockDisplayLock.Clone(codeCapDevice.LockDisplayLock);
            clone.DeleteMeFlag = codeCapDevice.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            CodeCapDevice other = obj as CodeCapDevice;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Description == other.Description
                && OnIntervalMs == other.OnIntervalMs && OffIntervalMs == other.OffIntervalMs
                && DBUtilities.DBKeyEquals(Scanner, other.Scanner)
                && DBUtilities.DBKeyEquals(Valve, other.Valve)
                && Equals(LockDisplayLock, other.LockDisplayLock);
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
