/*
 * Maps rows of t_role_peitem to an object with three string properties and back. Single-record
 * Retrieve, Insert, Update and Delete work on the instance's current properties, keyed by
 * role_peitemid. QueryByCondition, GetCountByCondition and DeleteByCondition add a raw WHERE
 * fragment to their SQL. UpdateRows and InsertRows write a DataView inside one transaction. Every
 * database call goes through DBAccessFactory.GetDBAccess(), and caught exceptions are routed
 * through ProcessException to the FireBusinessError event. Callers therefore see false, -1, null
 * or an empty string rather than an exception.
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
	/// Role_peitemBO 的缺省实现
	/// </summary>
	public class DefaultRole_peitemBO : DefaultRole_peitemBI
	{
		public event BusinessErrorEventHandler FireBusinessError;

		bool bChinese = true;

		public DefaultRole_peitemBO()
		{
			// Subscribing the logging handler here keeps the event non-null, so ProcessException
			// can raise it without a null check.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The message goes first and the operation text second. The handler wired in the
			// constructor logs only e.ErrMsg.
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
			// Null or empty values become DBNull, so Param("roleid", "") sends SQL NULL.
			// Whitespace-only strings are passed on unchanged.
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
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// Reached both when no record comes back and after a caught failure, so "" does not
			// tell the two cases apart.
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The caller's query becomes a derived table aliased v, so strWhere and strOrder
				// refer to its output columns. For example, "SELECT roleid FROM t_role_peitem"
				// with "roleid='R1'" and "roleid" becomes "SELECT * FROM (SELECT roleid FROM
				// t_role_peitem) v WHERE roleid='R1' ORDER BY roleid".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// strWhere is skipped when empty, but strOrder is appended whenever it is not
				// null.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_role_peitem");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region Role_peitemENColumn Members

		string m_role_peitemid;
		public string ROLE_PEITEMID
		{
			get { return m_role_peitemid; }
			set { m_role_peitemid = value; }
		}

		string m_roleid;
		public string ROLEID
		{
			get { return m_roleid; }
			set { m_roleid = value; }
		}

		string m_peitemid;
		public string PEITEMID
		{
			get { return m_peitemid; }
			set { m_peitemid = value; }
		}
		#endregion

		#region Role_peitemENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		public string IDValue
		{
			get { return m_role_peitemid; }
			set { m_role_peitemid = value; }
		}

		/// <summary>
		/// Holds an id supplied in advance for the next read of NewID.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				// With nothing preset, each read asks the access layer for a fresh id for
				// t_role_peitem. A preset value is handed out once and then cleared. Setting NewID
				// = "X" makes the next read return "X" and the following read a generated id.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_role_peitem");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自Role_peitemEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			Role_peitemEnColumn.ROLE_PEITEMID,
			Role_peitemEnColumn.ROLEID,
			Role_peitemEnColumn.PEITEMID
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strQuery = "SELECT role_peitemid,roleid,peitemid FROM t_role_peitem";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_role_peitem");
				// Only the Caption changes; column names stay lower-case, so code that indexes by
				// name is unaffected.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["role_peitemid"].Caption = "角色考核项目编号";
					dv.Table.Columns["roleid"].Caption = "角色编号";
					dv.Table.Columns["peitemid"].Caption = "考核项目编号";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Still null if the query threw, because dv is assigned only on success.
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
				string strQry = "SELECT role_peitemid,roleid,peitemid FROM t_role_peitem WHERE role_peitemid=@role_peitemid";
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("role_peitemid", ROLE_PEITEMID) });
				if (objs != null)
				{
					// Indexes 0 to 2 follow the SELECT column order. When no row is found, the
					// properties keep their previous values and false is returned.
					ROLE_PEITEMID = objs[0].ToString();
					ROLEID = objs[1].ToString();
					PEITEMID = objs[2].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_role_peitem";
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
			// -1 covers both a failed query and a null record, so it is distinct from a real count
			// of 0.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without an id the method returns false and never touches the database.
			if (ROLE_PEITEMID != null && ROLE_PEITEMID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_role_peitem WHERE role_peitemid=@role_peitemid", new IDataParameter[] { Param("role_peitemid", ROLE_PEITEMID) });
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
				string strDel = "DELETE FROM t_role_peitem";
				// A null or empty strWhere leaves the statement without a WHERE clause, so every
				// row of t_role_peitem is removed.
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
			// A null, empty or whitespace-only id switches to Insert, which assigns a new id.
			// Update then returns Insert's result.
			if (ROLE_PEITEMID == null || ROLE_PEITEMID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Only non-null properties are written. A null leaves the column unchanged, while an
			// empty string sets it to NULL through Param.
			if (ROLEID != null)
			{
				strSet += ",roleid=@roleid";
				alParam.Add(Param("roleid", ROLEID));
			}
			if (PEITEMID != null)
			{
				strSet += ",peitemid=@peitemid";
				alParam.Add(Param("peitemid", PEITEMID));
			}
			alParam.Add(Param("role_peitemid", ROLE_PEITEMID));
			// The SET list starts with the key assigned to itself, so each optional fragment can
			// begin with a comma. One @role_peitemid parameter serves both SET and WHERE. With
			// ROLEID "R1" and PEITEMID null, the statement is "UPDATE t_role_peitem SET
			// role_peitemid=@role_peitemid,roleid=@roleid WHERE role_peitemid=@role_peitemid".
			string strUpdate = "UPDATE t_role_peitem SET role_peitemid=@role_peitemid" + strSet + " WHERE role_peitemid=@role_peitemid";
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
			// Any id already in ROLE_PEITEMID is replaced by NewID, so after the call the property
			// holds the key that was used.
			ROLE_PEITEMID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_role_peitem(role_peitemid";
			string strValues = ") VALUES (@role_peitemid";
			alParam.Add(Param("role_peitemid", ROLE_PEITEMID));
			// A null property is left out of both the column list and the value list, which keeps
			// the two aligned.
			if (ROLEID != null)
			{
				strInsert += ",roleid";
				strValues += ",@roleid";
				alParam.Add(Param("roleid", ROLEID));
			}
			if (PEITEMID != null)
			{
				strInsert += ",peitemid";
				strValues += ",@peitemid";
				alParam.Add(Param("peitemid", PEITEMID));
			}
			try
			{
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
			// The generated id is written back into the caller's row. A DBNull cell gives "" from
			// ToString, so it also counts as empty.
			if (row["role_peitemid"] == null || row["role_peitemid"].ToString().Length == 0)
				row["role_peitemid"] = NewID;
			string strSql = "INSERT INTO t_role_peitem (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Values are trimmed, so a blank cell is stored as NULL. Exceptions are not caught
				// here; they propagate to the batch method's transaction handling.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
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
				// Only AllColumns entries present in the view's table are kept, lower-cased and in
				// AllColumns order. The batch statements touch only these columns.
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
				// The column list is computed before the transaction starts, and the update,
				// insert and delete passes all run inside it.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// ModifiedCurrent exposes the current values of edited rows. Rows whose id is
				// blank are skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["role_peitemid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_role_peitem SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key is bound as @keyid because @role_peitemid may already appear in
						// the SET list for the row's own value.
						parameters[alColumn.Count] = Param("keyid", dv[i]["role_peitemid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE role_peitemid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Under the Deleted filter the row views expose original values, which is how a
				// removed row's id is still readable. Delete catches its own errors and reports
				// them itself, so a failed delete does not reach this method's catch block.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// IDValue and ROLE_PEITEMID share one field, so after this loop the object
					// holds the last deleted id.
					IDValue = dv[i]["role_peitemid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// A failure in the update or insert pass ends the transaction with false.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// The filter is reset on both paths, so the caller's view shows current rows again.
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
				// Inserts every row visible under the view's current filter, whatever its row
				// state.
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
