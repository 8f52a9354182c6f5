/*
 * Turns an SscButton into a key button that overlays up to eight small status icons and lets keys
 * be rearranged by drag and drop. Each SetImage method stores an SscButtonImage and places it
 * through SetButtonImageSize, using the current size and padding. It then sets the icon's
 * visibility from a configuration switch and CheckSizeRatio. OnPaint draws the visible icons, and
 * the mouse-move handler picks a tooltip by hit-testing their rectangles. Dropping a key from the
 * same module raises SscButtonKeyChanged as a swap, or as a block move when Ctrl is held.
 * Positions are fixed when an image is set, so after the size changes UpdateLayoutWithZoom
 * re-derives them.
 */
using ObsaTra.Basic;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SmartButton
{
    public class SscButtonKey : SscButton
    {
        /// <summary>
        /// Edge length in pixels of every icon. SetButtonImageSize assigns it to each image and
        /// uses it as the slot step (plus a 3 px gap) and for right and bottom alignment.
        /// </summary>
        private readonly int imageSize = 24;
        /// <summary>
        /// Border width reserved when icons are positioned. Together with a further 3 px margin,
        /// the first slot starts 6 px in from the edge, plus padding.
        /// </summary>
        private readonly int sscButtonBorderThickness = 3;
        /// <summary>
        /// Decides in MouseDown whether a left click starts a drag. The same value sets AllowDrop,
        /// so a button without drag support neither starts a drag nor accepts drops.
        /// </summary>
        private readonly bool supportDragDrop;

        public Key Key { get; set; }

        public Model.UltraLight.UltraLightCell UltraLightCell { get; set; }

        /// <summary>
        /// Each image slot stays null until its SetImage method is called, and layout, painting and
        /// tooltip lookup all skip null slots.
        /// </summary>
        public SscButtonImage ImageFollowLoans { get; private set; }
        public SscButtonImage ImageBreakfirst { get; private set; }
        public SscButtonImage ImageDauerportion { get; private set; }
        public SscButtonImage ImageKreditautostart { get; private set; }
        public SscButtonImage ImagePersonal { get; private set; }
        public SscButtonImage ImageStartStopVerthalten { get; private set; }
        public SscButtonImage ImageWarning { get; private set; }
        public SscButtonImage ImageKeyType { get; private set; }
        public ToolTip ToolTip { get; set; }

        /// <summary>
        /// Raised through OnKeyChanged after a key is dropped on this button. The args carry
        /// Key.Clone results of the dragged key and this button's key, plus the mode SWAP or
        /// SHRINK_OR_EXPANT.
        /// </summary>
        public event EventHandler<KeyChangedEventArgs> SscButtonKeyChanged;

        public SscButtonKey(bool argSupportDragDrp, SscButtonRendering sscButtonRendering) : base(null, null, sscButtonRendering)
        {
            supportDragDrop = argSupportDragDrp;
            // AllowDrop lets the DragEnter, DragOver and DragDrop handlers below fire only when
            // drag support is requested.
            AllowDrop = argSupportDragDrp;

            ImageFollowLoans = null;
            ImageBreakfirst = null;
            ImageDauerportion = null;
            ImageKreditautostart = null;
            ImagePersonal = null;
            ImageStartStopVerthalten = null;
            ImageWarning = null;
            ImageKeyType = null;

            MouseDown += new MouseEventHandler(SscButton_MouseDown);
            DragDrop += new DragEventHandler(SscButton_DragDrop);
            DragEnter += new DragEventHandler(SscButton_DragEnter);
            DragOver += new DragEventHandler(SscButton_DragOver);
            GiveFeedback += new GiveFeedbackEventHandler(SscButton_GiveFeedback);
            // MouseMove is routed to the tooltip hit test in SscButton_MouseOver.
            MouseMove += new MouseEventHandler(SscButton_MouseOver);
                          
        }


        /// <summary>
        /// Places the warning icon in the first top-left slot. Unlike the other icons, its
        /// visibility ignores the configuration and uses a looser width ratio (see
        /// UpdateImageWarningVisible).
        /// </summary>
        public void SetImageWarning(SscButtonImage sscButtonImage)
        {
            this.ImageWarning = sscButtonImage;

            SetButtonImageSize(this.ImageWarning, 0, 0);
            UpdateImageWarningVisible();
        }

        internal void UpdateImageWarningVisible()
        {
            if(this.ImageWarning != null)
            {
                // Visible when ShowEvenIfSmall is set or the button passes the room test with
                // ratios 2.5 (height) and 3 (width). With a 24 px icon that means a width of at
                // least 72 px, against 120 px for the icons using the default ratio 5.
                ImageWarning.Visible = (this.ImageWarning.ShowEvenIfSmall == true) | this.CheckSizeRatio(this.ImageWarning, 2.5, 3);
            }
        }


        /// <summary>
        /// Places the key type icon at the top right. For a width of 200 the x argument is 200 - 24
        /// - 3 - 5 = 168, which is above 10 and so is taken as an absolute position by
        /// SetButtonImageSize.
        /// </summary>
        public void SetImageKeyType(SscButtonImage sscButtonImage)
        {
            this.ImageKeyType = sscButtonImage;

            SetButtonImageSize(this.ImageKeyType, this.Width - imageSize - sscButtonBorderThickness - 5, 0);            
            this.SetPictureVisible(this.ImageKeyType, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KEY_TYPE);
        }

        /// <summary>
        /// The bottom row holds slots 0 to 4 in this order: Personal, Breakfirst, Kreditautostart,
        /// Dauerportion, StartStopVerthalten.
        /// </summary>
        public void SetImagePersonal(SscButtonImage sscButtonImage)
        {
            this.ImagePersonal = sscButtonImage;
            SetButtonImageSize(this.ImagePersonal, 0, 2);
            this.SetPictureVisible(this.ImagePersonal, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_PERSONAL);
        }

        public void SetImageBreakfirst(SscButtonImage sscButtonImage)
        {
            this.ImageBreakfirst = sscButtonImage;
            SetButtonImageSize(this.ImageBreakfirst, 1, 2);
            this.SetPictureVisible(this.ImageBreakfirst, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_BREAKFIRST);            
        }

        public void SetImageKreditautostart(SscButtonImage sscButtonImage)
        {
            this.ImageKreditautostart = sscButtonImage;
            SetButtonImageSize(this.ImageKreditautostart, 2, 2);
            this.SetPictureVisible(this.ImageKreditautostart, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_KREDITAUTOSTART);
        }

        /// <summary>
        /// FollowLoans uses the same right-aligned x as the key type icon but is vertically centred
        /// (posY 1), so the two sit one above the other on the right edge.
        /// </summary>
        public void SetImageFollowLoans(SscButtonImage sscButtonImage)
        {
            this.ImageFollowLoans = sscButtonImage;            
            this.SetButtonImageSize(this.ImageFollowLoans, this.Width - imageSize - sscButtonBorderThickness - 5, 1);
            this.SetPictureVisible(this.ImageFollowLoans, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_FOLLOW_LOANS);
        }


        public void SetImageDauerportion(SscButtonImage sscButtonImage)
        {
            this.ImageDauerportion = sscButtonImage;
            SetButtonImageSize(this.ImageDauerportion, 3, 2);
            this.SetPictureVisible(this.ImageDauerportion, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_DAUERPORTION);
        }


        public void SetImageStartStopVerthalten(SscButtonImage sscButtonImage)
        {
            this.ImageStartStopVerthalten = sscButtonImage;
            SetButtonImageSize(this.ImageStartStopVerthalten, 4, 2);            
            this.SetPictureVisible(this.ImageStartStopVerthalten, ObsaTraConfigEnum.KEY_LISTSHOW_PICTURE_START_STOP_VERHALTEN);
        }


        /// <summary>
        /// Re-runs every setter with its current image so positions and visibility are recomputed
        /// from the present Width, Height and Padding. Null slots stay null because
        /// SetButtonImageSize and the visibility helpers return early for null.
        /// </summary>
        internal void UpdateLayoutWithZoom()
        {
            this.SetImageBreakfirst(this.ImageBreakfirst);
            this.SetImageDauerportion(this.ImageDauerportion);
            this.SetImageFollowLoans(this.ImageFollowLoans);
            this.SetImageKeyType(this.ImageKeyType);
            this.SetImageKreditautostart(this.ImageKreditautostart);
            this.SetImagePersonal(this.ImagePersonal);
            this.SetImageStartStopVerthalten(this.ImageStartStopVerthalten);
            this.SetImageWarning(this.ImageWarning);
        }


        #region Helper Funktionen zur Bildgrößenbestimmung

        /// <summary>
        /// posY selects the row: 0 is top, 1 is vertically centred, and any other value is bottom.
        /// A posX of 10 or less is a slot index counted from the left; larger values are an
        /// absolute x from which Padding.Left is subtracted. The image's PosX, PosY and ImageSize
        /// setters each rebuild ImageRectangle, so after this call it holds the new position and
        /// the 24 px size.
        /// </summary>
        private void SetButtonImageSize(SscButtonImage sscButtonImage, int posX, int posY)
        {
            if (sscButtonImage == null)
            {
                return;
            }

            int px; // für den Fall das sich die ermittelte Position nicht innerhalb des SSC Elements befindet.
            int py;

            if (posY == 0)
            {
                py = sscButtonBorderThickness + 3 + this.Padding.Top;
            }
            else
            if (posY == 1)
            {
                // Centre row: for a height of 60 this gives (60 - 3 - 24) / 2 = 16 with integer
                // division. Padding is not taken into account here.
                py = (this.Size.Height - sscButtonBorderThickness - imageSize) / 2;
            }
            else
            {
                // Bottom row: for a height of 60 and no padding, this gives 60 - 24 - 3 - 3 = 30.
                py = this.Size.Height - imageSize - sscButtonBorderThickness - 3 - this.Padding.Bottom;
            }

            // A right-aligned x computed as Width - 32 drops to 10 or below for widths up to 42,
            // and is then read as a slot index.
            if (posX > 10)
            {
                 px = posX - this.Padding.Left ;
            }
            else
            {
                // Slot index to x: each slot is 27 px wide (24 px icon plus 3 px gap), so slot 2
                // with no padding starts at 3 + 3 + 27 * 2 = 60.
                px = sscButtonBorderThickness + 3 + (imageSize + 3) * posX + this.Padding.Left; // von links nach rechts 
            }


            sscButtonImage.PosX = px;
            sscButtonImage.PosY = py;
            sscButtonImage.ImageSize = imageSize;
        }


        /// <summary>
        /// Checks the icon rectangles in a fixed order and shows the tooltip text of the first one
        /// under the cursor. The test uses ImageRectangle only, so an icon with Visible false still
        /// gets its tooltip. SetToolTip is called only when the text differs, which avoids setting
        /// it again on every mouse move within one icon. If no icon is hit, the tooltip is cleared.
        /// </summary>
        private void SscButton_MouseOver(object sender, MouseEventArgs e)
        {
            if (this.ToolTip == null)
            {
                return; // keine info vorhanden
            }

            if(this.ImageFollowLoans != null)
            {
                if(this.ImageFollowLoans.ImageRectangle.Contains(e.Location)  == true)
                {
                    if(this.ToolTip.GetToolTip(this) != this.ImageFollowLoans.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageFollowLoans.ToolTipText);
                    }

                    return; // abbrechen
                }
            }

            if (this.ImageBreakfirst != null)
            {
                if (this.ImageBreakfirst.ImageRectangle.Contains(e.Location) == true)
                {                   
                    if(this.ToolTip.GetToolTip(this) != this.ImageBreakfirst.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageBreakfirst.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImageDauerportion != null)
            {
                if(this.ImageDauerportion.ImageRectangle.Contains(e.Location)== true)
                {
                    if (this.ToolTip.GetToolTip(this) != this.ImageDauerportion.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageDauerportion.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImageKreditautostart != null)
            {
                if (this.ImageKreditautostart.ImageRectangle.Contains(e.Location) == true)
                {
                    if (this.ToolTip.GetToolTip(this) != this.ImageKreditautostart.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageKreditautostart.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImagePersonal != null)
            {
                if(this.ImagePersonal.ImageRectangle.Contains(e.Location)==true)
                {
                    if(this.ToolTip.GetToolTip(this) != this.ImagePersonal.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImagePersonal.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImageStartStopVerthalten != null)
            {
                if(this.ImageStartStopVerthalten.ImageRectangle.Contains(e.Location)==true)
                {
                    if(this.ToolTip.GetToolTip(this) != this.ImageStartStopVerthalten.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageStartStopVerthalten.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImageWarning != null)
            {
                if(this.ImageWarning.ImageRectangle.Contains(e.Location)==true)
                {
                    if(this.ToolTip.GetToolTip(this) != this.ImageWarning.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageWarning.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            if(this.ImageKeyType != null)
            {
                if(this.ImageKeyType.ImageRectangle.Contains(e.Location)==true)
                {
                    if(this.ToolTip.GetToolTip(this) != this.ImageKeyType.ToolTipText)
                    {
                        this.ToolTip.SetToolTip(this, this.ImageKeyType.ToolTipText);
                    }
                    return; // abbrechen
                }
            }

            // kein Tool Tip-Element ist vorhanden
            this.ToolTip.SetToolTip(this, null);
        }
        // SscButton_MouseOver


        #endregion


        protected virtual void OnKeyChanged(KeyChangedEventArgs e)
        {
            // The handler is copied to a local before the null check. The timestamp is appended to
            // Message only when someone is subscribed.
            var handler = SscButtonKeyChanged;
            if (handler != null)
            {
                e.Message += string.Format(" at {0}", DateTime.Now);
                handler(this, e);
            }
        }



        /// <summary>
        /// Same effect set as the one passed literally to DoDragDrop in MouseDown; DragEnter and
        /// GetFreeAreaDropEffect pick which of the three applies.
        /// </summary>
        internal const DragDropEffects KeyDragEffects = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link;


        /// <summary>
        /// True wenn die gezogenen Daten aus dem selben Modul stammen wie dieser Button.
        /// </summary>
        private bool IsSameModuleAsDragged(IDataObject data)
        {
            // Both keys must be non-null and carry the same ModuleNr. Data without a key, or a
            // button whose SmartProduct is not a Key, yields false.
            Key dragged = SscButtonData.GetDraggedKey(data);
            Key current = SscButtonData != null ? SscButtonData.SmartProduct as Key : null;
            return dragged != null && current != null && dragged.ModuleNr == current.ModuleNr;
        }


        /// <summary>
        /// Bestimmt den Drop-Effekt fuer einen Drag ueber den freien Bereich: nur fuer Tasten
        /// innerhalb des aktiven Moduls.
        /// </summary>
        internal static DragDropEffects GetFreeAreaDropEffect(CanNode target, short activeModuleNr, IDataObject data)
        {
            // Link is returned only when the target node belongs to the active module and the data
            // holds a key. GetDragCursor shows MoveKeyToDisplay for Link.
            bool sameModule = target != null && target.ModuleNr == activeModuleNr;
            bool isKey = SscButtonData.GetDraggedKey(data) != null;
            return sameModule && isKey ? DragDropEffects.Link : DragDropEffects.None;
        }

        private static bool IsKeyBlockMove()
        {
            // Standard: einzelne Zelle verschieben (Swap). STRG gedrueckt verschiebt lineare
            // Position im Kanalsystem (Bloecke schrumpfen/wachsen).
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        private void SscButton_DragEnter(object sender, DragEventArgs e)
        {
            if (IsSameModuleAsDragged(e.Data))
            {
                // Copy and Move are used as markers here: Copy means a block move (Ctrl held) and
                // Move means a swap. GetDragCursor picks the cursor by the same mapping.
                e.Effect = IsKeyBlockMove() ? DragDropEffects.Copy : DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void SscButton_DragOver(object sender, DragEventArgs e)
        {
            // Re-evaluated on every DragOver, so pressing or releasing Ctrl during the drag
            // switches the effect and with it the cursor.
            SscButton_DragEnter(sender, e);
        }

        private void SscButton_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // GiveFeedback fires on the drag source, so the cursor comes from the button where the
            // drag started. Effects without a mapping, such as None, fall back to the system
            // cursors.
            Cursor cursor = GetDragCursor(e.Effect);
            e.UseDefaultCursors = (cursor == null);
            if (cursor != null)
                Cursor.Current = cursor;
        }

        private static Cursor GetDragCursor(DragDropEffects effect)
        {
            switch (effect)
            {
                case DragDropEffects.Move:
                    return DragCursors.SwapKeys;
                case DragDropEffects.Copy:
                    return DragCursors.MoveKeyBlock;
                case DragDropEffects.Link:
                    return DragCursors.MoveKeyToDisplay;
                default:
                    return null;
            }
        }

        private void SscButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Ziehen erst beim ersten Klick, nicht beim zweiten (sonst entsteht direkt nach einem Drop ein weiterer Drag).
            if (supportDragDrop && e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // DoDragDrop blocks until the drop ends, so the object returned by
                // DragAutoScroller.Start lives exactly for the duration of the drag.
                using (DragAutoScroller.Start(this))
                {
                    DoDragDrop(this.SscButtonData, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
                }
            }
        }

        private void SscButton_DragDrop(object sender, DragEventArgs e)
        {
            // The module is checked again because the drop data may come from any source. For a
            // same-module drop both keys are then non-null.
            if (IsSameModuleAsDragged(e.Data))
            {
                Key draggedKey = SscButtonData.GetDraggedKey(e.Data);
                Key sourceKey = this.SscButtonData.SmartProduct as Key;

                // Dropping a key onto its own button (same Id) raises nothing.
                if (draggedKey.Id != sourceKey.Id)
                {
                    // Ctrl is read again at drop time, the same way DragOver reads it, so the
                    // chosen mode matches the last cursor shown.
                    if (IsKeyBlockMove())
                    {
                        //Zellenverschiebung feststellen die zu einem Kanalgruppenaustausch oder Verschiebung von Kanalbloecken fuehren
                        KeyChangedEventArgs args1 = new KeyChangedEventArgs("UpdateProductKeyList", Key.Clone(draggedKey), Key.Clone(sourceKey), "SHRINK_OR_EXPANT");
                        OnKeyChanged(args1);
                    }
                    else
                    {
                        // einfache Kanaelung die nur zwei Kanaele (Ziel und Quell-Kanal) verschieben 
                        KeyChangedEventArgs args1 = new KeyChangedEventArgs("UpdateProductKeyList", Key.Clone(draggedKey), Key.Clone(sourceKey), "SWAP");
                        OnKeyChanged(args1);
                    }
                }
            }
        }


        #region Helper Funktionen zum Zeichnen der Grafiken auf dem SSC-Button

        /// <summary>
        /// Visible requires both the configuration switch and enough room. ch and cb are the height
        /// and width ratios passed on to CheckSizeRatio.
        /// </summary>
        private void SetPictureVisible(SscButtonImage sscButtonImage, ObsaTraConfigEnum obsaTraConfigEnum, double ch = 2.5, double cb = 5)
        {
            if (sscButtonImage != null)
            {
                sscButtonImage.Visible = (ObsaTraConfig.Instance.GetConfigValueBool( obsaTraConfigEnum, true) == true)
                & this.CheckSizeRatio(sscButtonImage, ch, cb);
            }
        }

        /// <summary>
        /// Room test: false when DspHeight * ch exceeds the button height or ImageSize * cb exceeds
        /// its width. A 24 px icon at cb 5 needs a width of at least 120. A null image also yields
        /// false.
        /// </summary>
        private bool CheckSizeRatio(SscButtonImage sscButtonImage, double ch = 2.5, double cb = 5)
        {
            if (sscButtonImage == null)
            {
                return false;
            }

            if (sscButtonImage.DspHeight * ch > this.Height)
            {
                return false;
            }

            if (sscButtonImage.ImageSize * cb > this.Width)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Base painting runs first so the icons lie on top of the button face. They are drawn in
        /// this order, so a later icon covers an earlier one where rectangles overlap.
        /// </summary>
        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            base.OnPaint(paintEventArgs);
            this.PaintsScButtonImage(this.ImageFollowLoans, paintEventArgs);
            this.PaintsScButtonImage(this.ImageBreakfirst, paintEventArgs);
            this.PaintsScButtonImage(this.ImageDauerportion, paintEventArgs);
            this.PaintsScButtonImage(this.ImageKreditautostart, paintEventArgs);
            this.PaintsScButtonImage(this.ImagePersonal, paintEventArgs);
            this.PaintsScButtonImage(this.ImageStartStopVerthalten, paintEventArgs);
            this.PaintsScButtonImage(this.ImageWarning, paintEventArgs);
            this.PaintsScButtonImage(this.ImageKeyType, paintEventArgs);
        }

        /// <summary>
        /// Draws only when the slot, its Image and Visible are all set. The image is scaled into
        /// ImageRectangle, the 24 by 24 area from SetButtonImageSize.
        /// </summary>
        private void PaintsScButtonImage(SscButtonImage sscButtonImage, PaintEventArgs paintEventArgs)
        {
            if (sscButtonImage != null)
            {
                if (sscButtonImage.Image != null)
                {
                    if (sscButtonImage.Visible == true)
                    {
                        paintEventArgs.Graphics.DrawImage(sscButtonImage.Image, sscButtonImage.ImageRectangle);
                    }
                }
            }
        }



        #endregion

    }
}
