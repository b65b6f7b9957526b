/*
 * An owner-drawn menu item that paints a lavender icon strip on its left, a box when it is
 * selected and enabled, then its text. OnMeasureItem sizes the item from the menu font, and
 * OnDrawItem draws into the bounds it is given. Text "-" is measured and drawn as a thin separator
 * line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// XP风格的菜单项：左侧图标栏加文字，自行绘制
	/// </summary>
	public class rennenexXPMenu : System.Windows.Forms.MenuItem
	{
		private Image _menuitemicon;
		private const int ICONWIDTH = 22;

		public rennenexXPMenu()
		{
			this.OwnerDraw = true;
		}

		public rennenexXPMenu(string text) : base(text)
		{
			this.OwnerDraw = true;
		}

		/// <summary>
		/// 菜单项的图标
		/// </summary>
		public Image MenuItemIcon
		{
			get{return _menuitemicon;}
			set{_menuitemicon = value;}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			if(this.Text == "-")
			{
				// Separators get a fixed 3-pixel height and only the icon strip's width.
				e.ItemHeight = 3;
				e.ItemWidth = ICONWIDTH;
				return;
			}
			SizeF size = e.Graphics.MeasureString(this.Text, SystemInformation.MenuFont);
			// Text measuring 60 by 13 pixels gives a height of max(22, 17) = 22 and a width of 22
			// + 60 + 12 = 94.
			e.ItemHeight = Math.Max(ICONWIDTH, (int)size.Height + 4);
			e.ItemWidth = ICONWIDTH + (int)size.Width + 12;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			Rectangle iconBounds = new Rectangle(bounds.Left, bounds.Top, ICONWIDTH, bounds.Height);
			bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

			g.FillRectangle(SystemBrushes.Menu, bounds);
			g.FillRectangle(Brushes.Lavender, iconBounds);
			if(this.Text == "-")
			{
				int y = bounds.Top + bounds.Height / 2;
				g.DrawLine(SystemPens.ControlDark, bounds.Left + ICONWIDTH + 2, y, bounds.Right, y);
				return;
			}
			if(selected && this.Enabled)
			{
				// The box is inset by 1 and shrunk by 3 because DrawRectangle draws one pixel past
				// the given width and height, which keeps the outline inside the bounds.
				Rectangle rc = new Rectangle(bounds.Left + 1, bounds.Top + 1, bounds.Width - 3, bounds.Height - 3);
				g.FillRectangle(Brushes.LightSteelBlue, rc);
				g.DrawRectangle(Pens.SteelBlue, rc);
			}
			if(_menuitemicon != null)
			{
				// The icon is forced to 16x16 and centred in the strip: (22-16)/2 = 3 from the
				// left, and 3 from the top on a 22-pixel row.
				g.DrawImage(_menuitemicon, bounds.Left + (ICONWIDTH - 16) / 2, bounds.Top + (bounds.Height - 16) / 2, 16, 16);
			}
			else if(this.Checked)
			{
				// The check mark is drawn only when there is no icon.
				g.DrawString("√", SystemInformation.MenuFont, SystemBrushes.MenuText, bounds.Left + 4, bounds.Top + 3);
			}
			Brush textBrush = this.Enabled ? SystemBrushes.MenuText : SystemBrushes.GrayText;
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			// Show draws an "&" prefix as an underline under the next character.
			sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			RectangleF textBounds = new RectangleF(bounds.Left + ICONWIDTH + 6, bounds.Top, bounds.Width - ICONWIDTH - 6, bounds.Height);
			g.DrawString(this.Text, SystemInformation.MenuFont, textBrush, textBounds, sf);
		}
	}
}
