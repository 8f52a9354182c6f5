using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Einstellungen der Abrechnung (Schichten, automatische Abrechnung, Listen, E-Mail); ein
    /// Datensatz unter seinem Namen als Schlüssel.
    /// </summary>
    [Serializable]
    public class BillingSetting : SmartProduct, IEquatable<BillingSetting>
    {
        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                _dBKey.Key1.KeyString = value;
            }
        }

        public bool AutoBilling { get; set; }

        public bool UserStartDisabled { get; set; }

        public ListCreditsEnum ListCredits { get; set; }

        public bool ListPools { get; set; }

        public bool PoolsDetailed { get; set; }

        public int AutomaticBillingGroup { get; set; }

        public int ShiftTransitionMinutes { get; set; }

        public UnauthDrawingsEnum ListModeUnauthDrawings { get; set; }

        public int ListModeUnauthTapActivities { get; set; }

        public int ListModeUnusedCredits { get; set; }

        public bool ListErrors { get; set; }

        public bool ListLogEvents { get; set; }

        public bool ListFlowCounterValues { get; set; }

        public bool ExportFile { get; set; }

        public EmailSettingsEnum EmailSettings { get; set; }

        public SummarizedUserViewEnum SummarizedUserView { get; set; }

        public bool ShiftReport { get; set; }

        /// <summary>
        /// Schichtbeginne in Sekunden nach Mitternacht, durch Komma getrennt.
        /// </summary>
        public string ShiftDayTimes { get; private set; }

        public BillingSetting() : base()
        {
            ModuleNr = 0;
            ShiftDayTimes = "";
        }

        public BillingSetting(string name) : this()
        {
            Name = name;
        }

        public List<int> GetShiftDayTimeSeconds()
        {
            List<int> result = new List<int>();
            if (string.IsNullOrEmpty(ShiftDayTimes))
                return result;
            foreach (string part in ShiftDayTimes.Split(','))
            {
                if (int.TryParse(part.Trim(), out int seconds))
                    result.Add(seconds);
            }
            return result;
        }

        public void SetShiftDayTimes(IEnumerable<int> seconds)
        {
            ShiftDayTimes = seconds == null ? "" : string.Join(",", seconds.OrderBy(s => s));
        }

        internal void SetShiftDayTimes(string shiftDayTimes)
        {
            ShiftDayTimes = shiftDayTimes ?? "";
        }

        internal void Update(BillingSetting other)
        {
            Name = other.Name;
            AutoBilling = other.AutoBilling;
            UserStartDisabled = other.UserStartDisabled;
            ListCredits = other.ListCredits;
            ListPools = other.ListPools;
            PoolsDetailed = other.PoolsDetailed;
            AutomaticBillingGroup = other.AutomaticBillingGroup;
            ShiftTransitionMinutes = other.ShiftTransitionMinutes;
            ListModeUnauthDrawings = other.ListModeUnauthDrawings;
            ListModeUnauthTapActivities = other.ListModeUnauthTapActivities;
            ListModeUnusedCredits = other.ListModeUnusedCredits;
            ListErrors = other.ListErrors;
            ListLogEvents = other.ListLogEvents;
            ListFlowCounterValues = other.ListFlowCounterValues;
            ExportFile = other.ExportFile;
            EmailSettings = other.EmailSettings;
            SummarizedUserView = other.SummarizedUserView;
            ShiftReport = other.ShiftReport;
            ShiftDayTimes = other.ShiftDayTimes;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static BillingSetting Clone(BillingSetting billingSetting)
        {
            if (billingSetting == null)
                return null;
            BillingSetting clone = new BillingSetting();
            clone.Update(billingSetting);
            clone.ModuleNr = billingSetting.ModuleNr;
            clone.SscMessageContainer = billingSetting.SscMessageContainer;
            return clone;
        }

        public bool Equals(BillingSetting other)
        {
            if (other == null)
                return false;
            return Name == other.Name && AutoBilling == other.AutoBilling && UserStartDisabled == other.UserStartDisabled
                && ListCredits == other.ListCredits && ListPools == other.ListPools && PoolsDetailed == other.PoolsDetailed
                && AutomaticBillingGroup == other.AutomaticBillingGroup && ShiftTransitionMinutes == other.ShiftTransitionMinutes
                && ListModeUnauthDrawings == other.ListModeUnauthDrawings && ListModeUnauthTapActivities == other.ListModeUnauthTapActivities
                && ListModeUnusedCredits == other.ListModeUnusedCredits && ListErrors == other.ListErrors
                && ListLogEvents == other.ListLogEvents && ListFlowCounterValues == other.ListFlowCounterValues
                && ExportFile == other.ExportFile && EmailSettings == other.EmailSettings
                && SummarizedUserView == other.SummarizedUserView && ShiftReport == other.ShiftReport
                && ShiftDayTimes == other.ShiftDayTimes;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BillingSetting);
        }

        public override int GetHashCode()
        {
            return (Name ?? "").GetHashCode();
        }
    }
}
