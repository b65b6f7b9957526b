/*
 * Maps u_flowlog rows onto an object with eight string columns, keyed by flowlogid; flowid is an
 * ordinary column here. Retrieve, Update, Insert and Delete act on the instance fields through
 * FLOWLOGID. Update falls back to Insert when that key is blank, and Insert takes the key from the
 * one-shot NewID. QueryByCondition yields a DataView, and UpdateRows or InsertRows save that
 * view's pending rows through SaveRow under one transaction. Database failures are caught, logged
 * through FireBusinessError and Log.AddLog, and turned into false, null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultFlowlogBO：流程日志（表 u_flowlog）的增删改查。
	/// </summary>
	public class DefaultFlowlogBO : DefaultFlowlogBI
	{
		/// <summary>
		/// String column values. Null means unset and is left out by Update and Insert. After
		/// Retrieve, database NULL reads as "".
		/// </summary>
		private string activitydate;
		private string activityid;
		private string description;
		private string flowid;
		private string flowlogid;
		private string flowobjectid;
		private string statusid;
		private string userid;

		/// <summary>
		/// One-shot key override for NewID. While null, keys come from GetNewId for u_flowlog.
		/// </summary>
		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "u_flowlog";
		protected static readonly string[] Columns = {"activitydate","activityid","description","flowid","flowlogid","flowobjectid","statusid","userid"};

		public DefaultFlowlogBO()
		{
			// Puts Log.AddLog on the error event so failures reported through ProcessException are
			// logged.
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
			// The message goes first and the operation text second, matching how
			// OnFireBusinessError reads ErrMsg and OperateInfo.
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
			// Null is bound as DBNull.Value, so an unset FLOWLOGID in Retrieve searches for NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string ACTIVITYDATE
		{
			set
			{
				activitydate = value;
			}
			get
			{
				return activitydate;
			}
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

		public string FLOWLOGID
		{
			set
			{
				flowlogid = value;
			}
			get
			{
				return flowlogid;
			}
		}

		public string FLOWOBJECTID
		{
			set
			{
				flowobjectid = value;
			}
			get
			{
				return flowobjectid;
			}
		}

		public string STATUSID
		{
			set
			{
				statusid = value;
			}
			get
			{
				return statusid;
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
		/// Alias of FLOWLOGID, not FLOWID. UpdateRows sets it before each Delete, leaving the last
		/// deleted key in the instance.
		/// </summary>
		public string IDValue
		{
			set
			{
				flowlogid = value;
			}
			get
			{
				return flowlogid;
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
				// A preset value is handed out once and cleared. Every later read asks the
				// database layer for a new key.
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
			if (dv.Table.Columns["activitydate"] != null) dv.Table.Columns["activitydate"].Caption = "动作日期";
			if (dv.Table.Columns["activityid"] != null) dv.Table.Columns["activityid"].Caption = "动作编号";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["flowid"] != null) dv.Table.Columns["flowid"].Caption = "流程编号";
			if (dv.Table.Columns["flowlogid"] != null) dv.Table.Columns["flowlogid"].Caption = "流程日志编号";
			if (dv.Table.Columns["flowobjectid"] != null) dv.Table.Columns["flowobjectid"].Caption = "流程对象编号";
			if (dv.Table.Columns["statusid"] != null) dv.Table.Columns["statusid"].Caption = "状态编号";
			if (dv.Table.Columns["userid"] != null) dv.Table.Columns["userid"].Caption = "用户编号";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT activitydate,activityid,description,flowid,flowlogid,flowobjectid,statusid,userid FROM u_flowlog";
				// strWhere is appended verbatim after WHERE. Null or empty returns the whole log
				// table.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// If the query or caption step throws, the result is null.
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
				string strSQL = "SELECT activitydate,activityid,description,flowid,flowlogid,flowobjectid,statusid,userid FROM u_flowlog WHERE flowlogid=@id";
				// The lookup is by FLOWLOGID. rObj follows the SELECT order, so the key is read
				// back from index 4 and flowid from index 3.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", FLOWLOGID)});
				// No matching row returns false and leaves the fields unchanged.
				if (rObj != null)
				{
					// DBNull's ToString is "", so every field becomes non-null and a following
					// Update sends all seven non-key columns.
					ACTIVITYDATE = rObj[0].ToString();
					ACTIVITYID = rObj[1].ToString();
					DESCRIPTION = rObj[2].ToString();
					FLOWID = rObj[3].ToString();
					FLOWLOGID = rObj[4].ToString();
					FLOWOBJECTID = rObj[5].ToString();
					STATUSID = rObj[6].ToString();
					USERID = rObj[7].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM u_flowlog";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					// Convert.ToInt32 handles whatever numeric type the provider returns for
					// COUNT(*).
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			// -1 stands for a failed query or missing row, never a real count.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// An empty or null key returns false without a statement. Success does not check that
			// a row was actually removed.
			if (FLOWLOGID != null && FLOWLOGID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_flowlog WHERE flowlogid=@id", new IDataParameter[]{CreateParameter("@id", FLOWLOGID)});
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
				string strSQL = "DELETE FROM u_flowlog";
				// Without a condition every u_flowlog row is deleted.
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
			// A blank or whitespace key makes this an Insert, which assigns the key from NewID.
			if (FLOWLOGID == null || FLOWLOGID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null fields enter the SET list, and flowid is among them since it is not
			// the key. For example, STATUSID "2" and USERID "" give
			// statusid=@statusid,userid=@userid, and userid is set to an empty string.
			if (ACTIVITYDATE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "activitydate=@activitydate";
				parameters.Add(CreateParameter("@activitydate", ACTIVITYDATE));
			}
			if (ACTIVITYID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "activityid=@activityid";
				parameters.Add(CreateParameter("@activityid", ACTIVITYID));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (FLOWID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "flowid=@flowid";
				parameters.Add(CreateParameter("@flowid", FLOWID));
			}
			if (FLOWOBJECTID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "flowobjectid=@flowobjectid";
				parameters.Add(CreateParameter("@flowobjectid", FLOWOBJECTID));
			}
			if (STATUSID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "statusid=@statusid";
				parameters.Add(CreateParameter("@statusid", STATUSID));
			}
			if (USERID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "userid=@userid";
				parameters.Add(CreateParameter("@userid", USERID));
			}
			// No field set counts as success and skips the database.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is added last, after every SET parameter.
			parameters.Add(CreateParameter("@id", FLOWLOGID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_flowlog SET " + strSQL + " WHERE flowlogid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// The previous FLOWLOGID is discarded. Set NewID first to choose the key.
				FLOWLOGID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (ACTIVITYDATE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "activitydate";
					strValues += (strValues.Length == 0 ? "" : ",") + "@activitydate";
					parameters.Add(CreateParameter("@activitydate", ACTIVITYDATE));
				}
				if (ACTIVITYID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "activityid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@activityid";
					parameters.Add(CreateParameter("@activityid", ACTIVITYID));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (FLOWID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "flowid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@flowid";
					parameters.Add(CreateParameter("@flowid", FLOWID));
				}
				// The key is placed in Columns order, so it appears fifth in the INSERT column
				// list, after flowid.
				if (FLOWLOGID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "flowlogid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@flowlogid";
					parameters.Add(CreateParameter("@flowlogid", FLOWLOGID));
				}
				if (FLOWOBJECTID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "flowobjectid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@flowobjectid";
					parameters.Add(CreateParameter("@flowobjectid", FLOWOBJECTID));
				}
				if (STATUSID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "statusid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@statusid";
					parameters.Add(CreateParameter("@statusid", STATUSID));
				}
				if (USERID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "userid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@userid";
					parameters.Add(CreateParameter("@userid", USERID));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_flowlog(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Columns the view's table lacks are skipped. In update mode flowlogid is skipped
				// as well, because it only feeds the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "flowlogid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Empty or whitespace values are saved as NULL. DBNull passes through.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				// Parameter names keep the Columns index. Even when some columns are missing, the
				// names are not renumbered, so a view with only statusid and userid updates
				// statusid=@p6,userid=@p7.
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
			// No catch here: an exception propagates to UpdateRows or InsertRows, whose catch ends
			// the transaction with false.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_flowlog(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// Runs only when some non-key column matched. The WHERE key comes from the row's
				// flowlogid.
				parameters.Add(CreateParameter("@id", row["flowlogid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_flowlog SET " + strColumns + " WHERE flowlogid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// Modified rows are updated first, then added rows inserted, then deleted rows
				// removed, all inside this one transaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// ModifiedCurrent shows the edited values that SaveRow sends in the UPDATE.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull converts to "", so NULL and blank keys alike get a NewID before
					// insertion.
					if (dv[i]["flowlogid"].ToString().Trim().Length == 0)
					{
						dv[i]["flowlogid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// With the Deleted filter the view returns original values, so the deleted
					// row's key is still readable.
					IDValue = dv[i]["flowlogid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Only after a successful end are changes accepted and deleted rows dropped. After
				// a failure they remain pending.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Resets the caller's view to current rows whatever the outcome.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row visible under the view's present filter, regardless of row
				// state.
				for (int i = 0; i < dv.Count; i++)
				{
					// Each DBNull or blank key reads NewID separately, so a preset override goes
					// to the first such row only.
					if (dv[i]["flowlogid"] == DBNull.Value || dv[i]["flowlogid"].ToString().Trim().Length == 0)
					{
						dv[i]["flowlogid"] = NewID;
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
