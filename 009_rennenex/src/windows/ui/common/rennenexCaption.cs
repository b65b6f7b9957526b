/*
 * Paints a bar with a horizontal royal-to-midnight blue gradient and its text in bold white,
 * left-aligned, vertically centered, single-line and trimmed with an ellipsis. SetParent
 * subscribes to a form's TextChanged so the bar's Text follows the form title, and every text
 * change invalidates the bar so it repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace rennenex.windows.ui.common
{
	/// <summary>
	/// 窗体顶部的标题栏，显示所属窗体的标题
	/// </summary>
	public class rennenexCaption : System.Windows.Forms.Control
	{
		private Form _parentform;

		public rennenexCaption()
		{
			// Full user painting with double buffering avoids flicker, and ResizeRedraw repaints
			// the gradient on every resize.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
				| ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.Font = new Font(this.Font, FontStyle.Bold);
			this.ForeColor = Color.White;
			this.Height = 19;
		}

		/// <summary>
		/// 设置所属的窗体，标题栏跟随窗体标题显示
		/// </summary>
		public void SetParent(Form parentform)
		{
			// The previous form is unhooked first so it no longer updates this bar; passing null
			// only detaches.
			if(_parentform != null)
			{
				_parentform.TextChanged -= new EventHandler(parentform_TextChanged);
			}
			_parentform = parentform;
			if(_parentform != null)
			{
				_parentform.TextChanged += new EventHandler(parentform_TextChanged);
				this.Text = _parentform.Text;
			}
		}

		private void parentform_TextChanged(object sender, EventArgs e)
		{
			this.Text = _parentform.Text;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = this.ClientRectangle;
			// LinearGradientBrush throws on a zero-width or zero-height rectangle, so painting
			// stops here.
			if(rc.Width <= 0 || rc.Height <= 0)
			{
				return;
			}
			using(LinearGradientBrush brush = new LinearGradientBrush(rc, Color.RoyalBlue, Color.MidnightBlue, LinearGradientMode.Horizontal))
			{
				e.Graphics.FillRectangle(brush, rc);
			}
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			using(Brush textBrush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString(this.Text, this.Font, textBrush, new RectangleF(4, 0, rc.Width - 4, rc.Height), sf);
			}
		}
	}
}
