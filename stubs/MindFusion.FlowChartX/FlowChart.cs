// Stand-in for MindFusion.FlowChartX (a commercial diagram control that no package registry
// serves). The chart control: creates boxes, arrows and groups, draws them with GDI+ over the
// document extents (millimetres, scrolled when larger than the control), prints them through a
// PrintDocument with a preview, and renders them into a bitmap.
namespace MindFusion.FlowChartX
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// This stub only draws and prints. It handles no mouse input, so users cannot create, select,
	/// move or resize items in the control, as they can in the library.
	/// </summary>
	public class FlowChart : ScrollableControl
	{
		private const float PixelsPerUnit = 96f / 25.4f;

		private ArrayList _boxes = new ArrayList();
		private ArrayList _arrows = new ArrayList();
		private ArrayList _groups = new ArrayList();
		private Selection _selection;
		private RectangleF _docExtents = new RectangleF(0, 0, 210, 297);
		private PreviewOptions _previewOptions = new PreviewOptions();
		private PrintOptions _printOptions = new PrintOptions();
		private StringFormat _textFormat = new StringFormat();

		private Brush _arrowBrush = new SolidBrush(Color.White);
		private Color _arrowColor = Color.Black;
		private EArrowHead _arrowHead = EArrowHead.Triangle;
		private float _arrowHeadSize = 5;
		private float _arrowIntermSize = 5;
		private Pen _arrowPen = new Pen(0, Color.Black);
		private Brush _backBrush = new SolidBrush(Color.White);
		private Brush _boxBrush = new SolidBrush(Color.White);
		private Color _boxFrameColor = Color.Black;
		private Pen _boxPen = new Pen(0, Color.Black);
		private Brush _exteriorBrush;
		private Brush _tableBrush = new SolidBrush(Color.White);
		private Color _tableFrameColor = Color.Black;
		private Pen _tablePen = new Pen(0, Color.Black);
		private Type _defaultControlType = typeof(Button);
		private Font _inplaceEditFont;

		public FlowChart()
		{
			_selection = new Selection(this);
			_textFormat.Alignment = StringAlignment.Center;
			_textFormat.LineAlignment = StringAlignment.Center;
			_inplaceEditFont = Font;
			AutoScroll = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			UpdateScrollSize();
		}

		#region appearance set by the designer

		public Brush ArrowBrush { get { return _arrowBrush; } set { _arrowBrush = value; Invalidate(); } }
		public Color ArrowColor { get { return _arrowColor; } set { _arrowColor = value; Invalidate(); } }
		public EArrowHead ArrowHead { get { return _arrowHead; } set { _arrowHead = value; Invalidate(); } }
		public float ArrowHeadSize { get { return _arrowHeadSize; } set { _arrowHeadSize = value; Invalidate(); } }
		/// <summary>Size of the mark in the middle of arrows; this stand-in draws none.</summary>
		public float ArrowIntermSize { get { return _arrowIntermSize; } set { _arrowIntermSize = value; } }
		public Pen ArrowPen { get { return _arrowPen; } set { _arrowPen = value; Invalidate(); } }
		public Brush BackBrush { get { return _backBrush; } set { _backBrush = value; Invalidate(); } }
		public Brush BoxBrush { get { return _boxBrush; } set { _boxBrush = value; Invalidate(); } }
		public Color BoxFrameColor { get { return _boxFrameColor; } set { _boxFrameColor = value; Invalidate(); } }
		public Pen BoxPen { get { return _boxPen; } set { _boxPen = value; Invalidate(); } }
		/// <summary>Fill outside the document extents; null leaves the control's back colour.</summary>
		public Brush ExteriorBrush { get { return _exteriorBrush; } set { _exteriorBrush = value; Invalidate(); } }
		/// <summary>
		/// These table properties are stored only, because this stub has no table nodes and draws
		/// nothing with them. Likewise the control type and the in-place edit font are never used,
		/// since the stub hosts no controls and offers no in-place text editing, unlike the
		/// library.
		/// </summary>
		public Brush TableBrush { get { return _tableBrush; } set { _tableBrush = value; } }
		public Color TableFrameColor { get { return _tableFrameColor; } set { _tableFrameColor = value; } }
		public Pen TablePen { get { return _tablePen; } set { _tablePen = value; } }
		public Type DefaultControlType { get { return _defaultControlType; } set { _defaultControlType = value; } }
		public Font InplaceEditFont { get { return _inplaceEditFont; } set { _inplaceEditFont = value; } }
		public StringFormat TextFormat { get { return _textFormat; } }
		public PreviewOptions PreviewOptions { get { return _previewOptions; } }
		public PrintOptions PrintOptions { get { return _printOptions; } }
		public Selection Selection { get { return _selection; } }

		/// <summary>
		/// Setting these cursors is ignored in this stub, and the getter always returns a fixed
		/// system cursor. The FlowChartX library uses the cursor that was assigned.
		/// </summary>
		public Cursor CurArrowCannotCreate { get { return Cursors.No; } set { } }
		public Cursor CurArrowEnd { get { return Cursors.Hand; } set { } }
		public Cursor CurArrowStart { get { return Cursors.Hand; } set { } }
		public Cursor CurCannotCreate { get { return Cursors.No; } set { } }
		public Cursor CurHorzResize { get { return Cursors.SizeWE; } set { } }
		public Cursor CurMainDgnlResize { get { return Cursors.SizeNWSE; } set { } }
		public Cursor CurModify { get { return Cursors.SizeAll; } set { } }
		public Cursor CurPointer { get { return Cursor; } set { Cursor = value; } }
		public Cursor CurSecDgnlResize { get { return Cursors.SizeNESW; } set { } }
		public Cursor CurVertResize { get { return Cursors.SizeNS; } set { } }

		public RectangleF DocExtents
		{
			get { return _docExtents; }
			set
			{
				_docExtents = value;
				UpdateScrollSize();
				Invalidate();
			}
		}

		#endregion

		#region items

		internal ArrayList Boxes
		{
			get { return _boxes; }
		}

		internal ArrayList Arrows
		{
			get { return _arrows; }
		}

		public Box CreateBox(float x, float y, float width, float height)
		{
			Box box = new Box();
			box._chart = this;
			box.SetBounds(new RectangleF(x, y, width, height));
			_boxes.Add(box);
			Invalidate();
			return box;
		}

		public Arrow CreateArrow(Node origin, Node destination)
		{
			Arrow arrow = new Arrow(origin, destination);
			arrow._chart = this;
			origin._outgoing.Add(arrow);
			_arrows.Add(arrow);
			Invalidate();
			return arrow;
		}

		public Group CreateGroup(ChartObject mainObject)
		{
			Group group = new Group((Node)mainObject);
			group._chart = this;
			_groups.Add(group);
			return group;
		}

		/// <summary>The first group whose tag equals the given one, or null.</summary>
		public Group FindGroup(object tag)
		{
			foreach (Group g in _groups)
			{
				if (object.Equals(g.Tag, tag))
				{
					return g;
				}
			}
			return null;
		}

		public void ClearAll()
		{
			_boxes.Clear();
			_arrows.Clear();
			_groups.Clear();
			_selection.Clear();
			Invalidate();
		}

		/// <summary>Makes the document the bounding rectangle of all boxes plus the margin.</summary>
		public void FitDocToObjects(float margin)
		{
			if (_boxes.Count == 0)
			{
				return;
			}
			RectangleF r = ((Box)_boxes[0]).BoundingRect;
			foreach (Box b in _boxes)
			{
				r = RectangleF.Union(r, b.BoundingRect);
			}
			r.Inflate(margin, margin);
			DocExtents = r;
		}

		#endregion

		#region drawing

		private void UpdateScrollSize()
		{
			AutoScrollMinSize = new Size((int)Math.Ceiling(_docExtents.Width * PixelsPerUnit), (int)Math.Ceiling(_docExtents.Height * PixelsPerUnit));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (_exteriorBrush != null)
			{
				using (System.Drawing.Brush b = _exteriorBrush.CreateGdiBrush())
				{
					g.FillRectangle(b, ClientRectangle);
				}
			}
			else
			{
				g.Clear(BackColor);
			}
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			g.ScaleTransform(PixelsPerUnit, PixelsPerUnit);
			DrawChart(g, PixelsPerUnit, true);
			base.OnPaint(e);
		}

		/// <summary>Draws the document in document units, its top left corner at the origin.</summary>
		private void DrawChart(Graphics g, float pixelsPerUnit, bool showSelection)
		{
			GraphicsState state = g.Save();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TranslateTransform(-_docExtents.X, -_docExtents.Y);
			using (System.Drawing.Brush back = _backBrush.CreateGdiBrush())
			{
				g.FillRectangle(back, _docExtents);
			}
			foreach (Arrow a in _arrows)
			{
				DrawArrow(g, a, pixelsPerUnit);
			}
			using (System.Drawing.Brush fill = _boxBrush.CreateGdiBrush())
			using (System.Drawing.Pen frame = _boxPen.CreateGdiPen(1f / pixelsPerUnit))
			using (System.Drawing.Pen selected = new System.Drawing.Pen(SystemColors.Highlight, 2f / pixelsPerUnit))
			using (System.Drawing.Brush text = new System.Drawing.SolidBrush(ForeColor))
			using (StringFormat format = new StringFormat(_textFormat))
			{
				// The fonts here lack the Chinese glyphs that the Windows default font held: let
				// GDI+ fall back to a font that has them.
				format.FormatFlags &= ~StringFormatFlags.NoFontFallback;
				foreach (Box b in _boxes)
				{
					RectangleF r = b.BoundingRect;
					g.FillRectangle(fill, r);
					g.DrawRectangle(frame, r.X, r.Y, r.Width, r.Height);
					if (showSelection && _selection.Contains(b))
					{
						g.DrawRectangle(selected, r.X, r.Y, r.Width, r.Height);
					}
					// Text is laid out in pixels so the font keeps its point size.
					GraphicsState s = g.Save();
					g.ScaleTransform(1f / pixelsPerUnit, 1f / pixelsPerUnit);
					RectangleF pr = new RectangleF(r.X * pixelsPerUnit, r.Y * pixelsPerUnit, r.Width * pixelsPerUnit, r.Height * pixelsPerUnit);
					g.DrawString(b.Text, Font, text, pr, format);
					g.Restore(s);
				}
			}
			g.Restore(state);
		}

		private void DrawArrow(Graphics g, Arrow a, float pixelsPerUnit)
		{
			RectangleF from = a.Origin.BoundingRect;
			RectangleF to = a.Destination.BoundingRect;
			PointF c1 = new PointF(from.X + from.Width / 2, from.Y + from.Height / 2);
			PointF c2 = new PointF(to.X + to.Width / 2, to.Y + to.Height / 2);
			PointF p1 = EdgePoint(from, c1, c2);
			PointF p2 = EdgePoint(to, c2, c1);
			using (System.Drawing.Pen pen = _arrowPen.CreateGdiPen(1f / pixelsPerUnit))
			{
				g.DrawLine(pen, p1, p2);
				double len = Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
				if (_arrowHead == EArrowHead.None || len < 0.01)
				{
					return;
				}
				// The head's two barbs, ArrowHeadSize long, at 30 degrees either side of the line.
				float ux = (float)((p1.X - p2.X) / len), uy = (float)((p1.Y - p2.Y) / len);
				float s = _arrowHeadSize, cos = 0.866f, sin = 0.5f;
				PointF b1 = new PointF(p2.X + s * (ux * cos - uy * sin), p2.Y + s * (uy * cos + ux * sin));
				PointF b2 = new PointF(p2.X + s * (ux * cos + uy * sin), p2.Y + s * (uy * cos - ux * sin));
				if (_arrowHead == EArrowHead.Triangle)
				{
					PointF[] head = new PointF[] { p2, b1, b2 };
					using (System.Drawing.Brush fill = _arrowBrush.CreateGdiBrush())
					{
						g.FillPolygon(fill, head);
					}
					g.DrawPolygon(pen, head);
				}
				else
				{
					g.DrawLine(pen, p2, b1);
					g.DrawLine(pen, p2, b2);
				}
			}
		}

		/// <summary>Where the line from the rectangle's centre towards a point leaves the rectangle.</summary>
		private static PointF EdgePoint(RectangleF r, PointF center, PointF toward)
		{
			float dx = toward.X - center.X, dy = toward.Y - center.Y;
			if (dx == 0 && dy == 0)
			{
				return center;
			}
			float tx = dx == 0 ? float.MaxValue : (r.Width / 2) / Math.Abs(dx);
			float ty = dy == 0 ? float.MaxValue : (r.Height / 2) / Math.Abs(dy);
			float t = Math.Min(tx, ty);
			return new PointF(center.X + dx * t, center.Y + dy * t);
		}

		#endregion

		#region printing and export

		/// <summary>Renders the whole document into a bitmap at screen resolution.</summary>
		public Bitmap CreateBmpFromChart()
		{
			Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(_docExtents.Width * PixelsPerUnit)), Math.Max(1, (int)Math.Ceiling(_docExtents.Height * PixelsPerUnit)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.ScaleTransform(PixelsPerUnit, PixelsPerUnit);
				DrawChart(g, PixelsPerUnit, false);
			}
			return bmp;
		}

		/// <summary>Shows the chart's page in a preview window, from which it can be printed. The
		/// preview draws the page itself, so it shows where no printer is installed.</summary>
		public void PrintPreviewEx()
		{
			// The preview here is a plain form with the page image and one print button, and only
			// PrintToolTip of PreviewOptions is shown. The library's preview offers page, zoom and
			// orientation commands, which the other captions name.
			PrintDocument doc = new PrintDocument();
			doc.DocumentName = _printOptions.DocumentName;
			doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				DrawPage(e.Graphics, e.MarginBounds, 1);
				e.HasMorePages = false;
			};
			// An A4 page at 100 pixels per inch, so one pixel is one unit of the printed page.
			Bitmap page = new Bitmap(827, 1169);
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				DrawPage(g, new Rectangle(100, 100, 627, 969), 1);
			}
			using (Form preview = new Form())
			{
				preview.Text = _printOptions.DocumentName;
				preview.Size = new Size(800, 600);
				preview.StartPosition = FormStartPosition.CenterScreen;
				Panel area = new Panel();
				area.Dock = DockStyle.Fill;
				area.AutoScroll = true;
				area.BackColor = SystemColors.AppWorkspace;
				PictureBox picture = new PictureBox();
				picture.Image = page;
				picture.SizeMode = PictureBoxSizeMode.AutoSize;
				picture.Location = new Point(10, 10);
				area.Controls.Add(picture);
				Button print = new Button();
				print.Text = _previewOptions.PrintToolTip;
				print.Dock = DockStyle.Top;
				print.Click += delegate
				{
					try
					{
						doc.Print();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, _previewOptions.PrintToolTip, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				};
				preview.Controls.Add(area);
				preview.Controls.Add(print);
				preview.ShowDialog(FindForm());
			}
			page.Dispose();
		}

		/// <summary>Draws the header and the chart fitted into the page's margins (1/100 inch units).</summary>
		private void DrawPage(Graphics g, Rectangle margins, int page)
		{
			RectangleF area = margins;
			string header = _printOptions.HeaderFormat.Replace("%D", _printOptions.DocumentName).Replace("%P", page.ToString());
			if (header.Length > 0)
			{
				SizeF hs = g.MeasureString(header, Font);
				g.DrawString(header, Font, System.Drawing.Brushes.Black, area.X, area.Y);
				area.Y += hs.Height + 10;
				area.Height -= hs.Height + 10;
			}
			float unitsPerMm = 100f / 25.4f;
			float fit = Math.Min(area.Width / (_docExtents.Width * unitsPerMm), area.Height / (_docExtents.Height * unitsPerMm));
			float scale = unitsPerMm * Math.Min(1f, fit);
			GraphicsState s = g.Save();
			g.TranslateTransform(area.X, area.Y);
			g.ScaleTransform(scale, scale);
			DrawChart(g, scale, false);
			g.Restore(s);
		}

		#endregion
	}
}
