// Stand-in for the Janus GridEX library (Janus.Windows.GridEX), a commercial Windows Forms grid that
// no package registry serves. Prints a grid's shown columns and rows through PrintDocument: page
// header texts, the column captions, the rows page after page, the totals and a page footer.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXPrintDocument : PrintDocument
	{
		private GridEX gridEX;
		private string pageHeaderLeft = "";
		private string pageHeaderCenter = "";
		private string pageFooterCenter = "";
		private int nextRow;
		private int page;

		public GridEXPrintDocument(GridEX gridEX)
		{
			this.gridEX = gridEX;
		}

		public string PageHeaderLeft { get { return pageHeaderLeft; } set { pageHeaderLeft = value; } }
		public string PageHeaderCenter { get { return pageHeaderCenter; } set { pageHeaderCenter = value; } }
		public string PageFooterCenter { get { return pageFooterCenter; } set { pageFooterCenter = value; } }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			nextRow = 0;
			page = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			page++;
			Graphics g = e.Graphics;
			// Mono draws the text of a printer page in points whatever the page unit: the page is
			// laid out in points, its margins turned from hundredths of an inch.
			g.PageUnit = GraphicsUnit.Point;
			Rectangle m = e.MarginBounds;
			Rectangle area = new Rectangle(m.X * 72 / 100, m.Y * 72 / 100, m.Width * 72 / 100, m.Height * 72 / 100);
			Font font = gridEX != null ? gridEX.Font : Control.DefaultFont;
			int lineHeight = (int)Math.Ceiling(font.GetHeight(g)) + 6;
			StringFormat left = new StringFormat();
			left.Trimming = StringTrimming.EllipsisCharacter;
			left.FormatFlags = StringFormatFlags.NoWrap;
			StringFormat center = new StringFormat(left);
			center.Alignment = StringAlignment.Center;
			StringFormat right = new StringFormat(left);
			right.Alignment = StringAlignment.Far;

			// page header
			float top = area.Top;
			int headerLines = Math.Max(Lines(pageHeaderLeft), Lines(pageHeaderCenter));
			if (headerLines > 0)
			{
				RectangleF headerRect = new RectangleF(area.Left, top, area.Width, lineHeight * headerLines);
				StringFormat multi = new StringFormat();
				g.DrawString(pageHeaderLeft, font, Brushes.Black, headerRect, multi);
				using (Font bold = new Font(font.FontFamily, font.Size * 1.4f, FontStyle.Bold))
				{
					StringFormat multiCenter = new StringFormat();
					multiCenter.Alignment = StringAlignment.Center;
					g.DrawString(pageHeaderCenter, bold, Brushes.Black, headerRect, multiCenter);
				}
				top += headerRect.Height + lineHeight / 2;
			}
			float bottom = area.Bottom - lineHeight;

			if (gridEX == null) { e.HasMorePages = false; return; }
			DataGridViewColumn[] columns = gridEX.VisibleViews();
			float total = 0;
			foreach (DataGridViewColumn c in columns) total += c.Width;
			float scale = total > area.Width ? area.Width / total : 1f;

			// column captions
			using (Font bold = new Font(font, FontStyle.Bold))
				DrawLine(g, columns, scale, area.Left, top, lineHeight, bold, delegate(DataGridViewColumn c) { return c.HeaderText; }, center, true);
			top += lineHeight;

			int rowCount = gridEX.RowCount;
			while (nextRow < rowCount && top + lineHeight <= bottom)
			{
				DataGridViewRow row = gridEX.ViewRow(nextRow);
				DrawLine(g, columns, scale, area.Left, top, lineHeight, font, delegate(DataGridViewColumn c)
				{
					object formatted = row.Cells[c.Index].FormattedValue;
					return formatted == null ? "" : formatted.ToString();
				}, left, false);
				top += lineHeight;
				nextRow++;
			}
			bool done = nextRow >= rowCount;
			if (done && gridEX.TotalRow == InheritableBoolean.True && top + lineHeight <= bottom)
			{
				DrawLine(g, columns, scale, area.Left, top, lineHeight, font, delegate(DataGridViewColumn c)
				{
					GridEXColumn column = c.Tag as GridEXColumn;
					return column == null ? "" : gridEX.TotalText(column);
				}, right, false);
			}

			// page footer: its text, or the page number
			string footer = pageFooterCenter != null && pageFooterCenter.Length > 0 ? pageFooterCenter : "第 " + page + " 页";
			g.DrawString(footer, font, Brushes.Black, new RectangleF(area.Left, area.Bottom - lineHeight, area.Width, lineHeight), center);
			e.HasMorePages = !done;
		}

		private delegate string CellText(DataGridViewColumn column);

		private static void DrawLine(Graphics g, DataGridViewColumn[] columns, float scale, float x, float y, int height,
			Font font, CellText text, StringFormat format, bool shaded)
		{
			foreach (DataGridViewColumn c in columns)
			{
				RectangleF cell = new RectangleF(x, y, c.Width * scale, height);
				if (shaded) g.FillRectangle(Brushes.Gainsboro, cell);
				g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
				RectangleF inner = new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 4);
				g.DrawString(text(c), font, Brushes.Black, inner, format);
				x += cell.Width;
			}
		}

		private static int Lines(string text)
		{
			if (text == null || text.Length == 0) return 0;
			return text.Split('\n').Length;
		}
	}
}
