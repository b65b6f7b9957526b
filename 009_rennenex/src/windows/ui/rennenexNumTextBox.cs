/*
 * A right-aligned text box whose key handler lets through only digits, control keys, one leading
 * minus and at most one dot. It reads its text back as a number using the invariant culture.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 只能输入数字的文本框
	/// </summary>
	public class rennenexNumTextBox : System.Windows.Forms.TextBox
	{
		private int _decimals = -1;

		public rennenexNumTextBox()
		{
			this.TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// 小数位数，0为整数，-1为不限
		/// </summary>
		public int Decimals
		{
			get{return _decimals;}
			set{_decimals = value;}
		}

		public int IntValue
		{
			// Math.Round uses banker's rounding here, so 2.5 reads as 2 and 3.5 reads as 4.
			get{return (int)Math.Round(DecimalValue);}
			set{this.Text = value.ToString(CultureInfo.InvariantCulture);}
		}

		public double DoubleValue
		{
			get{return (double)DecimalValue;}
			set{this.Text = value.ToString(CultureInfo.InvariantCulture);}
		}

		public decimal DecimalValue
		{
			get
			{
				decimal value;
				// Empty or unparsable text reads as 0, and IntValue and DoubleValue inherit that;
				// NumberStyles.Number also accepts group separators, so "1,234.5" reads as 1234.5.
				if(decimal.TryParse(this.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
				{
					return value;
				}
				return 0;
			}
			set{this.Text = value.ToString(CultureInfo.InvariantCulture);}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			char c = e.KeyChar;
			if(char.IsControl(c) || char.IsDigit(c))
			{
				if(char.IsDigit(c) && _decimals > 0)
				{
					// 小数位数已满时不再接受数字
					int dot = this.Text.IndexOf('.');
					// With Decimals 2 and text "3.14", dot is 1 and 4-1-1=2 digits already follow,
					// so a digit typed after the dot is refused; typing over a selection or before
					// the dot is still allowed.
					if(dot >= 0 && this.SelectionStart > dot && this.SelectionLength == 0
						&& this.Text.Length - dot - 1 >= _decimals)
					{
						e.Handled = true;
					}
				}
				return;
			}
			// rest is the text with the selection removed, so typing over a selected minus or dot
			// may put a new one in its place.
			string rest = this.Text.Remove(this.SelectionStart, this.SelectionLength);
			if(c == '-' && this.SelectionStart == 0 && rest.IndexOf('-') < 0)
			{
				return;
			}
			if(c == '.' && _decimals != 0 && rest.IndexOf('.') < 0)
			{
				return;
			}
			e.Handled = true;
		}
	}
}
