using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CanDomainCtl : SmartProductCtl
    {
        public CanDomainCtl(CanDomainFactory smartFactory, CanDomainReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanDomainReservoir GetReservoir()
        {
            return smartReservoir as CanDomainReservoir;
        }

        /// <summary>
        /// Bus domain of the module, Int32.MinValue when it has none.
        /// </summary>
        public int GetDomain(int moduleNr)
        {
            CanDomain canDomain = GetReservoir().GetSmartProducts().Find(x => x.ModuleId == moduleNr);
            if (canDomain == null)
            {
                return Int32.MinValue;
            }
            return canDomain.BusDomain;
        }

        /// <summary>
        /// All modules in the bus domain of the module (itself included); empty without a domain.
        /// </summary>
        public List<int> GetModulesOfModule(int moduleNr)
        {
            int busDomain = GetDomain(moduleNr);
            if (busDomain == Int32.MinValue)
            {
                return new List<int>();
            }
            return GetReservoir().GetSmartProducts().Where(x => x.BusDomain == busDomain).Select(x => x.ModuleId).OrderBy(x => x).ToList();
        }
    }

    public class CanDomainNameCtl : SmartProductCtl
    {
        public CanDomainNameCtl(CanDomainNameFactory smartFactory, CanDomainNameReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public CanDomainNameReservoir GetReservoir()
        {
            return smartReservoir as CanDomainNameReservoir;
        }

        /// <summary>
        /// Next unused domain number (1 for the first).
        /// </summary>
        public int GetNextBusDomain()
        {
            List<CanDomainName> canDomainNames = GetReservoir().GetSmartProducts();
            if (canDomainNames.Count == 0)
            {
                return 1;
            }
            return Math.Max(canDomainNames.Max(x => x.BusDomain), 0) + 1;
        }
    }
}
