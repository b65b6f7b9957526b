/*
 * Maintains t_perule_peitem, whose rows link a perule id to a peitem id under the key
 * perule_peitemid. Properties on the instance hold one record: Retrieve loads them by key, Update
 * writes them or calls Insert when the key is blank, and Delete removes that key's row. Methods
 * taking strWhere paste it into the SQL as is. UpdateRows and InsertRows copy DataView changes
 * within a single transaction. Exceptions caught in the try blocks are reported through
 * ProcessException, and the caller gets only a fallback result.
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
	/// PERule_PEItemBO 的缺省实现
	/// </summary>
	public class DefaultPERule_PEItemBO : DefaultPERule_PEItemBI
	{
		/// <summary>
		/// The constructor subscribes OnFireBusinessError, so the event has a handler before the
		/// catch blocks raise it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Default true: QueryByCondition labels its columns in Chinese unless a caller clears
		/// IsShowChineseColumnName.
		/// </summary>
		bool bChinese = true;

		public DefaultPERule_PEItemBO()
		{
			// Raising an event with no subscribers would throw NullReferenceException inside
			// ProcessException, so a handler is attached here.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// The error message goes first and the operation label second in the event args; the catch
		/// blocks use this in place of rethrowing.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the message is logged; the operation label is dropped at this point.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// An empty string counts as missing: Param("peitemid", "") sends SQL NULL.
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
				// No record, a failure and a DBNull value all produce "", so callers cannot tell
				// these cases apart.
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
				// The alias v turns strSql into a derived table, so strWhere and strOrder refer to
				// its output columns.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// Ordering is added for any non-null strOrder, so pass null when no ORDER BY is
				// wanted.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_perule_peitem");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region PERule_PEItemENColumn Members

		/// <summary>
		/// Key field, also exposed as IDValue; Retrieve, Update and Delete select the row with it.
		/// </summary>
		string m_perule_peitemid;
		public string PERULE_PEITEMID
		{
			get { return m_perule_peitemid; }
			set { m_perule_peitemid = value; }
		}

		string m_peruleid;
		public string PERULEID
		{
			get { return m_peruleid; }
			set { m_peruleid = value; }
		}

		string m_peitemid;
		public string PEITEMID
		{
			get { return m_peitemid; }
			set { m_peitemid = value; }
		}
		#endregion

		#region PERule_PEItemENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Writes the same field as PERULE_PEITEMID; UpdateRows assigns it before each Delete call.
		/// </summary>
		public string IDValue
		{
			get { return m_perule_peitemid; }
			set { m_perule_peitemid = value; }
		}

		/// <summary>
		/// Holds a key for the next read only: reading returns it and clears it. Later reads call
		/// GetNewId("t_perule_peitem") again, one request per read.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_perule_peitem");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自PERule_PEItemEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			"perule_peitemid",
			"peruleid",
			"peitemid"
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere goes into the SQL verbatim; when null or "" the whole table is read.
				string strQuery = "SELECT perule_peitemid,peruleid,peitemid FROM t_perule_peitem";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				// If setting a caption fails, the view loaded here is still returned; if the query
				// fails, null is returned.
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_perule_peitem");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["perule_peitemid"].Caption = "编号";
					dv.Table.Columns["peruleid"].Caption = "规则编号";
					dv.Table.Columns["peitemid"].Caption = "考核项目编号";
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
				string strQry = "SELECT perule_peitemid,peruleid,peitemid FROM t_perule_peitem WHERE perule_peitemid=@perule_peitemid";
				// A blank key is sent as NULL, which matches no row, so the method returns false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("perule_peitemid", PERULE_PEITEMID) });
				// Columns map by position onto the three properties, with DBNull giving ""; a miss
				// or failure leaves the properties as they were.
				if (objs != null)
				{
					PERULE_PEITEMID = objs[0].ToString();
					PERULEID = objs[1].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_perule_peitem";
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
			// -1 is returned for no row or a failure, so it stays distinct from an empty result of
			// 0.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// With no key, nothing is sent and false is returned; the property keeps its value
			// after a delete.
			if (PERULE_PEITEMID != null && PERULE_PEITEMID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_perule_peitem WHERE perule_peitemid=@perule_peitemid", new IDataParameter[] { Param("perule_peitemid", PERULE_PEITEMID) });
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
				string strDel = "DELETE FROM t_perule_peitem";
				// Omitting strWhere deletes all rows of t_perule_peitem.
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
			// A key of only spaces is treated as blank, so the record is inserted with a fresh
			// key.
			if (PERULE_PEITEMID == null || PERULE_PEITEMID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Null properties are skipped and keep their database value; "" is written as NULL.
			if (PERULEID != null)
			{
				strSet += ",peruleid=@peruleid";
				alParam.Add(Param("peruleid", PERULEID));
			}
			if (PEITEMID != null)
			{
				strSet += ",peitemid=@peitemid";
				alParam.Add(Param("peitemid", PEITEMID));
			}
			alParam.Add(Param("perule_peitemid", PERULE_PEITEMID));
			// Because the key always opens the SET list, each optional part can start with a
			// comma. Example: PEITEMID "I1" and PERULEID null give "SET
			// perule_peitemid=@perule_peitemid,peitemid=@peitemid".
			string strUpdate = "UPDATE t_perule_peitem SET perule_peitemid=@perule_peitemid" + strSet + " WHERE perule_peitemid=@perule_peitemid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				// This is true once the statement executes, even when no row carried the key.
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
			// The previous key is overwritten with NewID; set NewID first to choose it. The
			// property keeps the inserted key, so Update and Delete then address the new row.
			PERULE_PEITEMID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_perule_peitem(perule_peitemid";
			string strValues = ") VALUES (@perule_peitemid";
			alParam.Add(Param("perule_peitemid", PERULE_PEITEMID));
			// Omitted null columns take their database default; "" is stored as NULL.
			if (PERULEID != null)
			{
				strInsert += ",peruleid";
				strValues += ",@peruleid";
				alParam.Add(Param("peruleid", PERULEID));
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
			// A DBNull or empty key cell is replaced by NewID inside the row, so the caller's
			// DataView sees the assigned key.
			if (row["perule_peitemid"] == null || row["perule_peitemid"].ToString().Length == 0)
				row["perule_peitemid"] = NewID;
			// Example: columns perule_peitemid and peruleid give "INSERT INTO t_perule_peitem
			// (perule_peitemid,peruleid) VALUES (@perule_peitemid,@peruleid)".
			string strSql = "INSERT INTO t_perule_peitem (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Exceptions are not caught here; the calling batch method catches them and ends the
			// transaction with false.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			// The result follows AllColumns order in lower case, and only names found in the
			// view's table are kept.
			for (int i = 0; i < AllColumns.Length; ++i)
			{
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
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Modified, added and deleted rows are sent in that order in one transaction;
				// changing the filter changes what dv[i] and dv.Count refer to.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with an empty key are not updated.
					if (dv[i]["perule_peitemid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_perule_peitem SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Example with all three columns: "SET
							// perule_peitemid=@perule_peitemid,peruleid=@peruleid,peitemid=@peitemid
							// WHERE perule_peitemid=@keyid", so the key column is rewritten and
							// matched through @keyid.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["perule_peitemid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE perule_peitemid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows expose their original values through this filter, which is how the
				// key is read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// The key goes through this object's own field, so PERULE_PEITEMID ends up
					// holding the last deleted key.
					IDValue = dv[i]["perule_peitemid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Reached on both the success and the failure path, putting the view back on current
			// rows.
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
				// All rows passing the current filter are inserted, regardless of their row state.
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
