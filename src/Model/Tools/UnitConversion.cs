using System;
using System.Globalization;

namespace ObsaTra.Model.Tools
{
    /// <summary>
    /// Conversions between the stored units (ml, ml/s, seconds, tenths) and the units shown on the
    /// pages (litres, l/min, minutes, seconds). Parsing accepts "," and "." as decimal separator;
    /// text that is no number gives 0.
    /// </summary>
    internal static class UnitConversion
    {
        internal static double MlPerSecToLitersPerMinute(int mlPerSec)
        {
            return mlPerSec * 60d / 1000d;
        }

        internal static double MlToLiters(int ml)
        {
            return ml / 1000d;
        }

        internal static double L10ToLiters(int l10)
        {
            return l10 / 10d;
        }

        internal static double SecondsToMinutes(int seconds)
        {
            return seconds / 60d;
        }

        internal static double Seconds10ToSeconds(int seconds10)
        {
            return seconds10 / 10d;
        }

        internal static int SecondsToSeconds10(double seconds)
        {
            return (int)Math.Round(seconds * 10d);
        }

        internal static int ParseLitersPerMinuteToMlPerSec(string text)
        {
            return (int)Math.Round(Parse(text) * 1000d / 60d);
        }

        internal static int ParseLitersToL10(string text)
        {
            return (int)Math.Round(Parse(text) * 10d);
        }

        internal static int ParseLitersToMl(string text)
        {
            return (int)Math.Round(Parse(text) * 1000d);
        }

        internal static int ParseMinutesToSeconds(string text)
        {
            return (int)Math.Round(Parse(text) * 60d);
        }

        private static double Parse(string text)
        {
            double value;
            if (text != null && double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0d;
        }
    }
}
