using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.UltraLight
{
    /// <summary>
    /// Everything a key panel of one CAN node needs: its layout and its keys split into pages.
    /// </summary>
    public class UltraLightPanelData
    {
        public CanNode CanNode { get; set; }
        public HwPlattformEnum HwPlattform { get; set; }
        public List<UltraLightPage> FirstPages { get; set; }
        public UltraLightPage DefaultPage { get; set; }
        public List<KeyValuePair<UltraLightPage, List<Key>>> PagesWithKeys { get; set; }
    }
}
