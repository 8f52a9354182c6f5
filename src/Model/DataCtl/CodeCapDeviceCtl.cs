using System.Collections.Generic;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class CodeCapDeviceCtl : SmartProductCtl
    {
        public CodeCapDeviceCtl(CodeCapDeviceFactory smartFactory, CodeCapDeviceReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        internal CodeCapDeviceReservoir GetReservoir()
        {
            return smartReservoir as CodeCapDeviceReservoir;
        }

        /// <summary>
        /// The factory only knows the ids; after loading, the placeholders are replaced by the
        /// stored scanner and valve.
        /// </summary>
        internal void SetScannersAndValves(ScannerReservoir scannerReservoir, ValveReservoir valveReservoir)
        {
            foreach (CodeCapDevice codeCapDevice in GetReservoir().GetSmartProducts())
            {
                if (codeCapDevice.Scanner != null)
                {
                    codeCapDevice.SetScanner(scannerReservoir.GetSmartProduct(codeCapDevice.Scanner.DBKey, codeCapDevice.Scanner));
                }
                if (codeCapDevice.Valve != null && !codeCapDevice.Valve.DBKeyIsEmpty())
                {
                    codeCapDevice.SetValve(valveReservoir.GetSmartProduct(codeCapDevice.Valve.DBKey, codeCapDevice.Valve));
                }
            }
        }

        /// <summary>
        /// Scanners of the module that no other code cap device uses.
        /// </summary>
        internal List<Scanner> GetScannersAvailableToUse(CodeCapDevice codeCapDevice)
        {
            List<Scanner> scanners = new List<Scanner>();
            foreach (Scanner scanner in GetDataLoader().GetScannerCtl().GetReservoir().GetSmartProducts(codeCapDevice.ModuleNr))
            {
                if (!IsUsedByOther(codeCapDevice, x => x.Scanner != null && x.Scanner.DBKey.Equals(scanner.DBKey)))
                {
                    scanners.Add(scanner);
                }
            }
            return scanners;
        }

        /// <summary>
        /// Code cap valves of the module that no other code cap device uses.
        /// </summary>
        internal List<Valve> GetValvesAvailableToUse(CodeCapDevice codeCapDevice)
        {
            List<Valve> valves = new List<Valve>();
            foreach (Valve valve in GetDataLoader().GetValveCtl().GetReservoir().GetSmartProducts(codeCapDevice.ModuleNr))
            {
                if (valve.Type == ValveTypeEnum.CODE_CAP
                    && !IsUsedByOther(codeCapDevice, x => x.Valve != null && x.Valve.DBKey.Equals(valve.DBKey)))
                {
                    valves.Add(valve);
                }
            }
            return valves;
        }

        private bool IsUsedByOther(CodeCapDevice codeCapDevice, System.Predicate<CodeCapDevice> uses)
        {
            foreach (CodeCapDevice other in GetReservoir().GetSmartProducts(codeCapDevice.ModuleNr))
            {
                if (!other.DBKey.Equals(codeCapDevice.DBKey) && uses(other))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
