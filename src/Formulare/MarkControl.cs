/*
 * Pairs a Windows Forms control with a background color, held as two settable properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
	public class MarkControl
	{
		public MarkControl(Control control, Color backColor)
		{
			Control = control;
			BackColor = backColor;
		}

		public Color BackColor { get; set; }
		public Control Control { get; set; }
	}
}
