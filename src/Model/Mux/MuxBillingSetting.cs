namespace ObsaTra.Model.Mux
{
    internal static class MuxBillingSetting
    {
        /// <summary>
        /// A shift transition time of 0 minutes (or less) switches the transition off.
        /// </summary>
        internal static bool IsShiftTransitionActive(int shiftTransitionMinutes)
        {
            return shiftTransitionMinutes > 0;
        }
    }
}
