/*
 * Maps one s_reportmodule record onto four string properties and writes edited DataView rows of
 * that table back to the database. Retrieve, Update, Insert and Delete act on the instance fields
 * and are keyed by the report module ID. QueryByCondition, GetCountByCondition and
 * DeleteByCondition instead take a raw WHERE fragment. Batch writes from UpdateRows and InsertRows
 * go through SaveRow inside one transaction. Failures caught in the try blocks become a false,
 * null or -1 result and are passed to ProcessException, which raises FireBusinessError; the
 * constructor subscribes the logging handler to that event. New keys come from NewID, which is
 * either a one-shot value set by the caller or one generated for the table.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultReportModuleBO：报表模块（表 s_reportmodule）的增删改查。
	/// </summary>
	public class DefaultReportModuleBO : DefaultReportModuleBI
	{
		/// <summary>
		/// These fields hold one record. A null field is left out of Update and Insert, while an
		/// empty string is written as an empty value.
		/// </summary>
		private string description;
		private string modulename;
		private string reportmoduleid;
		private string reportmodulename;

		/// <summary>
		/// One-shot key assigned through NewID; it is cleared again the first time NewID is read.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so QueryByCondition applies the Chinese captions unless the caller
		/// turns them off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "s_reportmodule";
		protected static readonly string[] Columns = {"description","modulename","reportmoduleid","reportmodulename"};

		public DefaultReportModuleBO()
		{
			// Subscribing here gives ProcessException at least the logging handler to invoke, as
			// long as no caller removes it.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Backing delegate for FireBusinessError; the explicit add and remove accessors let
		/// ProcessException invoke it directly.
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
		/// Raises FireBusinessError with the operation text and the exception message; the catch
		/// blocks below call this instead of rethrowing.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// <summary>
		/// Default subscriber: it joins the operation text and the message with a full-width colon
		/// and hands the result to Log.AddLog.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		/// <summary>
		/// A null value is stored as DBNull.Value, so the database receives NULL instead of an
		/// unset parameter.
		/// </summary>
		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string DESCRIPTION
		{
			set
			{
				description = value;
			}
			get
			{
				return description;
			}
		}

		public string MODULENAME
		{
			set
			{
				modulename = value;
			}
			get
			{
				return modulename;
			}
		}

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

		public string REPORTMODULENAME
		{
			set
			{
				reportmodulename = value;
			}
			get
			{
				return reportmodulename;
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
		/// Alias for the same field as REPORTMODULEID. UpdateRows sets it before each Delete, so
		/// after a batch the instance holds the last deleted key.
		/// </summary>
		public string IDValue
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

		/// <summary>
		/// Reading NewID consumes it: a value set by the caller is returned once and the field is
		/// reset to null, and otherwise a key is requested from GetNewId for s_reportmodule. For
		/// example, after setting NewID to "M01" the first read gives "M01" and the next read asks
		/// the database.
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
			// Each caption is set only when the column exists, and it changes the underlying
			// DataTable, so every view of that table shows it.
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["modulename"] != null) dv.Table.Columns["modulename"].Caption = "所属模块";
			if (dv.Table.Columns["reportmoduleid"] != null) dv.Table.Columns["reportmoduleid"].Caption = "报表模块编号";
			if (dv.Table.Columns["reportmodulename"] != null) dv.Table.Columns["reportmodulename"].Caption = "报表模块名称";
		}

		/// <summary>
		/// Returns null when the query fails, after the failure has been reported through
		/// ProcessException.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT description,modulename,reportmoduleid,reportmodulename FROM s_reportmodule";
				// strWhere is appended verbatim after WHERE; a null or empty value selects every
				// row.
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
				string strSQL = "SELECT description,modulename,reportmoduleid,reportmodulename FROM s_reportmodule WHERE reportmoduleid=@id";
				// The key comes from REPORTMODULEID, which must be set beforehand. When no row
				// matches, every field keeps its value and the method returns false.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", REPORTMODULEID)});
				if (rObj != null)
				{
					// ToString turns database NULLs into empty strings, so after Retrieve no field
					// is null and a later Update writes every column.
					DESCRIPTION = rObj[0].ToString();
					MODULENAME = rObj[1].ToString();
					REPORTMODULEID = rObj[2].ToString();
					REPORTMODULENAME = rObj[3].ToString();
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
		/// Returns the row count, or -1 when the query fails or returns no record.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_reportmodule";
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
			// A null or empty key skips the database and returns false without reporting anything.
			if (REPORTMODULEID != null && REPORTMODULEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_reportmodule WHERE reportmoduleid=@id", new IDataParameter[]{CreateParameter("@id", REPORTMODULEID)});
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
		/// With a null or empty strWhere the statement has no WHERE clause and removes every row of
		/// the table.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				string strSQL = "DELETE FROM s_reportmodule";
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
			// A null or whitespace key turns the call into Insert, which assigns a fresh key.
			if (REPORTMODULEID == null || REPORTMODULEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null properties become SET clauses, and the key itself is never set. For
			// example, DESCRIPTION=null, MODULENAME="A" and REPORTMODULENAME="B" give SET
			// modulename=@modulename,reportmodulename=@reportmodulename.
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (MODULENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "modulename=@modulename";
				parameters.Add(CreateParameter("@modulename", MODULENAME));
			}
			if (REPORTMODULENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "reportmodulename=@reportmodulename";
				parameters.Add(CreateParameter("@reportmodulename", REPORTMODULENAME));
			}
			// With nothing to change, the method reports success without running a statement.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// @id is added last, after every SET parameter.
			parameters.Add(CreateParameter("@id", REPORTMODULEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_reportmodule SET " + strSQL + " WHERE reportmoduleid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Any key already held in REPORTMODULEID is replaced by NewID, so a caller picks
				// the key by presetting NewID, not REPORTMODULEID.
				REPORTMODULEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (MODULENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "modulename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@modulename";
					parameters.Add(CreateParameter("@modulename", MODULENAME));
				}
				// This is true after the NewID assignment unless NewID yielded null.
				if (REPORTMODULEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reportmoduleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reportmoduleid";
					parameters.Add(CreateParameter("@reportmoduleid", REPORTMODULEID));
				}
				if (REPORTMODULENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reportmodulename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reportmodulename";
					parameters.Add(CreateParameter("@reportmodulename", REPORTMODULENAME));
				}
				// The column list and the placeholder list grow in the same order, so the nth
				// column pairs with the nth placeholder.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_reportmodule(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
			// Exceptions are not caught here; they propagate to UpdateRows or InsertRows, which
			// roll back the transaction.
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Columns missing from the view's table are skipped. On update the key column is
				// also skipped because it only appears in the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "reportmoduleid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only values are stored as NULL, and DBNull passes through
				// unchanged.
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
					// For example, a row with all four columns gives SET
					// description=@p0,modulename=@p1,reportmodulename=@p3.
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// An update runs only when at least one non-key column exists, so a table holding just
			// the key sends nothing.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_reportmodule(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// The key is taken from the row, not from the instance field.
				parameters.Add(CreateParameter("@id", row["reportmoduleid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_reportmodule SET " + strColumns + " WHERE reportmoduleid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// All three passes share one transaction and run in this order: modified rows,
				// then added rows, then deleted rows.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// ToString on DBNull gives an empty string, so null and blank keys both
					// receive NewID. A preset NewID covers only the first such row.
					if (dv[i]["reportmoduleid"].ToString().Trim().Length == 0)
					{
						dv[i]["reportmoduleid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				// Rows under the Deleted filter expose their original values, which is why the key
				// can still be read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					IDValue = dv[i]["reportmoduleid"].ToString();
					// Delete reports its own errors through ProcessException, so a failure there
					// neither stops this loop nor reaches the catch below.
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Runs only after the commit; it marks the rows Unchanged and drops the deleted
				// ones. After a rollback the row states remain for a retry, but keys assigned
				// above stay in the added rows.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// The filter is restored on both success and failure, so the caller's view shows the
			// current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		/// <summary>
		/// Inserts every row visible under the view's current filter, whatever its row state, in
		/// one transaction, and leaves the filter unchanged.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					// Rows with a NULL or blank key are given a generated one before SaveRow
					// inserts them.
					if (dv[i]["reportmoduleid"] == DBNull.Value || dv[i]["reportmoduleid"].ToString().Trim().Length == 0)
					{
						dv[i]["reportmoduleid"] = NewID;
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
