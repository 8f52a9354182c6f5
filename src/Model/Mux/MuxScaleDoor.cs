namespace ObsaTra.Model.Mux
{
    internal static class MuxScaleDoor
    {
        internal static bool SupportsUserMapping(ScaleDoorWorkModeEnum mode)
        {
            return mode == ScaleDoorWorkModeEnum.USER_MAPPING;
        }
    }
}
