using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Template
{
    public enum EmptyIndicatorType
    {
        STANDARD = 0,
        INPUT = 1,
        FWLINE = 2,
    }

    public enum EmptyIndicatorMode
    {
        STANDARD = 0,
        BLOCK = 1,
        INFO = 2,
    }

    /// <summary>
    /// A dispenser template (kept by the program): a type, two descriptions and its rows
    /// (TemplateDispencerData, one beverage line each).
    /// </summary>
    public class TemplateDispencer : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public string Type { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }

        public void Update(TemplateDispencer templateDispencer)
        {
            Type = templateDispencer.Type;
            Description = templateDispencer.Description;
            Description2 = templateDispencer.Description2;
        }

        public static TemplateDispencer Clone(TemplateDispencer item)
        {
            if (item == null) { return null; }
            TemplateDispencer r = new TemplateDispencer();
            r.Id = item.Id;
            r.Update(item);
            return r;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// One beverage line of a dispenser template. A part is used when its id is set (the row's own
    /// Id), int.MinValue when not; ValveMixPartnerId names another row of the same template.
    /// </summary>
    public class TemplateDispencerData : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public int TemplateDispencerId { get; set; }
        public string Description { get; set; } = "";
        public int ValveId { get; set; } = int.MinValue;
        public ValveTypeEnum ValveTypeEnum { get; set; }
        public int ValveMixPartnerId { get; set; } = int.MinValue;
        public TapLayoutTypeEnum TapLayoutTypeEnum { get; set; }
        public int FlowCounterId { get; set; } = int.MinValue;
        public int FlowCounterTemplateID { get; set; } = int.MinValue;
        public int EmptyIndicatorId { get; set; } = int.MinValue;
        public EmptyIndicatorType EmptyIndicatorType { get; set; }
        public EmptyIndicatorMode EmptyIndicatorMode { get; set; }
        public int TapPoolId { get; set; } = int.MinValue;

        [JsonIgnore]
        public string TapLayoutTypeEnumDescription => Util.EnumTranslate(TapLayoutTypeEnum);
        [JsonIgnore]
        public string ValveTypeDescription => ValveId == int.MinValue ? "" : Util.EnumTranslate(ValveTypeEnum);
        [JsonIgnore]
        public string ValveMixPartnerDescription
        {
            get
            {
                if (ValveMixPartnerId == int.MinValue) return "";
                TemplateDispencerData partner = ObsaTraConfig.Instance.TemplateDispencerDataCtl.GetReservoir().GetSmartProduct(new DBKey(0, ValveMixPartnerId), false);
                return partner?.Description ?? "";
            }
        }
        [JsonIgnore]
        public string FlowCounterTemplateDescription
        {
            get
            {
                if (FlowCounterId == int.MinValue || FlowCounterTemplateID == int.MinValue) return "";
                if (DataLoaderFactory.Instance.IsClosed()) return FlowCounterTemplateID.ToString();
                return DataLoaderFactory.Instance.GetDataLoader().GetFlowCounterTemplateCtl().GetTemplate(FlowCounterTemplateID)?.Name ?? FlowCounterTemplateID.ToString();
            }
        }
        [JsonIgnore]
        public string EmptyIndicatorModeDescription => EmptyIndicatorId == int.MinValue ? "" : Util.EnumTranslate(EmptyIndicatorMode);
        [JsonIgnore]
        public string EmptyIndicatorTypeDescription => EmptyIndicatorId == int.MinValue ? "" : Util.EnumTranslate(EmptyIndicatorType);

        public static TemplateDispencerData Clone(TemplateDispencerData item)
        {
            if (item == null) { return null; }
            TemplateDispencerData r = (TemplateDispencerData)item.MemberwiseClone();
            r._dBKey = new DBKey(item.ModuleNr, item.Id);
            return r;
        }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// The program's dispenser template file (TemplateDispencer.json beside the user settings).
    /// </summary>
    internal class TemplateDispencerFile
    {
        public List<TemplateDispencer> Dispencers { get; set; } = new List<TemplateDispencer>();
        public List<TemplateDispencerData> Data { get; set; } = new List<TemplateDispencerData>();

        internal static string GetFileName()
        {
            return Path.Combine(Util.GetSscAppDateFolder(), "TemplateDispencer.json");
        }

        internal static TemplateDispencerFile Load()
        {
            if (!File.Exists(GetFileName()))
            {
                return new TemplateDispencerFile();
            }
            return JsonConvert.DeserializeObject<TemplateDispencerFile>(FileUtilities.LoadTextFile(GetFileName())) ?? new TemplateDispencerFile();
        }

        internal void Save()
        {
            FileUtilities.SaveTextFile(GetFileName(), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }

    public class TemplateDispencerFactory : SmartFactory
    {
        internal void LoadData(SmartProductCtl smartProductCtl)
        {
            foreach (TemplateDispencer templateDispencer in TemplateDispencerFile.Load().Dispencers)
            {
                smartProductCtl.AddSmartProductToListe(templateDispencer);
            }
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            TemplateDispencer templateDispencer = (TemplateDispencer)smartProduct;
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            templateDispencer.Id = file.Dispencers.Count == 0 ? 1 : file.Dispencers.Max(x => x.Id) + 1;
            file.Dispencers.Add(TemplateDispencer.Clone(templateDispencer));
            file.Save();
            return 1;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            TemplateDispencer stored = file.Dispencers.FirstOrDefault(x => x.Id == dbKey.Key1.KeyInt32);
            if (stored == null) return 0;
            stored.Update((TemplateDispencer)smartProduct);
            file.Save();
            return 1;
        }

        /// <summary>
        /// Removes the template together with its rows.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int id = ((TemplateDispencer)smartProduct).Id;
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            int count = file.Dispencers.RemoveAll(x => x.Id == id);
            file.Data.RemoveAll(x => x.TemplateDispencerId == id);
            file.Save();
            return count;
        }
    }

    public class TemplateDispencerDataFactory : SmartFactory
    {
        internal void LoadData(SmartProductCtl smartProductCtl)
        {
            foreach (TemplateDispencerData data in TemplateDispencerFile.Load().Data)
            {
                smartProductCtl.AddSmartProductToListe(data);
            }
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            TemplateDispencerData data = (TemplateDispencerData)smartProduct;
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            if (!file.Dispencers.Any(x => x.Id == data.TemplateDispencerId)) return 0;
            data.Id = file.Data.Count == 0 ? 1 : file.Data.Max(x => x.Id) + 1;
            file.Data.Add(TemplateDispencerData.Clone(data));
            file.Save();
            return 1;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            int index = file.Data.FindIndex(x => x.Id == dbKey.Key1.KeyInt32);
            if (index < 0) return 0;
            file.Data[index] = TemplateDispencerData.Clone((TemplateDispencerData)smartProduct);
            file.Save();
            return 1;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int id = ((TemplateDispencerData)smartProduct).Id;
            TemplateDispencerFile file = TemplateDispencerFile.Load();
            int count = file.Data.RemoveAll(x => x.Id == id);
            foreach (TemplateDispencerData data in file.Data.Where(x => x.ValveMixPartnerId == id))
            {
                data.ValveMixPartnerId = int.MinValue;
            }
            file.Save();
            return count;
        }
    }

    [Serializable]
    public class TemplateDispencerReservoir : Reservoir.SmartReservoir
    {
        public List<TemplateDispencer> GetSmartProducts()
        {
            return GetSmartProducts<TemplateDispencer>(true).OrderBy(x => x.Id).ToList();
        }

        public TemplateDispencer GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            TemplateDispencer result = GetSmartProducts().FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "TemplateDispencer mit dem Key " + dBKey + " konnte nicht gefunden werden!");
            }
            return result;
        }
    }

    [Serializable]
    public class TemplateDispencerDataReservoir : Reservoir.SmartReservoir
    {
        public List<TemplateDispencerData> GetSmartProducts()
        {
            return GetSmartProducts<TemplateDispencerData>(true).OrderBy(x => x.Id).ToList();
        }

        public TemplateDispencerData GetSmartProduct(DBKey dBKey, bool logError = true)
        {
            TemplateDispencerData result = GetSmartProducts().FirstOrDefault(x => x.DBKey.Equals(dBKey));
            if (result == null && logError)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "TemplateDispencerData mit dem Key " + dBKey + " konnte nicht gefunden werden!");
            }
            return result;
        }
    }
}
