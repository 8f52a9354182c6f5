using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class SystemJournalLogReservoir : SmartReservoir
    {
        public List<SystemJournalLog> GetSmartProducts()
        {
            return new List<SystemJournalLog>(GetSmartProducts<SystemJournalLog>(true));
        }
    }
}
