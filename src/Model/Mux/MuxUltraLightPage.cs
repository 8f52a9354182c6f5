namespace ObsaTra.Model.Mux
{
    public static class MuxUltraLightPage
    {
        /// <summary>
        /// Added to the page zoom so that small screens are drawn larger than the main screen of
        /// an SSA21.
        /// </summary>
        public static double GetZoomOffset(bool isMainModule, HwPlattformEnum hwPlattform)
        {
            if (!isMainModule)
                return 0.5;
            if (hwPlattform == HwPlattformEnum.SSA16)
                return 0.25;
            return 0.0;
        }
    }
}
