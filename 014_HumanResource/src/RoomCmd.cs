/*
 * Owner-drawn tile for one room. Setting RoomNo, BedCount, InBedCount or CurrentID repaints it,
 * and setting Honor, Equipment or Description rebuilds its tooltip. A double-click raises
 * FireDoubleClick with the tile as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HumanResource
{
	/// <summary>
	/// 房间按钮：显示房号和入住床位数/床位数，双击后以"房号-房间编号"通知窗体。
	/// </summary>
	public class RoomCmd : System.Windows.Forms.UserControl
	{
		private string _roomno = "";
		private string _roomid = "";
		private string _description = "";
		private string _honor = "";
		private string _equipment = "";
		private int _bedcount = 0;
		private int _inbedcount = 0;
		/// <summary>
		/// OnPaint compares this with _roomid, and a match draws a blue border.
		/// </summary>
		private string _currentid = "";
		private ToolTip _tip = new ToolTip();

		public event EventHandler FireDoubleClick;

		public RoomCmd()
		{
			this.Size = new Size(84, 64);
			this.Cursor = Cursors.Hand;
			this.Font = new Font("宋体", 9F);
		}

		public string RoomNo { get { return _roomno; } set { _roomno = value; this.Invalidate(); } }
		public string RoomID { get { return _roomid; } set { _roomid = value; } }
		public string Description { get { return _description; } set { _description = value; SetTip(); } }
		public string Honor { get { return _honor; } set { _honor = value; SetTip(); } }
		public string Equipment { get { return _equipment; } set { _equipment = value; SetTip(); } }
		public int BedCount { get { return _bedcount; } set { _bedcount = value; this.Invalidate(); } }
		public int InBedCount { get { return _inbedcount; } set { _inbedcount = value; this.Invalidate(); } }
		public string CurrentID { get { return _currentid; } set { _currentid = value; this.Invalidate(); } }

		private void SetTip()
		{
			_tip.SetToolTip(this, "荣誉：" + _honor + "\r\n设备：" + _equipment + "\r\n备注：" + _description);
		}

		/// <summary>
		/// For example, RoomNo "101" with RoomID "7" gives "101-7".
		/// </summary>
		public override string ToString()
		{
			return _roomno + "-" + _roomid;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			// Raised after the base DoubleClick event. With no handler attached, nothing more
			// happens.
			if (FireDoubleClick != null)
				FireDoubleClick(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The box is inset by 2 pixels and shrunk by 5, so at the default 84 by 64 size it is
			// 79 by 59, starting at (2, 2).
			Rectangle r = new Rectangle(2, 2, this.Width - 5, this.Height - 5);
			// 住满为红色，有空床为绿色，无床位为灰色
			Brush back = _bedcount == 0 ? Brushes.Gainsboro : (_inbedcount >= _bedcount ? Brushes.LightCoral : Brushes.PaleGreen);
			e.Graphics.FillRectangle(back, r);
			e.Graphics.DrawRectangle(_currentid == _roomid ? Pens.Blue : Pens.DimGray, r);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			// Draws two centred lines, for example "101" and "3/4" when 3 of 4 beds are taken.
			e.Graphics.DrawString(_roomno + "\r\n" + _inbedcount + "/" + _bedcount, this.Font, Brushes.Black, r, sf);
		}
	}
}
