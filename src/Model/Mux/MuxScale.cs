namespace ObsaTra.Model.Mux
{
    internal static class MuxScale
    {
        /// <summary>
        /// General and open cargo scales sell through a key; a container scale only watches the
        /// fill level.
        /// </summary>
        internal static bool UsesKey(ScaleModeEnum mode)
        {
            return mode == ScaleModeEnum.GENERAL_CARGO || mode == ScaleModeEnum.OPEN_CARGO;
        }

        internal static bool UsesContainerScalePool(ScaleModeEnum mode)
        {
            return mode == ScaleModeEnum.OPEN_CARGO;
        }
    }
}
