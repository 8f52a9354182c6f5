namespace ObsaTra.Model.Data
{
    /// <summary>
    /// A named template (kept by the program, not in a configuration); its steps are SscTemplateData.
    /// </summary>
    public class SscTemplate : SmartProduct
    {
        public int Id
        {
            get { return _dBKey.Key1.KeyInt32; }
            set { _dBKey.Key1.KeyInt32 = value; }
        }

        public TemplateType Type { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Picture of the template as Base64 (PNG), or null.
        /// </summary>
        public string Image { get; set; }

        public void Update(SscTemplate sscTemplate)
        {
            Type = sscTemplate.Type;
            Description = sscTemplate.Description;
            Image = sscTemplate.Image;
        }

        public static SscTemplate Clone(SscTemplate item)
        {
            if (item == null) { return null; }
            SscTemplate r = new SscTemplate();
            r.Id = item.Id;
            r.Update(item);
            return r;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
