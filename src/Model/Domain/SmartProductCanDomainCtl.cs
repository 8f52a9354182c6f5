using System;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.Controller
{
    /// <summary>
    /// Base of the Ctls that hold the records of the other modules of the bus domain.
    /// </summary>
    public abstract class SmartProductCanDomainCtl : SmartProductCtl
    {
        /// <summary>
        /// Takes over the records read from the database of module moduleNr into the domain list.
        /// </summary>
        internal void AddSmartCanAddress(SmartReservoir source, int moduleNr)
        {
            foreach (SmartProduct smartProduct in source.GetSmartProducts<SmartProduct>(true))
            {
                smartProduct.ModuleNr = (short)moduleNr;
                if (smartProduct is SmartCanAddress smartCanAddress)
                {
                    smartCanAddress.GetModuleDomainState().AddModule(moduleNr);
                }
                AddSmartProductToListe(smartProduct);
            }
        }
    }
}
