using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    internal static class MuxPrinter
    {
        /// <summary>
        /// Only one printer of a module may be connected: every other printer is limited to none.
        /// </summary>
        internal static List<InterfaceBaseTypeEnum> GetValidInterfaceBaseTypes(Printer printer, Printer connectedPrinter)
        {
            if (connectedPrinter == null || printer == null || connectedPrinter.Id == printer.Id)
            {
                return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.NONE, InterfaceBaseTypeEnum.SERIAL_ONBOARD, InterfaceBaseTypeEnum.NETWORK, InterfaceBaseTypeEnum.USB };
            }
            return new List<InterfaceBaseTypeEnum> { InterfaceBaseTypeEnum.NONE };
        }
    }
}
