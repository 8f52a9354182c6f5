/*
 * Manages printers per module and links each one to its serial and network interface records.
 * After loading, SetSerialInterfaces and SetNetworkInterfaces replace each printer's interface
 * reference with the matching reservoir entry. The query methods decide which printer counts as
 * connected through a network, serial or USB interface, and whether a serial port is taken.
 * PersistInterfaces and Delete pass interface changes on to the serial and network interface
 * controllers, which the class reaches through GetDataLoader.
 */
using System;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;
using ObsaTra.View;

namespace ObsaTra.Model.DataCtl
{
    public class PrinterCtl : SmartProductCtl
    {
        //************************************************************************
        //* Constructors/Destructor                                              *
        //************************************************************************
        public PrinterCtl(PrinterFactory smartFactory, PrinterReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }
        //************************************************************************
        //* Functions                                                            *
        //************************************************************************
        internal PrinterReservoir GetReservoir()
        {
            return smartReservoir as PrinterReservoir;
        }
        
        internal void SetSerialInterfaces(SerialInterfaceReservoir serialInterfaceReservoir)
        {
            // Every printer on every module is visited; only printers that already carry a serial
            // interface reference are re-linked.
            foreach (short moduleNr in GetReservoir().GetModuleNumbers())
            {
                foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
                {
                    if (printer.SerialInterface != null)
                    {
                        // The lookup always asks for the onboard serial port 1 of the printer's
                        // module and ignores the data in the reference it replaces.
                        printer.SetSerialInterface(serialInterfaceReservoir.GetSmartProduct(printer.ModuleNr, InterfaceBaseTypeEnum.SERIAL_ONBOARD, 1, true));
                        // If no such interface exists the reference becomes null. The error is
                        // only logged, and processing continues with the next printer.
                        if (printer.SerialInterface == null)
                        {
                            LogWriter.Instance.Log(MessageType.ERROR, "Für den Drucker konnt das Interface nicht geladen werden!");
                        }
                    }
                }
            }
        }

        internal void SetNetworkInterfaces(NetworkInterfaceReservoir networkInterfaceReservoir)
        {
            foreach (short moduleNr in GetReservoir().GetModuleNumbers())
            {
                foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
                {
                    if (printer.NetworkInterface != null)
                    {
                        // The key combines the loop's module number with the Id of the printer's
                        // current network interface. A failed lookup can therefore leave this
                        // reference null.
                        printer.SetNetworkInterface(networkInterfaceReservoir.GetSmartProduct(new DBKey(moduleNr, printer.NetworkInterface.Id), true));
                    }
                }
            }
        }

        internal Printer GetConnectedPrinter(short moduleNr)
        {
            Printer connectedPrinter = null;
            foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
            {
                // A printer counts as connected if it has any network interface or a serial
                // interface not flagged for deletion. Because the loop never breaks, the last such
                // printer wins.
                if (printer.NetworkInterface != null || (printer.SerialInterface !=null && !printer.SerialInterface.DeleteMeFlag))
                {
                    connectedPrinter = printer;
                    // Einer der Drucker hat ein InterFace, fertig
                }
            }

            // USB is only a fallback; any printer with a network or live serial interface takes
            // precedence over USB printers.
            if (connectedPrinter == null)
            {
                // Hat keiner der Drucker ein Interface,
                // vielleicht sind mehrere Drucker an USB angeschlossen
                // wir nehmen den letzten
                foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
                {
                    // Again the last matching printer is kept. With no interfaces and no USB
                    // printers the method returns null.
                    if (printer.USBInterface)
                    {
                        connectedPrinter = printer;
                    }
                }
            }

            return connectedPrinter;
        }
        
         /// <summary>
         /// Unlike GetConnectedPrinter, this counts both groups. A printer that has an interface
         /// and USB set is counted once in each loop, so it adds 2.
         /// </summary>
         internal int CountConnectedPrinter(short moduleNr)
        {
            int count = 0;
            foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
            {
                if (printer.NetworkInterface != null || (printer.SerialInterface !=null && !printer.SerialInterface.DeleteMeFlag))
                {
                    count++;
                    // einer der Drucker hat ein Interface,
                }
            }

                // vielleicht sind mehrere Drucker an USB angeschlossen
                // wir müssen sie alle zählen
                foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
                {
                    // USB printers are counted unconditionally, even when interface printers were
                    // already found.
                    if (printer.USBInterface)
                    {
                        count++;
                    }
                }

            return count;
        }

        internal bool Com1IsUsed(short moduleNr)
        {
            foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
            {
                // Port 1 is taken only by a non-deleted onboard serial interface, and the first
                // printer found returns true.
                if (printer.SerialInterface!=null && 
                    !printer.SerialInterface.DeleteMeFlag  &&
                    printer.SerialInterface.InterfaceBaseType == InterfaceBaseTypeEnum.SERIAL_ONBOARD &&
                    printer.SerialInterface.Port == 1 )
                {
                    return true;
                }
            }

            return false ;
        }




        internal int SerialInterfaceUsedCount(short moduleNr, SerialInterface serialInterface)
        {
            int count = 0;
         
            foreach (Printer printer in GetReservoir().GetSmartProducts(moduleNr))
            {
                // Matching is by database key. Unlike the checks above, interfaces flagged for
                // deletion are counted too.
                if (printer.SerialInterface!=null && printer.SerialInterface.DBKey.Equals(serialInterface.DBKey))
                {
                    count++;
                    // Each match is logged, so several printers sharing one interface produce
                    // several log lines.
                    LogWriter.Instance.Log(MessageType.INFO,serialInterface.GetTechnicalDescription() + " wird genutzt in " + printer.GetTechnicalDescription()); 
                }
            }

            return count;
        }

        internal void PersistInterfaces(Printer printer, NetworkInterface oldNetworkInterface)
        {
            // The serial interface is passed on as it is, even when null or flagged for deletion;
            // the serial controller's Alter decides what to store.
            this.GetDataLoader().GetSerialInterfaceCtl().Alter(printer.SerialInterface);
            
            // The reference is cleared only after the serial controller has seen the flag, so the
            // record gets deleted before the printer forgets it.
            if (printer.SerialInterface != null && printer.SerialInterface.DeleteMeFlag)
            {
                printer.SetSerialInterface(null);
            } 
            
            // The printer's current network interface is the new value and the caller's
            // oldNetworkInterface is the previous one; a null current value leads to the old one
            // being deleted.
            this.GetDataLoader().GetNetworkInterfaceCtl().AlterNetworkInterface(printer.NetworkInterface, oldNetworkInterface);
        }

     
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            LogWriter.Instance.Log(MessageType.BASIC, "Start löschen Printer ",smartProduct);
            Printer printer = (Printer)smartProduct;

            // Interfaces are deleted before the printer, and their results are ignored; the return
            // value reflects only the printer's own deletion.
            if (printer.SerialInterface != null)
            {
                this.GetDataLoader().GetSerialInterfaceCtl().Delete(printer.SerialInterface, preReporting);
            }

            if (printer.NetworkInterface != null)
            {
                this.GetDataLoader().GetNetworkInterfaceCtl().Delete(printer.NetworkInterface, preReporting);
            }

            return base.Delete(printer, preReporting);
        }
    }
}
