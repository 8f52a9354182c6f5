/*
 * Builds the serial port choices for a scanner and maps a port to its interface base type.
 * GetSelectorSerialInterface removes fixed ids from all SerialInterfacePortEnum entries and hides
 * ports other objects hold. Before hiding a held port, it calls GetSerialInterfaceBaseType to
 * check that the port's recorded type matches. It then relabels the high ids for display.
 */
using System;
using System.Collections.Generic;

using ObsaTra.DataManager;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.EnumTemplates
{
    class ScannerEt
    {
        /// <summary>
        /// Ids 0, 2, 4, 5 and 64 to 79 are removed. Unlike DeviceEt's version, id 1 stays, and high
        /// ids are not filtered by CAN bus or major version.
        /// </summary>
        public Selector GetSelectorSerialInterface(Scanner actScanner, List<SerialInterface> usedInterfaces)
        {
            Selector selector = new Selector(typeof(SerialInterfacePortEnum));
            selector.Remove(selector.GetSelectorItem(0));
            selector.Remove(selector.GetSelectorItem(2));
            selector.Remove(selector.GetSelectorItem(4));
            selector.Remove(selector.GetSelectorItem(5));
            for (int i = 64; i <= 79; i++)
            {
                selector.Remove(selector.GetSelectorItem(i));
            }

            // The scanner's own port stays selectable. A port held elsewhere is hidden only when
            // its Type equals the derived base type; for example, port 156 held as
            // SERIAL_CAN_SCANNER is hidden.
            foreach (SerialInterface si in usedInterfaces)
            {
                if (si != null && si.GetSerialInterfacePortEnum() != SerialInterfacePortEnum.NONE)
                {
                    if (actScanner.SerialInterface == null || actScanner.SerialInterface.GetSerialInterfacePortEnum() != si.GetSerialInterfacePortEnum())
                    {
                        if (si.Type == GetSerialInterfaceBaseType(si.GetSerialInterfacePortEnum()))
                        {
                            selector.Remove(selector.GetSelectorItem((int)si.GetSerialInterfacePortEnum()));
                        }

                    }
                }
            }

            // Ids 102 to 163 show the Zapfdisplay text plus id minus 100, so id 156 reads as that
            // text followed by 56.
            foreach (SelectorItem item in selector.GetSelectors())
            {
                if (item.Id >= 102 && item.Id <= 163)
                {
                    item.Text = Ausgabetexte.Zapfdisplay + " " + (item.Id - 100);
                }
            }

            return selector;
        }

        /// <summary>
        /// Ports 102 to 115 and 156 to 163 count as SERIAL_CAN_SCANNER. Ports 164 to 179 return
        /// NONE without a log entry. Any other unmatched port logs an error and returns NONE.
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

            int port = (int)serialInterfaceEnum;

            if ((port >= 102 && port <= 115) || (port >= 156 && port <= 163))
            {
                return InterfaceBaseTypeEnum.SERIAL_CAN_SCANNER;
            }

            if (port >= 164 && port <= 179)
            {
                return InterfaceBaseTypeEnum.NONE;
            }

            LogWriter.Instance.Log(MessageType.ERROR, "DeviceEt: Für " + serialInterfaceEnum.ToString() + " kann kein InterfaceBaseType ermittelt werden!");
            return InterfaceBaseTypeEnum.NONE;
        }
    }
}
