/*
 * Owner-drawn WinForms button that draws a rounded outline through a swappable rendering object
 * and holds display data (texts, fonts, a database key, a product) for a menu of such buttons. The
 * constructor takes fonts from the menu or a fallback, builds the data object and falls back to a
 * standard rendering when none is given. Focus, enter/leave and mouse handlers keep the IsFocused,
 * IsActive and hover flags current and refresh the button or its parent so the new state is
 * repainted. OnPaint builds the outline path and hands it to the rendering, while small picture
 * boxes added as child controls show error/warning icons and optional layout symbols.
 */
using ObsaTra.Basic;
using ObsaTra.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.Properties;
using System.Xml.Linq;

namespace ObsaTra.Formulare.SmartButton
{
    public class SscButton : Button
    {
        /// <summary>
        /// Name given to the error/warning icon box when it is created; SetButtonMessage renames it
        /// right after.
        /// </summary>
        const string Pb_ErrorOrWarning = "pbErrorOrWarning";
        /// <summary>
        /// Name given to every layout-symbol box added by SetPictureBoxLayoutInfo(Image, ...).
        /// </summary>
        const string Pb_LayoutInfo = "pbLayoutInfo";
        public Color SscButtonColor { get; set; }
        public Color SscButtonColorVerlaufEnd { get; set; }
        public Color SscButtonColorFocused { get; set; }
        public Color SscButtonColorActive { get; set; }
        public Color SscButtonColorHover { get; set; }
        public Color SscBorderColor { get; set; }
        public Color SscBorderColorHover { get; set; }
        public int SscBorderThickness { get; set; }
        public int SscBorderThicknessHover { get; set; }
        /// <summary>
        /// OnPaint uses this as the side of each corner arc's bounding square, so the visible
        /// rounding radius is half this value; the constructor sets 30.
        /// </summary>
        public float CornerRadius { get; set; }
        public SscButtonData SscButtonData { get; set; }
        /// <summary>
        /// Set true by the mouse enter handler and false by the mouse leave handler.
        /// </summary>
        internal bool hover = false;
        public FormConnector FormConnector { get; private set; }
        public bool IsActive { get; private set; }
        public bool IsFocused { get; private set; }
        public bool IsSelected { get; private set; }
        /// <summary>
        /// Raised from the Enter handler; when at least one handler is attached, it replaces the
        /// default of setting the focus and active flags there.
        /// </summary>
        public event EventHandler Activated;
        /// <summary>
        /// Raised on every mouse enter, before the parent is repainted.
        /// </summary>
        public event EventHandler HoverPreselect;

        /// <summary>
        /// Raised on Return in PreviewKeyDown, but only after a FormConnector has been set.
        /// </summary>
        public event EventHandler EnterKeyActivateRequested;

        public object Tag2;

        /// <summary>
        /// Not null after construction, because the constructor substitutes a standard rendering;
        /// SetSscButtonRendering can replace it later.
        /// </summary>
        private SscButtonRendering myButtonRendering;
        /// <summary>
        /// Order matters: the fonts must exist before SscButtonData and the default rendering are
        /// created, since the rendering takes its size from the base font. With a null menu both
        /// fonts come from FormFonts: the call with true gives the base font and the call with
        /// false the third text font.
        /// </summary>
        public SscButton(SscButtonMenue myMenue, DBKey dBKey, SscButtonRendering sscButtonRendering)
        {
            // A flat style with zero border and a transparent back color leaves the visible shape
            // to OnPaint.
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.Transparent;
            FlatAppearance.BorderSize = 0;

            ApplyButtonColors(SchemeButtonColors.FromActiveScheme());
            // The gradient end color is not part of the scheme and is reset to transparent here.
            SscButtonColorVerlaufEnd = Color.Transparent;
            CornerRadius = 30;
            MouseEnter += SscButton_MouseEnter;
            MouseLeave += SscButton_MouseLeave;

            var baseFont =  (myMenue != null) ? myMenue.BaseFont : FormFonts.GetSscButtonFonts(true);
            var textFont3 = (myMenue != null) ? myMenue.TextFont3 : FormFonts.GetSscButtonFonts(false);

            // Without a key, SscButtonData is built from the fonts alone.
            if (dBKey != null)
            {
                SscButtonData = new SscButtonData(dBKey, baseFont, textFont3);
            }
            else
            {
                SscButtonData = new SscButtonData(baseFont, textFont3);
            }

            PreviewKeyDown += SscButton_PreviewKeyDown;
            Enter += SscButton_Enter;
            Leave += SscButton_Leave;
            LostFocus += SscButton_LostFocus;
            GotFocus += SscButton_GotFocus;

            IsFocused = false;
            IsActive = false;
            IsSelected = false;

            if (sscButtonRendering == null)
            {
                myButtonRendering = new SscButtonRenderingStandard(baseFont.Size, false);
            }
            else
            {
                myButtonRendering = sscButtonRendering;
            }
        }

        /// <summary>
        /// Copies six scheme colors and leaves the gradient end color and border thicknesses as
        /// they are. The button is not repainted here, so callers changing the scheme must refresh
        /// it.
        /// </summary>
        public void ApplyButtonColors(SchemeButtonColors colors)
        {
            SscButtonColor = colors.Background;
            SscButtonColorActive = colors.Active;
            SscButtonColorHover = colors.Hover;
            SscButtonColorFocused = colors.Focused;
            SscBorderColor = colors.Border;
            SscBorderColorHover = colors.BorderHover;
        }

        /// <summary>
        /// An explicit, non-empty color on the text wins. Otherwise, including for a null text, a
        /// color contrasting with the current SscButtonColor is chosen, so a changed background
        /// also changes the default text color.
        /// </summary>
        public Color GetTextColor(SscButtonText sscButtonText)
        {
            if (sscButtonText != null && !sscButtonText.Color.IsEmpty)
                return sscButtonText.Color;
            return SchemeButtonColors.ContrastTextColor(SscButtonColor);
        }

        internal void SetSmartProduct(SmartProduct smartProduct)
        {
            SscButtonData.SmartProduct = smartProduct;
        }
        internal SmartProduct GetSmartProduct()
        {
            return SscButtonData.SmartProduct;
        }
        public void SetFormConnector(FormConnector formConnector)
        {
            FormConnector = formConnector;
        }

        internal void SetSscButtonRendering(SscButtonRendering sscButtonRendering)
        {
            myButtonRendering = sscButtonRendering;
        }
        public SscButtonRendering GetRendering()
        {
            return myButtonRendering;
        }

        /// <summary>
        /// When no data object exists, a fresh default DBKey is returned instead of null.
        /// </summary>
        public DBKey GetDBKey()
        {
            if (SscButtonData != null)
            {
                return SscButtonData.GetDBKey();
            }
            return new DBKey();
        }

        /// <summary>
        /// Both a new parent and a change of the parent's back color re-sync this button's
        /// background.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateBackColorFromParent();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            UpdateBackColorFromParent();
        }

        /// <summary>
        /// With a solid parent, the parent color is copied into BackColor and into the flat hover
        /// and pressed colors, so the area outside the rounded outline blends in. Over a background
        /// image, a solid copy would hide the image, so the button goes transparent and the hover
        /// and pressed colors are cleared.
        /// </summary>
        private void UpdateBackColorFromParent()
        {
            if (Parent != null && Parent.BackgroundImage == null)
            {
                this.BackColor = Parent.BackColor;
                this.FlatAppearance.MouseOverBackColor = Parent.BackColor;
                this.FlatAppearance.MouseDownBackColor = Parent.BackColor;
            }
            else
            {
                this.BackColor = Color.Transparent;
                this.FlatAppearance.MouseOverBackColor = Color.Empty;
                this.FlatAppearance.MouseDownBackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Turns on the standard click and double-click control styles so the button can raise
        /// DoubleClick as well as Click.
        /// </summary>
        internal void SetDoubleClickOn()
        {
            SetStyle(ControlStyles.StandardDoubleClick | ControlStyles.StandardClick, true);
        }

        /// <summary>
        /// Updates the texts from the product (a null product is still passed to UpdateMainTexte)
        /// and takes the sort key only from a non-null product. It then rebuilds the message icon
        /// and repaints at once.
        /// </summary>
        internal void UpdateButton(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            SscButtonData.UpdateMainTexte(smartProduct);
            if (smartProduct != null)
            {
                SscButtonData.SortDBKey = smartProduct.GetSortKey();
            }

            SetButtonMessage(sscMessageContainer);
            this.Refresh();
        }

        /// <summary>
        /// Only clears the focus flag; nothing is repainted here.
        /// </summary>
        private void SscButton_LostFocus(object sender, EventArgs e)
        {
            SscButton sscButton = sender as SscButton;
            LogWriter.Instance.Log(MessageType.INFO, "Lost Focus " + sscButton.ToString());
            IsFocused = false;
        }

        /// <summary>
        /// These setters only change flags; callers must repaint to show the new state.
        /// </summary>
        internal void SetFocus(bool focused)
        {
            IsFocused = focused;
        }

        internal void SetActive(bool active)
        {
            IsActive = active;
        }
        internal void SetSelected(bool selected)
        {
            IsSelected = selected;
        }
        private void SscButton_GotFocus(object sender, EventArgs e) //Wird aufgerufen wen derButton Focussiert wird, wenn man ihn anklickt oder mit den Pfeiltasten durchnavigiert
        {
            LogWriter.Instance.Log(MessageType.INFO, "Got Focus " + this.ToString());
            this.SetFocus(true);
        }

        /// <summary>
        /// Return is caught in PreviewKeyDown. The request event fires only when a FormConnector
        /// has been set, so buttons without one ignore Return.
        /// </summary>
        private void SscButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LogWriter.Instance.Log(MessageType.BASIC, $"SscButton_PreviewKeyDown:");
                if (FormConnector != null)
                {
                    LogWriter.Instance.Log(MessageType.BASIC, "SscButton_PreviewKeyDown: FormConnector:" + FormConnector?.ToString());
                    EnterKeyActivateRequested?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// If Activated has subscribers, they decide what entering means and no flags are set here.
        /// Without subscribers, the button marks itself focused and active and repaints its parent,
        /// so sibling buttons are redrawn too.
        /// </summary>
        private void SscButton_Enter(object sender, EventArgs e)
        {
            if (this.Activated != null)
            {
                this.Activated(this, EventArgs.Empty);
            }
            else
            {
                this.IsFocused = true;
                this.IsActive = true;
                this.Update();
                this.Parent.Refresh();
                this.Parent.Update();
            }
        }
        /// <summary>
        /// Only focus is cleared; IsActive stays as it was.
        /// </summary>
        private void SscButton_Leave(object sender, EventArgs e)
        {
            this.IsFocused = false;
            this.Parent?.Refresh();
        }

        /// <summary>
        /// Repaints the whole parent rather than only this button, which also redraws sibling
        /// controls after the HoverPreselect handlers have run.
        /// </summary>
        private void SscButton_MouseEnter(object sender, EventArgs e)
        {
            this.hover = true;
            this.HoverPreselect?.Invoke(this, EventArgs.Empty);
            this.Parent?.Refresh();
        }

        /// <summary>
        /// Leaving repaints only this button.
        /// </summary>
        private void SscButton_MouseLeave(object sender, EventArgs e)
        {
            this.hover = false;
            this.Refresh();
        }



        /// <summary>
        /// Builds a closed rounded rectangle inside the padding and gives it to the rendering,
        /// which does the actual drawing; the base paint runs first. Example with zero padding,
        /// Width 200, Height 60, ReduceHeight 0 and CornerRadius 30: the area is 199 by 59, the top
        /// edge runs from x 30 to 169, and the top-right arc sits in the 30 by 30 square at (169,
        /// 0), sweeping from 270 to 360 degrees.
        /// </summary>
        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            base.OnPaint(paintEventArgs);

            Graphics graphics = paintEventArgs.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int myX = this.Padding.Top;
            int myY = this.Padding.Left;
            // The minus 1 keeps the right and bottom edges inside the client area; ReduceHeight
            // lets the rendering shorten the outline.
            int myWidth = this.Width - this.Padding.Left - this.Padding.Right - 1;
            int myHeigth = this.Height - this.Padding.Top - this.Padding.Bottom - 1 - myButtonRendering.ReduceHeight;

            using (GraphicsPath path = new GraphicsPath())
            {
                // Edges and arcs are added clockwise from the top edge, each arc starting where
                // the previous line ends, so the figure is continuous before CloseFigure.
                path.AddLine(myX + CornerRadius, myY, myX + myWidth - CornerRadius, myY);
                path.AddArc(myX + myWidth - CornerRadius, myY, CornerRadius, CornerRadius, 270, 90);
                path.AddLine(myX + myWidth, myY + CornerRadius, myX + myWidth, myY + myHeigth - CornerRadius);
                path.AddArc(myX + myWidth - CornerRadius, myY + myHeigth - CornerRadius, CornerRadius, CornerRadius, 0, 90);
                path.AddLine(myX + myWidth - CornerRadius, myY + myHeigth, myX + CornerRadius, myY + myHeigth);
                path.AddArc(myX, myY + myHeigth - CornerRadius, CornerRadius, CornerRadius, 90, 90);
                path.AddLine(myX, myY + myHeigth - CornerRadius, myX, myY + CornerRadius);
                path.AddArc(myX, myY, CornerRadius, CornerRadius, 180, 90);
                path.CloseFigure();




                myButtonRendering.DrawBackground(graphics, path, this);

            }
        }


        /// <summary>
        /// Gibt den Text auf dem Button zurück
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Parts are joined in the order MainText1, MainText2, MainText3, LeftText2,
            // RightText2, with a space before every part after the first slot. A null MainText1
            // with MainText2 "A" therefore yields " A".
            string s = "";
            if (this.SscButtonData.MainText1 != null)
            {
                s += this.SscButtonData.MainText1.ToString();
            }
            if (this.SscButtonData.MainText2 != null)
            {
                s += " " + this.SscButtonData.MainText2.ToString();
            }
            if (this.SscButtonData.MainText3 != null)
            {
                s += " " + this.SscButtonData.MainText3.ToString();
            }
            if (this.SscButtonData.LeftText2 != null)
            {
                s += " " + this.SscButtonData.LeftText2.ToString();
            }
            if (this.SscButtonData.RightText2 != null)
            {
                s += " " + this.SscButtonData.RightText2.ToString();
            }
            return s;
        }

        /// <summary>
        /// Appends each non-null text with its label to the base description; the focus log
        /// messages use this.
        /// </summary>
        public override string ToString()
        {
            var s = base.ToString();
            if (this.SscButtonData.MainText1 != null)
            {
                s += " SscButtonData.MainText1:" + this.SscButtonData.MainText1.ToString();
            }
            if (this.SscButtonData.MainText2 != null)
            {
                s += " SscButtonData.MainText2:" + this.SscButtonData.MainText2.ToString();
            }
            if (this.SscButtonData.MainText3 != null)
            {
                s += " SscButtonData.MainText3:" + this.SscButtonData.MainText3.ToString();
            }
            if (this.SscButtonData.LeftText2 != null)
            {
                s += " SscButtonData.LeftText:" + this.SscButtonData.LeftText2.ToString();
            }
            if (this.SscButtonData.RightText2 != null)
            {
                s += " SscButtonData.RightText:" + this.SscButtonData.RightText2.ToString();
            }
            return s;

        }




        /// <summary>
        /// Adds a 16 by 16 stretched image box at (10, 10) under the given name and returns it, so
        /// the caller can move or remove it.
        /// </summary>
        internal PictureBox ControlsAddPicture(Image image, string name)
        {
            PictureBox pictureBox = CreatePictureBox(name, 16);

            pictureBox.Image = image;

            pictureBox.Visible = true;
            this.Controls.Add(pictureBox);
            return pictureBox;
        }
        /// <summary>
        /// Replaces rather than adds: any earlier icon found by name, including among nested
        /// controls, is removed and disposed first, so repeated calls keep at most one icon. An
        /// error takes precedence over a warning, and the tooltip shows the text from
        /// GetMessageErrorWarning(false, 5).
        /// </summary>
        internal void SetButtonMessage(SscMessageContainer sscMessageContainer)
        {
            var controlName = "errorWarningPictureBox";
            var pictureBox = this.Controls.Find(controlName, true).FirstOrDefault();
            if (pictureBox != null)
            {
                this.Controls.Remove(pictureBox);
                pictureBox.Dispose();

            }
            if (sscMessageContainer != null && sscMessageContainer.HasErrorOrWarning())
            {

                pictureBox = CreatePictureBox(Pb_ErrorOrWarning, 16);
                // Renamed so that the search at the top of the next call finds and removes this
                // box.
                pictureBox.Name = controlName;
                if (sscMessageContainer.HasError())
                {
                    SetPictureBoxError((PictureBox)pictureBox);
                }
                else
                {
                    SetPictureBoxWarning((PictureBox)pictureBox);


                }
                this.Controls.Add(pictureBox);
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(pictureBox, sscMessageContainer.GetMessageErrorWarning(false, 5));
            }
        }
        /// <summary>
        /// Common settings for all child image boxes: square, stretched, no tab stop, and anchored
        /// top-left at (10, 10) until a caller moves it.
        /// </summary>
        private PictureBox CreatePictureBox(string name, int imageSize)
        {
            PictureBox pictureBox = new PictureBox()
            {
                Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left)),
                Location = new System.Drawing.Point(10, 10),
                Name = name,
                Size = new System.Drawing.Size(imageSize, imageSize),
                SizeMode = PictureBoxSizeMode.StretchImage,
                TabStop = false,
                Visible = true
            };
            return pictureBox;
        }
        private void SetPictureBoxWarning(PictureBox pictureBox)
        {
            pictureBox.Image = (Image)global::ObsaTra.Properties.Resources.Warning_On_16px;
            pictureBox.Visible = true;
            pictureBox.BackColor = System.Drawing.Color.Transparent;
        }
        private void SetPictureBoxError(PictureBox pictureBox)
        {
            pictureBox.Image = (Image)global::ObsaTra.Properties.Resources.Error_On_16px;
            pictureBox.Visible = true;
            pictureBox.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Does nothing when the rendering hides key symbols. The box is square with side
        /// image.Height and is placed on a 3 by 3 grid with a 5 pixel margin; an alignment outside
        /// the nine cases keeps (10, 10).
        /// </summary>
        internal void SetPictureBoxLayoutInfo(Image image, ContentAlignment contentAlignment)
        {
            if (!this.myButtonRendering.ShowButtonKeySymbols)
            {
                return;
            }

            PictureBox pictureBox = CreatePictureBox(Pb_LayoutInfo, image.Height);

            // Example: Width 200, Height 60 and a 16 pixel image give x positions 5, 92 and 179
            // and y positions 5, 22 and 39, so MiddleRight lands at (179, 22).
            var baseWidths = new int[] { 5, this.Width / 2 - image.Width / 2, this.Width - image.Width - 5 };
            var baseHeights = new int[] { 5, this.Height / 2 - image.Height / 2, this.Height - image.Height - 5 };
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[0]);
                    break;
                case ContentAlignment.TopCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[0]);
                    break;
                case ContentAlignment.TopRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[0]);
                    break;
                case ContentAlignment.MiddleLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[1]);
                    break;
                case ContentAlignment.MiddleCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[1]);
                    break;
                case ContentAlignment.MiddleRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[1]);
                    break;
                case ContentAlignment.BottomLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[2]);
                    break;
                case ContentAlignment.BottomCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[2]);
                    break;
                case ContentAlignment.BottomRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[2]);
                    break;
                default:
                    break;
            }
            pictureBox.Image = image;
            pictureBox.Visible = true;
            pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(pictureBox);
        }
        /// <summary>
        /// Uses the same grid as the Image overload but only moves an existing box, sized by its
        /// own Width and Height. It does not add the box to Controls, and an unknown alignment
        /// leaves its location unchanged.
        /// </summary>
        internal void SetPictureBoxLayoutInfo(PictureBox pictureBox, ContentAlignment contentAlignment)
        {
            if (!this.myButtonRendering.ShowButtonKeySymbols)
            {
                return;
            }

            var baseWidths = new int[] { 5, this.Width / 2 - pictureBox.Width / 2, this.Width - pictureBox.Width - 5 };
            var baseHeights = new int[] { 5, this.Height / 2 - pictureBox.Height / 2, this.Height - pictureBox.Height - 5 };
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[0]);
                    break;
                case ContentAlignment.TopCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[0]);
                    break;
                case ContentAlignment.TopRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[0]);
                    break;
                case ContentAlignment.MiddleLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[1]);
                    break;
                case ContentAlignment.MiddleCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[1]);
                    break;
                case ContentAlignment.MiddleRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[1]);
                    break;
                case ContentAlignment.BottomLeft:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[0], baseHeights[2]);
                    break;
                case ContentAlignment.BottomCenter:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[1], baseHeights[2]);
                    break;
                case ContentAlignment.BottomRight:
                    pictureBox.Location = new System.Drawing.Point(baseWidths[2], baseHeights[2]);
                    break;
                default:
                    break;
            }

        }


    }
}
