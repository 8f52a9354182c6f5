using Newtonsoft.Json;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model
{
    public partial class ObsaTraConfig
    {
        private SystemJournalEventCtl systemJournalEventCtl;

        [JsonIgnore]
        public SystemJournalEventCtl SystemJournalEventCtl
        {
            get
            {
                if (systemJournalEventCtl == null)
                {
                    systemJournalEventCtl = new SystemJournalEventCtl();
                }
                return systemJournalEventCtl;
            }
        }

        private SscTemplateCtl sscTemplateCtl;
        private SscTemplateDataCtl sscTemplateDataCtl;

        /// <summary>
        /// The program's templates (Templates.json in the user settings folder).
        /// </summary>
        [JsonIgnore]
        public SscTemplateCtl SscTemplateCtl
        {
            get
            {
                if (sscTemplateCtl == null)
                {
                    sscTemplateCtl = new SscTemplateCtl(new SscTemplateFactory(), new SscTemplateReservoir());
                }
                return sscTemplateCtl;
            }
        }

        [JsonIgnore]
        public SscTemplateDataCtl SscTemplateDataCtl
        {
            get
            {
                if (sscTemplateDataCtl == null)
                {
                    sscTemplateDataCtl = new SscTemplateDataCtl(new SscTemplateDataFactory(), new SscTemplateDataReservoir());
                }
                return sscTemplateDataCtl;
            }
        }
    }
}
