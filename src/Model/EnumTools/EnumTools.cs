/*
 * Builds Selector lists of allowed choices for working mode, cash, device, printer and scanner
 * settings. Each method starts either from a whole enum type or from the valid values a matching
 * Mux helper returns. It then removes or skips entries ruled out by the major version, the
 * hardware, the protocol or ports already used by other entries. The serial-port lists also
 * relabel ids 102 to 163 with the Zapfdisplay text and a number. Major version and active module
 * are read from DataLoaderFactory.Instance at the time of each call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;

namespace ObsaTra.Model.EnumTools
{
    public static class WorkingModeEt
    {
        /// <summary>
        /// Version 62 and above offers every working mode. Older versions get the same list without
        /// WorkingModeEnum_EASY_CONTROLLING, so 61 loses it and 62 keeps it.
        /// </summary>
        public static Selector GetSelector(int majorVersion)
        {
            if (majorVersion >= 62)
            {
                return new Selector(typeof(WorkingModeEnum));
            }
                
            Selector workingModeSelector = new Selector(typeof(WorkingModeEnum));
            workingModeSelector.Remove(new SelectorItem("WorkingModeEnum_EASY_CONTROLLING", (int)WorkingModeEnum.WorkingModeEnum_EASY_CONTROLLING,null));
            return workingModeSelector;
        }
    }

    public static class CashEt
    {
        public static Selector GetSelectorInterfaces(CashEntryProtocolEnum cashEntryProtocol)
        {
            Selector cashSelector = new Selector();

            // Only the interface base types the protocol allows are listed, with the translated
            // enum name as text and the enum's integer value as id.
            foreach (InterfaceBaseTypeEnum bti in MuxCash.GetValidInterfaceBaseTypes(cashEntryProtocol))
            {
                cashSelector.Add(new SelectorItem(bti.EnumTranslate(), (int)bti));
            }
            return cashSelector;
        }

        public static Selector GetSelectorNetwork(CashEntryProtocolEnum cashEntryProtocol)
        {
            Selector cashSelector = new Selector();

            foreach (NetworkProtocolEnum bti in MuxCash.GetValidNetworkProtocols(cashEntryProtocol))
            {
                cashSelector.Add(new SelectorItem(bti.EnumTranslate(), (int)bti));
            }
            return cashSelector;
        }        

        public static Selector GetSelectorProtocol(Model.Data.Cash cash)
        {
            Selector cashSelector = new Selector(typeof(CashEntryProtocolEnum));
            int majorVersion = DataLoaderFactory.Instance.GetMajorVersion();

            // A null cash passes null as the current protocol instead of throwing.
            CashEntryProtocolEnum? currentProtocol = cash?.Protocol; // null, wenn kein cash gesetzt ist

            foreach (CashEntryProtocolEnum entryType in Enum.GetValues(typeof(CashEntryProtocolEnum)))
            {
                // Each enum value is checked on its own against the current protocol and major
                // version, and removed by id when not available.
                if (!MuxCash.IsProtocolAvailableForSelection(entryType, currentProtocol, majorVersion))
                {
                    cashSelector.Remove(cashSelector.GetSelectorItem((int)entryType));
                }
            }
            return cashSelector;
        }
    }

    static class DeviceEt
    {
        public static Selector GetSelectorSerialInterface(Model.Data.Device actDevice, List<SerialInterface> usedInterfaces)
        {
            // Without a device, a single ERROR entry with id int.MinValue is returned, so the list
            // is never empty.
            if (actDevice == null)
            {
                Selector selectorError = new Selector();
                selectorError.Add(new SelectorItem("ERROR", int.MinValue, Ausgabetexte.Error));
                return selectorError;
            }

            int majorVersion = DataLoaderFactory.Instance.GetMajorVersion();
            bool hardwareIsSsa21 = DataLoaderFactory.Instance.GetActModule().HardwareIsSSA21();

            Selector sitSelector = new Selector(typeof(SerialInterfacePortEnum));

            foreach (SerialInterfacePortEnum sitEntry in Enum.GetValues(typeof(SerialInterfacePortEnum)))
            {
                // First pass removes ports the device's protocol may not use for this major
                // version and hardware.
                if (!MuxDevice.IsPortAllowed(sitEntry, actDevice.Protocol, majorVersion, hardwareIsSsa21))
                {
                    sitSelector.Remove(sitSelector.GetSelectorItem((int)sitEntry));
                }
            }

            foreach (SerialInterface si in usedInterfaces)
            {
                if (si != null && si.GetSerialInterfacePortEnum() != SerialInterfacePortEnum.NONE)
                {
                    // A used port is removed only if another entry holds it with the matching base
                    // type; the device's own current port stays selectable.
                    if ((actDevice.SerialInterface == null || actDevice.SerialInterface.GetSerialInterfacePortEnum() != si.GetSerialInterfacePortEnum()) &&
                        si.InterfaceBaseType == MuxDevice.GetSerialInterfaceBaseType(si.GetSerialInterfacePortEnum()))
                    {
                        sitSelector.Remove(sitSelector.GetSelectorItem((int)si.GetSerialInterfacePortEnum()));
                    }
                }
            }

            // For an MDB master, the NONE entry is replaced by one with the same id labelled with
            // the translated MDB_SLAVE text, so choosing it still yields port NONE. In both
            // branches the entry with that id is moved to the front.
            if (actDevice.Protocol == DeviceProtocolEnum.MDBMASTER)
            {
                sitSelector.Remove(sitSelector.GetSelectorItem((int)SerialInterfacePortEnum.NONE));

                sitSelector.Add(new SelectorItem("MDB_SLAVE", (int)SerialInterfacePortEnum.NONE, InterfaceBaseTypeEnum.MDB_SLAVE.EnumTranslate()));
                sitSelector.SetFirst(sitSelector.GetSelectorItem((int)SerialInterfacePortEnum.NONE));
            }
            else
            {
                sitSelector.SetFirst(sitSelector.GetSelectorItem((int)SerialInterfacePortEnum.NONE));
            }

            foreach (SelectorItem si in sitSelector.GetSelectors())
            {
                // Ids 102 to 163 get the Zapfdisplay text followed by id minus 100, so 102 shows 2
                // and 163 shows 63.
                if (si.Id >= 102 && si.Id <= 163)
                {
                    si.Text = Ausgabetexte.Zapfdisplay + " " + (si.Id - 100);
                }
            }

            Selector selectorFiltered = new Selector();
            CanNodeCtl canNodeCtl = DataLoaderFactory.Instance.GetDataLoader().GetCanNodeCtl();

            // Busadressen filtern
            foreach (SelectorItem si in sitSelector.GetSelectors())
            {
                // Ids below 102 pass unchanged. Every higher id, including any above 163, is kept
                // only when a CAN node exists at that bus address on the device's module and is
                // not marked DoNotTouch. For example, id 105 looks up address 5.
                if (si.Id < 102)
                {
                    selectorFiltered.Add(si);
                }
                else
                {
                    //  Location-Adresse rechnen (die Adresse startet bei 2)
                    int locationAddress = si.Id - 100;
                    CanNode node = canNodeCtl.GetCanNodeByBus(actDevice.ModuleNr, locationAddress);

                    if (node != null && !node.DoNotTouch)
                    {
                        selectorFiltered.Add(si);
                    }
                }
            }
            return selectorFiltered;
        }

        /// <summary>
        /// Keeps only protocols relevant to the form connector, collected into a new selector.
        /// MDBMASTER additionally requires IsMdbMasterAvailableForDevice to hold for this device,
        /// the other used devices and the major version.
        /// </summary>
        public static Selector GetSelectorProtocol(Model.Data.Device actDevice, List<Data.Device> usedDevices, FormConnectorEnum connectorEnum)
        {
            Selector deviceSelector = new Selector(typeof(DeviceProtocolEnum));
            int majorVersion = DataLoaderFactory.Instance.GetMajorVersion();

            // Prüfen ob MDB-Master verfügbar ist
            bool mdbMasterAvailable = MuxDevice.IsMdbMasterAvailableForDevice(actDevice, usedDevices, majorVersion);

            // Liste der verfügbaren Protokolle filtern
            Selector resultSelector = new Selector();

            foreach (SelectorItem si in deviceSelector.GetSelectors())
            {
                DeviceProtocolEnum pe = (DeviceProtocolEnum)si.Id;

                // Protokoll muss für den Form-Typ relevant sein
                if (!MuxDevice.IsProtocolRelevantForForm(pe, connectorEnum))
                {
                    continue;
                }

                // MDB-Master nur wenn verfügbar
                if (pe == DeviceProtocolEnum.MDBMASTER && !mdbMasterAvailable)
                {
                    continue;
                }

                resultSelector.Add(si);
            }
            return resultSelector;
        }
    }

    static class PrinterEt
    {
        /// <summary>
        /// printer must not be null, because its ModuleNr is read to find the connected printer,
        /// and both are then used to decide the valid interface base types.
        /// </summary>
        public static Selector GetInterfaceBaseTypeSelector(Printer printer, PrinterCtl printerCtl)
        {
            // Den verbruendeten Drucker dieser Kasse finden
            Printer connectedPrinter = printerCtl.GetConnectedPrinter(printer.ModuleNr);

            // Welche InterfaceBaseTypes sind fuer den Drucker verfuegbar?
            List<InterfaceBaseTypeEnum> validTypes = MuxPrinter.GetValidInterfaceBaseTypes(printer, connectedPrinter);

            Selector interfaceTypeSelector = new Selector();

            foreach (InterfaceBaseTypeEnum ifType in validTypes)
            {
                interfaceTypeSelector.Add(new SelectorItem(ifType.EnumTranslate(), (int)ifType));
            }

            return interfaceTypeSelector;
        }
    }

    public static class ScannerEt
    {
        /// <summary>
        /// Welche Interfaces kann der Scanner fahren?
        /// </summary>
        /// <param name="actScanner">der aktuelle Scanner</param>
        /// <param name="usedInterfaces">alle Interfaces, welche schon anderweitig verwendet sind</param>
        public static Selector GetSelectorSerialInterface(Scanner actScanner, List<SerialInterface> usedInterfaces)
        {
            // Übersicht aller Interfaces
            Selector sitSelector = new Selector(typeof(SerialInterfacePortEnum));

            // Ports are filtered by scanner type only: there is no version or hardware check, no
            // NONE reordering and no CAN node filter for ids of 102 and above. actScanner must not
            // be null.
            foreach (SerialInterfacePortEnum sitEntry in Enum.GetValues(typeof(SerialInterfacePortEnum)))
            {
                if (!MuxScanner.IsPortAllowed(actScanner.Type, sitEntry))
                {
                    sitSelector.Remove(sitSelector.GetSelectorItem((int)sitEntry));
                }
            }

            // Ports used elsewhere are removed under the same rule as for devices, so the
            // scanner's current port remains.
            foreach (SerialInterface si in usedInterfaces)
            {
                if (si != null && si.GetSerialInterfacePortEnum() != SerialInterfacePortEnum.NONE)
                {
                    if ((actScanner.SerialInterface == null || actScanner.SerialInterface.GetSerialInterfacePortEnum() != si.GetSerialInterfacePortEnum()) &&
                        si.InterfaceBaseType == MuxScanner.GetSerialInterfaceBaseType(si.GetSerialInterfacePortEnum()))
                    {
                        sitSelector.Remove(sitSelector.GetSelectorItem((int)si.GetSerialInterfacePortEnum()));
                    }
                }
            }

            // Relabels ids 102 to 163 as for devices, so 110 shows the Zapfdisplay text followed
            // by 10.
            foreach (SelectorItem si in sitSelector.GetSelectors())
            {
                if (si.Id >= 102 && si.Id <= 163)
                {
                    si.Text = Ausgabetexte.Zapfdisplay + " " + (si.Id - 100);
                }
            }

            return sitSelector;
        }
    }
}
