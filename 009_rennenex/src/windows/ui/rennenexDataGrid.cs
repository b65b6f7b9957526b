/*
 * A DataGrid that adds a row count, a row double-click event, cell tooltips and paged printing of
 * the bound rows. Count and printing read the bound list through BindingContext using DataSource
 * and DataMember. PrintCurrentGrid stores the bound DataView and the column list in fields. The
 * PrintDocument handlers then reset the row and page counters at BeginPrint and draw one page per
 * PrintPage call, resuming from the saved row until every row is drawn. Enter skips the base
 * handling when there are no rows, and Leave skips it when there is no data source.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 数据表格：在DataGrid上加行数、双击行事件、提示和打印
	/// </summary>
	public class rennenexDataGrid : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// Receives the grid row index of the double-clicked cell or row header.
		/// </summary>
		public delegate void DataGridDoubleEventHandler(int rowId);

		/// <summary>
		/// 双击数据行时触发
		/// </summary>
		public event DataGridDoubleEventHandler rennenexDataGridDoubleClick;

		private string _reporttitle = "";
		private Color _rowheadercolor = Color.Black;
		private int _rowheadercolumnindex = -1;
		private DataGridTableStyle _tablestyle;
		private bool _bUseToolTip = false;
		private ToolTip _tooltip = new ToolTip();
		/// <summary>
		/// Holds the last tooltip text set, so SetToolTip is called only when the text under the
		/// mouse changes.
		/// </summary>
		private string _tooltiptext = "";

		private PrintDocument _printdocument;
		/// <summary>
		/// Shared by PrintCurrentGrid and the print handlers: the view and columns are fixed when
		/// printing starts, and _printrow is the next row to draw across pages.
		/// </summary>
		private DataView _printview;
		private ArrayList _printcolumns;
		private int _printrow;
		private int _printpage;

		public rennenexDataGrid()
		{
		}

		#region 属性
		/// <summary>
		/// 打印时的标题
		/// </summary>
		public string ReportTitle
		{
			get{return _reporttitle;}
			set{_reporttitle = value;}
		}

		public Color RowHeaderColor
		{
			get{return _rowheadercolor;}
			set{_rowheadercolor = value;}
		}

		public int RowHeaderColumnIndex
		{
			get{return _rowheadercolumnindex;}
			set{_rowheadercolumnindex = value;}
		}

		/// <summary>
		/// 表格使用的样式；没有设置时按当前数据源建一个样式加入表格
		/// </summary>
		public DataGridTableStyle TableStyle
		{
			get
			{
				if(_tablestyle == null)
				{
					// Assigning through the property rather than the field also puts the new style
					// into TableStyles.
					this.TableStyle = this.DataSource == null ? new DataGridTableStyle() : new DataGridTableStyle((CurrencyManager)this.BindingContext[this.DataSource, this.DataMember]);
				}
				return _tablestyle;
			}
			set
			{
				_tablestyle = value;
				if(value != null)
				{
					// Replaces every style in TableStyles with this one; a null value leaves them
					// untouched.
					this.TableStyles.Clear();
					this.TableStyles.Add(value);
				}
			}
		}

		/// <summary>
		/// 鼠标停在单元格上时是否提示单元格内容
		/// </summary>
		public bool UseToolTip
		{
			get{return _bUseToolTip;}
			set{_bUseToolTip = value;}
		}

		/// <summary>
		/// 当前显示的行数
		/// </summary>
		public int Count
		{
			get
			{
				if(this.DataSource == null || this.BindingContext == null)
				{
					return 0;
				}
				return this.BindingContext[this.DataSource, this.DataMember].Count;
			}
		}
		#endregion

		#region 事件处理
		/// <summary>
		/// 进入表格时编辑当前单元格；没有数据行时不编辑（Mono 的 DataGrid 取不到第一行的单元格）
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if(this.Count > 0)
			{
				base.OnEnter(e);
			}
		}

		/// <summary>
		/// 离开表格时结束当前编辑；没有数据源时不结束（Mono 的 DataGrid 不查是否有当前编辑）
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			if(this.DataSource != null)
			{
				base.OnLeave(e);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Clicks == 2 is the second press of a double-click. Only cells and row headers on a
			// row with a non-negative index raise the event.
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DataGrid.HitTestInfo hti = this.HitTest(e.X, e.Y);
				if((hti.Type == DataGrid.HitTestType.Cell || hti.Type == DataGrid.HitTestType.RowHeader)
					&& hti.Row >= 0 && rennenexDataGridDoubleClick != null)
				{
					rennenexDataGridDoubleClick(hti.Row);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(!_bUseToolTip)
			{
				return;
			}
			string text = "";
			DataGrid.HitTestInfo hti = this.HitTest(e.X, e.Y);
			// Rows at or past Count, such as the empty add row, get no tooltip.
			if(hti.Type == DataGrid.HitTestType.Cell && hti.Row < this.Count)
			{
				object value = this[hti.Row, hti.Column];
				text = value == null ? "" : value.ToString();
			}
			if(text != _tooltiptext)
			{
				_tooltiptext = text;
				_tooltip.SetToolTip(this, text);
			}
		}
		#endregion

		#region 打印
		/// <summary>
		/// 打印表格当前显示的数据，先选择打印机
		/// </summary>
		public void PrintCurrentGrid()
		{
			_printview = GetPrintView();
			// The view is null when there is no data source or the bound list is not a DataView.
			if(_printview == null)
			{
				MessageBox.Show("没有可打印的数据！", "打印");
				return;
			}
			_printcolumns = GetPrintColumns(_printview);
			// The document and its handlers are created once and reused by later prints.
			if(_printdocument == null)
			{
				_printdocument = new PrintDocument();
				_printdocument.BeginPrint += new PrintEventHandler(printdocument_BeginPrint);
				_printdocument.PrintPage += new PrintPageEventHandler(printdocument_PrintPage);
			}
			_printdocument.DocumentName = _reporttitle;
			PrintDialog dlg = new PrintDialog();
			dlg.Document = _printdocument;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				_printdocument.Print();
			}
		}

		private DataView GetPrintView()
		{
			if(this.DataSource == null || this.BindingContext == null)
			{
				return null;
			}
			return ((CurrencyManager)this.BindingContext[this.DataSource, this.DataMember]).List as DataView;
		}

		/// <summary>
		/// 打印的列：有表格样式时取样式中可见的列，否则取所有列
		/// </summary>
		private ArrayList GetPrintColumns(DataView dv)
		{
			ArrayList columns = new ArrayList();
			DataGridTableStyle ts = null;
			if(this.TableStyles.Count > 0)
			{
				// The style named after the table wins; otherwise the first style is used.
				ts = this.TableStyles[dv.Table.TableName];
				if(ts == null)
				{
					ts = this.TableStyles[0];
				}
			}
			if(ts != null && ts.GridColumnStyles.Count > 0)
			{
				foreach(DataGridColumnStyle cs in ts.GridColumnStyles)
				{
					// Zero-width columns and styles that map to no table column are left out; each
					// entry is {column name, header text}.
					if(cs.Width > 0 && dv.Table.Columns.Contains(cs.MappingName))
					{
						columns.Add(new string[]{cs.MappingName, cs.HeaderText});
					}
				}
			}
			else
			{
				foreach(DataColumn dc in dv.Table.Columns)
				{
					columns.Add(new string[]{dc.ColumnName, dc.ColumnName});
				}
			}
			return columns;
		}

		private void printdocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// Resetting here lets the same document be printed again from the first row.
			_printrow = 0;
			_printpage = 0;
		}

		private void printdocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			// Mono draws the text of a printer page in points whatever the page unit: the page is
			// laid out in points, its margins turned from hundredths of an inch.
			g.PageUnit = GraphicsUnit.Point;
			Rectangle m = e.MarginBounds;
			// Margins arrive in hundredths of an inch, and multiplying by 72/100 gives points: a
			// margin of 100 becomes 72 points.
			Rectangle area = new Rectangle(m.X * 72 / 100, m.Y * 72 / 100, m.Width * 72 / 100, m.Height * 72 / 100);
			Font font = this.Font;
			Font titleFont = new Font(font.FontFamily, font.Size + 6, FontStyle.Bold);
			Font headerFont = new Font(font, FontStyle.Bold);
			float y = area.Top;
			_printpage++;

			if(_reporttitle != null && _reporttitle.Length > 0)
			{
				SizeF titleSize = g.MeasureString(_reporttitle, titleFont);
				g.DrawString(_reporttitle, titleFont, Brushes.Black, area.Left + (area.Width - titleSize.Width) / 2, y);
				y += titleSize.Height + 10;
			}
			float rowHeight = font.GetHeight(g) + 6;
			// Columns share the printable width equally: 468 points over 4 columns gives 117 each.
			float colWidth = _printcolumns.Count == 0 ? area.Width : (float)area.Width / _printcolumns.Count;
			StringFormat sf = new StringFormat();
			sf.Trimming = StringTrimming.EllipsisCharacter;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;

			for(int i = 0; i < _printcolumns.Count; i++)
			{
				RectangleF rc = new RectangleF(area.Left + i * colWidth, y, colWidth, rowHeight);
				g.FillRectangle(Brushes.Gainsboro, rc);
				g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
				g.DrawString(((string[])_printcolumns[i])[1], headerFont, Brushes.Black, rc, sf);
			}
			y += rowHeight;

			// A row is drawn only while its bottom stays at least one row height above the area's
			// bottom edge.
			while(_printrow < _printview.Count && y + rowHeight <= area.Bottom - rowHeight)
			{
				for(int i = 0; i < _printcolumns.Count; i++)
				{
					RectangleF rc = new RectangleF(area.Left + i * colWidth, y, colWidth, rowHeight);
					g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
					// Cell values are read by column name from the view captured at print time.
					g.DrawString(_printview[_printrow][((string[])_printcolumns[i])[0]].ToString(), font, Brushes.Black, rc, sf);
				}
				y += rowHeight;
				_printrow++;
			}
			string pageText = "第" + _printpage + "页";
			SizeF pageSize = g.MeasureString(pageText, font);
			g.DrawString(pageText, font, Brushes.Black, area.Left + (area.Width - pageSize.Width) / 2, area.Bottom);
			// More pages are requested while rows remain, and the next PrintPage call resumes at
			// _printrow.
			e.HasMorePages = _printrow < _printview.Count;
			titleFont.Dispose();
			headerFont.Dispose();
		}
		#endregion
	}
}
