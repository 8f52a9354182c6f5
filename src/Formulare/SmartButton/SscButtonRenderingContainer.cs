/*
 * Defines several key-button renderers and a catalog that hands them out. Each renderer paints a
 * button in the same order: fill, border, an optional image, its main texts, then side text. Each
 * constructor sets Name, Description and SupportsEasyToRead and calls SetRenderingStyle, which
 * writes inherited layout fields such as text heights, spacing and borders. DrawBackground then
 * derives textSpaceY and the image area from those fields before the draw helpers read them. The
 * catalog caches one instance per editor or display mode, rebuilds it when the QT5 flag or
 * configured font size changes, and offers renderers filtered per page or looked up by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SmartButton
{

    /// <summary>
    /// Stacks MainText1, MainText2 and MainText3 as three lines, centred vertically as one block,
    /// with no image.
    /// </summary>
    public class SscKeyButtonRenderingQT5_3T : SscKeyButtonRenderingStandard
    {

        public SscKeyButtonRenderingQT5_3T(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "3T";
            Description = Ausgabetexte.RenderingQT5_3Text;
            SupportsEasyToRead = true;

            // Starts in normal style; easy-to-read is applied only by a later
            // SetRenderingStyle(true) call.
            SetRenderingStyle(false);
        }

        /// <summary>
        /// Easy-to-read raises the first two line heights from 15 to 20 and spacing from 3 to 4,
        /// while the third line stays at 10.
        /// </summary>
        internal override void SetRenderingStyle(bool easyToRead)
        {
            if (easyToRead)
            {
                textHeight1 = 20;
                textHeight2 = 20;
                textHeight3 = 10;
                lineSpacing = 4;
                IsEasyToRead = true;
            }
            else
            {
                textHeight1 = 15;
                textHeight2 = 15;
                textHeight3 = 10;
                lineSpacing = 3;
                IsEasyToRead = false;
            }
        }

        void DrawTextBox(Graphics g, SscButton sscButton)
        {
            Color textColor = GetTextColorQT5(sscButton);
            // Centres the text block vertically and relies on textSpaceY having been set by
            // DrawBackground just before. Example: a button 80 high and textSpaceY 50 give startY
            // (80 - 50) / 2 = 15; integer division drops odd halves.
            int startY = (sscButton.Height - textSpaceY) / 2;

            // Each call returns the Y for the next line, so the three calls must stay chained in
            // this order to stack lines top to bottom.
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText1, g, sscButton, startY, textColor, textHeight1);
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText2, g, sscButton, startY, textColor, textHeight2);
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight3);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            // Block height is three line heights plus two inherited textBorder gaps, for example
            // 15 + b + 15 + b + 10 in normal style. It must be set before DrawTextBox uses it for
            // centring.
            textSpaceY = textHeight1 + textBorder + textHeight2 + textBorder + textHeight3;
            // No image in this layout, so the image area is zeroed for the shared helpers.
            imageSpaceX = 0;
            imageSpaceY = 0;

            // Later steps paint over earlier ones, so the fill must come first and the texts after
            // the border.
            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    /// <summary>
    /// Two-line layout: the first line joins MainText1 and MainText2 through ConcatText, and the
    /// second line shows MainText3.
    /// </summary>
    public class SscKeyButtonRenderingQT5_2T : SscKeyButtonRenderingStandard
    {

        public SscKeyButtonRenderingQT5_2T(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "2T";
            Description = Ausgabetexte.RenderingQT5_2Text;
            SupportsEasyToRead = false;

            SetRenderingStyle(false);
        }


        /// <summary>
        /// Either argument yields the same values: spacing 8, heights 26 and 20, no third line, and
        /// IsEasyToRead false.
        /// </summary>
        internal override void SetRenderingStyle(bool easyToRead)
        {
            if (easyToRead)
            {
                lineSpacing = 8;
                textHeight1 = 26;
                textHeight2 = 20;
                textHeight3 = 0;
                IsEasyToRead = false;
            }
            else
            {
                lineSpacing = 8;
                textHeight1 = 26;
                textHeight2 = 20;
                textHeight3 = 0;
                IsEasyToRead = false;
            }
        }

        void DrawTextBox(Graphics g, SscButton sscButton)
        {
            // Joins the first two texts so they share one line drawn at textHeight1.
            SscButtonText text12 = ConcatText(sscButton.SscButtonData.MainText1, sscButton.SscButtonData.MainText2);

            Color textColor = GetTextColorQT5(sscButton);

            int startY = (sscButton.Height - textSpaceY) / 2;

            startY = DrawTextOnButtonQT5(text12, g, sscButton, startY, textColor, textHeight1);
            // MainText3 goes on the second line with the smaller textHeight2 of 20.
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight2);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            // Only two lines and one gap: 26 + textBorder + 20.
            textSpaceY = textHeight1 + textBorder + textHeight2;
            imageSpaceX = 0;
            imageSpaceY = 0;

            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    /// <summary>
    /// Places MainText1 above and MainText2 below a common left anchor, and MainText3 on the right.
    /// Positions come from measured string sizes, not from textSpaceY.
    /// </summary>
    public class SscKeyButtonRenderingLeftAndRight : SscKeyButtonRenderingStandard
    {

        /// <summary>
        /// Unlike the QT5 renderers, the caller chooses the style, which is passed to the inherited
        /// SetRenderingStyle.
        /// </summary>
        public SscKeyButtonRenderingLeftAndRight(bool easyToRead, float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "LR";
            Description = Ausgabetexte.RenderingLeftAndRight;
            SupportsEasyToRead = true;

            SetRenderingStyle(easyToRead);
        }

        void DrawTextBox(Graphics g, SscButton sscButton)
        {
            if (sscButton.SscButtonData.MainText1 != null)
            {
                SizeF sizeText1 = g.MeasureString(sscButton.SscButtonData.MainText1.Text, ButtonMiddleFont);
                // Both left texts start from the same anchor; the next line moves this one above
                // it.
                PointF p1 = GetPoint_L2(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
                // Shifts up by half the measured height plus 4 pixels. Example: a text 14 high at
                // anchor Y 40 is drawn at 40 - 7 - 4 = 29.
                p1.Y = (p1.Y - (sizeText1.Height / 2)) - 4;
                SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, p1);
            }

            if (sscButton.SscButtonData.MainText2 != null)
            {
                SizeF sizeText2 = g.MeasureString(sscButton.SscButtonData.MainText2.Text, ButtonMiddleFont);
                PointF p2 = GetPoint_L2(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
                // Mirrors the first text: shifts down by half its height plus 4, so the two left
                // texts straddle the anchor with an 8-pixel gap.
                p2.Y = (p2.Y + (sizeText2.Height / 2)) + 4;
                SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont, p2);
            }

            if (sscButton.SscButtonData.MainText3 != null)
            {
                SizeF sizeText3 = g.MeasureString(sscButton.SscButtonData.MainText3.Text, ButtonMiddleFont);
                PointF p3 = GetPoint_R2(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
                // The right text gets the same upward shift as MainText1, so the two share a
                // baseline.
                p3.Y = (p3.Y - (sizeText3.Height / 2)) - 4;
                SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, p3);
            }
        }

        /// <summary>
        /// No text or image space is computed here, since this layout uses only measured positions.
        /// </summary>
        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton);

            //Draw the side text into the button
            DrawSideText(g, sscButton);
        }
    }

    /// <summary>
    /// Draws a scaled image centred on the button, with MainText1 at one upper position and
    /// MainText3 at another.
    /// </summary>
    public class SscKeyButtonRenderingImageAndText : SscKeyButtonRenderingStandard
    {

        public SscKeyButtonRenderingImageAndText(bool easyToRead, float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "I";
            Description = Ausgabetexte.RenderingImageAndText;
            SupportsEasyToRead = true;

            SetRenderingStyle(easyToRead);
        }

        void DrawTextBox(Graphics g, SscButton sscButton)
        {
            if (sscButton.SscButtonData.MainText1 != null)
            {
                PointF p1 = GetPoint_L3(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont);
                // Pulls MainText1 in by the key-symbol space on both axes to keep it clear of the
                // key symbols.
                p1.X = p1.X - GetKeySymbolsSpace();
                p1.Y = p1.Y - GetKeySymbolsSpace();
                SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, p1);
            }

            if (sscButton.SscButtonData.MainText3 != null)
            {
                PointF p3 = GetPoint_R3(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
                // MainText3 is shifted only vertically by the key-symbol space.
                p3.Y = p3.Y - GetKeySymbolsSpace();
                SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, p3);
            }
        }

        /// <summary>
        /// Scales the image to fit within half the button's width and height, keeps its aspect
        /// ratio, never enlarges it and centres it.
        /// </summary>
        void DrawImage(Graphics g, SscButton sscButton)
        {
            //Image mustn't be greater than 50 precent of the button width
            if (sscButton.SscButtonData.SscImage != null)
            {
                int imageWidth = sscButton.SscButtonData.SscImage.Width;
                int imageHeight = sscButton.SscButtonData.SscImage.Height;

                // Convert.ToInt32 rounds to nearest with ties to even, so a width of 75 gives
                // 37.5, which becomes 38.
                int maxPictureWidth = Convert.ToInt32(sscButton.Width * 0.5);
                int maxPictureHeight = Convert.ToInt32(sscButton.Height * 0.5);

                double scaleFactX = Convert.ToDouble(maxPictureWidth) / imageWidth;
                double scaleFactY = Convert.ToDouble(maxPictureHeight) / imageHeight;

                //Which scale factor is smaller? We need the smaller
                double smallScale = 1;
                // Taking the smaller factor makes both dimensions fit. Example: button 100x60,
                // image 200x40, limits 50x30, factors 0.25 and 0.75, so 0.25 gives 50x10.
                if (scaleFactY < scaleFactX)
                {
                    smallScale = scaleFactY;
                }
                else
                {
                    smallScale = scaleFactX;
                }

                // Capping at 1 leaves images that already fit at their own size.
                if (smallScale > 1)
                {
                    smallScale = 1;
                }

                //Calc the new size of the image
                int imageWidthNew = Convert.ToInt32(sscButton.SscButtonData.SscImage.Width * smallScale);
                // Example continued: 40 * 0.25 = 10.
                int imageHeightNew = Convert.ToInt32(sscButton.SscButtonData.SscImage.Height * smallScale);

                //Calc it's position, so it's written in the center of the button
                int startX = Convert.ToInt32((sscButton.Width - imageWidthNew) / 2);
                int startY = Convert.ToInt32((sscButton.Height - imageHeightNew) / 2);

                g.DrawImage(sscButton.SscButtonData.SscImage, startX, startY, imageWidthNew, imageHeightNew);
            }
        }

        /// <summary>
        /// The image is drawn before the texts so the texts stay visible on top of it.
        /// </summary>
        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            //Draw the picture in the center of the button
            DrawImage(g, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton);

            //Draw the side text into the button
            DrawSideText(g, sscButton);
        }
    }

    /// <summary>
    /// Draws an image area at the top and then three text lines beneath it, in the order MainText3,
    /// MainText1, MainText2, each 8 high.
    /// </summary>
    public class SscKeyButtonRenderingQT5_I3 : SscKeyButtonRenderingStandard
    {

        public SscKeyButtonRenderingQT5_I3(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "I3";
            Description = Ausgabetexte.RenderingQT5_Image3Text;
            SupportsEasyToRead = false;

            SetRenderingStyle(false);
        }

        /// <summary>
        /// Ignores the argument; the layout has one fixed style.
        /// </summary>
        internal override void SetRenderingStyle(bool easyToRead)
        {
            textHeight1 = 8;
            textHeight2 = 8;
            textHeight3 = 8;
            textBorder = 3;
            imageBorder = 4;

            IsEasyToRead = false;
        }

        void DrawTextBox(Graphics g, SscButton sscButton, int startY)
        {
            Color textColor = GetTextColorQT5(sscButton);

            // The start Y comes from the image's bottom, and each call returns the next line's Y.
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight3);
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText1, g, sscButton, startY, textColor, textHeight1);
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText2, g, sscButton, startY, textColor, textHeight2);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            // Includes a trailing border after the third line: 8 + 3 + 8 + 3 + 8 + 3 = 33.
            textSpaceY = textHeight1 + textBorder + textHeight2 + textBorder + textHeight3 + textBorder;

            // The image width loses imageBorder on both sides, and its height loses both borders,
            // the whole text block and twice the key-symbol space. Example: 100 high gives 100 - 8
            // - 33 - 2s.
            imageSpaceX = sscButton.Width - 2 * imageBorder;
            imageSpaceY = sscButton.Height - 2 * imageBorder - textSpaceY - 2 * GetKeySymbolsSpace();

            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            // DrawImageQT5 returns where text should begin, which ties the text position to the
            // image area computed above.
            int startY = DrawImageQT5(g, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton, startY);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    //Quicktext 5 Image2Text
    public class SscKeyButtonRenderingQT5_I2 : SscKeyButtonRenderingStandard
    {

        /// <summary>
        /// Image above two text lines: MainText3 first, then MainText1 and MainText2 joined.
        /// </summary>
        public SscKeyButtonRenderingQT5_I2(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "I2";
            Description = Ausgabetexte.RenderingQT5_Image2Text;
            SupportsEasyToRead = false;

            SetRenderingStyle(false);
        }

        internal override void SetRenderingStyle(bool easyToRead)
        {
            textHeight1 = 10;
            textHeight2 = 10;
            textHeight3 = 0;
            textBorder = 3;
            imageBorder = 3;

            IsEasyToRead = false;
        }

        void DrawTextBox(Graphics g, SscButton sscButton, int startY)
        {
            Color textColor = GetTextColorQT5(sscButton);

            // MainText3 takes the first line under the image, even though it is drawn with
            // textHeight1.
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight1);

            // The joined first and second texts form the lower line.
            SscButtonText text12 = ConcatText(sscButton.SscButtonData.MainText1, sscButton.SscButtonData.MainText2);
            startY = DrawTextOnButtonQT5(text12, g, sscButton, startY, textColor, textHeight2);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            // Two lines, each followed by a gap: 10 + 3 + 10 + 3 = 26.
            textSpaceY = textHeight1 + textBorder + textHeight2 + textBorder;

            imageSpaceX = sscButton.Width - 2 * imageBorder;
            // Image height is the button height less 6 for borders, 26 for text and twice the
            // key-symbol space.
            imageSpaceY = sscButton.Height - 2 * imageBorder - textSpaceY - 2 * GetKeySymbolsSpace();

            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            int startY = DrawImageQT5(g, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton, startY);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    //Quicktext 5 Round image 2 Text
    public class SscKeyButtonRenderingQT5_R2 : SscKeyButtonRenderingStandard
    {

        /// <summary>
        /// In the code shown, layout values and drawing steps are the same as the I2 renderer; only
        /// Name and Description differ.
        /// </summary>
        public SscKeyButtonRenderingQT5_R2(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "R2";
            Description = Ausgabetexte.RenderingQT5_RoundImage2Text;
            SupportsEasyToRead = false;

            SetRenderingStyle(false);
        }

        internal override void SetRenderingStyle(bool easyToRead)
        {
            textHeight1 = 10;
            textHeight2 = 10;
            textHeight3 = 0;
            textBorder = 3;
            imageBorder = 3;

            IsEasyToRead = false;
        }

        void DrawTextBox(Graphics g, SscButton sscButton, int startY)
        {
            Color textColor = GetTextColorQT5(sscButton);

            // MainText3 first, then the joined MainText1 and MainText2, as in I2.
            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight1);

            SscButtonText text12 = ConcatText(sscButton.SscButtonData.MainText1, sscButton.SscButtonData.MainText2);
            startY = DrawTextOnButtonQT5(text12, g, sscButton, startY, textColor, textHeight2);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            textSpaceY = textHeight1 + textBorder + textHeight2 + textBorder;

            imageSpaceX = sscButton.Width - 2 * imageBorder;
            imageSpaceY = sscButton.Height - 2 * imageBorder - textSpaceY - 2 * GetKeySymbolsSpace();

            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            int startY = DrawImageQT5(g, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton, startY);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    /// <summary>
    /// Image with MainText3 directly under it and the joined MainText1 and MainText2 pinned to the
    /// bottom edge, with key symbols hidden.
    /// </summary>
    public class SscKeyButtonRenderingQT5_IHandy : SscKeyButtonRenderingStandard
    {

        public SscKeyButtonRenderingQT5_IHandy(float fontSize, bool editorMode) : base(fontSize, editorMode)
        {
            Name = "IH";
            Description = Ausgabetexte.RenderingQT5_Handylike;
            SupportsEasyToRead = false;

            SetRenderingStyle(false);
        }

        internal override void SetRenderingStyle(bool easyToRead)
        {
            // Turns key symbols off for this layout and sets ReduceHeight to both line heights, 10
            // + 10 = 20.
            ShowButtonKeySymbols = false;
            textHeight1 = 10;
            textHeight2 = 10;
            textHeight3 = 0;
            textBorder = 4;
            // A wide 13-pixel border keeps the image well inside the button.
            imageBorder = 13;
            ReduceHeight = textHeight1 + textHeight2;

            IsEasyToRead = false;
        }

        void DrawTextBox(Graphics g, SscButton sscButton, int startY)
        {
            Color textColor = GetTextColorQT5(sscButton);
            Color textColor2 = GetTextColorQT5(sscButton);

            startY = DrawTextOnButtonQT5(sscButton.SscButtonData.MainText3, g, sscButton, startY, textColor, textHeight1);
            // Discards the Y returned for the first line and pins the second line to the bottom.
            // Example: height 80 gives 80 - 10 - 2 * 4 = 62.
            startY = sscButton.Height - textHeight2 - 2 * textBorder;
            SscButtonText text12 = ConcatText(sscButton.SscButtonData.MainText1, sscButton.SscButtonData.MainText2);
            startY = DrawTextOnButtonQT5(text12, g, sscButton, startY, textColor2, textHeight2);
        }

        public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
        {
            textSpaceY = textHeight1 + textBorder + textHeight2 + textBorder;

            imageSpaceX = sscButton.Width - 2 * imageBorder;
            // Image height is reduced by both 13-pixel borders and the 28-pixel text block.
            imageSpaceY = sscButton.Height - 2 * imageBorder - textSpaceY - 2 * GetKeySymbolsSpace();

            FillColoredButton(g, gp, sscButton);

            //Draw the border of the button
            DrawButtonBorder(g, gp, sscButton);

            int startY = DrawImageQT5(g, sscButton);

            //Draw main text into the button
            DrawTextBox(g, sscButton, startY);

            //Draw the side text into the button
            DrawSideText(g, sscButton);

        }
    }

    /// <summary>
    /// Holds the renderers offered for the current module and font settings, plus a standard
    /// renderer used as the fallback.
    /// </summary>
    public class SscButtonRenderingCatalog
    {
        /// <summary>
        /// Every renderer in the list gets this fixed size; only the standard fallback uses the
        /// configured font size.
        /// </summary>
        private const float UltraLightFontSize = 8.0f;

        /// <summary>
        /// One cached catalog per mode, so editor and display callers never share renderer
        /// instances.
        /// </summary>
        private static SscButtonRenderingCatalog catalogEditorMode = null;
        private static SscButtonRenderingCatalog catalogDisplayMode = null;

        /// <summary>
        /// Settings the catalog was built with, compared on each GetCatalog call to detect changes.
        /// </summary>
        private readonly bool supportsQt5;
        private readonly float dsp2800FontSize;

        private readonly SscButtonRendering renderingStandard;
        private readonly List<SscButtonRendering> renderings;

        /// <summary>
        /// Reads the current QT5 flag and font size on every call and rebuilds the cached catalog
        /// for the requested mode only when either differs. Otherwise the same instance is
        /// returned, so its renderer objects are shared by all callers.
        /// </summary>
        public static SscButtonRenderingCatalog GetCatalog(bool editorMode)
        {
            bool supportsQt5 = ObsaTra.DataManager.DataLoaderFactory.Instance.GetActModule().SupportsQT5();
            float dsp2800FontSize = ObsaTra.Model.ObsaTraConfig.Instance.GetDsp2800FontSize();

            if (editorMode)
            {
                if (catalogEditorMode == null || !catalogEditorMode.IsUpToDate(supportsQt5, dsp2800FontSize))
                {
                    catalogEditorMode = new SscButtonRenderingCatalog(true, supportsQt5, dsp2800FontSize);
                }
                return catalogEditorMode;
            }
            else
            {
                if (catalogDisplayMode == null || !catalogDisplayMode.IsUpToDate(supportsQt5, dsp2800FontSize))
                {
                    catalogDisplayMode = new SscButtonRenderingCatalog(false, supportsQt5, dsp2800FontSize);
                }
                return catalogDisplayMode;
            }
        }

        /// <summary>
        /// Private, so catalogs are created only through GetCatalog.
        /// </summary>
        private SscButtonRenderingCatalog(bool editorMode, bool supportsQt5, float dsp2800FontSize)
        {
            this.supportsQt5 = supportsQt5;
            this.dsp2800FontSize = dsp2800FontSize;

            renderingStandard = new SscKeyButtonRenderingStandard(dsp2800FontSize, editorMode);
            renderings = new List<SscButtonRendering>();

            // A QT5 module gets the six QT5 layouts; other modules get the five classic ones. The
            // list order is the order GetRenderings returns.
            if (supportsQt5)
            {
                renderings.Add(new SscKeyButtonRenderingQT5_I2(UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingQT5_I3(UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingQT5_IHandy(UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingQT5_2T(UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingQT5_3T(UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingQT5_R2(UltraLightFontSize, editorMode));
            }
            else
            {
                // The classic renderers are built in normal style, with false passed as
                // easyToRead.
                renderings.Add(new SscKeyButtonRenderingSmallButtons(false, UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingTextBelow(false, UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingHorizontally(false, UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingLeftAndRight(false, UltraLightFontSize, editorMode));
                renderings.Add(new SscKeyButtonRenderingImageAndText(false, UltraLightFontSize, editorMode));
            }
        }

        private bool IsUpToDate(bool argSupportsQt5, float argDsp2800FontSize)
        {
            // Exact comparison, so any change to the configured font size causes a rebuild.
            return supportsQt5 == argSupportsQt5 && dsp2800FontSize == argDsp2800FontSize;
        }

        public List<SscButtonRendering> GetRenderings(ObsaTra.Model.UltraLight.UltraLightPage ultraLightPage)
        {
            // A null list means no restriction and keeps every renderer; otherwise renderers are
            // kept by name, in catalog order. The standard renderer is not in the list, so it is
            // never returned here.
            List<string> allowedRendererNames = ObsaTra.Model.Mux.MuxUltraLightRenderer.GetAllowedRendererNames(ultraLightPage.UltraLightPageType, supportsQt5);

            List<SscButtonRendering> ret = new List<SscButtonRendering>();

            foreach (SscButtonRendering renderer in renderings)
            {
                if (allowedRendererNames == null || allowedRendererNames.Contains(renderer.GetName()))
                {
                    ret.Add(renderer);
                }
            }
            return ret;
        }

        public SscButtonRendering GetRendering(ObsaTra.Model.UltraLight.UltraLightPage ultraLightPage)
        {
            // The page's renderer is taken from the name stored in its first cell; a page with no
            // cells gets the standard renderer.
            if (ultraLightPage.Cells.Count > 0)
            {
                return GetRendering(ultraLightPage.Cells[0].R);
            }
            return renderingStandard;
        }

        /// <summary>
        /// Looks up by case-sensitive name match; a null or unknown name falls back to the standard
        /// renderer.
        /// </summary>
        public SscButtonRendering GetRendering(string name)
        {
            foreach (SscButtonRendering r in renderings)
            {
                if (r.GetName().Equals(name))
                {
                    return r;
                }
            }
            return renderingStandard;
        }
    }

}
