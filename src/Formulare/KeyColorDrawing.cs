using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;




namespace ObsaTra.Formulare
{
    /// <summary>
    /// Owner-draw helpers for ComboBox items that draw a colour swatch on the left and the item
    /// text after it.
    /// </summary>
    internal static class KeyColorDrawing
    {
        /// <summary>
        /// The swatch is a solid fill of ColorStart, Bounds.Width - 20 wide, so a 200 px item gets
        /// a 180 px swatch. The text starts that many pixels right of the item's left edge.
        /// </summary>
        internal static void DrawBackground(this Model.Tools.KeyColor keyColor, DrawItemEventArgs e, string text, Font font)
        {
            //Draw the background of the ComboBox control for each item.
            e.DrawBackground();
            // Define the rectangle.
            Rectangle myRectangle = new Rectangle(2, e.Bounds.Top + 2, e.Bounds.Width - 20, e.Bounds.Height - 4);
            // Draw a color-filled rectangle.
            e.Graphics.FillRectangle(new SolidBrush(keyColor.ColorStart), myRectangle);
            // Draw the text on top of the filled rectangle.
            e.Graphics.DrawString(
                text,
                font,
                Brushes.Black,
                new RectangleF(e.Bounds.X + myRectangle.Width , e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            //Draw the focus rectangle if the mouse hovers over an item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// This draws a horizontal (0°) gradient from ColorStart to ColorEnd, Bounds.Width - 70
        /// wide, so a 200 px item gets a 130 px swatch. A 70 px item gives a zero-width rectangle,
        /// and the gradient brush constructor throws on that.
        /// </summary>
        internal static void DrawBackgroundLinearGradient(this Model.Tools.KeyColor keyColor, DrawItemEventArgs e, string text, Font font)
        {
            //Draw the background of the ComboBox control for each item.
            e.DrawBackground();
            // Define the rectangle.
            Rectangle myRectangle = new Rectangle(2, e.Bounds.Top + 2, e.Bounds.Width - 70, e.Bounds.Height - 4);
            // Create the gradient brush from the start to the end color.
            LinearGradientBrush myLinGrBrush = new LinearGradientBrush(myRectangle, keyColor.ColorStart, keyColor.ColorEnd, 0.0f);           

            
            // Draw the gradient-filled rectangle.
            e.Graphics.FillRectangle(myLinGrBrush, myRectangle);
            // Draw the text on top of the filled rectangle.
            e.Graphics.DrawString(
                text,
                font,
                Brushes.Black,
                new RectangleF(e.Bounds.X + myRectangle.Width , e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            //Draw the focus rectangle if the mouse hovers over an item.
            e.DrawFocusRectangle();
        }
    }
}
