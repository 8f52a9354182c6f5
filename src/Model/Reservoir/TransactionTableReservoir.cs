using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Reservoir
{
    [Serializable]
    public class TransactionTableReservoir : SmartReservoir
    {
        public List<TransactionTable> GetSmartProducts()
        {
            return new List<TransactionTable>(GetSmartProducts<TransactionTable>(true));
        }
    }
}
