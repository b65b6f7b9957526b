/*
 * Reads and writes rows of u_userparam the same way as the user class, keyed by userparamid while
 * userid is carried as an ordinary column. Retrieve, Update, Insert and Delete work on the row
 * named by USERPARAMID, which IDValue aliases. UpdateRows and InsertRows push a DataView's changes
 * through SaveRow within one transaction. Errors are caught and raised through FireBusinessError,
 * whose constructor-attached handler logs them, and the caller sees false, -1 or null.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultUserParamBO：用户参数（表 u_userparam）的增删改查。
	/// </summary>
	public class DefaultUserParamBO : DefaultUserParamBI
	{
		private string description;
		private string paramname;
		private string paramvalue;
		private string userid;
		private string userparamid;

		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "u_userparam";
		protected static readonly string[] Columns = {"description","paramname","paramvalue","userid","userparamid"};

		public DefaultUserParamBO()
		{
			// Connects the logging handler so every reported error reaches the log.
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
			// The args constructor takes the message first and the operation text second.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// A null value is sent as SQL NULL.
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

		public string PARAMNAME
		{
			set
			{
				paramname = value;
			}
			get
			{
				return paramname;
			}
		}

		public string PARAMVALUE
		{
			set
			{
				paramvalue = value;
			}
			get
			{
				return paramvalue;
			}
		}

		public string USERID
		{
			set
			{
				userid = value;
			}
			get
			{
				return userid;
			}
		}

		public string USERPARAMID
		{
			set
			{
				userparamid = value;
			}
			get
			{
				return userparamid;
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

		public string IDValue
		{
			set
			{
				// IDValue writes userparamid, not userid. USERID here is just the owning user's
				// column.
				userparamid = value;
			}
			get
			{
				return userparamid;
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
				// An id set through NewID is returned once and then dropped, so the following read
				// calls GetNewId for u_userparam.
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
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT description,paramname,paramvalue,userid,userparamid FROM u_userparam";
				// The condition text is appended after WHERE exactly as given. A null or empty
				// string returns the whole table.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				// SetChineseCaption has an empty body here, so this flag changes nothing unless a
				// subclass overrides it.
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
				string strSQL = "SELECT description,paramname,paramvalue,userid,userparamid FROM u_userparam WHERE userparamid=@id";
				// A missing row leaves the properties untouched and makes the method return false.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", USERPARAMID)});
				if (rObj != null)
				{
					// NULL columns become empty strings, so a later Update rewrites every column
					// with these values.
					DESCRIPTION = rObj[0].ToString();
					PARAMNAME = rObj[1].ToString();
					PARAMVALUE = rObj[2].ToString();
					USERID = rObj[3].ToString();
					USERPARAMID = rObj[4].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM u_userparam";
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
			// -1 signals a failed query or no result row, never a real count.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A blank key skips the delete and returns false silently.
			if (USERPARAMID != null && USERPARAMID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_userparam WHERE userparamid=@id", new IDataParameter[]{CreateParameter("@id", USERPARAMID)});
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
				string strSQL = "DELETE FROM u_userparam";
				if (strWhere != null && strWhere.Length != 0)
				{
					// Without a condition the statement deletes every u_userparam row.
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
			// A blank or whitespace-only key is treated as a new record.
			if (USERPARAMID == null || USERPARAMID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Null properties stay out of SET, so their columns keep their stored values.
			// userparamid is never set, only used in WHERE.
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (PARAMNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "paramname=@paramname";
				parameters.Add(CreateParameter("@paramname", PARAMNAME));
			}
			if (PARAMVALUE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "paramvalue=@paramvalue";
				parameters.Add(CreateParameter("@paramvalue", PARAMVALUE));
			}
			if (USERID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "userid=@userid";
				parameters.Add(CreateParameter("@userid", USERID));
			}
			if (strSQL.Length == 0)
			{
				// Nothing to set returns true without touching the database.
				return true;
			}
			parameters.Add(CreateParameter("@id", USERPARAMID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_userparam SET " + strSQL + " WHERE userparamid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Overwrites any preset USERPARAMID, so a specific key must be given through
				// NewID.
				USERPARAMID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (PARAMNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "paramname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@paramname";
					parameters.Add(CreateParameter("@paramname", PARAMNAME));
				}
				if (PARAMVALUE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "paramvalue";
					strValues += (strValues.Length == 0 ? "" : ",") + "@paramvalue";
					parameters.Add(CreateParameter("@paramvalue", PARAMVALUE));
				}
				if (USERID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userid";
					parameters.Add(CreateParameter("@userid", USERID));
				}
				// The key is added last, matching its place in Columns.
				if (USERPARAMID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userparamid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userparamid";
					parameters.Add(CreateParameter("@userparamid", USERPARAMID));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_userparam(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "userparamid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Empty or whitespace-only cells become NULL in the database.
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
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_userparam(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// The WHERE key is taken from the row's userparamid cell, after the @p parameters.
				parameters.Add(CreateParameter("@id", row["userparamid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_userparam SET " + strColumns + " WHERE userparamid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Saves modified, then added, then deleted rows, all in one transaction.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// An added row with a blank key gets NewID written into it before it is saved.
					if (dv[i]["userparamid"].ToString().Trim().Length == 0)
					{
						dv[i]["userparamid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows expose their original values. Each delete resets IDValue, and
					// so USERPARAMID, on this object.
					IDValue = dv[i]["userparamid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Clearing row states after the commit stops the same rows from being saved again.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				// On failure the transaction ends with false and the row states stay as they were.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Returns the view to current rows whether or not the save succeeded.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					// Fills a missing key, whether NULL or blank, before the insert.
					if (dv[i]["userparamid"] == DBNull.Value || dv[i]["userparamid"].ToString().Trim().Length == 0)
					{
						dv[i]["userparamid"] = NewID;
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
