using System.Drawing;

namespace ObsaTra.Model.Tools
{
    /// <summary>
    /// Colour scheme of a key button: gradient from ColorStart to ColorEnd with text in ColorText.
    /// </summary>
    public class KeyColor
    {
        public int Id { get; }
        public Color ColorStart { get; }
        public Color ColorEnd { get; }
        public Color ColorText { get; }

        public KeyColor(int id, Color colorStart, Color colorEnd, Color colorText)
        {
            Id = id;
            ColorStart = colorStart;
            ColorEnd = colorEnd;
            ColorText = colorText;
        }

        /// <summary>
        /// The plain colour of a scheme (its start colour); unknown ids give the colour of scheme 0.
        /// </summary>
        public static Color GetColorById(int id)
        {
            return KeyColorCtl.GetKeyColor(id).ColorStart;
        }
    }
}
