/*
 * Maps one s_reporttemplate record onto six string properties and writes edited DataView rows of
 * that table back to the database. The single-record methods Retrieve, Update, Insert and Delete
 * use the instance fields and are keyed by the report template ID. The module ID is stored as an
 * ordinary column and is written like any other field. QueryByCondition, GetCountByCondition and
 * DeleteByCondition take a raw WHERE fragment, while UpdateRows and InsertRows pass each row
 * through SaveRow inside one transaction. Errors caught in the try blocks yield false, null or -1
 * and are reported through ProcessException, which raises FireBusinessError to the logging handler
 * attached in the constructor. Keys come from NewID, either a one-shot value set by the caller or
 * one generated for s_reporttemplate.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultReportTemplateBO：报表模板（表 s_reporttemplate）的增删改查。
	/// </summary>
	public class DefaultReportTemplateBO : DefaultReportTemplateBI
	{
		/// <summary>
		/// Per-record values. A null field is omitted from Update and Insert, while an empty string
		/// is written as an empty value.
		/// </summary>
		private string fileid;
		private string filename;
		private string reportmoduleid;
		private string reporttemplateid;
		private string reporttemplatename;
		private string templatetype;

		/// <summary>
		/// One-shot key set through NewID and reset to null on its first read.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// True by default, so query results get Chinese captions unless the caller clears it.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "s_reporttemplate";
		protected static readonly string[] Columns = {"fileid","filename","reportmoduleid","reporttemplateid","reporttemplatename","templatetype"};

		public DefaultReportTemplateBO()
		{
			// Attaching the logging handler here gives ProcessException a subscriber to invoke, as
			// long as no caller removes it.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Delegate behind the FireBusinessError accessors; ProcessException invokes it directly.
		/// </summary>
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

		/// <summary>
		/// Catch blocks below call this to raise FireBusinessError with the operation text and the
		/// exception message instead of rethrowing.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// <summary>
		/// Writes "operation：message" to Log.AddLog, using a full-width colon as the separator.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		/// <summary>
		/// Null becomes DBNull.Value, so a missing value reaches the database as NULL.
		/// </summary>
		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string FILEID
		{
			set
			{
				fileid = value;
			}
			get
			{
				return fileid;
			}
		}

		public string FILENAME
		{
			set
			{
				filename = value;
			}
			get
			{
				return filename;
			}
		}

		/// <summary>
		/// reportmoduleid is a plain data column in this table, not the key; Update includes it in
		/// SET when it is non-null.
		/// </summary>
		public string REPORTMODULEID
		{
			set
			{
				reportmoduleid = value;
			}
			get
			{
				return reportmoduleid;
			}
		}

		public string REPORTTEMPLATEID
		{
			set
			{
				reporttemplateid = value;
			}
			get
			{
				return reporttemplateid;
			}
		}

		public string REPORTTEMPLATENAME
		{
			set
			{
				reporttemplatename = value;
			}
			get
			{
				return reporttemplatename;
			}
		}

		public string TEMPLATETYPE
		{
			set
			{
				templatetype = value;
			}
			get
			{
				return templatetype;
			}
		}

		public bool IsShowChineseColumnName
		{
			set
			{
				bChinese = value;
			}
			get
			{
				return bChinese;
			}
		}

		/// <summary>
		/// Shares its field with REPORTTEMPLATEID. UpdateRows overwrites it for every deleted row,
		/// so the instance ends a batch holding the last deleted key.
		/// </summary>
		public string IDValue
		{
			set
			{
				reporttemplateid = value;
			}
			get
			{
				return reporttemplateid;
			}
		}

		/// <summary>
		/// Each read consumes a caller-set value. If NewID was set to "T07", the first read returns
		/// "T07" and clears it, and later reads call GetNewId for s_reporttemplate.
		/// </summary>
		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
				if (newid == null)
				{
					return DBAccessFactory.GetDBAccess().GetNewId(STRTABLE);
				}
				string strTemp = newid;
				newid = null;
				return strTemp;
			}
		}

		/// <summary>
		/// 查询结果的列标题用中文。
		/// </summary>
		protected virtual void SetChineseCaption(DataView dv)
		{
			// A caption is applied only when the column exists, and it is written to the shared
			// DataTable rather than to the view alone.
			if (dv.Table.Columns["fileid"] != null) dv.Table.Columns["fileid"].Caption = "文件编号";
			if (dv.Table.Columns["filename"] != null) dv.Table.Columns["filename"].Caption = "文件名";
			if (dv.Table.Columns["reportmoduleid"] != null) dv.Table.Columns["reportmoduleid"].Caption = "报表模块编号";
			if (dv.Table.Columns["reporttemplateid"] != null) dv.Table.Columns["reporttemplateid"].Caption = "报表编号";
			if (dv.Table.Columns["reporttemplatename"] != null) dv.Table.Columns["reporttemplatename"].Caption = "报表名称";
			if (dv.Table.Columns["templatetype"] != null) dv.Table.Columns["templatetype"].Caption = "报表类型";
		}

		/// <summary>
		/// Returns null on failure after calling ProcessException.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT fileid,filename,reportmoduleid,reporttemplateid,reporttemplatename,templatetype FROM s_reporttemplate";
				// strWhere is placed after WHERE exactly as given; null or empty returns the whole
				// table.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT fileid,filename,reportmoduleid,reporttemplateid,reporttemplatename,templatetype FROM s_reporttemplate WHERE reporttemplateid=@id";
				// Looks up the row whose key equals REPORTTEMPLATEID. If nothing matches, every
				// property is left as it was and false is returned.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", REPORTTEMPLATEID)});
				if (rObj != null)
				{
					// NULL columns come back as empty strings through ToString, so a record loaded
					// this way has no null fields and Update would write all five non-key columns.
					FILEID = rObj[0].ToString();
					FILENAME = rObj[1].ToString();
					REPORTMODULEID = rObj[2].ToString();
					REPORTTEMPLATEID = rObj[3].ToString();
					REPORTTEMPLATENAME = rObj[4].ToString();
					TEMPLATETYPE = rObj[5].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// The result is -1 both on error and when the query returns no record, so callers cannot
		/// tell a failure from a missing result.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_reporttemplate";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// Without a key nothing is sent and false is returned without an error report.
			if (REPORTTEMPLATEID != null && REPORTTEMPLATEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_reporttemplate WHERE reporttemplateid=@id", new IDataParameter[]{CreateParameter("@id", REPORTTEMPLATEID)});
					bReturn = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bReturn;
		}

		/// <summary>
		/// A null or empty condition produces DELETE FROM s_reporttemplate with no WHERE clause,
		/// removing every row.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				string strSQL = "DELETE FROM s_reporttemplate";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual bool Update()
		{
			// A blank key means the record is new, so the call is handed to Insert.
			if (REPORTTEMPLATEID == null || REPORTTEMPLATEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one SET clause and its parameter. For example, only
			// FILENAME="a.xls" and TEMPLATETYPE="1" give SET
			// filename=@filename,templatetype=@templatetype.
			if (FILEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "fileid=@fileid";
				parameters.Add(CreateParameter("@fileid", FILEID));
			}
			if (FILENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "filename=@filename";
				parameters.Add(CreateParameter("@filename", FILENAME));
			}
			if (REPORTMODULEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "reportmoduleid=@reportmoduleid";
				parameters.Add(CreateParameter("@reportmoduleid", REPORTMODULEID));
			}
			if (REPORTTEMPLATENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "reporttemplatename=@reporttemplatename";
				parameters.Add(CreateParameter("@reporttemplatename", REPORTTEMPLATENAME));
			}
			if (TEMPLATETYPE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "templatetype=@templatetype";
				parameters.Add(CreateParameter("@templatetype", TEMPLATETYPE));
			}
			// When every property is null there is nothing to write, and the method returns true
			// without a database call.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is appended after all SET parameters.
			parameters.Add(CreateParameter("@id", REPORTTEMPLATEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_reporttemplate SET " + strSQL + " WHERE reporttemplateid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("更新记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 新增记录，编号取 NewID（调用前可设置 NewID 指定编号）。
		/// </summary>
		public virtual bool Insert()
		{
			bool bReturn = false;
			try
			{
				// Replaces whatever key REPORTTEMPLATEID held with the NewID value; to insert
				// under a chosen key, set NewID first.
				REPORTTEMPLATEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (FILEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "fileid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@fileid";
					parameters.Add(CreateParameter("@fileid", FILEID));
				}
				if (FILENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "filename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@filename";
					parameters.Add(CreateParameter("@filename", FILENAME));
				}
				if (REPORTMODULEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reportmoduleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reportmoduleid";
					parameters.Add(CreateParameter("@reportmoduleid", REPORTMODULEID));
				}
				// Holds whenever NewID produced a non-null key.
				if (REPORTTEMPLATEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reporttemplateid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reporttemplateid";
					parameters.Add(CreateParameter("@reporttemplateid", REPORTTEMPLATEID));
				}
				if (REPORTTEMPLATENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reporttemplatename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reporttemplatename";
					parameters.Add(CreateParameter("@reporttemplatename", REPORTTEMPLATENAME));
				}
				if (TEMPLATETYPE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "templatetype";
					strValues += (strValues.Length == 0 ? "" : ",") + "@templatetype";
					parameters.Add(CreateParameter("@templatetype", TEMPLATETYPE));
				}
				// Columns and placeholders are appended together, so their positions always line
				// up.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_reporttemplate(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("插入记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 把一行（dv 中与本表同名的列）写入数据库：bInsert 为 true 时插入，否则按编号更新。
		/// </summary>
		protected void SaveRow(DataRowView row, bool bInsert)
		{
			// No try block: any exception goes back to the batch method, which then rolls the
			// transaction back.
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Skips columns the view's table lacks and, for updates, the key column, which is
				// used only in WHERE.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "reporttemplateid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Whitespace-only strings are written as NULL; DBNull stays as it is.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				if (bInsert)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i];
					strValues += (strValues.Length == 0 ? "" : ",") + "@p" + i;
				}
				else
				{
					// For a full row this yields SET
					// fileid=@p0,filename=@p1,reportmoduleid=@p2,reporttemplatename=@p4,templatetype=@p5;
					// the @p3 slot is skipped with the key.
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// For updates nothing is sent when no non-key column was found.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_reporttemplate(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// The WHERE key is read from the row itself.
				parameters.Add(CreateParameter("@id", row["reporttemplateid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_reporttemplate SET " + strColumns + " WHERE reporttemplateid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// One transaction covers the updates of modified rows, the inserts of added rows
				// and the deletes of removed rows, in that order.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// ModifiedCurrent yields the current values of edited rows.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull prints as an empty string, so rows with a NULL or blank key both get
					// NewID. Only the first of them can use a caller-set NewID, because reading
					// clears it.
					if (dv[i]["reporttemplateid"].ToString().Trim().Length == 0)
					{
						dv[i]["reporttemplateid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				// A DataRowView of a deleted row returns original values, so the key can still be
				// read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					IDValue = dv[i]["reporttemplateid"].ToString();
					// Delete catches and reports its own exceptions, so a failing delete does not
					// interrupt the loop or trigger the rollback below.
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Called only after the commit, this clears the pending changes. After a rollback
				// the rows keep their states, along with any keys assigned in the added pass.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				// Undoes all statements of the batch.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Restores the default filter whether the batch succeeded or not.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		/// <summary>
		/// Inserts every row the view currently shows, regardless of row state, inside one
		/// transaction.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					// A NULL or blank key is filled from NewID before the insert.
					if (dv[i]["reporttemplateid"] == DBNull.Value || dv[i]["reporttemplateid"].ToString().Trim().Length == 0)
					{
						dv[i]["reporttemplateid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return bReturn;
		}
	}
}
