// Stand-in for MindFusion.FlowChartX (a commercial diagram control that no package registry
// serves). The brush and pen descriptions the chart's designer code sets, as strings:
// a brush "#AARRGGBB", a pen "width;#AARRGGBB;dash style;...".
namespace MindFusion.FlowChartX
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;

	public abstract class Brush
	{
		internal abstract System.Drawing.Brush CreateGdiBrush();

		internal static Color ParseColor(string s)
		{
			return Color.FromArgb(int.Parse(s.Trim().TrimStart('#'), NumberStyles.HexNumber));
		}
	}

	public class SolidBrush : Brush
	{
		private Color _color;

		public SolidBrush(Color color)
		{
			_color = color;
		}

		public SolidBrush(string color)
		{
			_color = ParseColor(color);
		}

		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}

		internal override System.Drawing.Brush CreateGdiBrush()
		{
			return new System.Drawing.SolidBrush(_color);
		}
	}

	public class Pen
	{
		private float _width;
		private Color _color;
		private DashStyle _dashStyle = DashStyle.Solid;

		public Pen(float width, Color color)
		{
			_width = width;
			_color = color;
		}

		public Pen(string description)
		{
			string[] parts = description.Split(';');
			_width = float.Parse(parts[0], CultureInfo.InvariantCulture);
			_color = Brush.ParseColor(parts[1]);
			if (parts.Length > 2 && parts[2].Length > 0)
			{
				_dashStyle = (DashStyle)int.Parse(parts[2]);
			}
		}

		public float Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}

		/// <summary>A width of 0 draws one pixel wide; other widths are document units.</summary>
		internal System.Drawing.Pen CreateGdiPen(float onePixel)
		{
			System.Drawing.Pen pen = new System.Drawing.Pen(_color, _width <= 0 ? onePixel : _width);
			pen.DashStyle = _dashStyle;
			return pen;
		}
	}

	public enum EArrowHead
	{
		None,
		Line,
		Triangle
	}
}
