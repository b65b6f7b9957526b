/*
 * Handles the u_department table through one record of nine string fields, keyed by deptid, and
 * through DataViews. Retrieve fills all fields from one row. Update writes only the fields that
 * are non-null and falls back to Insert when the key is blank. Insert always takes its key from
 * NewID. UpdateRows and InsertRows run SaveRow for each row in one transaction, with the column
 * list driven by the Columns array. Errors in the public methods are logged through
 * ProcessException and its subscribed handler and are reported to callers only as false, -1 or
 * null.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultDepartmentBO：部门（表 u_department）的增删改查。
	/// </summary>
	public class DefaultDepartmentBO : DefaultDepartmentBI
	{
		private string parentmanager;
		private string deptid;
		private string deptname;
		private string parentdeptid;
		private string manager;
		private string telephone;
		private string description;
		private string status;
		private string ordernumber;

		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "u_department";
		protected static readonly string[] Columns = {"parentmanager","deptid","deptname","parentdeptid","manager","telephone","description","status","ordernumber"};

		public DefaultDepartmentBO()
		{
			// Ensures ProcessException has a handler to call; errors are written to Log as
			// operation text followed by message.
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
			// Invoked by each public method's catch block, so a failure is logged and the method
			// goes on to return its failure value.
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
			// A null value becomes DBNull.Value, so an unset property is sent as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string PARENTMANAGER
		{
			set
			{
				parentmanager = value;
			}
			get
			{
				return parentmanager;
			}
		}

		public string DEPTID
		{
			set
			{
				deptid = value;
			}
			get
			{
				return deptid;
			}
		}

		public string DEPTNAME
		{
			set
			{
				deptname = value;
			}
			get
			{
				return deptname;
			}
		}

		public string PARENTDEPTID
		{
			set
			{
				parentdeptid = value;
			}
			get
			{
				return parentdeptid;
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

		public string TELEPHONE
		{
			set
			{
				telephone = value;
			}
			get
			{
				return telephone;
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

		public string STATUS
		{
			set
			{
				status = value;
			}
			get
			{
				return status;
			}
		}

		public string ORDERNUMBER
		{
			set
			{
				ordernumber = value;
			}
			get
			{
				return ordernumber;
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
				// Writes the same field as DEPTID; UpdateRows assigns each deleted row's id here
				// before calling Delete.
				deptid = value;
			}
			get
			{
				return deptid;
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
				// A value set on NewID is used once and then cleared. Later reads ask GetNewId for
				// u_department, so setting NewID to "D9" affects only the next insert.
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
			// Each caption is set only if its column is in the view; column names used as row
			// indexers are unchanged.
			if (dv.Table.Columns["parentmanager"] != null) dv.Table.Columns["parentmanager"].Caption = "上级部门主管";
			if (dv.Table.Columns["deptid"] != null) dv.Table.Columns["deptid"].Caption = "部门编号";
			if (dv.Table.Columns["deptname"] != null) dv.Table.Columns["deptname"].Caption = "部门名称";
			if (dv.Table.Columns["parentdeptid"] != null) dv.Table.Columns["parentdeptid"].Caption = "上级部门编号";
			if (dv.Table.Columns["manager"] != null) dv.Table.Columns["manager"].Caption = "部门主管";
			if (dv.Table.Columns["telephone"] != null) dv.Table.Columns["telephone"].Caption = "部门电话";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "描述";
			if (dv.Table.Columns["status"] != null) dv.Table.Columns["status"].Caption = "状态";
			if (dv.Table.Columns["ordernumber"] != null) dv.Table.Columns["ordernumber"].Caption = "排序编号";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				// The SELECT column order must stay in step with the rObj indexes used in
				// Retrieve.
				string strSQL = "SELECT parentmanager,deptid,deptname,parentdeptid,manager,telephone,description,status,ordernumber FROM u_department";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// If strWhere was null or empty, this view holds every department.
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
				string strSQL = "SELECT parentmanager,deptid,deptname,parentdeptid,manager,telephone,description,status,ordernumber FROM u_department WHERE deptid=@id";
				// The key comes from DEPTID, which the caller must set before calling.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", DEPTID)});
				if (rObj != null)
				{
					// All nine fields are overwritten in SELECT order, and a NULL column becomes
					// an empty string. Every property is therefore non-null afterwards, so a
					// following Update sets all eight non-key columns.
					PARENTMANAGER = rObj[0].ToString();
					DEPTID = rObj[1].ToString();
					DEPTNAME = rObj[2].ToString();
					PARENTDEPTID = rObj[3].ToString();
					MANAGER = rObj[4].ToString();
					TELEPHONE = rObj[5].ToString();
					DESCRIPTION = rObj[6].ToString();
					STATUS = rObj[7].ToString();
					ORDERNUMBER = rObj[8].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM u_department";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					// Returns the single value of the first row; if there is no row or the query
					// fails, the method gives -1.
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
			// With no key nothing is deleted and the result is false.
			if (DEPTID != null && DEPTID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_department WHERE deptid=@id", new IDataParameter[]{CreateParameter("@id", DEPTID)});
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
				string strSQL = "DELETE FROM u_department";
				if (strWhere != null && strWhere.Length != 0)
				{
					// Without a condition this deletes every row of u_department.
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
			// A blank key makes this an insert instead, and the key then comes from NewID.
			if (DEPTID == null || DEPTID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one "column=@column" pair and one parameter. For
			// example, if DEPTNAME="Sales" and STATUS="X" are the only non-null values, the SET
			// list is "deptname=@deptname,status=@status" with parameters @deptname, @status and
			// then @id.
			if (PARENTMANAGER != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parentmanager=@parentmanager";
				parameters.Add(CreateParameter("@parentmanager", PARENTMANAGER));
			}
			if (DEPTNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "deptname=@deptname";
				parameters.Add(CreateParameter("@deptname", DEPTNAME));
			}
			if (PARENTDEPTID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parentdeptid=@parentdeptid";
				parameters.Add(CreateParameter("@parentdeptid", PARENTDEPTID));
			}
			if (MANAGER != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "manager=@manager";
				parameters.Add(CreateParameter("@manager", MANAGER));
			}
			if (TELEPHONE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "telephone=@telephone";
				parameters.Add(CreateParameter("@telephone", TELEPHONE));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (STATUS != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "status=@status";
				parameters.Add(CreateParameter("@status", STATUS));
			}
			if (ORDERNUMBER != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "ordernumber=@ordernumber";
				parameters.Add(CreateParameter("@ordernumber", ORDERNUMBER));
			}
			// When every property is null, the method reports success and runs no statement.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key is added after all SET parameters, so it sits last in the list.
			parameters.Add(CreateParameter("@id", DEPTID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_department SET " + strSQL + " WHERE deptid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// DEPTID is replaced by NewID before the lists are built, so it is never null
				// below unless GetNewId returns null.
				DEPTID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// The columns go in Columns-array order, and each one is included only when its
				// property is non-null; null properties are left out of the INSERT, not written as
				// NULL.
				if (PARENTMANAGER != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parentmanager";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parentmanager";
					parameters.Add(CreateParameter("@parentmanager", PARENTMANAGER));
				}
				if (DEPTID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "deptid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@deptid";
					parameters.Add(CreateParameter("@deptid", DEPTID));
				}
				if (DEPTNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "deptname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@deptname";
					parameters.Add(CreateParameter("@deptname", DEPTNAME));
				}
				if (PARENTDEPTID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parentdeptid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parentdeptid";
					parameters.Add(CreateParameter("@parentdeptid", PARENTDEPTID));
				}
				if (MANAGER != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "manager";
					strValues += (strValues.Length == 0 ? "" : ",") + "@manager";
					parameters.Add(CreateParameter("@manager", MANAGER));
				}
				if (TELEPHONE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "telephone";
					strValues += (strValues.Length == 0 ? "" : ",") + "@telephone";
					parameters.Add(CreateParameter("@telephone", TELEPHONE));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (STATUS != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "status";
					strValues += (strValues.Length == 0 ? "" : ",") + "@status";
					parameters.Add(CreateParameter("@status", STATUS));
				}
				if (ORDERNUMBER != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "ordernumber";
					strValues += (strValues.Length == 0 ? "" : ",") + "@ordernumber";
					parameters.Add(CreateParameter("@ordernumber", ORDERNUMBER));
				}
				// Column names and placeholders are built in step, so their positions pair up.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_department(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Columns the view's table lacks are skipped, and on update deptid stays out of
				// SET because it is the key.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "deptid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Whitespace-only values are stored as NULL.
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
				// Example of an update with all nine columns present: the SET list runs
				// parentmanager=@p0, deptname=@p2 and so on to ordernumber=@p8. @p1 never appears
				// because deptid is skipped, and @id then comes from the row.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_department(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["deptid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_department SET " + strColumns + " WHERE deptid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// First modified rows, then added rows, then deleted rows, all in the transaction
				// begun above.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull id prints as an empty string, so it also gets a NewID, stored in
					// the row before SaveRow reads it.
					if (dv[i]["deptid"].ToString().Trim().Length == 0)
					{
						dv[i]["deptid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// The Deleted filter still exposes each deleted row's id. Routing it through
					// IDValue leaves DEPTID holding the last deleted id.
					IDValue = dv[i]["deptid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Changes are accepted only after the commit; on rollback the rows keep their
				// Added, Modified or Deleted states.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				// This rolls back everything written in the loops above before the error is
				// reported.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// The view returns to CurrentRows whether the save succeeded or failed.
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
					// Rows whose deptid is DBNull or blank get NewID; a NewID set by the caller
					// goes only to the first such row.
					if (dv[i]["deptid"] == DBNull.Value || dv[i]["deptid"].ToString().Trim().Length == 0)
					{
						dv[i]["deptid"] = NewID;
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
