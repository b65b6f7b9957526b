/*
 * Extends the Janus GridEX with a report header and footer for printing and Excel export, row
 * numbers in row headers, a row filter, and a double-click event that carries the row position.
 * Print copies the header and footer into a print document that is created once and reused, then
 * shows the print dialog. ExportToExcel writes the visible root-table columns of every grid row to
 * a one-sheet .xls file through NPOI, and ReAutoSize measures the same cells to size the columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace rennenex.windows.ui.janus
{
	/// <summary>
	/// 数据表格：在GridEX上加报表标题、下拉列、打印、导出Excel和双击行事件
	/// </summary>
	public class JanusDataGrid : Janus.Windows.GridEX.GridEX
	{
		private string _modulename;
		private string _reportmodulename;
		private string _reportheader = "";
		private string _reportfooter = "";
		private bool _bShowOrder = false;
		private string _filtertext = "";
		private GridEXPrintDocument _printdocument;

		/// <summary>
		/// 双击数据行时触发，参数为行号
		/// </summary>
		public event DataGridDoubleClickEventHandler FireItemDoubleClick;

		public JanusDataGrid()
		{
			// Only DataGridView children already present when the constructor runs get the
			// row-number painter.
			foreach(Control ctl in this.Controls)
			{
				DataGridView view = ctl as DataGridView;
				if(view != null)
				{
					view.RowPostPaint += new DataGridViewRowPostPaintEventHandler(view_RowPostPaint);
				}
			}
		}

		#region 属性
		/// <summary>
		/// 表格所在的功能模块
		/// </summary>
		public string ModuleName
		{
			get{return _modulename;}
			set{_modulename = value;}
		}

		/// <summary>
		/// 表格对应的报表模块
		/// </summary>
		public string ReportModuleName
		{
			get{return _reportmodulename;}
			set{_reportmodulename = value;}
		}

		/// <summary>
		/// 打印和导出时的标题
		/// </summary>
		public string ReportHeader
		{
			get{return _reportheader;}
			set{_reportheader = value;}
		}

		/// <summary>
		/// 打印时的页脚
		/// </summary>
		public string ReportFooter
		{
			get{return _reportfooter;}
			set{_reportfooter = value;}
		}

		/// <summary>
		/// 是否在行头显示序号
		/// </summary>
		public bool IsShowOrder
		{
			get{return _bShowOrder;}
			set
			{
				_bShowOrder = value;
				if(value)
				{
					// Setting false leaves RowHeaders unchanged; only the painter stops drawing
					// numbers.
					this.RowHeaders = InheritableBoolean.True;
				}
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// 行过滤条件，作用于绑定的DataView
		/// </summary>
		public string FilterText
		{
			get{return _filtertext;}
			set
			{
				// Null is stored as empty so that ApplyFilter can read Length safely.
				_filtertext = value == null ? "" : value;
				ApplyFilter();
			}
		}

		/// <summary>
		/// 打印使用的文档，可以在打印前设置页眉页脚
		/// </summary>
		public GridEXPrintDocument PrintDocument
		{
			get
			{
				// Settings made on the document before Print are kept, because the same instance
				// is returned each time.
				if(_printdocument == null)
				{
					_printdocument = new GridEXPrintDocument(this);
				}
				return _printdocument;
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 给列加一个下拉列表
		/// </summary>
		/// <param name="columnKey">列名</param>
		/// <param name="dv">下拉列表的数据</param>
		/// <param name="valueMember">写入单元格的字段</param>
		/// <param name="displayMember">显示的字段</param>
		/// <param name="caption">列标题</param>
		public GridEXDropDown AddDropDown(string columnKey, DataView dv, string valueMember, string displayMember, string caption)
		{
			GridEXDropDown dropDown = new GridEXDropDown();
			dropDown.DataSource = dv;
			dropDown.ValueMember = valueMember;
			dropDown.DisplayMember = displayMember;
			// Without a root table or a matching column, the dropdown is still built and returned
			// but attached to nothing.
			if(this.RootTable != null)
			{
				GridEXColumn column = this.RootTable.Columns[columnKey];
				if(column != null)
				{
					if(caption != null && caption.Length > 0)
					{
						column.Caption = caption;
					}
					column.EditType = EditType.DropDownList;
					column.DropDown = dropDown;
				}
			}
			return dropDown;
		}

		/// <summary>
		/// 打印表格，先选择打印机
		/// </summary>
		public void Print()
		{
			GridEXPrintDocument document = this.PrintDocument;
			// An empty header or footer leaves the document's existing value, so text from an
			// earlier Print carries over.
			if(_reportheader != null && _reportheader.Length > 0)
			{
				document.PageHeaderCenter = _reportheader;
			}
			if(_reportfooter != null && _reportfooter.Length > 0)
			{
				document.PageFooterCenter = _reportfooter;
			}
			document.DocumentName = document.PageHeaderCenter;
			PrintDialog dlg = new PrintDialog();
			dlg.Document = document;
			if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				document.Print();
			}
			dlg.Dispose();
		}

		/// <summary>
		/// 选择文件后把表格中显示的列和行导出到Excel
		/// </summary>
		public void ExportToExcel()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Excel文件(*.xls)|*.xls";
			// The default file name is the report header, or a fixed name when the header is
			// empty.
			dlg.FileName = (_reportheader != null && _reportheader.Length > 0) ? _reportheader : "导出数据";
			if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Any failure while building or writing the file is shown in a message box instead
				// of being thrown.
				try
				{
					ExportToExcel(dlg.FileName);
					MessageBox.Show("导出成功！", "导出Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch(Exception exc)
				{
					MessageBox.Show("导出失败：" + exc.Message, "导出Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			dlg.Dispose();
		}

		/// <summary>
		/// 把表格中显示的列和行导出到Excel文件
		/// </summary>
		public void ExportToExcel(string filepath)
		{
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Sheet1");
			int rowIndex = 0;
			// With a header, cell A1 holds it and the column captions move down to row 1.
			if(_reportheader != null && _reportheader.Length > 0)
			{
				sheet.CreateRow(rowIndex++).CreateCell(0).SetCellValue(_reportheader);
			}
			if(this.RootTable != null)
			{
				System.Collections.ArrayList columns = new System.Collections.ArrayList();
				// Only visible columns are exported, and their index in this list becomes the
				// Excel column index.
				foreach(GridEXColumn column in this.RootTable.Columns)
				{
					if(column.Visible)
					{
						columns.Add(column);
					}
				}
				IRow header = sheet.CreateRow(rowIndex++);
				for(int i = 0; i < columns.Count; i++)
				{
					GridEXColumn column = (GridEXColumn)columns[i];
					header.CreateCell(i).SetCellValue(column.Caption != null && column.Caption.Length > 0 ? column.Caption : column.Key);
				}
				for(int r = 0; r < this.RowCount; r++)
				{
					GridEXRow gridRow = this.GetRow(r);
					IRow row = sheet.CreateRow(rowIndex++);
					for(int i = 0; i < columns.Count; i++)
					{
						GridEXCell cell = gridRow.Cells[((GridEXColumn)columns[i]).Key];
						object value = cell.Value;
						ICell excelCell = row.CreateCell(i);
						// Numeric values are written as numbers; everything else, including null,
						// DateTime and bool, is written as the cell's display text.
						if(value is int || value is long || value is short || value is decimal || value is double || value is float)
						{
							excelCell.SetCellValue(Convert.ToDouble(value));
						}
						else
						{
							excelCell.SetCellValue(cell.Text);
						}
					}
				}
			}
			// FileMode.Create overwrites an existing file, and the file is opened only after every
			// row is built.
			using(FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
			{
				workbook.Write(fs);
			}
		}

		/// <summary>
		/// 按标题和内容重新调整列宽
		/// </summary>
		public void ReAutoSize()
		{
			if(this.RootTable == null)
			{
				return;
			}
			using(Graphics g = this.CreateGraphics())
			{
				foreach(GridEXColumn column in this.RootTable.Columns)
				{
					if(!column.Visible)
					{
						continue;
					}
					string caption = column.Caption != null && column.Caption.Length > 0 ? column.Caption : column.Key;
					int width = TextRenderer.MeasureText(g, caption, this.Font).Width;
					for(int r = 0; r < this.RowCount; r++)
					{
						string text = this.GetRow(r).Cells[column.Key].Text;
						width = Math.Max(width, TextRenderer.MeasureText(g, text == null ? "" : text, this.Font).Width);
					}
					// The width starts at the caption width and grows to the widest cell text,
					// then adds 16 and caps at 400: a widest text of 120 gives 136, and one of 450
					// gives 400.
					column.Width = Math.Min(width + 16, 400);
				}
			}
		}
		#endregion

		#region 私有函数
		protected override void OnRowDoubleClick(RowActionEventArgs e)
		{
			base.OnRowDoubleClick(e);
			// Only Record rows raise the event; a null row or any other RowType is ignored.
			if(FireItemDoubleClick != null && e.Row != null && e.Row.RowType == RowType.Record)
			{
				FireItemDoubleClick(e.Row.Position);
			}
		}

		private void view_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			DataGridView view = (DataGridView)sender;
			// Numbers are drawn only when IsShowOrder is on, row headers are visible and the row
			// is not the new-row placeholder.
			if(!_bShowOrder || !view.RowHeadersVisible || view.Rows[e.RowIndex].IsNewRow)
			{
				return;
			}
			// Numbers are one-based and right-aligned in the header cell, so row index 0 shows 1.
			Rectangle rc = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, view.RowHeadersWidth, e.RowBounds.Height);
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.Font, rc, this.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
		}

		private void ApplyFilter()
		{
			DataView dv = this.DataSource as DataView;
			if(dv == null && this.DataSource is DataTable)
			{
				dv = ((DataTable)this.DataSource).DefaultView;
			}
			// RowFilter is assigned only for a non-empty filter, so an empty FilterText leaves
			// RowFilter unchanged.
			if(dv != null && _filtertext.Length > 0)
			{
				dv.RowFilter = _filtertext;
			}
		}
		#endregion
	}
}
