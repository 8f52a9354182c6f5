using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.EnumTools;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Fills the drop-downs the device, scanner and scale-door pages share.
    /// </summary>
    internal static class DropDownUtils
    {
        /// <summary>
        /// The locks of the module (main lock first) and one display lock per display board.
        /// </summary>
        internal static void FillDrpDisplaysAndMainLocks(short moduleNr, ComboBox drp, LockDisplayLock actLock, LockCtl lockCtl, CanDisplayCtl canDisplayCtl, bool withoutLocks = false, bool withoutDisplays = false)
        {
            List<LockDisplayLock> locks = new List<LockDisplayLock>();
            if (!withoutLocks && lockCtl != null)
            {
                locks.Add(lockCtl.GetMainLock(moduleNr));
                foreach (Lock aLock in lockCtl.GetLocks(moduleNr))
                {
                    if (!locks.Contains(aLock))
                    {
                        locks.Add(aLock);
                    }
                }
            }
            if (!withoutDisplays && canDisplayCtl != null)
            {
                LockDisplayLockCtl lockDisplayLockCtl = DataLoaderFactory.Instance.GetDataLoader().GetLockDisplayLockCtl();
                foreach (CanDisplay canDisplay in canDisplayCtl.GetCanDisplays(moduleNr))
                {
                    LockDisplayLock displayLock = lockDisplayLockCtl.CreateLockDisplayLock(canDisplay.CanNode);
                    if (displayLock != null && !locks.Contains(displayLock))
                    {
                        locks.Add(displayLock);
                    }
                }
            }
            if (actLock != null && !locks.Contains(actLock))
            {
                locks.Add(actLock);
            }

            drp.Items.Clear();
            drp.Items.AddRange(locks.ToArray());
            drp.DisplayMember = "DisplayMember";
            drp.SelectedItem = actLock == null ? null : locks.Find(x => x.Equals(actLock));
        }

        internal static void FillDrpOperatingMode(ComboBox drp, Device device)
        {
            Selector selector = new Selector(typeof(DeviceEntryOperatingModeEnum));
            drp.Items.Clear();
            drp.Items.AddRange(selector.GetSelectors());
            drp.DisplayMember = selector.DisplayMember;
            drp.SelectedItem = device == null ? null : selector.GetSelectorItem((int)device.Mode);
        }

        internal static void FillDrpProtocoll(ComboBox drp, Device device, DeviceCtl deviceCtl, FormConnectorEnum formConnectorEnum)
        {
            List<Device> usedDevices = device == null ? new List<Device>() : deviceCtl.GetReservoir().GetSmartProducts(device.ModuleNr);
            Selector selector = DeviceEt.GetSelectorProtocol(device, usedDevices, formConnectorEnum);
            drp.Items.Clear();
            drp.Items.AddRange(selector.GetSelectors());
            drp.DisplayMember = selector.DisplayMember;
            drp.SelectedItem = device == null ? null : selector.GetSelectorItem((int)device.Protocol);
        }

        internal static void FillDrpSerialInterface(ComboBox drp, Device device)
        {
            Selector selector = DeviceEt.GetSelectorSerialInterface(device, GetUsedInterfaces());
            drp.Items.Clear();
            drp.Items.AddRange(selector.GetSelectors());
            drp.DisplayMember = selector.DisplayMember;
            SerialInterfacePortEnum port = device == null || device.SerialInterface == null || device.SerialInterface.DeleteMeFlag
                ? SerialInterfacePortEnum.NONE
                : device.SerialInterface.GetSerialInterfacePortEnum();
            drp.SelectedItem = selector.GetSelectorItem((int)port);
        }

        internal static void FillDrpSerialInterface(ComboBox drp, Scanner scanner)
        {
            Selector selector = GetSelectorSerialInterface(scanner, GetUsedInterfaces());
            drp.Items.Clear();
            drp.Items.AddRange(selector.GetSelectors());
            drp.DisplayMember = selector.DisplayMember;
            if (scanner.SerialInterface != null && !scanner.SerialInterface.DeleteMeFlag)
            {
                drp.SelectedItem = selector.GetSelectorItem((int)scanner.SerialInterface.GetSerialInterfacePortEnum());
            }
            else
            {
                drp.SelectedItem = selector.GetSelectorItem((int)scanner.InterfaceBaseType);
            }
        }

        internal static Selector GetSelectorSerialInterface(Scanner scanner, List<SerialInterface> usedInterfaces)
        {
            return ScannerEt.GetSelectorSerialInterface(scanner, usedInterfaces);
        }

        /// <summary>
        /// The serial interfaces the devices, scanners, printers and cashes of the active module
        /// hold.
        /// </summary>
        internal static List<SerialInterface> GetUsedInterfaces()
        {
            DataLoader dataLoader = DataLoaderFactory.Instance.GetDataLoader();
            short moduleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            List<SerialInterface> usedInterfaces = new List<SerialInterface>();
            foreach (Device device in dataLoader.GetDeviceCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                usedInterfaces.Add(device.SerialInterface);
            }
            foreach (Scanner scanner in dataLoader.GetScannerCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                usedInterfaces.Add(scanner.SerialInterface);
            }
            foreach (Printer printer in dataLoader.GetPrinterCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                usedInterfaces.Add(printer.SerialInterface);
            }
            foreach (Cash cash in dataLoader.GetCashCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                usedInterfaces.Add(cash.SerialInterface);
            }
            usedInterfaces.RemoveAll(x => x == null);
            return usedInterfaces;
        }
    }
}
