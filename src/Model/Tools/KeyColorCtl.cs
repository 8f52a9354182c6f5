using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ObsaTra.Model.Tools
{
    /// <summary>
    /// The colour schemes a key can have (Key.ColorScheme is the scheme id).
    /// </summary>
    public class KeyColorCtl
    {
        private static readonly List<KeyColor> keyColors = new List<KeyColor>
        {
            new KeyColor(0, Color.FromArgb(0, 94, 170), Color.FromArgb(0, 52, 102), Color.White),
            new KeyColor(1, Color.FromArgb(46, 139, 60), Color.FromArgb(20, 85, 30), Color.White),
            new KeyColor(2, Color.FromArgb(190, 30, 45), Color.FromArgb(120, 10, 20), Color.White),
            new KeyColor(3, Color.FromArgb(250, 210, 40), Color.FromArgb(200, 150, 0), Color.Black),
            new KeyColor(4, Color.FromArgb(240, 130, 20), Color.FromArgb(180, 80, 0), Color.Black),
            new KeyColor(5, Color.FromArgb(120, 60, 160), Color.FromArgb(70, 30, 100), Color.White),
            new KeyColor(6, Color.FromArgb(128, 128, 128), Color.FromArgb(70, 70, 70), Color.White),
            new KeyColor(7, Color.FromArgb(140, 90, 40), Color.FromArgb(90, 55, 20), Color.White),
            new KeyColor(8, Color.FromArgb(0, 160, 170), Color.FromArgb(0, 100, 110), Color.White),
            new KeyColor(9, Color.FromArgb(230, 230, 230), Color.FromArgb(180, 180, 180), Color.Black)
        };

        internal static KeyColor GetKeyColor(int id)
        {
            return keyColors.FirstOrDefault(x => x.Id == id) ?? keyColors[0];
        }

        public List<KeyColor> GetKeyColors()
        {
            return new List<KeyColor>(keyColors);
        }

        /// <summary>
        /// With defaultColor the scheme is ignored and scheme 0 is returned.
        /// </summary>
        public KeyColor GetColor(int colorScheme, bool defaultColor)
        {
            return defaultColor ? keyColors[0] : GetKeyColor(colorScheme);
        }
    }
}
