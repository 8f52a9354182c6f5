using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model
{
    /// <summary>
    /// Allgemeine Hilfsfunktionen (Texte, Umrechnungen, Ordner).
    /// </summary>
    public static class Util
    {
        private const string SSC_FOLDER_NAME = "obsatra";

        /// <summary>
        /// Übersetzung eines Enum-Werts: Ausgabetexte.&lt;EnumTyp&gt;_&lt;Wert&gt;, sonst der Name des Werts.
        /// </summary>
        public static string EnumTranslate(this Enum value)
        {
            if (value == null) return "";
            string name = value.ToString();
            foreach (string textName in new string[] { value.GetType().Name + "_" + name, name })
            {
                FieldInfo field = typeof(Ausgabetexte).GetField(textName, BindingFlags.Public | BindingFlags.Static);
                if (field != null && field.FieldType == typeof(string))
                {
                    return (string)field.GetValue(null);
                }
                PropertyInfo property = typeof(Ausgabetexte).GetProperty(textName, BindingFlags.Public | BindingFlags.Static);
                if (property != null && property.PropertyType == typeof(string))
                {
                    return (string)property.GetValue(null);
                }
            }
            return name;
        }

        /// <summary>
        /// Technische Beschreibung des Datensatzes oder "" bei null.
        /// </summary>
        public static string ToTechStringOrEmpty(this object value)
        {
            if (value == null) return "";
            SmartProduct smartProduct = value as SmartProduct;
            if (smartProduct != null) return smartProduct.GetTechnicalDescription();
            return value.ToString();
        }

        public static int ToIntOrDefault(this string text, int defaultValue)
        {
            int result;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static double ToDoubleOrDefault(string text, double defaultValue)
        {
            double result;
            if (TryParseInput(text, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Zahl aus einer Benutzereingabe; Komma oder Punkt als Dezimaltrenner.
        /// </summary>
        public static bool TryParseInput(string text, out double value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static string CentToCurrencyString(int cent, bool withCurrencySymbol)
        {
            if (cent == Int32.MinValue) return "";
            decimal amount = cent / 100m;
            return amount.ToString(withCurrencySymbol ? "C2" : "N2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Betrag in Cent aus einem Währungstext; defaultValue, wenn der Text kein Betrag ist.
        /// </summary>
        public static int CurrencyStringToCent(string text, int defaultValue)
        {
            if (string.IsNullOrWhiteSpace(text)) return defaultValue;
            string symbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            string cleaned = text.Replace(symbol, "").Trim();
            decimal amount;
            NumberStyles decimalOnly = NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
            if (decimal.TryParse(cleaned.Replace(',', '.'), decimalOnly, CultureInfo.InvariantCulture, out amount)
                || decimal.TryParse(cleaned, NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
            {
                return (int)Math.Round(amount * 100m);
            }
            return defaultValue;
        }

        /// <summary>
        /// Menge in ml als Text; ab 1000 ml in Litern.
        /// </summary>
        public static string MlToAmountString(int ml, string mlUnit, string lUnit)
        {
            if (Math.Abs(ml) >= 1000)
            {
                return (ml / 1000.0).ToString("0.###", CultureInfo.CurrentCulture) + lUnit;
            }
            return ml.ToString(CultureInfo.CurrentCulture) + mlUnit;
        }

        public static double MilliToBaseUnit(int milli)
        {
            return milli / 1000.0;
        }

        public static int BaseUnitToMilli(double baseUnit)
        {
            return (int)Math.Round(baseUnit * 1000.0);
        }

        /// <summary>
        /// Uhrzeit "HH:mm" in Sekunden seit Mitternacht; Int32.MinValue, wenn der Text keine Uhrzeit ist.
        /// </summary>
        public static int TimeStampToSeconds(string timeStamp)
        {
            TimeSpan timeSpan;
            if (timeStamp != null && TimeSpan.TryParse(timeStamp.Trim(), CultureInfo.InvariantCulture, out timeSpan))
            {
                return (int)timeSpan.TotalSeconds;
            }
            return Int32.MinValue;
        }

        public static string SecondsToTimeStamp(int seconds)
        {
            if (seconds == Int32.MinValue || seconds < 0) return "";
            TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
            return ((int)timeSpan.TotalHours % 24).ToString("00") + ":" + timeSpan.Minutes.ToString("00");
        }

        public static bool IsIP(string ip, bool logError = true)
        {
            bool result = IsValidIp(ip);
            if (!result && logError)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "Ungültige IP-Adresse: " + ip);
            }
            return result;
        }

        public static bool IsValidIp(string ip)
        {
            if (string.IsNullOrWhiteSpace(ip)) return false;
            string[] parts = ip.Trim().Split('.');
            if (parts.Length != 4) return false;
            IPAddress address;
            return IPAddress.TryParse(ip.Trim(), out address);
        }

        /// <summary>
        /// Gleiche Elemente (Equals) in gleicher Anzahl.
        /// </summary>
        public static bool EqualList<T>(IList<T> list1, IList<T> list2)
        {
            if (list1 == null || list2 == null) return list1 == null && list2 == null;
            if (list1.Count != list2.Count) return false;
            for (int i = 0; i < list1.Count; i++)
            {
                if (!Equals(list1[i], list2[i])) return false;
            }
            return true;
        }

        public static bool EqualList(SmartReservoir smartReservoir, List<SmartProduct> smartProducts)
        {
            if (smartReservoir == null || smartProducts == null) return smartReservoir == null && smartProducts == null;
            List<SmartProduct> stored = smartReservoir.GetSmartProducts<SmartProduct>(true).ToList();
            if (stored.Count != smartProducts.Count) return false;
            foreach (SmartProduct smartProduct in smartProducts)
            {
                if (!stored.Any(s => Equals(s, smartProduct))) return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft nach einem Update im Reservoir, ob der gespeicherte Datensatz dem übergebenen gleicht.
        /// </summary>
        public static bool TestNachUpdate<T>(T stored, SmartProduct smartProduct) where T : SmartProduct
        {
            string storedJson = stored == null ? "" : stored.ToJson();
            string newJson = smartProduct == null ? "" : smartProduct.ToJson();
            if (storedJson != newJson)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "TestNachUpdate: Datensatz im Reservoir weicht ab: " + storedJson + " <> " + newJson);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tiefe Kopie über die Serialisierung.
        /// </summary>
        public static T Clone<T>(T source)
        {
            if (source == null) return default(T);
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            using (MemoryStream memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, source);
                memoryStream.Position = 0;
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }

        public static Image GetResourcesImageByName(string name)
        {
            PropertyInfo property = typeof(Properties.Resources).GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return property == null ? null : property.GetValue(null) as Image;
        }

        public static string ImageToBase64(Image image, ImageFormat imageFormat)
        {
            if (image == null) return null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                image.Save(memoryStream, imageFormat);
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        public static Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64)) return null;
            byte[] bytes = Convert.FromBase64String(base64);
            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(memoryStream));
            }
        }

        public static void OpenPdfWithDefaultViewer(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }

        /// <summary>
        /// Ordner für die Benutzereinstellungen (ObsaTraConfig.txt, Scheme.txt).
        /// </summary>
        public static string GetSscAppDateFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SSC_FOLDER_NAME);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Arbeitsordner unter dem Temp-Verzeichnis, in dem die Konfigurationen entpackt werden.
        /// </summary>
        public static string GetSscTmpFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), SSC_FOLDER_NAME);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string GetSscPgmFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
