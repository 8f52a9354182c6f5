using System.Drawing;

namespace ObsaTra.Formulare.SmartButton
{
    /// <summary>
    /// Describes a rectangle for an image plus the image itself and whether it is drawn.
    /// </summary>
    public class ImageSpace
    {
        /// <summary>
        /// Die breite des Bildes
        /// </summary>
        public int Width { get; set; }


        /// <summary>
        /// Die Höhe des Bildes
        /// </summary>
        public int Height { get; set; }


        /// <summary>
        /// Die Horizonatel Positon des Bildes in dp
        /// </summary>
        public int PosX { get; set; }


        /// <summary>
        /// Die Vertikale Positon des Bildes in dp
        /// </summary>
        public int PosY { get; set; }


        /// <summary>
        /// Ist das Bild zu zeichnen
        /// </summary>
        public bool Visible { get; set; }


        /// <summary>
        /// Der effektive Bildinhalt
        /// </summary>
        public Image Image { get; set; }


        /// <summary>
        /// A new image space starts visible with position and size at zero.
        /// </summary>
        internal ImageSpace(Image image)
        {
            this.Image = image;
            this.Visible = true;
        }


    }
}
