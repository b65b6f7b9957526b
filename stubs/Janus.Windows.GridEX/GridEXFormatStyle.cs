// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. A format style holds the colours and font the designers set; the grid
// applies the header and alternating-row styles to its cells when they change.
using System;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatStyle
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private Font font;
		private TriState fontBold = TriState.Empty;
		private TextAlignment textAlignment = TextAlignment.Empty;

		internal event EventHandler Changed;

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Font Font { get { return font; } set { font = value; OnChanged(); } }
		public TriState FontBold { get { return fontBold; } set { fontBold = value; OnChanged(); } }
		public TextAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; OnChanged(); } }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>Look of the grid's buttons and cell editors.</summary>
	public class GridEXControlStyle
	{
		private ButtonAppearance buttonAppearance = ButtonAppearance.Default;
		public ButtonAppearance ButtonAppearance { get { return buttonAppearance; } set { buttonAppearance = value; } }
	}
}
