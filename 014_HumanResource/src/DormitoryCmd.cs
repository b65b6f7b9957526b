/*
 * Owner-drawn button for one dormitory. It paints its Title centred on a filled rectangle: dark
 * with white text when CurrentID equals its Dormitoryid, light with black text otherwise. Mouse-up
 * is passed on through FireMouseUp with the control as sender, and ToString gives the ID and title
 * joined by a hyphen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 宿舍按钮：住宿管理左侧的一栋宿舍，单击后以"宿舍编号-宿舍名称"通知窗体。
	/// </summary>
	public class DormitoryCmd : System.Windows.Forms.UserControl
	{
		private string _title = "";
		private string _dormitoryid = "";
		private string _currentid = "";

		public event EventHandler FireMouseUp;

		public DormitoryCmd()
		{
			this.Size = new Size(120, 36);
			this.Cursor = Cursors.Hand;
			this.Font = new Font("宋体", 9F);
		}

		public string Title
		{
			get { return _title; }
			// Invalidate repaints the control so the new title shows at once; CurrentID does the
			// same for the highlight.
			set { _title = value; this.Invalidate(); }
		}

		public string Dormitoryid
		{
			get { return _dormitoryid; }
			set { _dormitoryid = value; }
		}

		/// <summary>当前选中的宿舍编号，等于本按钮的编号时按钮高亮。</summary>
		public string CurrentID
		{
			get { return _currentid; }
			set { _currentid = value; this.Invalidate(); }
		}

		public override string ToString()
		{
			return _dormitoryid + "-" + _title;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Raised only when a handler is attached; the mouse arguments are passed on as plain
			// EventArgs.
			if (FireMouseUp != null)
				FireMouseUp(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Two empty IDs also compare equal, so a button with no Dormitoryid is drawn
			// highlighted while CurrentID is empty.
			bool current = _currentid == _dormitoryid;
			// The rectangle is one pixel smaller than the control so the right and bottom border
			// lines fall inside it.
			Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			e.Graphics.FillRectangle(current ? Brushes.SteelBlue : Brushes.LightSteelBlue, r);
			e.Graphics.DrawRectangle(Pens.DimGray, r);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString(_title, this.Font, current ? Brushes.White : Brushes.Black, r, sf);
		}
	}
}
