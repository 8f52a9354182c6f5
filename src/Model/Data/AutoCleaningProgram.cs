using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A cleaning program of the configuration; Id is the program number (global table
    /// AutoCleaningPrograms).
    /// </summary>
    [Serializable]
    public class AutoCleaningProgram : SmartProduct, IEquatable<AutoCleaningProgram>
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public int WaitTimeSec { get; set; }
        public int CleaningMasterModuleId { get; set; }
        public CleaningMediumEnum FlushMedium { get; set; }
        public CleaningMediumEnum RinseMedium { get; set; }

        public AutoCleaningProgram()
        {
            Id = Int32.MinValue;
            Name = "";
            Description = "";
        }

        public void Update(AutoCleaningProgram item)
        {
            Name = item.Name;
            Description = item.Description;
            WaitTimeSec = item.WaitTimeSec;
            CleaningMasterModuleId = item.CleaningMasterModuleId;
            FlushMedium = item.FlushMedium;
            RinseMedium = item.RinseMedium;
        }

        public static AutoCleaningProgram Clone(AutoCleaningProgram item)
        {
            if (item == null) { return null; }
            AutoCleaningProgram r = new AutoCleaningProgram();
            r.Id = item.Id;
            r.Update(item);
            r.DeleteMeFlag = item.DeleteMeFlag;
            return r;
        }

        internal override string GetTechnicalDescription()
        {
            return "AutoCleaningProgram " + Id + " " + Name;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }

        internal override string GetMiddleInfo()
        {
            return Description;
        }

        internal override string GetButtonInfo()
        {
            return Id.ToString();
        }

        internal override DBKey GetSortKey()
        {
            return new DBKey(Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as AutoCleaningProgram);
        }

        public bool Equals(AutoCleaningProgram other)
        {
            return other != null &&
                Id == other.Id &&
                Name == other.Name &&
                Description == other.Description &&
                WaitTimeSec == other.WaitTimeSec &&
                CleaningMasterModuleId == other.CleaningMasterModuleId &&
                FlushMedium == other.FlushMedium &&
                RinseMedium == other.RinseMedium;
        }

        public override int GetHashCode()
        {
            return (Id * 397) ^ EqualityComparer<string>.Default.GetHashCode(Name);
        }
    }
}
