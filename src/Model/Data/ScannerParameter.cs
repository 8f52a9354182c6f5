using System;
using Newtonsoft.Json;

namespace ObsaTra.Model.Data
{
    [Serializable]
    public class ScannerParameter
    {
        public string Prefix { get; set; }

        public bool CutPrefix { get; set; }

        public int PinLength { get; set; }

        public bool ProductPreselectionEnabled { get; set; }

        public ScannerTypeEnum ScannerTypeEnum { get; set; }

        public ScannerParameter()
        {
            Prefix = "";
            CutPrefix = false;
            PinLength = 0;
            ProductPreselectionEnabled = true;
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static ScannerParameter FromJson(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return new ScannerParameter();
            }
            try
            {
                ScannerParameter scannerParameter = JsonConvert.DeserializeObject<ScannerParameter>(json) ?? new ScannerParameter();
                if (scannerParameter.Prefix == null)
                {
                    scannerParameter.Prefix = "";
                }
                return scannerParameter;
            }
            catch (JsonException e)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "Scanner Parameter konnten nicht gelesen werden: " + json + " " + e.Message);
                return new ScannerParameter();
            }
        }

        public static ScannerParameter Clone(ScannerParameter scannerParameter)
        {
            return scannerParameter == null ? new ScannerParameter() : FromJson(scannerParameter.ToJson());
        }

        public override bool Equals(object obj)
        {
            ScannerParameter other = obj as ScannerParameter;
            return other != null && ToJson() == other.ToJson();
        }

        public override int GetHashCode()
        {
            return ToJson().GetHashCode();
        }
    }
}
