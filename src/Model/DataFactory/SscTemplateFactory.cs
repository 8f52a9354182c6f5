using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// The program's template file (Templates.json beside the user settings): templates and their steps.
    /// </summary>
    internal class SscTemplateFile
    {
        internal class TemplateEntry
        {
            public int Id { get; set; }
            public TemplateType Type { get; set; }
            public string Description { get; set; }
            public string Image { get; set; }
        }

        internal class StepEntry
        {
            public int Id { get; set; }
            public int TemplateId { get; set; }
            public int Step { get; set; }
            public TemplateDataType TemplateType { get; set; }
            public string JsonStr { get; set; }
        }

        public List<TemplateEntry> Templates { get; set; } = new List<TemplateEntry>();
        public List<StepEntry> Steps { get; set; } = new List<StepEntry>();

        internal static string GetFileName()
        {
            return Path.Combine(Util.GetSscAppDateFolder(), "Templates.json");
        }

        internal static SscTemplateFile Load()
        {
            string fileName = GetFileName();
            if (!File.Exists(fileName))
            {
                return new SscTemplateFile();
            }
            return JsonConvert.DeserializeObject<SscTemplateFile>(FileUtilities.LoadTextFile(fileName)) ?? new SscTemplateFile();
        }

        internal void Save()
        {
            FileUtilities.SaveTextFile(GetFileName(), JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }

    public class SscTemplateFactory : SmartFactory
    {
        internal void LoadData(SmartProductCtl smartProductCtl)
        {
            foreach (SscTemplateFile.TemplateEntry entry in SscTemplateFile.Load().Templates)
            {
                smartProductCtl.AddSmartProductToListe(new SscTemplate { Id = entry.Id, Type = entry.Type, Description = entry.Description, Image = entry.Image });
            }
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            SscTemplate sscTemplate = (SscTemplate)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            sscTemplate.Id = file.Templates.Count == 0 ? 1 : file.Templates.Max(x => x.Id) + 1;
            file.Templates.Add(new SscTemplateFile.TemplateEntry { Id = sscTemplate.Id, Type = sscTemplate.Type, Description = sscTemplate.Description, Image = sscTemplate.Image });
            file.Save();
            return 1;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            SscTemplate sscTemplate = (SscTemplate)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            SscTemplateFile.TemplateEntry entry = file.Templates.FirstOrDefault(x => x.Id == dbKey.Key1.KeyInt32);
            if (entry == null)
            {
                return 0;
            }
            entry.Type = sscTemplate.Type;
            entry.Description = sscTemplate.Description;
            entry.Image = sscTemplate.Image;
            file.Save();
            return 1;
        }

        /// <summary>
        /// Removes the template together with its steps.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            SscTemplate sscTemplate = (SscTemplate)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            int count = file.Templates.RemoveAll(x => x.Id == sscTemplate.Id);
            file.Steps.RemoveAll(x => x.TemplateId == sscTemplate.Id);
            file.Save();
            return count;
        }
    }

    public class SscTemplateDataFactory : SmartFactory
    {
        internal void LoadData(SmartProductCtl smartProductCtl)
        {
            foreach (SscTemplateFile.StepEntry entry in SscTemplateFile.Load().Steps)
            {
                smartProductCtl.AddSmartProductToListe(new SscTemplateData { Id = entry.Id, TemplateId = entry.TemplateId, Step = entry.Step, TemplateType = entry.TemplateType, JsonStr = entry.JsonStr });
            }
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            SscTemplateData data = (SscTemplateData)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            if (!file.Templates.Any(x => x.Id == data.TemplateId))
            {
                return 0;
            }
            data.Id = file.Steps.Count == 0 ? 1 : file.Steps.Max(x => x.Id) + 1;
            file.Steps.Add(new SscTemplateFile.StepEntry { Id = data.Id, TemplateId = data.TemplateId, Step = data.Step, TemplateType = data.TemplateType, JsonStr = data.JsonStr });
            file.Save();
            return 1;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            SscTemplateData data = (SscTemplateData)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            SscTemplateFile.StepEntry entry = file.Steps.FirstOrDefault(x => x.Id == dbKey.Key1.KeyInt32);
            if (entry == null)
            {
                return 0;
            }
            entry.TemplateId = data.TemplateId;
            entry.Step = data.Step;
            entry.TemplateType = data.TemplateType;
            entry.JsonStr = data.JsonStr;
            file.Save();
            return 1;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            SscTemplateData data = (SscTemplateData)smartProduct;
            SscTemplateFile file = SscTemplateFile.Load();
            int count = file.Steps.RemoveAll(x => x.Id == data.Id);
            file.Save();
            return count;
        }
    }
}
