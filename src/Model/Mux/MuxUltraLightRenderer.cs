using System.Collections.Generic;
using ObsaTra.Model.UltraLight;

namespace ObsaTra.Model.Mux
{
    public static class MuxUltraLightRenderer
    {
        /// <summary>
        /// Renderings a page type may use; null = no restriction. External displays only show the
        /// compact renderings.
        /// </summary>
        public static List<string> GetAllowedRendererNames(UltraLightPageTypeEnum ultraLightPageType, bool supportsQt5)
        {
            if (ultraLightPageType == UltraLightPageTypeEnum.DISPLAY)
            {
                return supportsQt5 ? new List<string> { "2T", "3T", "R2" } : new List<string> { "S", "SB", "H" };
            }
            return null;
        }
    }
}
