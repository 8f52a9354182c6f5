using System.Drawing;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Fonts shared by the forms and the SscButtons.
    /// </summary>
    internal static class FormFonts
    {
        internal static readonly Font DefaultTextFont = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Regular);
        internal static readonly Font SmallCaptionFont = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Regular);
        internal static readonly Font CaptionFontBold = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
        internal static readonly Font fontC11 = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Regular);

        /// <summary>
        /// Font of the main text (bold) or of the further lines of an SscButton, from the basic font
        /// of the active scheme.
        /// </summary>
        internal static Font GetSscButtonFonts(bool bold)
        {
            Font basicFont = SchemeManager.GetActiveScheme()?.BasicFont;
            FontFamily fontFamily = basicFont?.FontFamily ?? FontFamily.GenericSansSerif;
            return bold ? new Font(fontFamily, 8F, FontStyle.Bold) : new Font(fontFamily, 8F, FontStyle.Regular);
        }
    }

    /// <summary>
    /// Colours of the display previews (DSP 2800 pages and panels).
    /// </summary>
    internal static class FormColors
    {
        internal static readonly Color Dsp2800PageBackground = Color.FromArgb(32, 32, 32);
        internal static readonly Color Dsp2800PanelBackground = Color.FromArgb(64, 64, 64);
    }
}
