using ObsaTra.Model.Data;
using System.Collections.Generic;

namespace ObsaTra.Model
{
    /// <summary>
    /// Erlaubte Wertebereiche der Eingabefelder, unter ihrem Namen abgelegt. Die Beschreibungen
    /// kommen aus den Ausgabetexten und werden mit InitializeRanges neu aufgebaut (Sprachwechsel).
    /// </summary>
    internal static class SysParams
    {
        private static Dictionary<string, object> ranges;

        internal static void InitializeRanges()
        {
            const string s = "s";
            const string min = "min";
            const string ms = "ms";
            const string pc = "%";
            const string ml = "ml";
            Dictionary<string, object> r = new Dictionary<string, object>();

            // Display and self-service (module)
            Add(r, "ConfirmationWindowTimeoutSeconds", 0, 60, Ausgabetexte.ConfirmationWindowTimeoutSeconds, s);
            Add(r, "ScreenSaverTimeoutMinutes", 0, 120, Ausgabetexte.ScreenSaverTimeoutMinutes, min);
            Add(r, "ScreenOffTimeoutMinutes", 0, 240, Ausgabetexte.ScreenOffTimeoutMinutes, min);
            Add(r, "SelfServiceTimeoutSeconds", 0, 300, Ausgabetexte.SelfServiceTimeoutSeconds, s);
            Add(r, "EmptyMessageTimeoutSeconds", 0, 600, Ausgabetexte.EmptyMessageTimeoutSeconds, s);
            Add(r, "EmptyMessageRepeatIntervalSeconds", 0, 60, "Empty message repeat interval", min);
            Add(r, "SelfServiceConfirmationTimeoutSeconds", 0, 60, Ausgabetexte.SelfServiceConfirmationTimeoutSeconds, s);
            Add(r, "SelfServiceLoginTimeoutSeconds", 0, 300, Ausgabetexte.SelfServiceLoginTimeoutSeconds, s);
            Add(r, "SelfServiceLogoutTimeoutSeconds", 0, 300, Ausgabetexte.SelfServiceLogoutTimeoutSeconds, s);

            // Credits and billing (global)
            Add(r, GlobalSettings.MINUS_CREDIT_DELETE_MINUTES_STR, 1, 1440, "Delete minus credits after", min);
            Add(r, GlobalSettings.POOL_DEBIT_CONVERSION_MINUTES_STR, 1, 1440, "Convert pool debits after", min);
            Add(r, GlobalSettings.CREDIT_DELETE_MINUTES_STR, 0, 10080, "Delete credits after", min);
            Add(r, GlobalSettings.HEEL_DELETE_MINUTES_STR, 1, 1440, "Delete heels after", min);
            Add(r, GlobalSettings.LOWER_DELETE_MINUTES_STR, 1, 1440, "Delete lower amounts after", min);
            Add(r, "ShiftTransitionMinutes", 1, 120, Ausgabetexte.ShiftTransitionMinutes, min);
            Add(r, "AutomaticBillingGroup", 1, 9999, Ausgabetexte.AutomaticBillingGroup, "");

            // Devices
            AddDouble(r, "Device.TimeoutMs", 0.1, 60.0, "Timeout", s);
            Add(r, "Device.PollingIntervalMs", 50, 10000, Ausgabetexte.PollingIntervalMs, ms);
            Add(r, "Device.DspiAddress", 1, 255, Ausgabetexte.DspiAddress, "");
            Add(r, "OnIntervalMs", 100, 10000, "On interval", ms);
            Add(r, "OffIntervalMs", 100, 10000, "Off interval", ms);
            Add(r, "TiltingStation.StartDelayMs", 0, 10000, "Start delay", ms);
            Add(r, "TiltingStation.DeactivationPercent", 0, 100, "Deactivation", pc);
            Add(r, "Pouring.Default20", 0, 60000, "Default 20", ms);
            Add(r, "Pouring.Default40", 0, 60000, "Default 40", ms);
            Add(r, "Pouring.Default100", 0, 60000, "Default 100", ms);
            Add(r, "Pouring.HeelCorrectionMs", 0, 5000, "Heel correction", ms);
            Add(r, "Pouring.PauseMs", 0, 10000, Ausgabetexte.Pause, ms);
            Add(r, "Pouring.StartDelayMs", 0, 10000, "Start delay", ms);

            // Mix sequences
            Add(r, "StepAmount", 1, 5000, Ausgabetexte.StepAmount, ml);
            Add(r, "RinseAmount", 0, 5000, Ausgabetexte.RinseAmount, ml);
            Add(r, "PumpPowerPercent", 0, 100, Ausgabetexte.PumpPowerPercent, pc);
            Add(r, "FoamInterval", 0, 10000, Ausgabetexte.FoamInterval, ms);
            Add(r, "ValvePulsingAmount", 0, 1000, "Valve pulsing amount", ml);
            Add(r, "PiecesDedicatedArticle", 1, 99, "Pieces", "");
            AddDouble(r, "Pause", 0.0, 60.0, Ausgabetexte.Pause, s);
            AddDouble(r, "AdditionRatio", 0.0, 100.0, "Addition ratio", pc);

            // Flow counters, scales, cleaning, base load
            Add(r, "ImpulsesPerLiter", 100, 20000, "Impulses per liter", "");
            Add(r, "ThresholdLowImpPerSec", 0, 1000, "Threshold low impulses per second", "");
            Add(r, "StopCorrectionImpulses", 0, 1000, "Stop correction impulses", "");
            Add(r, "RelevanceThresholdDigits", 0, 100000, Ausgabetexte.RelevanceThresholdDigits, "");
            Add(r, "RelevanceTimeoutSeconds", 0, 3600, Ausgabetexte.RelevanceTimeoutSeconds, s);
            Add(r, "ValidityThresholdDigits", 0, 100000, Ausgabetexte.ValidityThresholdDigits, "");
            Add(r, "DriftThresholdDigits", 0, 100000, Ausgabetexte.DriftThresholdDigits, "");
            Add(r, "DriftLimitMl", 0, 10000, Ausgabetexte.DriftLimitMl, ml);
            Add(r, "DigitsPerContentUnit", 1, 100000, Ausgabetexte.DigitsPerContentUnit, "");
            Add(r, "Capacity", 1, 1000000, "Capacity", "");
            Add(r, "FillContainerImpulses", 0, 100000, "Fill container impulses", "");
            Add(r, "DrainTimeSeconds10", 0, 600, "Drain time", "1/10 s");
            Add(r, "BaseLoadNumber", 1, 8, Ausgabetexte.BaseLoadNumber, "");
            Add(r, "MaxAllowedActive", 1, 8, Ausgabetexte.MaxAllowedActive, "");
            Add(r, "WaitFirstSwitchingSeconds", 0, 600, "Wait before first switching", s);
            Add(r, "WaitFurtherSwitchingSeconds", 0, 600, "Wait before further switching", s);
            Add(r, "EmergencySetPressurePercent", 0, 100, "Emergency set pressure", pc);
            AddDouble(r, "PressureSensorSwitchingThresholdBar", 0.0, 10.0, "Pressure switching threshold", "bar");

            ranges = r;
        }

        private static void Add(Dictionary<string, object> r, string name, int min, int max, string description, string me)
        {
            r[name] = new Range(min, max, name, description, me);
        }

        private static void AddDouble(Dictionary<string, object> r, string name, double min, double max, string description, string me)
        {
            r[name] = new DoubleRange(min, max, name, description, me);
        }

        /// <summary>
        /// The range stored under name; an unknown name is logged and gets an unlimited range.
        /// </summary>
        internal static T GetRange<T>(string name) where T : class
        {
            if (ranges == null)
            {
                InitializeRanges();
            }
            if (ranges.TryGetValue(name, out object range) && range is T typedRange)
            {
                return typedRange;
            }
            LogWriter.Instance.Log(MessageType.ERROR, "SysParams: kein Wertebereich für " + name);
            if (typeof(T) == typeof(DoubleRange))
            {
                return new DoubleRange(double.MinValue, double.MaxValue, name, name, "") as T;
            }
            return new Range(int.MinValue + 1, int.MaxValue, name, name, "") as T;
        }
    }
}
