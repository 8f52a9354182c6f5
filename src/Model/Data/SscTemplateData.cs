namespace ObsaTra.Model.Data
{
    /// <summary>
    /// One step of a template: the JSON of a record and what kind of record it is.
    /// </summary>
    public class SscTemplateData : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public int TemplateId { get; set; }
        public int Step { get; set; }
        public TemplateDataType TemplateType { get; set; }
        public string JsonStr { get; set; }

        public static SscTemplateData Clone(SscTemplateData item)
        {
            if (item == null) { return null; }
            return new SscTemplateData { Id = item.Id, TemplateId = item.TemplateId, Step = item.Step, TemplateType = item.TemplateType, JsonStr = item.JsonStr };
        }
    }
}
