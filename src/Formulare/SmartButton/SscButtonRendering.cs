/*
 * Paints custom button faces with GDI+. The abstract base holds fonts, layout metrics and shared
 * helpers for filling, borders, centred text points and image fitting. Each subclass's
 * DrawBackground fills the button path, strokes its border, then places an image and text lines by
 * its own layout. The standard style centres up to three main lines. The key-button styles also
 * place up to six side texts at the left and right edges, and their subclasses rearrange the image
 * and main lines. Positions depend on state set before drawing: fonts, TextEdge, ReduceHeight,
 * lineSpacing (set through SetRenderingStyle) and the key-symbol space, which is zero in editor
 * mode.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObsaTra.Formulare.SmartButton
{
  /// <summary>
  /// Base for all rendering styles. A button calls DrawBackground with its shape path, and the
  /// helpers below read the button's size, padding, colours and texts at draw time.
  /// </summary>
  public abstract class SscButtonRendering
  {
    /// <summary>
    /// Short style code set by each subclass constructor. GetRenderStyleName appends "ER" to it
    /// when the easy-to-read variant is active, so the two variants get distinct names.
    /// </summary>
    protected String Name;
    public String Description { get; protected set; }
    /// <summary>
    /// Inset in pixels between the border and the side texts. The key-button GetPoint_L/R helpers
    /// add it to the border thickness and padding.
    /// </summary>
    public int TextEdge { get; protected set; }
    public Font ButtonBigFont { get; set; }
    public Font ButtonMiddleFont { get; set; }
    public Font ButtonSmalFont { get; set; }
    /// <summary>
    /// Extra pixels subtracted from the bottom-anchored positions (GetPoint_L3/R3), which lifts
    /// bottom texts upward. The constructor sets it to 0.
    /// </summary>
    public int ReduceHeight { get; set; }
    public bool SupportsEasyToRead { get; protected set; }
    public bool IsEasyToRead { get; protected set; }
    internal bool ShowButtonKeySymbols { get; set; }

    //for templates
    internal int imageSpaceX = 10, imageSpaceY = 10, imageBorder = 4, textBorder = 4, textHeight1 = 8, textHeight2 = 8, textHeight3 = 8, textSpaceY = 36, lineSpacing = 4;
    /// <summary>
    /// Fixed at construction. When true, GetKeySymbolsSpace returns 0 and GetTextColorQT5 returns
    /// black, whatever the button's own settings are.
    /// </summary>
    internal readonly bool editorMode;

    /// <summary>
    /// All three fonts use the same generic sans-serif family and size. Only the middle font is
    /// bold. Subclasses overwrite Name, Description, TextEdge and the easy-to-read flags after this
    /// runs.
    /// </summary>
    public SscButtonRendering(float fontSize, bool editorMode)
    {
      ReduceHeight = 0;
      ButtonBigFont = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Regular);
      ButtonMiddleFont = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold);
      ButtonSmalFont = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Regular);
      Name = "unknown";
      Description = "Unknown";
      this.editorMode = editorMode;
      TextEdge = 5;

      ShowButtonKeySymbols = true;

      SupportsEasyToRead = true;
      IsEasyToRead = false;
    }

    /// <summary>
    /// Base version only records the flag. Subclasses override it to also change TextEdge and
    /// lineSpacing, so layout metrics follow the chosen variant.
    /// </summary>
    internal virtual void SetRenderingStyle(bool easyToRead)
    {
      IsEasyToRead = easyToRead;
    }

    internal String GetRenderStyleName()
    {
      if (IsEasyToRead) return Name + "ER";
      return Name;
    }

    internal String GetName()
    {
      return Name;
    }

    /// <summary>
    /// Pixels reserved for key symbols: 30 when symbols are shown outside editor mode, otherwise 0.
    /// Horizontal positions of the L1, L3, R1 and R2 corner texts, image placement and
    /// GetPoint_M_Button all shift by this amount.
    /// </summary>
    internal int GetKeySymbolsSpace()
    {
      if (editorMode) return 0;
      if (ShowButtonKeySymbols) return 30;
      return 0;
    }

    /// <summary>
    /// Fits the image into 90% of the imageSpaceX by imageSpaceY box. It takes the smaller of the
    /// two axis factors so the aspect ratio is kept, and small images are enlarged, since the
    /// factor has no upper cap. Example with defaults 10x10: a 30x10 image gives factorX 0.3 and
    /// factorY 0.9, so factor 0.3 and size 9x3. On a 100-wide button, PosX = (100-9)/2 = 45
    /// (integer division), and PosY = (10-3)/2 + 30 + 4 = 37 with key symbols shown. Returns null
    /// when there is no image.
    /// </summary>
    internal ImageSpace CrtImageSpace(SscButton sscButton)
    {
      if (sscButton.SscButtonData.SscImage == null) return null;
      var result = new ImageSpace(sscButton.SscButtonData.SscImage);
      var w = sscButton.SscButtonData.SscImage.Width;
      var h = sscButton.SscButtonData.SscImage.Height;
      double factorX = Convert.ToDouble(imageSpaceX * 0.9) / w;
      double factorY = Convert.ToDouble(imageSpaceY * 0.9) / h;
      double factor = 1;
      if (factorY < factorX)
        factor = factorY;
      else
        factor = factorX;
      result.Width = Convert.ToInt32(sscButton.SscButtonData.SscImage.Width * factor);
      result.Height = Convert.ToInt32(sscButton.SscButtonData.SscImage.Height * factor);
      result.PosX = Convert.ToInt32((sscButton.Width - result.Width) / 2);
      result.PosY = Convert.ToInt32((imageSpaceY - result.Height) / 2) + GetKeySymbolsSpace() + imageBorder;

      return result;
    }

    internal int DrawImageQT5(Graphics g, SscButton sscButton)
    {
      // Fallback start when there is no image: half the button height, truncated.
      int resultY = Convert.ToInt32(sscButton.Height / 2);
      // The result is the y just below the drawn image, so a caller can start the text lines
      // there.
      if (sscButton.SscButtonData.SscImage != null)
      {
        ImageSpace imageSpace = CrtImageSpace(sscButton);
        g.DrawImage(imageSpace.Image, imageSpace.PosX, imageSpace.PosY, imageSpace.Width, imageSpace.Height);
        resultY = imageSpace.PosY + imageSpace.Height;
      }

      return resultY;
    }

    /// <summary>
    /// Implementations paint the whole face, not only the background. They fill first, then draw
    /// the border, then the content, so the border and text lie on top of the fill.
    /// </summary>
    public abstract void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton);

    /// <summary>
    /// The brush is created per call and disposed right after drawing.
    /// </summary>
    protected static void DrawText(Graphics g, String text, Font font, Color color, PointF point)
    {
      using (SolidBrush currentFontColor = new SolidBrush(color))
      {
        g.DrawString(text, font, currentFontColor, point);
      }
    }

    /// <summary>
    /// Colour comes from the button for this particular text, so each line can have its own colour.
    /// </summary>
    protected static void DrawText(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font, PointF point)
    {
      DrawText(g, sscButtonText.Text, font, sscButton.GetTextColor(sscButtonText), point);
    }

    protected static void FillPathWithColor(Graphics g, GraphicsPath gp, Color color)
    {
      using (SolidBrush solidBrush = new SolidBrush(color))
      {
        //Farbflaeche zeichen
        g.FillPath(solidBrush, gp);
      }
    }

    /// <summary>
    /// Editor mode forces black text. Otherwise the button's ForeColor is used.
    /// </summary>
    internal Color GetTextColorQT5(SscButton sscButton)
    {
      if (editorMode) return Color.Black;
      return sscButton.ForeColor;
    }

    /// <summary>
    /// A null text is drawn as an empty string instead of failing. The line is centred horizontally
    /// with the middle font, and padding is ignored. The returned y advances by the caller's
    /// textHight plus textBorder, not by the measured height. Example: startY 40, textHight 8 and
    /// textBorder 4 return 52.
    /// </summary>
    internal int DrawTextOnButtonQT5(SscButtonText sscButtonText, Graphics g, SscButton sscButton, int startY, Color textColor, int textHight)
    {
      String text = "";
      if (sscButtonText != null) text = sscButtonText.Text;
      SizeF textSize = g.MeasureString(text, ButtonMiddleFont);
      PointF point = new PointF((sscButton.Width - textSize.Width) / 2, startY);
      DrawText(g, text, ButtonMiddleFont, textColor, point);
      startY = startY + textHight + textBorder;

      return startY;
    }

    /// <summary>
    /// Builds a new text object and never modifies either input. Font and colour come from the
    /// first non-null argument. Example: "12" and "mm" give "12 mm" styled like the first. When
    /// both arguments are null, the result is null.
    /// </summary>
    protected SscButtonText ConcatText(SscButtonText sscButtonText1, SscButtonText sscButtonText2)
    {
      SscButtonText result = null;
      if (sscButtonText1 != null)
      {
        result = new SscButtonText(sscButtonText1.Text, sscButtonText1.Font, sscButtonText1.Color);
      }

      if (sscButtonText2 != null)
      {
        if (result == null)
        {
          result = new SscButtonText(sscButtonText2.Text, sscButtonText2.Font, sscButtonText2.Color);
        }
        else
        {
          result.Text = result.Text + " " + sscButtonText2.Text;
        }
      }

      return result;
    }

    /// <summary>
    /// Centres the single text on the button, using the M2 point at the vertical middle.
    /// </summary>
    protected void DrawOneRowText(Graphics g, SscButton sscButton, SscButtonText sscButtonText)
    {
      PointF point = GetPoint_M2(g, sscButton, sscButtonText, ButtonMiddleFont);
      DrawText(g, sscButton, sscButtonText, ButtonMiddleFont, point);
    }

    /// <summary>
    /// M1 and M3 sit 15 px above and below centre. Each is then pulled 15% of their distance toward
    /// the other. For equal text heights, the 30 px gap loses 4.5 px at each end, leaving 21 px.
    /// Both points are measured with the middle font.
    /// </summary>
    protected virtual void DrawTwoRowText(Graphics g, SscButton sscButton, SscButtonText sscButtonText1, SscButtonText sscButtonText2)
    {
      PointF pointM1 = GetPoint_M1(g, sscButton, sscButtonText1, ButtonMiddleFont);
      PointF pointM3 = GetPoint_M3(g, sscButton, sscButtonText2, ButtonMiddleFont);
      var deltaY = (pointM3.Y - pointM1.Y) * 0.15f;
      pointM1.Y = pointM1.Y + deltaY;
      pointM3.Y = pointM3.Y - deltaY;
      DrawText(g, sscButton, sscButtonText1, ButtonMiddleFont, pointM1);
      DrawText(g, sscButton, sscButtonText2, ButtonSmalFont, pointM3);
    }

    /// <summary>
    /// Draws MainText1, MainText2 and MainText3 at M1, M2 and M3 without null checks. The standard
    /// style only calls it when all three texts are non-null and non-empty.
    /// </summary>
    protected void DrawThreeRowText(Graphics g, SscButton sscButton)
    {
      PointF pointM1 = GetPoint_M1(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont);
      DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, pointM1);
      PointF pointM2 = GetPoint_M2(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont);
      DrawText(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont, pointM2);
      PointF pointM3 = GetPoint_M3(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
      DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, pointM3);
    }

    /// <summary>
    /// A gradient end colour other than Transparent takes precedence over every state colour. It
    /// runs horizontally (angle 0) across the client rectangle. Otherwise the first matching state
    /// wins: hover without focus (active colour if active, else hover colour), then focused, then
    /// active, then selected (which reuses the hover colour), then the normal colour.
    /// </summary>
    protected void FillColoredButton(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      if (sscButton.SscButtonColorVerlaufEnd != Color.Transparent)
      {
        using (LinearGradientBrush solidBrush = new LinearGradientBrush(sscButton.ClientRectangle, sscButton.SscButtonColor, sscButton.SscButtonColorVerlaufEnd, 0f))
        {
          g.FillPath(solidBrush, gp);
        }
      }
      else
      {
        if (sscButton.hover && !sscButton.IsFocused)
        {
          if (sscButton.IsActive)
            FillPathWithColor(g, gp, sscButton.SscButtonColorActive);
          else
            FillPathWithColor(g, gp, sscButton.SscButtonColorHover);
        }
        else if (sscButton.IsFocused)
        {
          FillPathWithColor(g, gp, sscButton.SscButtonColorFocused);
        }
        else if (sscButton.IsActive)
        {
          FillPathWithColor(g, gp, sscButton.SscButtonColorActive);
        }
        else if (sscButton.IsSelected)
        {
          FillPathWithColor(g, gp, sscButton.SscButtonColorHover);
        }
        else
        {
          FillPathWithColor(g, gp, sscButton.SscButtonColor);
        }
      }
    }

    /// <summary>
    /// Only hover changes the border. Focus, active and selected states keep the normal colour and
    /// thickness. The pen is disposed after the stroke.
    /// </summary>
    protected void DrawButtonBorder(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      Color borderColor;
      int borderThickness;
      if (sscButton.hover)
      {
        borderColor = sscButton.SscBorderColorHover;
        borderThickness = sscButton.SscBorderThicknessHover;
      }
      else
      {
        borderColor = sscButton.SscBorderColor;
        borderThickness = sscButton.SscBorderThickness;
      }

      using (Pen borderPen = new Pen(borderColor, (float)borderThickness))
        g.DrawPath(borderPen, gp);
    }

    /// <summary>
    /// All GetPoint_M helpers centre the text horizontally on the button width, then shift it right
    /// by Padding.Left. They centre it vertically by measured height, then add a fixed offset: -15
    /// here, 0 for M2, +15 for M3 and +30 for M4. Example: width 100, height 60, and a text
    /// measuring 40x14 give (30, 8) here.
    /// </summary>
    protected PointF GetPoint_M1(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF((sscButton.Width - size.Width) / 2 + sscButton.Padding.Left, (sscButton.Height - size.Height) / 2 - 15);
    }

    protected PointF GetPoint_M2(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF((sscButton.Width - size.Width) / 2 + sscButton.Padding.Left, (sscButton.Height - size.Height) / 2);
    }

    protected PointF GetPoint_M3(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF((sscButton.Width - size.Width) / 2 + sscButton.Padding.Left, (sscButton.Height - size.Height) / 2 + 15);
    }

    protected PointF GetPoint_M4(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF((sscButton.Width - size.Width) / 2 + sscButton.Padding.Left, (sscButton.Height - size.Height) / 2 + 30);
    }

    /// <summary>
    /// Centred horizontally without padding. The y is the button height minus the key-symbol space,
    /// so it is the bottom edge itself when that space is 0.
    /// </summary>
    protected PointF GetPoint_M_Button(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF((sscButton.Width - size.Width) / 2, sscButton.Height - GetKeySymbolsSpace());
    }
  }

  /// <summary>
  /// Defines how the text is rendered on a button in Standard style: 
  /// </summary>
  public class SscButtonRenderingStandard : SscButtonRendering
  {
    /// <summary>
    /// Standard style has no easy-to-read variant, so both flags are forced false whatever the base
    /// constructor set.
    /// </summary>
    public SscButtonRenderingStandard(float fontSize, bool editerMode) : base(fontSize, editerMode)
    {
      Name = "S";
      Description = Ausgabetexte.Standard;

      SupportsEasyToRead = false;
      IsEasyToRead = false;
      TextEdge = 5;
    }

    /// <summary>
    /// Counts the non-empty main texts, then draws one, two or three centred rows. With zero texts,
    /// only the fill and border are drawn.
    /// </summary>
    public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      FillColoredButton(g, gp, sscButton);
      DrawButtonBorder(g, gp, sscButton);

      // For two lines, GetMainLine picks the first and second non-empty texts, so an empty
      // MainText1 does not leave a gap.
      int mainLinesCount = CountMainLines(sscButton, false);
      if (mainLinesCount == 1)
      {
        DrawOneRowText(g, sscButton, GetMainLine(sscButton, 1, false));
      }

      if (mainLinesCount == 2)
      {
        DrawTwoRowText(g, sscButton, GetMainLine(sscButton, 1, false), GetMainLine(sscButton, 2, false));
      }

      if (mainLinesCount == 3)
      {
        DrawThreeRowText(g, sscButton);
      }
    }

    /// <summary>
    /// Counts MainText1 to MainText3 that are non-null. When incEmpty is false, they must also have
    /// non-empty text. Result is 0 to 3.
    /// </summary>
    protected int CountMainLines(SscButton sscButton, bool incEmpty)
    {
      int result = 0;
      if (sscButton.SscButtonData.MainText1 != null) if (incEmpty || !String.IsNullOrEmpty(sscButton.SscButtonData.MainText1.Text)) result++;
      if (sscButton.SscButtonData.MainText2 != null) if (incEmpty || !String.IsNullOrEmpty(sscButton.SscButtonData.MainText2.Text)) result++;
      if (sscButton.SscButtonData.MainText3 != null) if (incEmpty || !String.IsNullOrEmpty(sscButton.SscButtonData.MainText3.Text)) result++;

      return result;
    }

    /// <summary>
    /// Returns the count-th qualifying main text. Example with count 2 and all three texts filled:
    /// the first pass takes MainText1 (found 1) and then MainText2 (found 2). MainText3 is skipped
    /// because found is no longer below count, and the second pass changes nothing. The result is
    /// MainText2. It returns null only when no text qualifies.
    /// </summary>
    protected SscButtonText GetMainLine(SscButton sscButton, int count, bool incEmpty)
    {
      SscButtonText result = null;
      int found = 0;
      for (int i = 0; i < count; i++)
      {
        result = GrosserMist(sscButton.SscButtonData.MainText1, count, incEmpty, result, ref found);
        result = GrosserMist(sscButton.SscButtonData.MainText2, count, incEmpty, result, ref found);
        result = GrosserMist(sscButton.SscButtonData.MainText3, count, incEmpty, result, ref found);
      }
      return result;
    }

    /// <summary>
    /// Takes the candidate and increments found only if it is non-null, passes the empty-text
    /// filter and found is still below count. Otherwise it hands back the previous result
    /// unchanged.
    /// </summary>
    private SscButtonText GrosserMist(SscButtonText sscButtonText, int count, bool incEmpty, SscButtonText result, ref int found)
    {
      if (sscButtonText != null)
        if (incEmpty || !String.IsNullOrEmpty(sscButtonText.Text))
          if (found < count)
          {
            result = sscButtonText;
            found++;
          }
      return result;
    }
  }

  /// <summary>
  /// Key-button style. Main texts go in the centre, and the six side slots are placed at the top,
  /// middle and bottom of the left and right edges.
  /// </summary>
  public class SscKeyButtonRenderingStandard : SscButtonRenderingStandard
  {
    public SscKeyButtonRenderingStandard(float fontSize, bool editerMode) : base(fontSize, editerMode)
    {
      Name = "S";
      Description = Ausgabetexte.Standard;

      SupportsEasyToRead = false;
      IsEasyToRead = false;
      TextEdge = 5;
    }

    /// <summary>
    /// Top-left anchor, computed without measuring any text. x adds border thickness, TextEdge,
    /// left padding and the key-symbol space. y adds border thickness, TextEdge, top padding and 5.
    /// </summary>
    protected PointF GetPoint_L1(Graphics g, SscButton sscButton, Font font)
    {
      return new PointF(sscButton.SscBorderThickness + TextEdge + sscButton.Padding.Left + GetKeySymbolsSpace(), sscButton.SscBorderThickness + TextEdge + sscButton.Padding.Top + 5);
    }

    /// <summary>
    /// Left edge, vertically centred by measured height. Unlike L1 and L3, this one has no
    /// key-symbol offset.
    /// </summary>
    protected PointF GetPoint_L2(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF(sscButton.SscBorderThickness + TextEdge + sscButton.Padding.Left, ((sscButton.Height - size.Height) / 2));
    }

    /// <summary>
    /// Bottom-left anchor: the text's bottom sits above the border, TextEdge, bottom padding and
    /// ReduceHeight. Example: height 80, text height 15, border 2, TextEdge 5, padding 0 and
    /// ReduceHeight 0 give y = 58.
    /// </summary>
    protected PointF GetPoint_L3(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF(sscButton.SscBorderThickness + TextEdge + sscButton.Padding.Left + GetKeySymbolsSpace(), sscButton.Height - size.Height - sscButton.SscBorderThickness - TextEdge - sscButton.Padding.Bottom - ReduceHeight);
    }

    /// <summary>
    /// Right-aligned by measured width, then moved further left by the border, TextEdge, right
    /// padding and key-symbol space. The y matches L1.
    /// </summary>
    protected PointF GetPoint_R1(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF(sscButton.Width - size.Width - sscButton.SscBorderThickness - TextEdge - sscButton.Padding.Right - GetKeySymbolsSpace(), sscButton.SscBorderThickness + TextEdge + sscButton.Padding.Top + 5);
    }

    protected PointF GetPoint_R2(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF(sscButton.Width - size.Width - sscButton.SscBorderThickness - TextEdge - sscButton.Padding.Right - GetKeySymbolsSpace(), (sscButton.Height - size.Height) / 2);
    }

    /// <summary>
    /// Bottom-right anchor, mirroring L3 but without the key-symbol offset.
    /// </summary>
    protected PointF GetPoint_R3(Graphics g, SscButton sscButton, SscButtonText sscButtonText, Font font)
    {
      SizeF size = g.MeasureString(sscButtonText.Text, font);
      return new PointF(sscButton.Width - size.Width - sscButton.SscBorderThickness - TextEdge - sscButton.Padding.Right, sscButton.Height - size.Height - sscButton.SscBorderThickness - TextEdge - sscButton.Padding.Bottom - ReduceHeight);
    }

    /// <summary>
    /// Draws MainText1 and MainText2 as given, without skipping empty ones. If only one is
    /// non-null, it is centred as a single row, and if both are null nothing is drawn. Unlike the
    /// base version, both rows use the middle font.
    /// </summary>
    protected override void DrawTwoRowText(Graphics g, SscButton sscButton, SscButtonText sscButtonText1, SscButtonText sscButtonText2)
    {
      if (sscButtonText1 == null || sscButtonText2 == null)
      {
        SscButtonText single = sscButtonText1 ?? sscButtonText2;
        if (single != null) DrawOneRowText(g, sscButton, single);
        return;
      }
      PointF pointM1 = GetPoint_M1(g, sscButton, sscButtonText1, ButtonMiddleFont);
      PointF pointM3 = GetPoint_M3(g, sscButton, sscButtonText2, ButtonMiddleFont);
      var deltaY = (pointM3.Y - pointM1.Y) * 0.15f;
      pointM1.Y = pointM1.Y + deltaY;
      pointM3.Y = pointM3.Y - deltaY;
      DrawText(g, sscButton, sscButtonText1, ButtonMiddleFont, pointM1);
      DrawText(g, sscButton, sscButtonText2, ButtonMiddleFont, pointM3);
    }

    /// <summary>
    /// Each of the six side slots is drawn independently in the small font when non-null. Texts in
    /// different slots may overlap on a small button, since no sizes are checked against each
    /// other.
    /// </summary>
    protected void DrawSideText(Graphics g, SscButton sscButton)
    {
      //draw Left Side
      if (sscButton.SscButtonData.LeftText1 != null)
      {
        PointF point = GetPoint_L1(g, sscButton, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.LeftText1, ButtonSmalFont, point);
      }

      if (sscButton.SscButtonData.LeftText2 != null)
      {
        PointF point = GetPoint_L2(g, sscButton, sscButton.SscButtonData.LeftText2, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.LeftText2, ButtonSmalFont, point);
      }

      if (sscButton.SscButtonData.LeftText3 != null)
      {
        PointF point = GetPoint_L3(g, sscButton, sscButton.SscButtonData.LeftText3, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.LeftText3, ButtonSmalFont, point);
      }

      //draw Right Side
      if (sscButton.SscButtonData.RightText1 != null)
      {
        PointF point = GetPoint_R1(g, sscButton, sscButton.SscButtonData.RightText1, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.RightText1, ButtonSmalFont, point);
      }

      if (sscButton.SscButtonData.RightText2 != null)
      {
        PointF point = GetPoint_R2(g, sscButton, sscButton.SscButtonData.RightText2, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.RightText2, ButtonSmalFont, point);
      }

      if (sscButton.SscButtonData.RightText3 != null)
      {
        PointF point = GetPoint_R3(g, sscButton, sscButton.SscButtonData.RightText3, ButtonSmalFont);
        DrawText(g, sscButton, sscButton.SscButtonData.RightText3, ButtonSmalFont, point);
      }
    }

    /// <summary>
    /// MainText3 is not drawn by this style, only the first two main texts plus the side texts.
    /// </summary>
    public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      FillColoredButton(g, gp, sscButton);
      DrawButtonBorder(g, gp, sscButton);

      //draw Main
      DrawTwoRowText(g, sscButton, sscButton.SscButtonData.MainText1, sscButton.SscButtonData.MainText2);

      DrawSideText(g, sscButton);
    }
  }

  public class SscKeyButtonRenderingTextBelow : SscKeyButtonRenderingStandard
  {
    /// <summary>
    /// The base constructor sets TextEdge to 5, and SetRenderingStyle then lowers it to 4. The call
    /// must come last so the subclass values win.
    /// </summary>
    public SscKeyButtonRenderingTextBelow(bool easyToRead, float fontSize, bool editorMode) : base(fontSize, editorMode)
    {
      Name = "TB";
      Description = Ausgabetexte.RenderingTextBelow;
      SupportsEasyToRead = true;
      SetRenderingStyle(easyToRead);
    }

    /// <summary>
    /// Both branches set TextEdge to 4, so the flag only changes IsEasyToRead and with it the style
    /// name.
    /// </summary>
    internal override void SetRenderingStyle(bool easyToRead)
    {
      if (easyToRead)
      {
        TextEdge = 4;
        IsEasyToRead = true;
      }
      else
      {
        TextEdge = 4;
        IsEasyToRead = false;
      }
    }

    /// <summary>
    /// MainText1 is anchored bottom-left via L3, then raised by half its height plus 4 and nudged 5
    /// px right. MainText3 is anchored bottom-right via R3 and moved 20 px left. MainText2 is not
    /// drawn in this style.
    /// </summary>
    private void DrawTextBox(Graphics g, SscButton sscButton)
    {
      if (sscButton.SscButtonData.MainText1 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText1.Text, ButtonMiddleFont);
        PointF point = GetPoint_L3(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont);
        point.Y = point.Y - size.Height / 2 - 4;
        point.X = point.X + 5;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, point);
      }

      if (sscButton.SscButtonData.MainText3 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText3.Text, ButtonMiddleFont);
        PointF point = GetPoint_R3(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);//Text3 on the bottom
        point.Y = point.Y - size.Height / 2 - 4;
        point.X = point.X - 20;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, point);
      }
    }

    /// <summary>
    /// Fits the image into half the button width and height, keeping aspect by the smaller factor.
    /// The factor is capped at 1, so images are never enlarged. Example: button 120x80 with a
    /// 100x100 image gives limits 60x40 and factors 0.6 and 0.4. It draws 40x40 at (40, 20),
    /// centred on the button.
    /// </summary>
    private void DrawImage(Graphics g, SscButton sscButton)
    {
      if (sscButton.SscButtonData.SscImage != null)
      {
        var w = sscButton.SscButtonData.SscImage.Width;
        var h = sscButton.SscButtonData.SscImage.Height;
        int maxWidth = Convert.ToInt32(sscButton.Width * 0.5), maxHeight = Convert.ToInt32(sscButton.Height * 0.5);
        double factorX = Convert.ToDouble(maxWidth) / w;
        double factorY = Convert.ToDouble(maxHeight) / h;
        double factor = 1;
        if (factorY < factorX)
          factor = factorY;
        else
          factor = factorX;
        if (factor > 1) factor = 1;
        int width = Convert.ToInt32(sscButton.SscButtonData.SscImage.Width * factor);
        int height = Convert.ToInt32(sscButton.SscButtonData.SscImage.Height * factor);
        int x = Convert.ToInt32((sscButton.Width - width) / 2);
        int y = Convert.ToInt32((sscButton.Height - height) / 2);

        g.DrawImage(sscButton.SscButtonData.SscImage, x, y, width, height);
      }
    }

    public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      FillColoredButton(g, gp, sscButton);
      DrawButtonBorder(g, gp, sscButton);

      // The image is drawn before the texts so the texts appear on top of it.
      DrawImage(g, sscButton);

      //draw Main
      DrawTextBox(g, sscButton);

      //draw Mass links unten rechts
      DrawSideText(g, sscButton);
    }
  }

  /// <summary>
  /// Places a smaller image in the upper part of the button and stacks the main texts around a
  /// point 30 px below centre.
  /// </summary>
  public class SscKeyButtonRenderingSmallButtons : SscKeyButtonRenderingStandard
  {
    public SscKeyButtonRenderingSmallButtons(bool easyToRead, float fontSize, bool editerMode) : base(fontSize, editerMode)
    {
      Name = "SB";
      Description = Ausgabetexte.RenderingSmallButtons;
      SupportsEasyToRead = true;
      SetRenderingStyle(easyToRead);
    }

    /// <summary>
    /// Only lineSpacing differs between variants: 8 px in easy-to-read mode, 6 px otherwise. That
    /// widens the gap between the stacked main lines.
    /// </summary>
    internal override void SetRenderingStyle(bool easyToRead)
    {
      if (easyToRead)
      {
        TextEdge = 4;
        lineSpacing = 8;
        IsEasyToRead = true;
      }
      else
      {
        TextEdge = 4;
        lineSpacing = 6;
        IsEasyToRead = false;
      }
    }

    private void DrawTextBox(Graphics g, SscButton sscButton)
    {
      if (sscButton.SscButtonData.MainText1 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText1.Text, ButtonMiddleFont);
        PointF point = GetPoint_M4(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont);
        point.Y = point.Y - size.Height / 2 - lineSpacing;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, point);
      }

      if (sscButton.SscButtonData.MainText2 != null)
      {
        PointF point = GetPoint_M4(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont);
        DrawText(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont, point);
      }

      if (sscButton.SscButtonData.MainText3 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText3.Text, ButtonMiddleFont);
        PointF point = GetPoint_M4(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
        point.Y = point.Y + size.Height / 2 + lineSpacing;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, point);
      }
    }

    /// <summary>
    /// Same fitting as the text-below style, but limited to 30% of each side. The y is a third of
    /// the free height rather than half, so the image sits above centre, clear of the text stack.
    /// </summary>
    private void DrawImage(Graphics g, SscButton sscButton)
    {
      if (sscButton.SscButtonData.SscImage != null)
      {
        var w = sscButton.SscButtonData.SscImage.Width;
        var h = sscButton.SscButtonData.SscImage.Height;
        int maxWidth = Convert.ToInt32(sscButton.Width * 0.3), maxHeight = Convert.ToInt32(sscButton.Height * 0.3);
        double factorX = Convert.ToDouble(maxWidth) / w;
        double factorY = Convert.ToDouble(maxHeight) / h;
        double factor = 1;
        if (factorY < factorX)
          factor = factorY;
        else
          factor = factorX;
        if (factor > 1) factor = 1;
        int width = Convert.ToInt32(sscButton.SscButtonData.SscImage.Width * factor);
        int height = Convert.ToInt32(sscButton.SscButtonData.SscImage.Height * factor);
        int x = Convert.ToInt32((sscButton.Width - width) / 2);
        int y = Convert.ToInt32((sscButton.Height - height) / 3);

        g.DrawImage(sscButton.SscButtonData.SscImage, x, y, width, height);
      }
    }

    public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      FillColoredButton(g, gp, sscButton);
      DrawButtonBorder(g, gp, sscButton);

      DrawImage(g, sscButton);

      //draw Main
      DrawTextBox(g, sscButton);

      //draw Mass links unten rechts
      DrawSideText(g, sscButton);
    }
  }

  /// <summary>
  /// Text-only key style: no image, with the three main lines stacked around the vertical centre.
  /// </summary>
  public class SscKeyButtonRenderingHorizontally : SscKeyButtonRenderingStandard
  {
    public SscKeyButtonRenderingHorizontally(bool easyToRead, float fontSize, bool editerMode) : base(fontSize, editerMode)
    {
      Name = "H";
      Description = Ausgabetexte.RenderingHorizontally;
      SupportsEasyToRead = true;
      SetRenderingStyle(easyToRead);
    }

    /// <summary>
    /// lineSpacing is 10 px in easy-to-read mode and 8 px otherwise, which spreads the three
    /// centred lines further apart.
    /// </summary>
    internal override void SetRenderingStyle(bool easyToRead)
    {
      if (easyToRead)
      {
        TextEdge = 4;
        lineSpacing = 10;
        IsEasyToRead = true;
      }
      else
      {
        TextEdge = 4;
        lineSpacing = 8;
        IsEasyToRead = false;
      }
    }

    private void DrawTextBox(Graphics g, SscButton sscButton)
    {
      if (sscButton.SscButtonData.MainText1 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText1.Text, ButtonMiddleFont);
        PointF point = GetPoint_M2(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont);
        point.Y = point.Y - size.Height / 2 - lineSpacing;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText1, ButtonMiddleFont, point);
      }

      if (sscButton.SscButtonData.MainText2 != null)
      {
        PointF point = GetPoint_M2(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont);
        DrawText(g, sscButton, sscButton.SscButtonData.MainText2, ButtonMiddleFont, point);
      }

      if (sscButton.SscButtonData.MainText3 != null)
      {
        SizeF size = g.MeasureString(sscButton.SscButtonData.MainText3.Text, ButtonMiddleFont);
        PointF point = GetPoint_M2(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont);
        point.Y = point.Y + size.Height / 2 + lineSpacing;
        DrawText(g, sscButton, sscButton.SscButtonData.MainText3, ButtonMiddleFont, point);
      }
    }

    public override void DrawBackground(Graphics g, GraphicsPath gp, SscButton sscButton)
    {
      FillColoredButton(g, gp, sscButton);
      DrawButtonBorder(g, gp, sscButton);

      //draw Text Main
      DrawTextBox(g, sscButton);

      //draw Mass links unten rechts
      DrawSideText(g, sscButton);
    }
  }
}
