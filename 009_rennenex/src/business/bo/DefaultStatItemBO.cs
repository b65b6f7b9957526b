/*
 * Reads and writes rows of s_statitem, the statistic item table with a statitemid key and eight
 * other text columns. Single-record work uses the object's nine string properties, and UpdateRows
 * and InsertRows write a DataView's pending rows through SaveRow in one transaction. All access
 * goes through DBAccessFactory.GetDBAccess(). Exceptions are caught, raised through
 * ProcessException to the FireBusinessError handlers (a Log writer by default), and returned as
 * false, null or -1. NewID gives out a caller-chosen key once and otherwise a new id from the
 * access layer for this table.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultStatItemBO：统计项目（表 s_statitem）的增删改查。
	/// </summary>
	public class DefaultStatItemBO : DefaultStatItemBI
	{
		/// <summary>
		/// Record state, all kept as strings, including isgroup and isnumber. Null means "not set"
		/// and is left out of Insert and Update. Retrieve turns a database NULL into an empty
		/// string.
		/// </summary>
		private string description;
		private string fieldname;
		private string isgroup;
		private string isnumber;
		private string statitemid;
		private string statitemname;
		private string statname;
		private string statsql;
		private string tablename;

		/// <summary>
		/// One-shot key for the next insert, cleared when NewID is read.
		/// </summary>
		private string newid = null;
		private bool bChinese = true;
		/// <summary>
		/// Table name, passed to QueryDataView and GetNewId.
		/// </summary>
		protected const string STRTABLE = "s_statitem";
		protected static readonly string[] Columns = {"description","fieldname","isgroup","isnumber","statitemid","statitemname","statname","statsql","tablename"};

		public DefaultStatItemBO()
		{
			// Attaches the logging handler so that error reports reach Log without any outside
			// subscriber.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		/// <summary>
		/// Custom accessors store the delegate in a field that ProcessException invokes directly.
		/// </summary>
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
			// Single reporting point for every caught exception in this class, raised
			// synchronously with message and operation label.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		/// <summary>
		/// Creates a provider parameter through the shared access object and turns a C# null into
		/// DBNull.Value, so the column is set to NULL.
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

		public string FIELDNAME
		{
			set
			{
				fieldname = value;
			}
			get
			{
				return fieldname;
			}
		}

		public string ISGROUP
		{
			set
			{
				isgroup = value;
			}
			get
			{
				return isgroup;
			}
		}

		public string ISNUMBER
		{
			set
			{
				isnumber = value;
			}
			get
			{
				return isnumber;
			}
		}

		public string STATITEMID
		{
			set
			{
				statitemid = value;
			}
			get
			{
				return statitemid;
			}
		}

		public string STATITEMNAME
		{
			set
			{
				statitemname = value;
			}
			get
			{
				return statitemname;
			}
		}

		public string STATNAME
		{
			set
			{
				statname = value;
			}
			get
			{
				return statname;
			}
		}

		public string STATSQL
		{
			set
			{
				statsql = value;
			}
			get
			{
				return statsql;
			}
		}

		public string TABLENAME
		{
			set
			{
				tablename = value;
			}
			get
			{
				return tablename;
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
		/// Another name for STATITEMID; UpdateRows sets it before each Delete.
		/// </summary>
		public string IDValue
		{
			set
			{
				statitemid = value;
			}
			get
			{
				return statitemid;
			}
		}

		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
				// A preset key is returned once and then cleared. For example, NewID = "S1" makes
				// the next read return "S1" and the read after it call GetNewId("s_statitem").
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
			// Captions are set only for columns present in the table; statname and tablename keep
			// their default captions.
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["fieldname"] != null) dv.Table.Columns["fieldname"].Caption = "字段名";
			if (dv.Table.Columns["isgroup"] != null) dv.Table.Columns["isgroup"].Caption = "是否分组";
			if (dv.Table.Columns["isnumber"] != null) dv.Table.Columns["isnumber"].Caption = "是否数字";
			if (dv.Table.Columns["statitemid"] != null) dv.Table.Columns["statitemid"].Caption = "统计项目编号";
			if (dv.Table.Columns["statitemname"] != null) dv.Table.Columns["statitemname"].Caption = "统计项目名称";
			if (dv.Table.Columns["statsql"] != null) dv.Table.Columns["statsql"].Caption = "sql脚本";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT description,fieldname,isgroup,isnumber,statitemid,statitemname,statname,statsql,tablename FROM s_statitem";
				// Null or empty means the whole table. Any other text follows WHERE exactly as
				// given.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				// Changes only display captions; the column names used by SaveRow are untouched.
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			// Null if the query threw.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT description,fieldname,isgroup,isnumber,statitemid,statitemname,statname,statsql,tablename FROM s_statitem WHERE statitemid=@id";
				// Uses the current STATITEMID as the key, and fields change only when a row comes
				// back.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", STATITEMID)});
				if (rObj != null)
				{
					// Each index matches the SELECT list. For example, rObj[4] is statitemid and
					// rObj[7] is statsql, so the two lists must change together.
					DESCRIPTION = rObj[0].ToString();
					FIELDNAME = rObj[1].ToString();
					ISGROUP = rObj[2].ToString();
					ISNUMBER = rObj[3].ToString();
					STATITEMID = rObj[4].ToString();
					STATITEMNAME = rObj[5].ToString();
					STATNAME = rObj[6].ToString();
					STATSQL = rObj[7].ToString();
					TABLENAME = rObj[8].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_statitem";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// The condition is part of the SQL text, so no parameters are sent.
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
			// -1 signals failure or no result row, distinct from a real count of 0.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// No key means no database call and a false result. A whitespace-only key still passes
			// this check.
			if (STATITEMID != null && STATITEMID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_statitem WHERE statitemid=@id", new IDataParameter[]{CreateParameter("@id", STATITEMID)});
					bReturn = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bReturn;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				// Without a condition the statement has no WHERE and deletes every statistic item.
				string strSQL = "DELETE FROM s_statitem";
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
			// A blank or whitespace key turns Update into Insert, which assigns a key from NewID.
			if (STATITEMID == null || STATITEMID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one SET item. For example, only STATSQL = "x" set gives
			// UPDATE s_statitem SET statsql=@statsql WHERE statitemid=@id. Empty strings left by
			// Retrieve are not null, so they are written back as empty strings.
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (FIELDNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "fieldname=@fieldname";
				parameters.Add(CreateParameter("@fieldname", FIELDNAME));
			}
			if (ISGROUP != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "isgroup=@isgroup";
				parameters.Add(CreateParameter("@isgroup", ISGROUP));
			}
			if (ISNUMBER != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "isnumber=@isnumber";
				parameters.Add(CreateParameter("@isnumber", ISNUMBER));
			}
			if (STATITEMNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "statitemname=@statitemname";
				parameters.Add(CreateParameter("@statitemname", STATITEMNAME));
			}
			if (STATNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "statname=@statname";
				parameters.Add(CreateParameter("@statname", STATNAME));
			}
			if (STATSQL != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "statsql=@statsql";
				parameters.Add(CreateParameter("@statsql", STATSQL));
			}
			if (TABLENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "tablename=@tablename";
				parameters.Add(CreateParameter("@tablename", TABLENAME));
			}
			// With nothing set, no statement runs and the result is true.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is appended last, after all SET parameters.
			parameters.Add(CreateParameter("@id", STATITEMID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_statitem SET " + strSQL + " WHERE statitemid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Replaces any key already in STATITEMID, so a key set there beforehand is not
				// used.
				STATITEMID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// Null properties are omitted from both the column and the value lists, leaving
				// those columns to the database default. The key is listed fifth, following
				// Columns.
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (FIELDNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "fieldname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@fieldname";
					parameters.Add(CreateParameter("@fieldname", FIELDNAME));
				}
				if (ISGROUP != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "isgroup";
					strValues += (strValues.Length == 0 ? "" : ",") + "@isgroup";
					parameters.Add(CreateParameter("@isgroup", ISGROUP));
				}
				if (ISNUMBER != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "isnumber";
					strValues += (strValues.Length == 0 ? "" : ",") + "@isnumber";
					parameters.Add(CreateParameter("@isnumber", ISNUMBER));
				}
				if (STATITEMID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "statitemid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@statitemid";
					parameters.Add(CreateParameter("@statitemid", STATITEMID));
				}
				if (STATITEMNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "statitemname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@statitemname";
					parameters.Add(CreateParameter("@statitemname", STATITEMNAME));
				}
				if (STATNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "statname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@statname";
					parameters.Add(CreateParameter("@statname", STATNAME));
				}
				if (STATSQL != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "statsql";
					strValues += (strValues.Length == 0 ? "" : ",") + "@statsql";
					parameters.Add(CreateParameter("@statsql", STATSQL));
				}
				if (TABLENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "tablename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@tablename";
					parameters.Add(CreateParameter("@tablename", TABLENAME));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_statitem(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Skips columns missing from the view's table. On update it also skips statitemid,
				// which goes into WHERE instead.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "statitemid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only values are stored as NULL.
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
					// For example, an update over a view holding all nine columns gives
					// description=@p0,...,isnumber=@p3,statitemname=@p5,...,tablename=@p8, with
					// @p4 never used.
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				// Parameters are added in the same order as their placeholders appear in the SQL.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// No exception is caught here; it reaches the calling method, whose catch ends the
			// transaction with a rollback.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_statitem(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// Runs only when at least one column was added; the row's current statitemid picks
				// the record.
				parameters.Add(CreateParameter("@id", row["statitemid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_statitem SET " + strColumns + " WHERE statitemid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// Updates, inserts and deletes share one transaction, committed only if no pass
				// throws.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Modified rows are updated, matched by their current statitemid.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull prints as "", so a null key is also replaced, and a preset NewID goes
					// to the first such row only. After the assignment the row is still Added, so
					// it stays in the view and i remains valid.
					if (dv[i]["statitemid"].ToString().Trim().Length == 0)
					{
						dv[i]["statitemid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// The Deleted filter shows original values. Assigning IDValue means STATITEMID
					// holds the last deleted key once the loop ends.
					IDValue = dv[i]["statitemid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Clears every row state, but only after the commit, so a second call sends
				// nothing again. After a rollback the changes stay pending.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Resets the filter to current rows on success and on failure.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view shows under its present filter, whatever its row
				// state.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["statitemid"] == DBNull.Value || dv[i]["statitemid"].ToString().Trim().Length == 0)
					{
						dv[i]["statitemid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Runs only after the commit; a failure leaves the row states unchanged.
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
