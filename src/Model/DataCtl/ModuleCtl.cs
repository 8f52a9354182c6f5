using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class ModuleCtl : SmartProductCtl
    {
        public ModuleCtl(ModuleFactory smartFactory, ModulReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal ModulReservoir GetReservoir()
        {
            return smartReservoir as ModulReservoir;
        }

        internal Module GetModule(int moduleNr)
        {
            return GetReservoir().GetModule(moduleNr);
        }

        /// <summary>
        /// Adds the module row of another module of the domain to this list.
        /// </summary>
        internal void AddDomainModul(Module module)
        {
            if (GetModule(module.ModuleNr) == null)
            {
                AddSmartProductToListe(module);
            }
        }

        internal List<string> GetTimeZones()
        {
            return TimeZoneInfo.GetSystemTimeZones().Select(x => x.Id).ToList();
        }
    }
}
