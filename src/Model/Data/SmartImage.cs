using System;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// Bild der Bilddatenbank (ConfigImages.sqlite): Produktbild eines Artikels oder Systembild
    /// (Hintergrund, Self-Service-Login, Screensaver-Logo, Header-Logo). Ein Systembild gilt für alle
    /// Module (ImageModuleNr 0) oder nur für ein Modul.
    /// </summary>
    [Serializable]
    public class SmartImage : ProductImage
    {
        public ImageType Type { get; set; }

        /// <summary>
        /// 0 = systemweit, sonst Nummer des Moduls, für das das Bild gilt.
        /// </summary>
        public short ImageModuleNr { get; set; }

        /// <summary>
        /// Grösse des Bildes in Byte (aus dem Base64-Text berechnet).
        /// </summary>
        public int Size
        {
            get
            {
                if (string.IsNullOrEmpty(Image))
                {
                    return 0;
                }
                int padding = Image.EndsWith("==") ? 2 : (Image.EndsWith("=") ? 1 : 0);
                return Image.Length / 4 * 3 - padding;
            }
        }

        public SmartImage() : base()
        {
            Id = Int32.MinValue;
            Type = ImageType.PRODUCT_IMAGE;
        }

        public SmartImage(int id) : this()
        {
            Id = id;
        }

        public static string GetTypeName(ImageType imageType)
        {
            return imageType.EnumTranslate();
        }

        internal override string GetTechnicalDescription()
        {
            return "SmartImage " + Type.ToString() + " Id:" + Id + (ImageModuleNr != 0 ? " Module:" + ImageModuleNr : "");
        }
    }
}
