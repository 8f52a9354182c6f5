using ObsaTra.Formulare.SmartButton;

/// <summary>
/// This recipe displays the Name and all associated items.
/// </summary>
public class SscButtonRenderingRecipe : SscButtonRenderingStandard
{
	/// <summary>
	/// Initializes a new instance. This constructor is required so that the constructor-derived class receives the required number of
	/// parameters. Please also adjust the properties within this constructor.
	/// </summary>
	public SscButtonRenderingRecipe(float fontSize, bool editerMode) : base(fontSize, editerMode)
	{
		// The rendering settings are assigned here, after the base constructor has run, so these
		// values take precedence over any the base constructor set.
		Name = "S";
		Description = ObsaTra.Ausgabetexte.Standard; // Here a corresponding text constant can be used
		SupportsEasyToRead = false;
		IsEasyToRead = false;
		TextEdge = 5;
	}

	/// <summary>
	/// Fill and border come first so the text lines and the right-hand text are drawn on top of
	/// them.
	/// </summary>
	public override void DrawBackground(System.Drawing.Graphics g, System.Drawing.Drawing2D.GraphicsPath gp, SscButton sscButton)
	{
		FillColoredButton(g, gp, sscButton);
		DrawButtonBorder(g, gp, sscButton);

		// Only counts of 1, 2 or 3 draw main text. Any other count draws no main line, but
		// RightText2 is still drawn.
		int mainLineCount = CountMainLines(sscButton, false);
		if (mainLineCount == 1) DrawOneRowText(g, sscButton, GetMainLine(sscButton, 1, false));
		if (mainLineCount == 2) DrawTwoRowText(g, sscButton, GetMainLine(sscButton, 1, false), GetMainLine(sscButton, 2, false));
		if (mainLineCount == 3) DrawThreeRowText(g, sscButton);

		// specific: Show text2, e.g. the error count
		if (sscButton.SscButtonData.RightText2 != null)
		{
			// The measured size is not used for placement. The point is always 10 plus the left
			// padding across and 5 down, for example (14, 5) with a padding of 4.
			System.Drawing.PointF point = GetPoint_M0(g, sscButton, sscButton.SscButtonData.RightText2.Text, ButtonMiddleFont);
			SscButtonRendering.DrawText(g, sscButton, sscButton.SscButtonData.RightText2, ButtonMiddleFont, point);
		}
	}

	/// <summary>
	/// Specific: This recipe typically has a text line above with a font size of 20.
	/// This line is defined to be in the middle, but does not use the entire available space.
	/// </summary>
	private System.Drawing.PointF GetPoint_M0(System.Drawing.Graphics g, SscButton sscButton, string text, System.Drawing.Font font)
	{
		// measure the font size
		System.Drawing.SizeF size = g.MeasureString(text, font);

		// Specific: Display the text on the left. The first position is at 10. Add the width of the frame
		float xPosition = 10 + sscButton.Padding.Left;

		return new System.Drawing.PointF(xPosition, 5f);
	}
}
