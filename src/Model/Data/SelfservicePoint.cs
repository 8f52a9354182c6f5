using System;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class SelfservicePoint : SmartProduct
    {
        public int Id
        {
            get { return DBKey.Key1.KeyInt32; }
            set { DBKey.Key1 = new KeyElement(value); }
        }

        public string Parameters { get; set; }

        public ServicePointType PointType { get; set; }

        public LockDisplayLock LockDisplayLock { get; private set; }

        public Scanner Scanner { get; private set; }

        public SelfserviceRemotePoint SelfserviceRemotePoint { get; private set; }

        public SelfservicePoint(short moduleNr)
        {
            ModuleNr = moduleNr;
            Parameters = "";
            PointType = ServicePointType.SELFSERVICE;
        }

        public void SetLockDisplayLock(LockDisplayLock lockDisplayLock)
        {
            LockDisplayLock = lockDisplayLock;
        }

        public void SetScanner(Scanner scanner)
        {
            Scanner = scanner;
        }

        public void SetSelfserviceRemotePoint(SelfserviceRemotePoint selfserviceRemotePoint)
        {
            SelfserviceRemotePoint = selfserviceRemotePoint;
        }

        public void Update(SelfservicePoint selfservicePoint)
        {
            Parameters = selfservicePoint.Parameters;
            PointType = selfservicePoint.PointType;
            LockDisplayLock = selfservicePoint.LockDisplayLock;
            Scanner = selfservicePoint.Scanner;
            SelfserviceRemotePoint = selfservicePoint.SelfserviceRemotePoint;
        }

        public static SelfservicePoint Clone(SelfservicePoint selfservicePoint)
        {
            if (selfservicePoint == null)
            {
                return null;
            }
            SelfservicePoint clone = new SelfservicePoint(selfservicePoint.ModuleNr);
            clone.Id = selfservicePoint.Id;
            clone.Update(selfservicePoint);
            clone.LockDisplayLock = LockDisplayLock.Clone(selfservicePoint.LockDisplayLock);
            clone.DeleteMeFlag = selfservicePoint.DeleteMeFlag;
            return clone;
        }

        public override bool Equals(object obj)
        {
            SelfservicePoint other = obj as SelfservicePoint;
            if (other == null)
            {
                return false;
            }
            return ModuleNr == other.ModuleNr && Id == other.Id && Parameters == other.Parameters
                && PointType == other.PointType && Equals(LockDisplayLock, other.LockDisplayLock)
                && DBUtilities.DBKeyEquals(Scanner, other.Scanner)
                && DBUtilities.DBKeyEquals(SelfserviceRemotePoint, other.SelfserviceRemotePoint);
        }

        public override int GetHashCode()
        {
            return (ModuleNr << 16) ^ Id;
        }

        internal override string GetTopInfo()
        {
            return Scanner == null ? "" : Scanner.Description;
        }

        internal override string GetMiddleInfo()
        {
            return SelfserviceRemotePoint == null ? "" : SelfserviceRemotePoint.Description;
        }

        internal override string GetButtonInfo()
        {
            return GetTopInfo();
        }
    }
}
