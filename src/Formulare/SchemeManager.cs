using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Tools;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Access to the colour schemes kept in ObsaTraConfig.
    /// </summary>
    internal static class SchemeManager
    {
        internal static Scheme GetActiveScheme()
        {
            return ObsaTraConfig.Instance.GetActiveScheme();
        }

        internal static List<Scheme> GetSchemes()
        {
            GetActiveScheme();
            return ObsaTraConfig.Instance.GetSchemes();
        }

        internal static Scheme FindActiveScheme(List<Scheme> schemes)
        {
            string activeSchemeName = ObsaTraConfig.Instance.GetConfigValueStr(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME);
            return schemes.Find(x => x.Name != null && x.Name.Equals(activeSchemeName));
        }

        /// <summary>
        /// Takes over the edited schemes and writes the configuration; the active scheme name stays
        /// as set before.
        /// </summary>
        internal static void SaveSchemes(List<Scheme> schemes)
        {
            ObsaTraConfig obsaTraConfig = ObsaTraConfig.Instance;
            string activeSchemeName = obsaTraConfig.GetConfigValueStr(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME);
            foreach (Scheme scheme in schemes)
            {
                obsaTraConfig.UpdateScheme(scheme);
            }
            obsaTraConfig.SetConfigValue(ObsaTraConfigEnum.ACTIVE_SCHEME_NAME, activeSchemeName);
            obsaTraConfig.SaveConfig();
        }
    }

    /// <summary>
    /// Colours of an SscButton derived from a scheme.
    /// </summary>
    public class SchemeButtonColors
    {
        public Color Background { get; set; }
        public Color Active { get; set; }
        public Color Hover { get; set; }
        public Color Focused { get; set; }
        public Color Border { get; set; }
        public Color BorderHover { get; set; }

        internal static SchemeButtonColors FromActiveScheme()
        {
            return FromScheme(SchemeManager.GetActiveScheme());
        }

        internal static SchemeButtonColors FromScheme(Scheme scheme)
        {
            Color baseColor = scheme == null ? SystemColors.Control
                : !scheme.ButtonColor.IsEmpty ? scheme.ButtonColor
                : !scheme.SscButtonPanelColor.IsEmpty ? scheme.SscButtonPanelColor
                : SystemColors.Control;
            Color borderColor = scheme == null || scheme.BasicForeColor.IsEmpty ? SystemColors.ControlDark : scheme.BasicForeColor;
            return new SchemeButtonColors
            {
                Background = ControlPaint.LightLight(baseColor),
                Active = ControlPaint.Light(baseColor),
                Hover = ControlPaint.LightLight(ControlPaint.Light(baseColor)),
                Focused = FormUtils.ButtonBackgroundFocused,
                Border = borderColor,
                BorderHover = ControlPaint.Dark(borderColor),
            };
        }

        /// <summary>
        /// Black or white, whichever reads better on the given background.
        /// </summary>
        internal static Color ContrastTextColor(Color background)
        {
            double luminance = (0.299 * background.R + 0.587 * background.G + 0.114 * background.B) / 255;
            return luminance > 0.5 || background.A < 128 ? Color.Black : Color.White;
        }
    }
}
