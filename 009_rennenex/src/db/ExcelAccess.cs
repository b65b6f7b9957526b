/*
 * Reads Excel workbooks through NPOI and answers a small SELECT dialect over their sheets.
 * QueryDataView parses the statement with reSelect, and ReadSheet loads the whole sheet as string
 * columns. The WHERE part then becomes a DataView row filter, and the listed columns are copied
 * out. Every read reopens the file at filePath, which FilePath or ValidateExcelFile sets; writing
 * always throws.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using rennenex.report;

namespace rennenex.db
{
	/// <summary>
	/// Excel 文件的访问（NPOI）。每个工作表是一张表，表名为"工作表名$"，第一行是列名。
	/// 查询支持 select 列,... from [表] [where 条件]（条件按 DataView.RowFilter 的写法）。
	/// </summary>
	public class ExcelAccess : IExcelAccess
	{
		private string filePath;
		private string connectionString;

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
			}
		}

		public string FilePath
		{
			set
			{
				filePath = value;
				// Setting the path also builds a connection string, but setting ConnectionString
				// directly does not change the path.
				connectionString = "Data Source=" + value;
			}
		}

		private IWorkbook OpenWorkbook(string path)
		{
			// FileShare.ReadWrite lets a file that is still open in another program be read. The
			// stream is closed when the method returns.
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return WorkbookFactory.Create(fs);
			}
		}

		public void ValidateExcelFile(string filepath)
		{
			if (filepath == null || !File.Exists(filepath))
			{
				throw new FileNotFoundException("Excel 文件不存在", filepath);
			}
			IWorkbook wb = OpenWorkbook(filepath);
			if (wb.NumberOfSheets == 0)
			{
				throw new InvalidDataException("Excel 文件中没有工作表：" + filepath);
			}
			// Only a file that opens and has at least one sheet becomes the current path; the
			// connection string is left as it was.
			filePath = filepath;
		}

		private static string SheetName(string strTable)
		{
			// Example: "[Sheet1$]" becomes "Sheet1", undoing the "$" that QueryTables appends.
			string name = strTable.Trim().Trim('[', ']', '`', '\'').Trim();
			if (name.EndsWith("$"))
			{
				name = name.Substring(0, name.Length - 1);
			}
			return name;
		}

		private static string CellText(ICell cell)
		{
			if (cell == null)
			{
				return "";
			}
			// Formulas are read through their cached result and are not recalculated.
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch (type)
			{
				case CellType.Numeric:
					if (DateUtil.IsCellDateFormatted(cell))
					{
						DateTime d = cell.DateCellValue ?? DateTime.MinValue;
						// A midnight value prints as a date alone, other values with the time.
						// Numbers use the invariant culture, so 1.5 never prints as "1,5". Blank
						// and error cells give "".
						return d.TimeOfDay.Ticks == 0 ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
					}
					return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
				case CellType.Boolean:
					return cell.BooleanCellValue.ToString();
				case CellType.String:
					return cell.StringCellValue;
				default:
					return "";
			}
		}

		/// <summary>
		/// 读出整张工作表。
		/// </summary>
		private DataTable ReadSheet(string strTable)
		{
			IWorkbook wb = OpenWorkbook(filePath);
			ISheet sheet = wb.GetSheet(SheetName(strTable));
			if (sheet == null)
			{
				throw new ArgumentException("Excel 文件中没有工作表：" + strTable);
			}
			DataTable dt = new DataTable(strTable);
			IRow header = sheet.GetRow(sheet.FirstRowNum);
			if (header == null)
			{
				return dt;
			}
			// The header row fixes the column span. LastCellNum is one past the last cell, hence
			// the exclusive bound.
			int first = header.FirstCellNum < 0 ? 0 : header.FirstCellNum;
			int last = header.LastCellNum;
			for (int c = first; c < last; c++)
			{
				string name = CellText(header.GetCell(c)).Trim();
				if (name.Length == 0 || dt.Columns.Contains(name))
				{
					// A blank or repeated header becomes "F" plus its 1-based position, so a blank
					// third column becomes "F3".
					name = "F" + (c + 1);
				}
				dt.Columns.Add(name, typeof(string));
			}
			// Missing rows and rows whose cells are all empty are skipped, and cells outside the
			// header span are ignored.
			for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if (row == null)
				{
					continue;
				}
				DataRow dr = dt.NewRow();
				bool empty = true;
				for (int c = first; c < last; c++)
				{
					string text = CellText(row.GetCell(c));
					if (text.Length != 0)
					{
						empty = false;
						dr[c - first] = text;
					}
				}
				if (!empty)
				{
					dt.Rows.Add(dr);
				}
			}
			dt.AcceptChanges();
			return dt;
		}

		/// <summary>
		/// Captures the column list, a table name in brackets, in backticks or as one token, and an
		/// optional WHERE tail. Matching ignores case and spans lines.
		/// </summary>
		private static readonly Regex reSelect = new Regex(@"^\s*select\s+(?<cols>.+?)\s+from\s+(?<table>\[[^\]]+\]|`[^`]+`|\S+)(\s+where\s+(?<where>.+))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public DataView QueryDataView(string strSql, string strName)
		{
			Match m = reSelect.Match(strSql);
			if (!m.Success)
			{
				throw new NotSupportedException("Excel 查询只支持 select ... from [表] [where ...]：" + strSql);
			}
			DataTable dt = ReadSheet(m.Groups["table"].Value);
			DataView dv = dt.DefaultView;
			if (m.Groups["where"].Success)
			{
				// The filter uses DataView expression syntax. All columns are strings, so
				// comparisons are on text.
				dv.RowFilter = m.Groups["where"].Value;
			}
			string cols = m.Groups["cols"].Value.Trim();
			DataTable result;
			if (cols == "*")
			{
				result = dv.ToTable();
			}
			else
			{
				// Items are split on commas, so each one must be a plain column name; an unknown
				// name makes ToTable throw.
				string[] parts = cols.Split(',');
				string[] names = new string[parts.Length];
				for (int i = 0; i < parts.Length; i++)
				{
					names[i] = parts[i].Trim().Trim('[', ']', '`').Trim();
				}
				result = dv.ToTable(false, names);
			}
			result.TableName = (strName == null || strName.Length == 0) ? "Table" : strName;
			return result.DefaultView;
		}

		public void FillDataSet(DataSet ds, string strSql, string strTableName)
		{
			// The table comes from ToTable and belongs to no DataSet, so it can be added.
			ds.Tables.Add(QueryDataView(strSql, strTableName).Table);
		}

		public object[] QueryOneRecord(string strSql)
		{
			DataView dv = QueryDataView(strSql, null);
			if (dv.Count == 0)
			{
				return null;
			}
			// Returns the values of the first row left by the filter, or null when no row is left.
			return dv[0].Row.ItemArray;
		}

		public void ExecNonQuery(string strSql)
		{
			throw new NotSupportedException("Excel 文件只能读取：" + strSql);
		}

		/// <summary>
		/// 工作表的列定义，每列一行（ColumnName、DataType）。
		/// </summary>
		public DataView QueryFieldDataView(string strTable)
		{
			// Reads the whole sheet to get its header; every DataType is string.
			DataTable data = ReadSheet(strTable);
			DataTable dt = new DataTable(strTable);
			dt.Columns.Add("ColumnName", typeof(string));
			dt.Columns.Add("DataType", typeof(Type));
			foreach (DataColumn col in data.Columns)
			{
				dt.Rows.Add(new object[]{col.ColumnName, col.DataType});
			}
			return dt.DefaultView;
		}

		/// <summary>
		/// 文件中的工作表（TABLE_CATALOG、TABLE_SCHEMA、TABLE_NAME、TABLE_TYPE），表名为"工作表名$"。
		/// </summary>
		public DataView QueryTables()
		{
			IWorkbook wb = OpenWorkbook(filePath);
			DataTable dt = new DataTable("Tables");
			dt.Columns.Add("TABLE_CATALOG", typeof(string));
			dt.Columns.Add("TABLE_SCHEMA", typeof(string));
			dt.Columns.Add("TABLE_NAME", typeof(string));
			dt.Columns.Add("TABLE_TYPE", typeof(string));
			for (int i = 0; i < wb.NumberOfSheets; i++)
			{
				dt.Rows.Add(new object[]{null, null, wb.GetSheetName(i) + "$", "TABLE"});
			}
			return dt.DefaultView;
		}
	}
}
