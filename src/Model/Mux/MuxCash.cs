using System.Collections.Generic;

namespace ObsaTra.Model.Mux
{
    internal static class MuxCash
    {
        internal static List<InterfaceBaseTypeEnum> GetValidInterfaceBaseTypes(CashEntryProtocolEnum cashEntryProtocol)
        {
            switch (cashEntryProtocol)
            {
                case CashEntryProtocolEnum.VMPS:
                case CashEntryProtocolEnum.PARSER_OBSATRA:
                case CashEntryProtocolEnum.INFOR:
                    return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.NONE, InterfaceBaseTypeEnum.SERIAL_ONBOARD, InterfaceBaseTypeEnum.NETWORK };
                case CashEntryProtocolEnum.VMPS_CUSTOMERS:
                case CashEntryProtocolEnum.TABLE_CHECK:
                    return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.NONE, InterfaceBaseTypeEnum.NETWORK };
                case CashEntryProtocolEnum.E_PROTOKOL:
                case CashEntryProtocolEnum.MICROS:
                case CashEntryProtocolEnum.E_INTERN:
                case CashEntryProtocolEnum.VECTRON_STANDARD:
                case CashEntryProtocolEnum.PARSER_VECTRON:
                case CashEntryProtocolEnum.SCHULTES:
                    return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.NONE, InterfaceBaseTypeEnum.SERIAL_ONBOARD };
                case CashEntryProtocolEnum.HTTP:
                    return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.HTTP };
                default:
                    LogWriter.Instance.Log(MessageType.WARNING, "MuxCash| Für " + cashEntryProtocol + " ist kein Interfaces hinterlegt!");
                    return new List<InterfaceBaseTypeEnum>();
            }
        }

        internal static List<NetworkProtocolEnum> GetValidNetworkProtocols(CashEntryProtocolEnum cashEntryProtocol)
        {
            switch (cashEntryProtocol)
            {
                case CashEntryProtocolEnum.VMPS_CUSTOMERS:
                case CashEntryProtocolEnum.TABLE_CHECK:
                case CashEntryProtocolEnum.VMPS:
                    return new List<NetworkProtocolEnum> { NetworkProtocolEnum.UDP };
                case CashEntryProtocolEnum.HTTP:
                    return new List<NetworkProtocolEnum> { NetworkProtocolEnum.UNKNOWN };
                default:
                    return new List<NetworkProtocolEnum> { NetworkProtocolEnum.TCP };
            }
        }

        internal static int GetDefaultPort(CashEntryProtocolEnum cashEntryProtocol)
        {
            switch (cashEntryProtocol)
            {
                case CashEntryProtocolEnum.VMPS: return 28001;
                case CashEntryProtocolEnum.PARSER_OBSATRA:
                case CashEntryProtocolEnum.INFOR: return 9100;
                case CashEntryProtocolEnum.VMPS_CUSTOMERS: return 28002;
                case CashEntryProtocolEnum.TABLE_CHECK: return 28004;
                default: return int.MinValue;
            }
        }

        /// <summary>
        /// PARSER_VECTRON is only kept for cashes that already use it; HTTP needs version 49.
        /// </summary>
        internal static bool IsProtocolAvailableForSelection(CashEntryProtocolEnum protocol, CashEntryProtocolEnum? currentProtocol, int majorVersion)
        {
            if (protocol == CashEntryProtocolEnum.PARSER_VECTRON && currentProtocol.HasValue && currentProtocol.Value != CashEntryProtocolEnum.PARSER_VECTRON)
            {
                return false;
            }
            if (protocol == CashEntryProtocolEnum.HTTP && majorVersion < 49)
            {
                return false;
            }
            return true;
        }
    }
}
