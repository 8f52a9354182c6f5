namespace ObsaTra.Model.Mux
{
    internal static class MuxPressureController
    {
        /// <summary>
        /// Controllers of unknown type are not listed in the menu.
        /// </summary>
        internal static bool IsVisibleInMenu(PressureControllerTypeEnum type)
        {
            return type != PressureControllerTypeEnum.UNKNOWN;
        }
    }
}
