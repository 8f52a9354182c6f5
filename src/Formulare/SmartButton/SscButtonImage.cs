using System.Drawing;

namespace ObsaTra.Formulare.SmartButton
{
    /// <summary>
    /// Holds one icon drawn on an SSC button, with its tooltip text, position and visibility.
    /// </summary>
    public class SscButtonImage
    {
        private int _imageSize = 0;
        private int _dspHeight = 0;
        private int _posX = 0;
        private int _posY = 0;


        public SscButtonImage(bool visible)
        {
            Visible = visible;
            // Tag lets a click on the image be traced back to the data element it stands for.
            Tag = null; /// Wenn die Grafik angeklickt wid kann relativ leicht das Datenelement (die sinnliche Bedeutung) der Grafik hergestillt werden
        }


        /// <summary>
        /// Der Test des Tool Tips der sich unter diesem Grafik-Element befindet.
        /// </summary>
        public string ToolTipText {get;set; }


        /// <summary>
        /// Die Grafik
        /// </summary>
        public Image Image { get;set; }


        /// <summary>
        /// Ist die Grafik im DSP sichtbar (anzeigen, Positionen und Schriftgrößen verändern das Erscheinungsbild der Grafik im Verhältnis zum Ausmaß des SSC-Buttons)
        /// </summary>
        public bool Visible { get; set; }


        /// <summary>
        /// Die Größe der Grafikdatei die im SSC-Button angezeigt wird
        /// </summary>
        public int ImageSize
        {
            get
            {
                return _imageSize;
            }

            // Every setter of size or position rebuilds ImageRectangle at once, so it always
            // matches the latest values.
            set
            {
                _imageSize = value;
                UpdateRectangle();
            }
        }


        /// <summary>
        /// Die Dpi-Auflösung in der die Grafik wiedergeben werden soll
        /// Diese Parameter legt fest in welchem Größenverhältnis (mit Rücksicht zur Abmessung des SSC-Buttons) das Grafik erscheint
        /// </summary>
        public int DspHeight
        {
            get
            {
                return _dspHeight;
            }

            // DspHeight does not enter ImageRectangle; it is only used elsewhere to decide whether
            // the image fits.
            set
            {
                _dspHeight = value;
                UpdateRectangle();
            }
        }


        /// <summary>
        /// Die horizontale Position der Grafik innerhalb des SSC-Buttons in Dpi
        /// </summary>
        public int PosX
        {
            get
            {
                return _posX;
            }

            set
            {
                _posX = value;
                UpdateRectangle();
            }
        }


        /// <summary>
        /// Die vertikale Position der Grafik innerhalb des SSC-Buttons in Dpi
        /// </summary>
        public int PosY
        {
            get
            {
                return _posY;
            }

            set
            {
                _posY = value;
                UpdateRectangle();
            }
        }


        /// <summary>
        /// Das Element wie es in den SimpleDal-Tabellen abgebildet ist.
        /// </summary>
        public object Tag { get;set; }


        /// <summary>
        /// Wird diese Methode gesetzt (auf true), dann wird die Grafik immer dargestellt, auch wenn der SSC-Button kleiner als die Grafik wird. 
        /// </summary>
        public bool ShowEvenIfSmall { get; set;  }



        /// <summary>
        /// Die Fläche die die Grafik auf dem SSC-Button einstimmt
        /// </summary>
        public Rectangle ImageRectangle { get; private set; }


        /// <summary>
        /// Aktualisiert die Fläche die die Grafik einnimmt.
        /// </summary>
        public void UpdateRectangle()
        {
            // The rectangle is square; ImageSize is used for both width and height.
            ImageRectangle = new Rectangle(
                _posX,
                _posY,
                _imageSize,
                _imageSize
            );

        }





    }
}
