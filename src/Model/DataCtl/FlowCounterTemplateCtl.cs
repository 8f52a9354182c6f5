using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class FlowCounterTemplateCtl : SmartProductCtl
    {
        public FlowCounterTemplateCtl(FlowCounterTemplateFactory smartFactory, FlowCounterTemplateReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public FlowCounterTemplateReservoir GetReservoir()
        {
            return smartReservoir as FlowCounterTemplateReservoir;
        }

        public FlowCounterTemplate GetDefaultTemplate()
        {
            return GetReservoir().GetSmartProducts().Find(x => x.IsDefault);
        }

        public FlowCounterTemplate GetHolzfassTemplate()
        {
            return GetReservoir().GetSmartProducts().Find(x => x.IsHolzfass);
        }

        public FlowCounterTemplate GetTemplate(int id)
        {
            return GetReservoir().GetSmartProducts().Find(x => x.Id == id);
        }
    }
}
