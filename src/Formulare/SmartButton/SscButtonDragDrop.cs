/*
 * Adds mouse-driven moving and resizing to the button. MouseDown picks drag or resize mode and
 * stores an offset, MouseMove applies it and shows matching cursors, and MouseUp ends the mode and
 * asks the owner to re-arrange.
 */
using System;
using ObsaTra.Model;
using ObsaTra.Basic;
using System.Windows.Forms;
using System.Drawing;

namespace ObsaTra.Formulare.SmartButton
{
    public class SscButtonDragDrop : SscButton
    {

        /// <summary>
        /// At most one of the two modes is true; both are set together on every mouse down.
        /// </summary>
        private bool isDragged;
        private bool isResized;
        /// <summary>
        /// The button's Location minus the mouse position in screen coordinates, taken at mouse
        /// down.
        /// </summary>
        private Point ptOffset;
        /// <summary>
        /// True while a dragged button lies entirely left of or above its parent's origin.
        /// </summary>
        public bool DeleteMeFlag;

        public event EventHandler ArrangeRequested;

        public SscButtonDragDrop(SscButtonMenue myMenue, DBKey dBKey, SscButtonRendering buttonRendering)
            : base(myMenue, dBKey, buttonRendering)
        {
            this.MouseDown += new MouseEventHandler(this.SscButtonDragDrop_MouseDown);
            this.MouseMove += new MouseEventHandler(this.SscButtonDragDrop_MouseMove);
            this.MouseUp += new MouseEventHandler(this.SscButtonDragDrop_MouseUp);
        }

        /// <summary>
        /// A left press within the last 9 pixels of both width and height starts resizing; any
        /// other left press starts dragging. Example: Location (50, 40) and screen point (300, 200)
        /// give offset (-250, -160), and moving to (310, 205) then puts the button at (60, 45).
        /// </summary>
        void SscButtonDragDrop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//Click links - um zu ziehen
                if (e.X + 9 > this.Width && e.Y + 9 > this.Height)
                {//Click rechts unten am Rand - um grösse zu ändern
                    isResized = true;
                    isDragged = false;
                }
                else
                {
                    isDragged = true;
                    isResized = false;
                }
                Point MyPoint = this.PointToScreen(new Point(e.X, e.Y));
                ptOffset = new Point();
                ptOffset.X = this.Location.X - MyPoint.X;
                ptOffset.Y = this.Location.Y - MyPoint.Y;
            }
            else
            {//Klick irgennwie anders: Modus aussschalten
                isDragged = false;
                isResized = false;
                this.Cursor = Cursors.Arrow;
            }
        }

        void SscButtonDragDrop_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDragged && !isResized)
            {//Nach Mausbewegung passende Maus anzeigen
                if (e.X + 9 > this.Width && e.Y + 9 > this.Height)
                {//Click rechts unten am Rand - um grösse zu ändern
                    this.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                }
            }
            if (isDragged)
            {//Drag Modus: Button mit Maus verschieben
                Point MyPoint = this.PointToScreen(new Point(e.X, e.Y));
                MyPoint.Offset(ptOffset);
                this.Location = MyPoint;
                // Flags the button when its right edge is left of 0 or its bottom edge is above 0,
                // and shows the delete cursor.
                if (this.Location.X + this.Width < 0 || this.Location.Y + this.Height < 0)
                {// Drag Befehl löschen wenn Buttom ausserhalb vom Parent.
                    this.Cursor = DragCursors.DeleteButton;
                    DeleteMeFlag = true;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                    DeleteMeFlag = false;
                }
            }
            if (isResized)
            {
                // The mouse position is client-relative, so the bottom-right corner follows the
                // cursor.
                this.Size = new Size(e.X, e.Y);
            }
        }

        void SscButtonDragDrop_MouseUp(object sender, MouseEventArgs e)
        {
            isDragged = false;
            isResized = false;
            this.Cursor = Cursors.Arrow;
            // Raised on every mouse up, whichever mouse button was pressed and whether or not
            // anything moved.
            ArrangeRequested?.Invoke(this, EventArgs.Empty);
        }


    }
}
