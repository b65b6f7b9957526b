/*
 * Moves data between Excel workbooks and database tables. Import reads all of sheet TableName in
 * FileName and keeps the map rows whose Excel column exists and whose database column is
 * non-empty. It then inserts or updates one DBTableName row per sheet row inside one transaction;
 * InsertFromExcel and UpdateFromExcel choose the mode. ExportToExcel writes DataSource to a new
 * workbook. Errors pass through ProcessException, which stores the message in ErrMsg and raises
 * FireBusinessError, and the constructor subscribes a handler that logs it.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using rennenex.business.bi;
using rennenex.db;
using rennenex.report;

namespace rennenex.business.bo
{
	/// <summary>
	/// Excel 导入导出：把 Excel 工作表（FileName、TableName）的行按列对应表导入数据库表 DBTableName，
	/// 或把 DataSource 导出到 Excel 文件 FileName。
	/// 列对应表的第 1 列是 Excel 列名，第 2 列是数据库列名（空的不导入），第 3 列是数据类型。
	/// </summary>
	public class ImportExportBO : ImportExportBI
	{
		private string fileName;
		private string tableName;
		private string keyField;
		private string dbTableName;
		private string errMsg;
		private ArrayList exportColumns;
		private DataView dataSource;
		/// <summary>
		/// Each entry is {column name, data type, value}. Entries stay until the next Import, which
		/// clears them whether it succeeds or fails.
		/// </summary>
		private ArrayList fixColumns = new ArrayList();

		public ImportExportBO()
		{
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		public event BusinessErrorEventHandler FireBusinessError
		{
			add
			{
				m_BusinessErrorEventHandler += value;
			}
			remove
			{
				m_BusinessErrorEventHandler -= value;
			}
		}

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			errMsg = strErrMsg;
			// Invokes every subscribed handler, including the logging one attached in the
			// constructor.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
			}
		}

		public ArrayList ExportColumns
		{
			get
			{
				return exportColumns;
			}
			set
			{
				exportColumns = value;
			}
		}

		public string KeyField
		{
			get
			{
				return keyField;
			}
			set
			{
				keyField = value;
			}
		}

		public string ErrMsg
		{
			get
			{
				return errMsg;
			}
		}

		public DataView DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				dataSource = value;
			}
		}

		public string DBTableName
		{
			get
			{
				return dbTableName;
			}
			set
			{
				dbTableName = value;
			}
		}

		/// <summary>
		/// Excel 工作表的列（ColumnName、DataType）；读不出时为 null。
		/// </summary>
		public DataView ImportFieldDataView
		{
			get
			{
				try
				{
					return DBAccessFactory.GetExcelAccess(fileName).QueryFieldDataView(tableName);
				}
				catch (Exception ex)
				{
					ProcessException("读取Excel表单定义失败", ex.Message);
				}
				return null;
			}
		}

		/// <summary>
		/// 导入时每行都写入的固定值列。
		/// </summary>
		public void AddFixColumn(string columnname, string datatype, string fixvalue)
		{
			fixColumns.Add(new string[]{columnname, datatype, fixvalue});
		}

		private static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// Unlike a plain null check, an empty string also becomes DBNull here, so blank Excel
			// cells are stored as NULL.
			p.Value = (value == null || value.ToString().Length == 0) ? DBNull.Value : value;
			return p;
		}

		private bool Import(DataView fieldMap, bool bUpdate)
		{
			bool bReturn = false;
			try
			{
				DataView excel = DBAccessFactory.GetExcelAccess(fileName).QueryDataView("select * from [" + tableName + "]", tableName);
				ArrayList excelCols = new ArrayList();
				ArrayList dbCols = new ArrayList();
				for (int i = 0; i < fieldMap.Count; i++)
				{
					string dbcol = fieldMap[i][1] == null ? "" : fieldMap[i][1].ToString().Trim();
					// Map rows that name a column the sheet lacks are skipped silently and do not
					// fail the import.
					if (dbcol.Length != 0 && excel.Table.Columns.Contains(fieldMap[i][0].ToString()))
					{
						excelCols.Add(fieldMap[i][0].ToString());
						dbCols.Add(dbcol);
					}
				}
				// keyIndex is the key's position among the mapped columns. It is also the key's
				// parameter number, because parameters are numbered in the same order.
				int keyIndex = keyField == null ? -1 : dbCols.IndexOf(keyField);
				if (bUpdate && keyIndex < 0)
				{
					// Update mode needs the key among the mapped columns to build its WHERE
					// clause.
					throw new BusinessException("导入更新必须对应关键字段" + keyField);
				}
				IDBAccess db = DBAccessFactory.GetDBAccess();
				db.BeginTransaction();
				try
				{
					for (int r = 0; r < excel.Count; r++)
					{
						ArrayList names = new ArrayList();
						ArrayList parameters = new ArrayList();
						for (int c = 0; c < dbCols.Count; c++)
						{
							names.Add(dbCols[c]);
							// Parameters are named by position, so the c-th column is always
							// @p{c}.
							parameters.Add(CreateParameter("@p" + parameters.Count, excel[r][(string)excelCols[c]]));
						}
						foreach (string[] fix in fixColumns)
						{
							// A fixed column that is also mapped from Excel is skipped, so the
							// sheet value wins.
							if (!dbCols.Contains(fix[0]))
							{
								names.Add(fix[0]);
								parameters.Add(CreateParameter("@p" + parameters.Count, fix[2]));
							}
						}
						string strSQL;
						if (bUpdate)
						{
							strSQL = "UPDATE " + dbTableName + " SET ";
							for (int c = 0; c < names.Count; c++)
							{
								strSQL += (c == 0 ? "" : ",") + names[c] + "=@p" + c;
							}
							// Example: mapping 姓名→name and 工号→empno with KeyField empno gives
							// UPDATE t SET name=@p0,empno=@p1 WHERE empno=@p1. Any fixed columns
							// are appended to the SET list.
							strSQL += " WHERE " + keyField + "=@p" + keyIndex;
						}
						else
						{
							// On insert, a key field that is not mapped from Excel gets a new id
							// from GetNewId and is appended as the last column.
							if (keyField != null && keyField.Length != 0 && keyIndex < 0)
							{
								names.Add(keyField);
								parameters.Add(CreateParameter("@p" + parameters.Count, db.GetNewId(dbTableName)));
							}
							string values = "";
							for (int c = 0; c < names.Count; c++)
							{
								values += (c == 0 ? "" : ",") + "@p" + c;
							}
							strSQL = "INSERT INTO " + dbTableName + "(" + String.Join(",", (string[])names.ToArray(typeof(string))) + ") VALUES(" + values + ")";
						}
						db.ExecNonQuery(strSQL, (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
					}
					// The commit happens only after every row has succeeded. Any failing row rolls
					// back the whole sheet and is rethrown to the outer handler.
					db.EndTransaction(true);
				}
				catch
				{
					db.EndTransaction(false);
					throw;
				}
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException(bUpdate ? "导入更新失败" : "导入新增失败", ex.Message);
			}
			fixColumns.Clear();
			return bReturn;
		}

		public bool InsertFromExcel(DataView fieldMap)
		{
			return Import(fieldMap, false);
		}

		public bool UpdateFromExcel(DataView fieldMap)
		{
			return Import(fieldMap, true);
		}

		/// <summary>
		/// 把 DataSource 的 ExportColumns 列（未设置时为全部列，标题用列的 Caption）写入 Excel 文件 FileName。
		/// </summary>
		public bool ExportToExcel()
		{
			try
			{
				// The extension picks the format: .xlsx gives an XSSF workbook, and anything else
				// gives the older HSSF .xls format.
				IWorkbook wb = fileName.ToLower().EndsWith(".xlsx") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
				// A trailing $ is trimmed, so an Excel table name like Sheet1$ becomes the sheet
				// name Sheet1. With no TableName the sheet is named Sheet1.
				ISheet sheet = wb.CreateSheet(tableName == null || tableName.Length == 0 ? "Sheet1" : tableName.TrimEnd('$'));
				ArrayList cols = new ArrayList();
				if (exportColumns != null && exportColumns.Count != 0)
				{
					foreach (object o in exportColumns)
					{
						cols.Add(o.ToString());
					}
				}
				else
				{
					foreach (DataColumn dc in dataSource.Table.Columns)
					{
						cols.Add(dc.ColumnName);
					}
				}
				IRow header = sheet.CreateRow(0);
				for (int c = 0; c < cols.Count; c++)
				{
					// Header text is each column's Caption, which in ADO.NET falls back to the
					// column name when no caption is set.
					header.CreateCell(c).SetCellValue(dataSource.Table.Columns[(string)cols[c]].Caption);
				}
				// Rows follow the DataView, so its sort and filter decide which rows are written
				// and in what order. Data starts on row 1, below the header.
				for (int r = 0; r < dataSource.Count; r++)
				{
					IRow row = sheet.CreateRow(r + 1);
					for (int c = 0; c < cols.Count; c++)
					{
						object v = dataSource[r][(string)cols[c]];
						ICell cell = row.CreateCell(c);
						// Numeric values are written as numbers so Excel can calculate with them.
						// Everything else, dates included, is written as text, and NULL becomes an
						// empty cell.
						if (v is int || v is long || v is decimal || v is double || v is float || v is short)
						{
							cell.SetCellValue(Convert.ToDouble(v));
						}
						else
						{
							cell.SetCellValue(v == DBNull.Value ? "" : v.ToString());
						}
					}
				}
				// FileMode.Create replaces an existing file.
				using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				{
					wb.Write(fs);
				}
				return true;
			}
			catch (Exception ex)
			{
				ProcessException("导出Excel失败", ex.Message);
			}
			return false;
		}
	}
}
