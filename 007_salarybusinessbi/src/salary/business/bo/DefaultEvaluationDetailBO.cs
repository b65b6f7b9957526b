/*
 * Holds one t_evaluationdetail record in seven string properties and exchanges it with the
 * database through DBAccessFactory. The record has a detail id, an evaluationid, a date, an object
 * id, an item name, a pelevelvalue and a description, all kept as text. Retrieve, Update, Insert
 * and Delete act on the properties; QueryByCondition, GetCountByCondition and DeleteByCondition
 * splice in a caller's WHERE fragment. UpdateRows and InsertRows write a DataView in one
 * transaction, using only the table columns GetColumns finds in it. Errors are caught per method,
 * logged through ProcessException and the FireBusinessError event, and reported as false, null or
 * -1.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// EvaluationDetailBO 的缺省实现
	/// </summary>
	public class DefaultEvaluationDetailBO : DefaultEvaluationDetailBI
	{
		/// <summary>
		/// Each error passed to ProcessException is raised here; the constructor's handler writes
		/// its message to the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Starts true, which makes QueryByCondition set its column captions by default.
		/// </summary>
		bool bChinese = true;

		public DefaultEvaluationDetailBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event args take the error message first and the operation description second.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Both null and "" map to DBNull, so an empty PELEVELVALUE is stored as NULL and not
			// as an empty string.
			param.Value = (strValue == null || strValue.Length == 0) ? (object)DBNull.Value : strValue;
			return param;
		}

		/// <summary>
		/// 检索单个值（第一条记录的第一列），没有记录时返回空串
		/// </summary>
		protected string QueryValue(string strSql, params IDataParameter[] parameters)
		{
			try
			{
				// A null array (no record) and a NULL first column both end up as "" for the
				// caller.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// Wrapping the statement as derived table v lets strWhere and strOrder refer to
				// its result columns, whatever tables the inner query joins.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_evaluationdetail");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region EvaluationDetailENColumn Members

		string m_evaluationdetailid;
		public string EVALUATIONDETAILID
		{
			get { return m_evaluationdetailid; }
			set { m_evaluationdetailid = value; }
		}

		string m_evaluationid;
		public string EVALUATIONID
		{
			get { return m_evaluationid; }
			set { m_evaluationid = value; }
		}

		string m_evaluationdate;
		public string EVALUATIONDATE
		{
			get { return m_evaluationdate; }
			set { m_evaluationdate = value; }
		}

		string m_objectid;
		public string OBJECTID
		{
			get { return m_objectid; }
			set { m_objectid = value; }
		}

		string m_itemname;
		public string ITEMNAME
		{
			get { return m_itemname; }
			set { m_itemname = value; }
		}

		string m_pelevelvalue;
		public string PELEVELVALUE
		{
			get { return m_pelevelvalue; }
			set { m_pelevelvalue = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region EvaluationDetailENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares its field with EVALUATIONDETAILID and is set in UpdateRows to choose the row for
		/// Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_evaluationdetailid; }
			set { m_evaluationdetailid = value; }
		}

		string newid;
		/// <summary>
		/// An assigned value is handed out by the next read only; otherwise each read requests a
		/// new t_evaluationdetail id from GetNewId.
		/// </summary>
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_evaluationdetail");
				string temp = newid;
				// Clearing first means two inserts after NewID = "D1" get "D1" and then a
				// generated id.
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自EvaluationDetailEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			EvaluationDetailEnColumn.EVALUATIONDETAILID,
			EvaluationDetailEnColumn.EVALUATIONID,
			EvaluationDetailEnColumn.EVALUATIONDATE,
			EvaluationDetailEnColumn.OBJECTID,
			EvaluationDetailEnColumn.ITEMNAME,
			EvaluationDetailEnColumn.PELEVELVALUE,
			EvaluationDetailEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere must be a complete condition and is inserted verbatim; null or empty
				// selects the whole table.
				string strQuery = "SELECT evaluationdetailid,evaluationid,evaluationdate,objectid,itemname,pelevelvalue,description FROM t_evaluationdetail";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_evaluationdetail");
				// Only captions change; the lowercase column names still identify the columns.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["evaluationdetailid"].Caption = "考核明细编号";
					dv.Table.Columns["evaluationid"].Caption = "考核编号";
					dv.Table.Columns["evaluationdate"].Caption = "考核日期";
					dv.Table.Columns["objectid"].Caption = "对象编号";
					dv.Table.Columns["itemname"].Caption = "项目名称";
					dv.Table.Columns["pelevelvalue"].Caption = "考核值";
					dv.Table.Columns["description"].Caption = "备注";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 检索出单条记录
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRetrieve = false;
			try
			{
				string strQry = "SELECT evaluationdetailid,evaluationid,evaluationdate,objectid,itemname,pelevelvalue,description FROM t_evaluationdetail WHERE evaluationdetailid=@evaluationdetailid";
				// A null or empty EVALUATIONDETAILID is sent as NULL, which matches nothing, so
				// the result is false and the properties are left as they were.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("evaluationdetailid", EVALUATIONDETAILID) });
				if (objs != null)
				{
					// The seven values are taken by position in the SELECT list, and DBNull
					// becomes "". The SELECT list and these indexes must stay aligned.
					EVALUATIONDETAILID = objs[0].ToString();
					EVALUATIONID = objs[1].ToString();
					EVALUATIONDATE = objs[2].ToString();
					OBJECTID = objs[3].ToString();
					ITEMNAME = objs[4].ToString();
					PELEVELVALUE = objs[5].ToString();
					DESCRIPTION = objs[6].ToString();
					bRetrieve = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return bRetrieve;
		}

		/// <summary>
		/// 根据条件检索记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				// Returns -1 on an exception or a missing result row, so 0 can only mean no
				// matching rows.
				string strSQL = "SELECT COUNT(*) FROM t_evaluationdetail";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// A missing id means nothing runs and false comes back silently.
			if (EVALUATIONDETAILID != null && EVALUATIONDETAILID.Length > 0)
			{
				try
				{
					// The method returns true as soon as the statement runs, even if no row had
					// that id.
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_evaluationdetail WHERE evaluationdetailid=@evaluationdetailid", new IDataParameter[] { Param("evaluationdetailid", EVALUATIONDETAILID) });
					bDelete = true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bDelete;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDelete = false;
			try
			{
				// Without a condition every row of t_evaluationdetail is deleted.
				string strDel = "DELETE FROM t_evaluationdetail";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
				bDelete = true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bDelete;
		}

		//
		// 更新一条记录，没有编号时插入
		//
		public virtual bool Update()
		{
			// A blank or whitespace id leads to Insert, which assigns a fresh key through NewID.
			if (EVALUATIONDETAILID == null || EVALUATIONDETAILID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Each non-null property adds one ", column=@column" item and its parameter. Null
			// leaves the column unchanged and "" writes NULL; for example, only PELEVELVALUE set
			// updates evaluationdetailid and pelevelvalue.
			if (EVALUATIONID != null)
			{
				strSet += ",evaluationid=@evaluationid";
				alParam.Add(Param("evaluationid", EVALUATIONID));
			}
			if (EVALUATIONDATE != null)
			{
				strSet += ",evaluationdate=@evaluationdate";
				alParam.Add(Param("evaluationdate", EVALUATIONDATE));
			}
			if (OBJECTID != null)
			{
				strSet += ",objectid=@objectid";
				alParam.Add(Param("objectid", OBJECTID));
			}
			if (ITEMNAME != null)
			{
				strSet += ",itemname=@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (PELEVELVALUE != null)
			{
				strSet += ",pelevelvalue=@pelevelvalue";
				alParam.Add(Param("pelevelvalue", PELEVELVALUE));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("evaluationdetailid", EVALUATIONDETAILID));
			// The self-assignment of the key starts the SET list so every optional item can carry
			// a leading comma; the same @evaluationdetailid parameter serves in WHERE.
			string strUpdate = "UPDATE t_evaluationdetail SET evaluationdetailid=@evaluationdetailid" + strSet + " WHERE evaluationdetailid=@evaluationdetailid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录失败", e.Message);
			}
			return bUpdate;
		}

		//
		// 插入一条记录
		//
		public virtual bool Insert()
		{
			bool bInsert = false;
			// The key is always replaced by NewID, so calling Insert on a loaded record creates a
			// copy under a new id.
			EVALUATIONDETAILID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_evaluationdetail(evaluationdetailid";
			string strValues = ") VALUES (@evaluationdetailid";
			alParam.Add(Param("evaluationdetailid", EVALUATIONDETAILID));
			if (EVALUATIONID != null)
			{
				strInsert += ",evaluationid";
				strValues += ",@evaluationid";
				alParam.Add(Param("evaluationid", EVALUATIONID));
			}
			if (EVALUATIONDATE != null)
			{
				strInsert += ",evaluationdate";
				strValues += ",@evaluationdate";
				alParam.Add(Param("evaluationdate", EVALUATIONDATE));
			}
			if (OBJECTID != null)
			{
				strInsert += ",objectid";
				strValues += ",@objectid";
				alParam.Add(Param("objectid", OBJECTID));
			}
			if (ITEMNAME != null)
			{
				strInsert += ",itemname";
				strValues += ",@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (PELEVELVALUE != null)
			{
				strInsert += ",pelevelvalue";
				strValues += ",@pelevelvalue";
				alParam.Add(Param("pelevelvalue", PELEVELVALUE));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			try
			{
				// Column and VALUES lists are built in step. With only ITEMNAME set, the statement
				// is INSERT INTO t_evaluationdetail(evaluationdetailid,itemname) VALUES
				// (@evaluationdetailid,@itemname).
				DBAccessFactory.GetDBAccess().ExecNonQuery(strInsert + strValues + ")", (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bInsert = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bInsert;
		}

		/// <summary>
		/// 按DataView中的行生成插入语句和参数
		/// </summary>
		protected void InsertRow(DataRowView row, System.Collections.ArrayList alColumn)
		{
			// Empty cells read as DBNull, whose ToString() is "", so the length test detects them;
			// the assigned id is stored in the row so the caller's view holds it.
			if (row["evaluationdetailid"] == null || row["evaluationdetailid"].ToString().Length == 0)
				row["evaluationdetailid"] = NewID;
			// Uses only the columns found in the view, in AllColumns order, with parameters named
			// after those columns.
			string strSql = "INSERT INTO t_evaluationdetail (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Each cell is trimmed before Param, so spaces alone end up as NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Exceptions are not caught here but reach the calling batch method, which rolls back
			// its transaction.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// The column indexer returns null when a name is absent, so columns the view lacks
				// are neither inserted nor updated.
				if (dv.Table.Columns[AllColumns[i]] != null)
					alColumn.Add(AllColumns[i].ToLower());
			}
			return alColumn;
		}

		//
		// 更新多条记录, 包括插入和修改
		//
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdate = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				// The update, insert and delete passes below are committed together only after all
				// three finish.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows whose current id is blank are passed over and not updated.
					if (dv[i]["evaluationdetailid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_evaluationdetail SET ";
						// The last slot is @keyid, the row's current evaluationdetailid. With
						// columns evaluationdetailid and itemname, the statement is UPDATE
						// t_evaluationdetail SET
						// evaluationdetailid=@evaluationdetailid,itemname=@itemname WHERE
						// evaluationdetailid=@keyid.
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["evaluationdetailid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE evaluationdetailid=@keyid", parameters);
					}
				}

				// New rows are inserted second, getting ids from NewID where theirs are empty.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows expose their original values through the view, which supplies the
				// id that Delete then uses.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					IDValue = dv[i]["evaluationdetailid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// A failure in any pass rolls back the whole transaction and is then logged.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// This runs after both success and failure and shows the view's current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdate;
		}

		//
		// 插入多条记录
		//
		public virtual bool InsertRows(DataView dv)
		{
			bool bInsert = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view shows under its present filter, in one transaction
				// that is rolled back if any insert throws.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
