/*
 * Decides which interface types a printer may use and maps a serial port to its interface base
 * type. Only the printer that printerCtl reports as connected, or any printer while none is
 * connected, gets the full interface list. Every other printer can only choose NONE.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.EnumTemplates;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.EnumTemplates
{
    class PrinterEt
    {
        /// <summary>
        /// Ids 0, 1, 5 and 6 go with NONE, serial, network and USB, and match the ids CashEt uses
        /// for the first three.
        /// </summary>
        public Selector GetInterfaceBaseTypeSelector(Printer printer, PrinterCtl printerCtl)
        {
            Selector interfaces = new Selector();
            Printer connectedPrinter = printerCtl.GetConnectedPrinter();
            if (connectedPrinter == null || connectedPrinter.Id == printer.Id)
            {
                interfaces.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                interfaces.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                interfaces.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                interfaces.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.USB), 6));
            }
            else
            {
                interfaces.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
            }
            return interfaces;
        }

        /// <summary>
        /// NONE and the four COM values map as in the device and scanner versions. Every other port
        /// maps to SERIAL_CAN_SCANNER without a range check or a log entry.
        /// </summary>
        public InterfaceBaseTypeEnum GetSerialInterfaceBaseType(SerialInterfacePortEnum serialInterfaceEnum)
        {
            switch (serialInterfaceEnum)
            {
                case SerialInterfacePortEnum.NONE:
                    return InterfaceBaseTypeEnum.NONE;
                case SerialInterfacePortEnum.COM1:
                case SerialInterfacePortEnum.COM2:
                case SerialInterfacePortEnum.COM4:
                case SerialInterfacePortEnum.COM5:
                    return InterfaceBaseTypeEnum.SERIAL_ONBOARD;
            }

            return InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER;
        }
    }
}
