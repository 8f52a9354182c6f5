namespace ObsaTra.Model.Mux
{
    internal static class MuxMinusCreditDelete
    {
        /// <summary>
        /// Deleting minus credits is switched off by a negative number of minutes (stored as -1);
        /// 0 deletes immediately.
        /// </summary>
        internal static bool IsGlobalActive(int minusCreditDeleteMinutes)
        {
            return minusCreditDeleteMinutes >= 0;
        }
    }
}
