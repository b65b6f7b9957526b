// Stand-in for the DevExpress XtraNavBar library (DevExpress.XtraNavBar), a commercial Windows Forms
// navigation bar that no package registry serves. The explorer-bar view: groups drawn as captioned
// panels, one under the other, with their links as underlined text under each caption.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar.ViewInfo
{
	public class ExplorerBarViewInfoRegistrator
	{
		internal const int Margin = 8;
		internal const int HeaderHeight = 25;
		internal const int LinkHeight = 22;

		internal void DrawBackground(Graphics g, Rectangle bounds)
		{
			using (Brush brush = new LinearGradientBrush(bounds, Color.FromArgb(123, 162, 231), Color.FromArgb(99, 117, 214), LinearGradientMode.Vertical))
				g.FillRectangle(brush, bounds);
		}

		internal void DrawGroupHeader(Graphics g, Rectangle r, NavBarGroup group, object images, Font font)
		{
			using (Brush brush = new LinearGradientBrush(r, Color.White, Color.FromArgb(199, 211, 247), LinearGradientMode.Horizontal))
				g.FillRectangle(brush, r);
			int textLeft = r.Left + 6;
			if (ImageHelper.Draw(g, images, group.SmallImageIndex, new Rectangle(r.Left + 4, r.Top + (r.Height - 16) / 2, 16, 16)))
				textLeft += 20;
			using (Font bold = new Font(font, FontStyle.Bold))
				TextRenderer.DrawText(g, group.Caption, bold, new Rectangle(textLeft, r.Top, r.Right - textLeft - 20, r.Height),
					Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			// the chevron: up when expanded (a click collapses), down when collapsed
			int cx = r.Right - 12, cy = r.Top + r.Height / 2;
			Point[] chevron = group.Expanded
				? new Point[] { new Point(cx - 4, cy + 2), new Point(cx, cy - 2), new Point(cx + 4, cy + 2) }
				: new Point[] { new Point(cx - 4, cy - 2), new Point(cx, cy + 2), new Point(cx + 4, cy - 2) };
			using (Pen pen = new Pen(Color.FromArgb(33, 93, 198), 2)) g.DrawLines(pen, chevron);
		}

		internal void DrawGroupBody(Graphics g, Rectangle r)
		{
			using (Brush brush = new SolidBrush(Color.FromArgb(214, 223, 247))) g.FillRectangle(brush, r);
			g.DrawRectangle(Pens.White, r.Left, r.Top, r.Width - 1, r.Height - 1);
		}

		internal void DrawLink(Graphics g, Rectangle r, NavBarItemLink link, object images, Font font, bool hot)
		{
			int textLeft = r.Left + 4;
			if (ImageHelper.Draw(g, images, link.Item.LargeImageIndex, new Rectangle(r.Left + 4, r.Top + (r.Height - 16) / 2, 16, 16)))
				textLeft += 20;
			using (Font linkFont = new Font(font, hot ? FontStyle.Underline : FontStyle.Regular))
				TextRenderer.DrawText(g, link.Caption, linkFont, new Rectangle(textLeft, r.Top, r.Right - textLeft, r.Height),
					hot ? Color.FromArgb(66, 142, 255) : Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
