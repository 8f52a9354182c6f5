/*
 * Provides pouring default records, each holding a time in milliseconds for a volume in
 * milliliters on one module. GetOrCreateDefault looks up the stored default for a module and
 * volume, or builds a new one whose time comes from a fixed volume-to-time table. Alter saves a
 * record through the base class's index-based path, and Delete logs and then casts before
 * delegating to the base.
 */
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class PouringDefaultsCtl : SmartProductCtl
    {
        //************************************************************************
        //* Constructors/Destructor                                              *
        //************************************************************************
        public PouringDefaultsCtl(PouringDefaultFactory smartFactory, PouringDefaultReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }
        //************************************************************************
        //* Functions                                                            *
        //************************************************************************
        internal PouringDefaultReservoir GetReservoir()
        {
            return smartReservoir as PouringDefaultReservoir;
        }

        internal PouringDefault GetOrCreateDefault(short moduleNr, int milliliters)
        {
            // The reservoir key is the pair (module number, milliliters), and the caller receives
            // what Clone returns rather than the reservoir's own entry.
            PouringDefault pouringDefault = PouringDefault.Clone(GetReservoir().GetSmartProduct(new DBKey(moduleNr, milliliters), true));
            if (pouringDefault != null)
            {
                return pouringDefault;
            }

            // When nothing is stored, a default is built. For example, 40 ml gives Milliseconds
            // 3000, while 30 ml gives 0 plus a logged warning.
            return new PouringDefault(moduleNr) { Milliliters = milliliters, Milliseconds = GetDefaultMilliseconds(milliliters) };
        }

        /// <summary>
        /// Only 20, 40 and 100 ml have a time here; these give 2000, 3000 and 4000 ms respectively.
        /// </summary>
        private static int GetDefaultMilliseconds(int milliliters)
        {
            switch (milliliters)
            {
                case 20 :
                    return 2000;
                case 40 :
                    return 3000;
                case 100 :
                    return 4000;
                // Any other volume, including zero or negative values, falls through to this
                // branch. It returns 0 instead of throwing, so the record can still be created.
                default: 
                    LogWriter.Instance.Log(MessageType.WARNING, "PouringDefaultsCtl: Für " + milliliters + " ml ist keine Standardzeit hinterlegt!");
                    return 0;
            }
        }


        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen PouringDefault ", smartProduct);
            PouringDefault pouringDefault = (PouringDefault)smartProduct;
            return base.Delete(pouringDefault, preReporting);
        }
       
        /// <summary>
        /// PouringDeviceCtl.SaveComplete calls this for each default of a device.
        /// </summary>
        internal override bool Alter(SmartProduct smartProduct)
        {
            return AlterByIndex(smartProduct);
        }
    }
}
