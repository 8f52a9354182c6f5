/*
 * Maps a cash entry protocol to what a cash register's settings offer: a default port, the
 * interface types, the network protocol and the list of protocols itself. Each method switches on
 * CashEntryProtocolEnum on its own, so a new protocol needs a case in every switch. A value
 * without a case only logs a warning through LogWriter. It then yields Int32.MinValue or an empty
 * Selector. GetSelectorProtocol narrows the protocol list by the given Cash and by the loaded
 * data's major version from DataLoaderFactory.
 */
using System;
using System.Collections.Generic;

using ObsaTra.Model.Data;
using ObsaTra.DataManager;

namespace ObsaTra.Model.EnumTemplates
{
    public class CashEt
    {

        /// <summary>
        /// Only five protocols have a real default: 28001 for VMPS, 28002 for VMPS_CUSTOMERS, 28004
        /// for TABLE_CHECK, and 9100 shared by PARSER_OBSATRA and INFOR.
        /// </summary>
        public int GetDefaultPort(CashEntryProtocolEnum cashEntryProtocol, Cash oldCash)
        {
            // Int32.MinValue means "no default port". It is both the result for the listed
            // protocols without a port and the result for a protocol with no case at all. Only the
            // warning in the default branch tells these two apart.
            int port = Int32.MinValue;
            switch (cashEntryProtocol)
            {
                case CashEntryProtocolEnum.VMPS:
                    port = 28001;
                    break;
                case CashEntryProtocolEnum.PARSER_OBSATRA:
                    port = 9100;
                    break;
                case CashEntryProtocolEnum.INFOR:
                    port = 9100;
                    break;
                case CashEntryProtocolEnum.VMPS_CUSTOMERS:
                    port = 28002;
                    break;
                case CashEntryProtocolEnum.TABLE_CHECK:
                    port = 28004;
                    break;
                // These protocols have explicit cases that keep Int32.MinValue. This way they do
                // not reach the warning, which is kept for protocols missing from the switch.
                case CashEntryProtocolEnum.VECTRON_STANDARD:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.E_PROTOKOL:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.MICROS:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.E_INTERN:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.PARSER_VECTRON:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.SCHULTES:
                    port = Int32.MinValue;
                    break;
                case CashEntryProtocolEnum.HTTP:
                    port = Int32.MinValue;
                    break;
                // The warning names the protocol, and the method still returns Int32.MinValue, so
                // a missing case shows up only in the log.
                default:
                    LogWriter.Instance.Log(MessageType.WARNING, this.GetType() + "| Für " + cashEntryProtocol + " ist kein Port hinterlegt!");
                    break;
            }
            return port;
        }

        /// <summary>
        /// Item ids are hard-coded numbers paired with interface types: 0 NONE, 1 SERIAL_ONBOARD, 5
        /// NETWORK, 10 HTTP. VMPS, PARSER_OBSATRA and INFOR offer NONE, serial and network.
        /// VMPS_CUSTOMERS and TABLE_CHECK offer NONE and network. HTTP offers only HTTP. The
        /// remaining listed protocols offer NONE and serial.
        /// </summary>
        public Selector GetSelectorInterfaces(CashEntryProtocolEnum cashEntryProtocol)
        {
            Selector interfaceTypes = new Selector();
            switch (cashEntryProtocol)
            {
                case CashEntryProtocolEnum.VMPS:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                    break;
                case CashEntryProtocolEnum.PARSER_OBSATRA:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                    break;
                case CashEntryProtocolEnum.INFOR:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                    break;
                // Protocols with no serial entry can only be set to NONE or NETWORK; the same
                // protocols get UDP in GetSelectorNetwork.
                case CashEntryProtocolEnum.VMPS_CUSTOMERS:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                    break;
                case CashEntryProtocolEnum.TABLE_CHECK:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NETWORK), 5));
                    break;
                case CashEntryProtocolEnum.E_PROTOKOL:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                case CashEntryProtocolEnum.MICROS:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                case CashEntryProtocolEnum.E_INTERN:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                case CashEntryProtocolEnum.VECTRON_STANDARD:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                case CashEntryProtocolEnum.PARSER_VECTRON:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                case CashEntryProtocolEnum.SCHULTES:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.NONE), 0));
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.SERIAL_ONBOARD), 1));
                    break;
                // HTTP is the only listed protocol without a NONE entry, so its selector holds
                // exactly one item, HTTP with id 10.
                case CashEntryProtocolEnum.HTTP:
                    interfaceTypes.Add(new SelectorItem(Util.EnumTranslate(InterfaceBaseTypeEnum.HTTP), 10));
                    break;
                // An unmatched protocol gets an empty selector after the warning, so nothing can
                // be chosen for it.
                default:
                    LogWriter.Instance.Log(MessageType.WARNING, this.GetType() + "| Für " + cashEntryProtocol + " ist kein Interfaces hinterlegt!");
                    break;
            }
            return interfaceTypes;
        }

        /// <summary>
        /// Each listed protocol gets exactly one network protocol. UDP with id 1 goes to VMPS,
        /// VMPS_CUSTOMERS and TABLE_CHECK. TCP with id 0 goes to the others, except HTTP, which
        /// gets an UNKNOWN item with id -1.
        /// </summary>
        public Selector GetSelectorNetwork(CashEntryProtocolEnum cashEntryProtocol)
        {
            Selector networkTypes = new Selector();
            switch(cashEntryProtocol){
                case CashEntryProtocolEnum.VMPS_CUSTOMERS:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.UDP), 1));
                    break;
                case CashEntryProtocolEnum.TABLE_CHECK:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.UDP), 1));
                    break;
                case CashEntryProtocolEnum.VMPS:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.UDP), 1));
                    break;
                case CashEntryProtocolEnum.PARSER_OBSATRA:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                case CashEntryProtocolEnum.INFOR:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                case CashEntryProtocolEnum.E_PROTOKOL:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                case CashEntryProtocolEnum.MICROS:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                case CashEntryProtocolEnum.E_INTERN:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                 case CashEntryProtocolEnum.PARSER_VECTRON:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                case CashEntryProtocolEnum.VECTRON_STANDARD:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                 case CashEntryProtocolEnum.SCHULTES:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.TCP), 0));
                    break;
                 // The -1 id pairs with the UNKNOWN text, so HTTP still returns one item rather
                 // than an empty selector.
                 case CashEntryProtocolEnum.HTTP:
                    networkTypes.Add(new SelectorItem(Util.EnumTranslate(NetworkProtocolEnum.UNKNOWN), -1));
                    break;
                // As in the other switches, an unmatched protocol logs a warning and returns an
                // empty selector.
                default:
                    LogWriter.Instance.Log(MessageType.WARNING, this.GetType() + "| Für " + cashEntryProtocol + " ist kein Netzwerktyp hinterlegt!");
                    break;
            }
            return networkTypes;
        }

        /// <summary>
        /// Starts from a selector filled from CashEntryProtocolEnum and removes entries by id.
        /// </summary>
        public Selector GetSelectorProtocol(Cash cash)
        {
            Selector protocols = new Selector(typeof(CashEntryProtocolEnum));

            // Example: for a null cash, or a cash whose protocol is PARSER_VECTRON, the id 5 entry
            // stays; for any other cash it is dropped.
            if (cash != null && cash.Protocol != CashEntryProtocolEnum.PARSER_VECTRON)
            {
                protocols.Remove(protocols.GetSelectorItem(5));
            }

            // Example: a major version of 48 drops the id 23 entry, while 49 or higher keeps it.
            // Both removals are separate, so both can apply to the same call.
            if (DataLoaderFactory.Instance.GetMajorVersion() < 49)
            {
                protocols.Remove(protocols.GetSelectorItem(23));
            }

            return protocols;
        }
    }
}
