using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class SscTemplateReservoir : SmartReservoir
    {
        public List<SscTemplate> GetSmartProducts()
        {
            return GetSmartProducts<SscTemplate>(true).OrderBy(x => x.Id).ToList();
        }
    }

    [Serializable]
    public class SscTemplateDataReservoir : SmartReservoir
    {
        public List<SscTemplateData> GetSmartProducts()
        {
            return GetSmartProducts<SscTemplateData>(true).OrderBy(x => x.TemplateId).ThenBy(x => x.Step).ToList();
        }
    }
}
