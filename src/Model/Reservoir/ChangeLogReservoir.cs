using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class ChangeLogReservoir : SmartReservoir
    {
        public List<ChangeLog> GetSmartProducts()
        {
            return new List<ChangeLog>(GetSmartProducts<ChangeLog>(true));
        }
    }
}
