/*
 * Maps one u_activity row onto five string fields and runs its SQL through
 * DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete work on the fields, using
 * ACTIVITYID as the key. UpdateRows and InsertRows push a DataView's rows through SaveRow inside
 * one transaction. Errors are caught and passed to ProcessException, which raises
 * FireBusinessError and so logs them; the method then returns null, false or -1 instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultActivityBO：流程活动（表 u_activity）的增删改查。
	/// </summary>
	public class DefaultActivityBO : DefaultActivityBI
	{
		/// <summary>
		/// Null means "not set": Update leaves such a column out of SET, and Insert leaves it out
		/// of the column list.
		/// </summary>
		private string activityid;
		private string flowid;
		private string activityname;
		private string description;
		private string isaction;

		/// <summary>
		/// A one-shot key override read by NewID, cleared once it is used.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so query results get Chinese captions unless the caller switches this
		/// off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "u_activity";
		protected static readonly string[] Columns = {"activityid","flowid","activityname","description","isaction"};

		public DefaultActivityBO()
		{
			// Subscribing here means every reported error is written to the log, in addition to
			// any handlers callers add.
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
			// The args take the message first and the operation second. Handlers run before the
			// failing method returns its failure value.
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
			// A null value becomes DBNull.Value, so the parameter binds as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string ACTIVITYID
		{
			set
			{
				activityid = value;
			}
			get
			{
				return activityid;
			}
		}

		public string FLOWID
		{
			set
			{
				flowid = value;
			}
			get
			{
				return flowid;
			}
		}

		public string ACTIVITYNAME
		{
			set
			{
				activityname = value;
			}
			get
			{
				return activityname;
			}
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

		public string ISACTION
		{
			set
			{
				isaction = value;
			}
			get
			{
				return isaction;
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
		/// Shares its field with ACTIVITYID. UpdateRows sets the key through this property before
		/// calling Delete.
		/// </summary>
		public string IDValue
		{
			set
			{
				activityid = value;
			}
			get
			{
				return activityid;
			}
		}

		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			// An override set through the setter is returned once and then cleared; otherwise
			// GetNewId(STRTABLE) is asked on every read. For example, after NewID = "A7", the
			// first read gives "A7" and the second a new id from the database.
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
			// Each column is checked first because a view may hold only some of these columns; any
			// missing column is skipped.
			if (dv.Table.Columns["activityid"] != null) dv.Table.Columns["activityid"].Caption = "动作编号";
			if (dv.Table.Columns["flowid"] != null) dv.Table.Columns["flowid"].Caption = "流程编号";
			if (dv.Table.Columns["activityname"] != null) dv.Table.Columns["activityname"].Caption = "动作名称";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["isaction"] != null) dv.Table.Columns["isaction"].Caption = "是否执行";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			// A null or empty strWhere returns every row; otherwise the text is appended after
			// WHERE as given. Returns null on failure, and captions are set only on success.
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT activityid,flowid,activityname,description,isaction FROM u_activity";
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
			// Loads the row keyed by ACTIVITYID into all five fields. DBNull becomes an empty
			// string, so a later Update writes every column. Returns false when no row comes back
			// or the query fails.
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT activityid,flowid,activityname,description,isaction FROM u_activity WHERE activityid=@id";
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", ACTIVITYID)});
				if (rObj != null)
				{
					ACTIVITYID = rObj[0].ToString();
					FLOWID = rObj[1].ToString();
					ACTIVITYNAME = rObj[2].ToString();
					DESCRIPTION = rObj[3].ToString();
					ISACTION = rObj[4].ToString();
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
			// A null or empty strWhere counts all rows. A result of -1 means a failure or no
			// result, which is distinct from a real count of 0.
			try
			{
				string strSQL = "SELECT COUNT(*) FROM u_activity";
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
			// A null or empty key sends nothing and returns false. The fields stay as they are
			// after a delete.
			if (ACTIVITYID != null && ACTIVITYID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_activity WHERE activityid=@id", new IDataParameter[]{CreateParameter("@id", ACTIVITYID)});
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
				// A null or empty strWhere deletes every row in u_activity.
				string strSQL = "DELETE FROM u_activity";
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
			// A blank key is treated as a new row, so the call goes to Insert.
			if (ACTIVITYID == null || ACTIVITYID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null fields enter SET, and an empty string is still written. With only
			// FLOWID = "F1" set, this gives "UPDATE u_activity SET flowid=@flowid WHERE
			// activityid=@id".
			if (FLOWID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "flowid=@flowid";
				parameters.Add(CreateParameter("@flowid", FLOWID));
			}
			if (ACTIVITYNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "activityname=@activityname";
				parameters.Add(CreateParameter("@activityname", ACTIVITYNAME));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (ISACTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "isaction=@isaction";
				parameters.Add(CreateParameter("@isaction", ISACTION));
			}
			if (strSQL.Length == 0)
			{
				// With nothing to change, it reports success without touching the database.
				return true;
			}
			parameters.Add(CreateParameter("@id", ACTIVITYID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_activity SET " + strSQL + " WHERE activityid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Any value already in ACTIVITYID is replaced here.
				ACTIVITYID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (ACTIVITYID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "activityid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@activityid";
					parameters.Add(CreateParameter("@activityid", ACTIVITYID));
				}
				if (FLOWID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "flowid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@flowid";
					parameters.Add(CreateParameter("@flowid", FLOWID));
				}
				if (ACTIVITYNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "activityname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@activityname";
					parameters.Add(CreateParameter("@activityname", ACTIVITYNAME));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (ISACTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "isaction";
					strValues += (strValues.Length == 0 ? "" : ",") + "@isaction";
					parameters.Add(CreateParameter("@isaction", ISACTION));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_activity(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
			// Parameters are named @p plus the column's index in Columns, so names stay unique
			// when columns are skipped. For example, an update over a view holding only activityid
			// and activityname skips index 0 and sends "activityname=@p2" plus @id.
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Columns missing from the view are skipped. On update the key is skipped too,
				// because it only appears in the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "activityid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					// Blank or whitespace-only text is stored as NULL, not as an empty string.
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
			// An insert always runs. An update runs only if at least one column remains.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_activity(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["activityid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_activity SET " + strColumns + " WHERE activityid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// Inside the transaction, modified rows go first, then added, then deleted. An
				// exception from SaveRow lands in the catch, which passes false to EndTransaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull turns into an empty string here, so a null key also gets a NewID.
					if (dv[i]["activityid"].ToString().Trim().Length == 0)
					{
						dv[i]["activityid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows are read through their original values. Afterwards ACTIVITYID
					// holds the last key deleted.
					IDValue = dv[i]["activityid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Changes are accepted only after success, so a failed batch leaves its rows
				// pending for another try.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// This runs on both the success and the failure path, restoring the view to current
			// rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible through the view's current filter is inserted, whatever its
				// row state. A null or blank key is filled from NewID first.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["activityid"] == DBNull.Value || dv[i]["activityid"].ToString().Trim().Length == 0)
					{
						dv[i]["activityid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marking the rows unchanged keeps a later UpdateRows from inserting them again.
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
