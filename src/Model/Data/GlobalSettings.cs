using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Modulübergreifende Einstellungen (Währung, Kredit- und Löschzeiten, Tageswechsel, Kasse);
    /// ein Datensatz unter seinem Namen als Schlüssel.
    /// </summary>
    [Serializable]
    public class GlobalSettings : SmartProduct, IEquatable<GlobalSettings>
    {
        public const string MINUS_CREDIT_DELETE_MINUTES_STR = "MinusCreditDeleteMinutes";
        public const string POOL_DEBIT_CONVERSION_MINUTES_STR = "PoolDebitConversionMinutes";
        public const string CREDIT_DELETE_MINUTES_STR = "CreditDeleteMinutes";
        public const string HEEL_DELETE_MINUTES_STR = "HeelDeleteMinutes";
        public const string LOWER_DELETE_MINUTES_STR = "LowerDeleteMinutes";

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

        public string CurrencySymbol { get; set; }

        public string CurrencyText { get; set; }

        public int MinusCreditDeleteMinutes { get; set; }

        public int PoolDebitConversionMinutes { get; set; }

        public int CreditDeleteMinutes { get; set; }

        public int HeelDeleteMinutes { get; set; }

        public int LowerDeleteMinutes { get; set; }

        public int PoolSettleMinutes { get; set; }

        public bool FreeDrawingsToCash { get; set; }

        public bool AllDebitToCash { get; set; }

        public bool CashShowWarnings { get; set; }

        public bool SelfserviceToCash { get; set; }

        /// <summary>
        /// Uhrzeit des Tageswechsels in Sekunden nach Mitternacht.
        /// </summary>
        public int DayChangeTime { get; private set; }

        public User UnusedCreditsUser_Obsolete { get; private set; }

        public GlobalSettings() : base()
        {
            ModuleNr = 0;
        }

        public GlobalSettings(string name) : this()
        {
            Name = name;
        }

        public void SetDayChangeTime(TimeSpan timeOfDay)
        {
            DayChangeTime = (int)timeOfDay.TotalSeconds;
        }

        internal void SetDayChangeTime(int seconds)
        {
            DayChangeTime = seconds;
        }

        public string GetDayChangeTimeText()
        {
            return TimeSpan.FromSeconds(DayChangeTime < 0 ? 0 : DayChangeTime).ToString(@"hh\:mm");
        }

        public void SetUnusedCreditsUser_Old(User user)
        {
            UnusedCreditsUser_Obsolete = user;
        }

        internal void Update(GlobalSettings other)
        {
            Name = other.Name;
            CurrencySymbol = other.CurrencySymbol;
            CurrencyText = other.CurrencyText;
            MinusCreditDeleteMinutes = other.MinusCreditDeleteMinutes;
            PoolDebitConversionMinutes = other.PoolDebitConversionMinutes;
            CreditDeleteMinutes = other.CreditDeleteMinutes;
            HeelDeleteMinutes = other.HeelDeleteMinutes;
            LowerDeleteMinutes = other.LowerDeleteMinutes;
            PoolSettleMinutes = other.PoolSettleMinutes;
            FreeDrawingsToCash = other.FreeDrawingsToCash;
            AllDebitToCash = other.AllDebitToCash;
            CashShowWarnings = other.CashShowWarnings;
            SelfserviceToCash = other.SelfserviceToCash;
            DayChangeTime = other.DayChangeTime;
            UnusedCreditsUser_Obsolete = other.UnusedCreditsUser_Obsolete;
            DeleteMeFlag = other.DeleteMeFlag;
        }

        public static GlobalSettings Clone(GlobalSettings globalSettings)
        {
            if (globalSettings == null)
                return null;
            GlobalSettings clone = new GlobalSettings();
            clone.Update(globalSettings);
            clone.ModuleNr = globalSettings.ModuleNr;
            clone.SscMessageContainer = globalSettings.SscMessageContainer;
            return clone;
        }

        public bool Equals(GlobalSettings other)
        {
            if (other == null)
                return false;
            return Name == other.Name
                && CurrencySymbol == other.CurrencySymbol
                && CurrencyText == other.CurrencyText
                && MinusCreditDeleteMinutes == other.MinusCreditDeleteMinutes
                && PoolDebitConversionMinutes == other.PoolDebitConversionMinutes
                && CreditDeleteMinutes == other.CreditDeleteMinutes
                && HeelDeleteMinutes == other.HeelDeleteMinutes
                && LowerDeleteMinutes == other.LowerDeleteMinutes
                && PoolSettleMinutes == other.PoolSettleMinutes
                && FreeDrawingsToCash == other.FreeDrawingsToCash
                && AllDebitToCash == other.AllDebitToCash
                && CashShowWarnings == other.CashShowWarnings
                && SelfserviceToCash == other.SelfserviceToCash
                && DayChangeTime == other.DayChangeTime
                && (UnusedCreditsUser_Obsolete?.Id ?? int.MinValue) == (other.UnusedCreditsUser_Obsolete?.Id ?? int.MinValue);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GlobalSettings);
        }

        public override int GetHashCode()
        {
            return (Name ?? "").GetHashCode();
        }
    }
}
