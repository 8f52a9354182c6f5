using ObsaTra.Model.Data;

namespace ObsaTra.Model.Mux
{
    internal static class MuxCanNode
    {
        internal static bool IsMaxCleaner(CircuitBoardEnum circuitBoardEnum)
        {
            return circuitBoardEnum == CircuitBoardEnum.MAX_CLEANER;
        }

        /// <summary>
        /// The barrel switcher boards (product 3141) that can work as keg switcher.
        /// </summary>
        internal static bool IsBarrelSwitcherKeg3141(CircuitBoardEnum circuitBoardEnum)
        {
            return circuitBoardEnum == CircuitBoardEnum.WALLA || circuitBoardEnum == CircuitBoardEnum.WALLA_SIGNAL_KOMBI;
        }

        internal static DipDisplayCase GetDipDisplayCase(CircuitBoard circuitBoard)
        {
            if (circuitBoard == null)
            {
                return DipDisplayCase.NONE;
            }
            if (IsMaxCleaner(circuitBoard.CircuitBoardEnum))
            {
                return DipDisplayCase.MAX_CLEANER;
            }
            if (IsBarrelSwitcherKeg3141(circuitBoard.CircuitBoardEnum))
            {
                return DipDisplayCase.BARREL_SWITCHER_3141;
            }
            if (circuitBoard.CircuitBoardEnum == CircuitBoardEnum.BASE_LOAD_SWITCHER)
            {
                return DipDisplayCase.BASE_LOAD_SWITCHER;
            }
            return DipDisplayCase.NONE;
        }
    }

    internal static class MuxBaseLoadSwitcher
    {
        private static readonly int[] switchingTimesMinutes = { 5, 10, 15, 30 };

        /// <summary>
        /// SW1 dip 1 and 2 set the number of compressors (1 to 4) as a binary number plus one.
        /// </summary>
        internal static int GetCompressorCount(bool sw1Dip1, bool sw1Dip2)
        {
            return 1 + (sw1Dip1 ? 1 : 0) + (sw1Dip2 ? 2 : 0);
        }

        /// <summary>
        /// SW2 dip 1 and 2 choose the switching time: 5, 10, 15 or 30 minutes.
        /// </summary>
        internal static int GetSwitchingTimeMinutes(bool sw2Dip1, bool sw2Dip2)
        {
            return switchingTimesMinutes[(sw2Dip1 ? 1 : 0) + (sw2Dip2 ? 2 : 0)];
        }
    }
}
