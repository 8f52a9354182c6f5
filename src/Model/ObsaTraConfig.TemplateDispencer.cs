using Newtonsoft.Json;
using ObsaTra.Model.Template;

namespace ObsaTra.Model
{
    public partial class ObsaTraConfig
    {
        private TemplateDispencerCtl templateDispencerCtl;
        private TemplateDispencerDataCtl templateDispencerDataCtl;

        /// <summary>
        /// The program's dispenser templates (TemplateDispencer.json in the user settings folder).
        /// </summary>
        [JsonIgnore]
        public TemplateDispencerCtl TemplateDispencerCtl
        {
            get
            {
                if (templateDispencerCtl == null)
                {
                    templateDispencerCtl = new TemplateDispencerCtl(new TemplateDispencerFactory(), new TemplateDispencerReservoir());
                }
                return templateDispencerCtl;
            }
        }

        [JsonIgnore]
        public TemplateDispencerDataCtl TemplateDispencerDataCtl
        {
            get
            {
                if (templateDispencerDataCtl == null)
                {
                    templateDispencerDataCtl = new TemplateDispencerDataCtl(new TemplateDispencerDataFactory(), new TemplateDispencerDataReservoir());
                }
                return templateDispencerDataCtl;
            }
        }
    }
}
