/*
 * Reads and writes rows of the s_system table, holding one subsystem record in seven string
 * properties, including the two dates, keyed on systemid. Retrieve, Update, Insert and Delete act
 * on those properties by key. QueryByCondition, GetCountByCondition and DeleteByCondition splice
 * caller-supplied WHERE text into their SQL. UpdateRows and InsertRows write a DataView's rows
 * inside one transaction on the shared accessor, with SaveRow building each parameterised
 * statement from the Columns list. Exceptions caught in the try blocks are passed to
 * ProcessException, which raises FireBusinessError; the constructor's handler logs them, and the
 * method returns null, false or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultSystemBO：子系统（表 s_system）的增删改查。
	/// </summary>
	public class DefaultSystemBO : DefaultSystemBI
	{
		/// <summary>
		/// Null marks a field as unset, so Update and Insert leave that column out. The dates are
		/// held as strings like every other field.
		/// </summary>
		private string systemid;
		private string systemname;
		private string chinesename;
		private string description;
		private string startdate;
		private string enddate;
		private string manager;

		/// <summary>
		/// One-shot id override that is read and cleared through NewID.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so query results get captions unless a caller switches this off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "s_system";
		protected static readonly string[] Columns = {"systemid","systemname","chinesename","description","startdate","enddate","manager"};

		public DefaultSystemBO()
		{
			// Registers the logging handler, so ProcessException has a subscriber even when
			// callers add none.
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
			// Sends the exception message and operation text to all subscribers. Callers then
			// return a failure value rather than throwing.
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
			// Null properties are bound as DBNull.Value, so they are written as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string SYSTEMID
		{
			set
			{
				systemid = value;
			}
			get
			{
				return systemid;
			}
		}

		public string SYSTEMNAME
		{
			set
			{
				systemname = value;
			}
			get
			{
				return systemname;
			}
		}

		public string CHINESENAME
		{
			set
			{
				chinesename = value;
			}
			get
			{
				return chinesename;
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

		public string STARTDATE
		{
			set
			{
				startdate = value;
			}
			get
			{
				return startdate;
			}
		}

		public string ENDDATE
		{
			set
			{
				enddate = value;
			}
			get
			{
				return enddate;
			}
		}

		public string MANAGER
		{
			set
			{
				manager = value;
			}
			get
			{
				return manager;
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
				systemid = value;
			}
			get
			{
				return systemid;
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
				// Without a preset value each read generates a new id for s_system. A preset value
				// is returned once, then cleared; for example, NewID = "SYS" is used by one Insert
				// only.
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
			// Only columns present in the view's table get captions. The captions live on the
			// table, so they show in every view over it.
			if (dv.Table.Columns["systemid"] != null) dv.Table.Columns["systemid"].Caption = "系统编号";
			if (dv.Table.Columns["systemname"] != null) dv.Table.Columns["systemname"].Caption = "系统名称";
			if (dv.Table.Columns["chinesename"] != null) dv.Table.Columns["chinesename"].Caption = "中文名称";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["startdate"] != null) dv.Table.Columns["startdate"].Caption = "开始日期";
			if (dv.Table.Columns["enddate"] != null) dv.Table.Columns["enddate"].Caption = "结束日期";
			if (dv.Table.Columns["manager"] != null) dv.Table.Columns["manager"].Caption = "管理员";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT systemid,systemname,chinesename,description,startdate,enddate,manager FROM s_system";
				// The condition is concatenated verbatim after WHERE, for example "manager='x'".
				// Null or empty returns all subsystems.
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
			// Null if the query threw.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				// Set SYSTEMID (or IDValue) first; the row is looked up by that key.
				string strSQL = "SELECT systemid,systemname,chinesename,description,startdate,enddate,manager FROM s_system WHERE systemid=@id";
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", SYSTEMID)});
				// Null means no row matched. The properties keep their previous values, and the
				// method returns false.
				if (rObj != null)
				{
					// Each column goes through ToString, so DBNull becomes an empty string. For
					// non-text columns such as dates, the text is whatever that value's ToString
					// produces.
					SYSTEMID = rObj[0].ToString();
					SYSTEMNAME = rObj[1].ToString();
					CHINESENAME = rObj[2].ToString();
					DESCRIPTION = rObj[3].ToString();
					STARTDATE = rObj[4].ToString();
					ENDDATE = rObj[5].ToString();
					MANAGER = rObj[6].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM s_system";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					// The method returns -1 on failure or an empty result, so callers can tell an
					// error from a count of 0.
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
			// No DELETE runs for a null or empty id, and false is returned. True means only that
			// no exception occurred.
			if (SYSTEMID != null && SYSTEMID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_system WHERE systemid=@id", new IDataParameter[]{CreateParameter("@id", SYSTEMID)});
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
				string strSQL = "DELETE FROM s_system";
				// Omitting the condition produces DELETE FROM s_system with no WHERE clause, which
				// removes every row.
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
			// A blank id turns the update into an insert with a generated id.
			if (SYSTEMID == null || SYSTEMID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one assignment, and null ones are skipped. With
			// SYSTEMNAME and MANAGER set, the SQL is UPDATE s_system SET
			// systemname=@systemname,manager=@manager WHERE systemid=@id. An empty string does set
			// the column to empty text.
			if (SYSTEMNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "systemname=@systemname";
				parameters.Add(CreateParameter("@systemname", SYSTEMNAME));
			}
			if (CHINESENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "chinesename=@chinesename";
				parameters.Add(CreateParameter("@chinesename", CHINESENAME));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (STARTDATE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "startdate=@startdate";
				parameters.Add(CreateParameter("@startdate", STARTDATE));
			}
			if (ENDDATE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "enddate=@enddate";
				parameters.Add(CreateParameter("@enddate", ENDDATE));
			}
			if (MANAGER != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "manager=@manager";
				parameters.Add(CreateParameter("@manager", MANAGER));
			}
			// When every field is null, the method returns true without calling the database.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is added last and matches the WHERE clause.
			parameters.Add(CreateParameter("@id", SYSTEMID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_system SET " + strSQL + " WHERE systemid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Any existing SYSTEMID is replaced by the override or a fresh id before the
				// column list is built.
				SYSTEMID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (SYSTEMID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "systemid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@systemid";
					parameters.Add(CreateParameter("@systemid", SYSTEMID));
				}
				// Null fields are omitted, so the database default applies. For example, setting
				// SYSTEMNAME and STARTDATE gives INSERT INTO
				// s_system(systemid,systemname,startdate)
				// VALUES(@systemid,@systemname,@startdate).
				if (SYSTEMNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "systemname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@systemname";
					parameters.Add(CreateParameter("@systemname", SYSTEMNAME));
				}
				if (CHINESENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "chinesename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@chinesename";
					parameters.Add(CreateParameter("@chinesename", CHINESENAME));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (STARTDATE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "startdate";
					strValues += (strValues.Length == 0 ? "" : ",") + "@startdate";
					parameters.Add(CreateParameter("@startdate", STARTDATE));
				}
				if (ENDDATE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "enddate";
					strValues += (strValues.Length == 0 ? "" : ",") + "@enddate";
					parameters.Add(CreateParameter("@enddate", ENDDATE));
				}
				if (MANAGER != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "manager";
					strValues += (strValues.Length == 0 ? "" : ",") + "@manager";
					parameters.Add(CreateParameter("@manager", MANAGER));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_system(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Skips columns the view's table lacks. When updating, it also skips systemid,
				// because that value is bound separately as @id.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "systemid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Empty or whitespace-only values, including blank dates, are written as NULL.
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
					// Parameter names come from the Columns index. A view with only systemname and
					// enddate updates as systemname=@p1,enddate=@p5.
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// Inserts are always issued. Updates need at least one non-key column and use the
			// row's systemid in the WHERE clause.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_system(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["systemid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_system SET " + strColumns + " WHERE systemid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// Modified, added and deleted rows are written in that order inside one
				// transaction. An exception anywhere rolls back the whole batch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// After each filter change, dv.Count and dv[i] cover only the rows in the selected
				// state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// DBNull prints as an empty string, so null ids are filled too. Only the first
					// such row can take a preset NewID.
					if (dv[i]["systemid"].ToString().Trim().Length == 0)
					{
						dv[i]["systemid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Rows under the Deleted filter return their original values, so the id is
					// still readable. It is passed to Delete via IDValue.
					IDValue = dv[i]["systemid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Called only after the commit. It clears the row states so the same changes are
				// not written again.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs after success and after failure, restoring the usual view. On failure the row
			// changes remain pending in the table.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view currently shows, whatever its row state. The filter
				// is not changed.
				for (int i = 0; i < dv.Count; i++)
				{
					// An id is generated for rows whose id is DBNull or blank. These ids remain in
					// the rows even if the transaction is rolled back.
					if (dv[i]["systemid"] == DBNull.Value || dv[i]["systemid"].ToString().Trim().Length == 0)
					{
						dv[i]["systemid"] = NewID;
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
