using Newtonsoft.Json;
using ObsaTra.Model.DataCtl;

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
    }
}
