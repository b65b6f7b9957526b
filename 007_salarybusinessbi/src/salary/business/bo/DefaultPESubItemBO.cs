/*
 * Persists t_pesubitem records keyed by pesubitemid, each holding peitem and pelevel ids, a name,
 * a weighting and a description, all handled as strings. The instance's six properties form one
 * record: Retrieve loads them by key, Update writes the non-null ones or calls Insert when the key
 * is blank, and Delete removes the keyed row. Condition methods splice caller SQL after WHERE.
 * UpdateRows and InsertRows write DataView rows in one transaction, using only the columns found
 * in both the view and AllColumns. Exceptions caught in the try blocks go to ProcessException and
 * the log.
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
	/// PESubItemBO 的缺省实现
	/// </summary>
	public class DefaultPESubItemBO : DefaultPESubItemBI
	{
		/// <summary>
		/// OnFireBusinessError is attached in the constructor, so the catch blocks find a handler
		/// when they raise this event.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// True unless changed through IsShowChineseColumnName; only QueryByCondition reads it, to
		/// set Chinese captions.
		/// </summary>
		bool bChinese = true;

		public DefaultPESubItemBO()
		{
			// Raising an event with no subscribers would throw NullReferenceException, so this
			// subscription must stay.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// The message and the operation label are passed to the event args in that order; catch
		/// blocks call this and then return their fallback value.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only ErrMsg is written to the log.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null or "" becomes DBNull.Value, so a blank DESCRIPTION is stored as NULL, not as an
			// empty string.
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
				// "" stands for no row, a failure or a DBNull value alike.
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
				// As derived table v, the query's output columns can be filtered and sorted by
				// name through strWhere and strOrder.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// A non-null strOrder, even "", adds ORDER BY; pass null for no ordering.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_pesubitem");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region PESubItemENColumn Members

		/// <summary>
		/// Key field shared with IDValue; Retrieve, Update and Delete use it.
		/// </summary>
		string m_pesubitemid;
		public string PESUBITEMID
		{
			get { return m_pesubitemid; }
			set { m_pesubitemid = value; }
		}

		string m_peitemid;
		public string PEITEMID
		{
			get { return m_peitemid; }
			set { m_peitemid = value; }
		}

		string m_pelevelid;
		public string PELEVELID
		{
			get { return m_pelevelid; }
			set { m_pelevelid = value; }
		}

		string m_pesubitemname;
		public string PESUBITEMNAME
		{
			get { return m_pesubitemname; }
			set { m_pesubitemname = value; }
		}

		/// <summary>
		/// The weighting is kept as text and sent as a string parameter, so any conversion to a
		/// number happens in the database.
		/// </summary>
		string m_weighted;
		public string WEIGHTED
		{
			get { return m_weighted; }
			set { m_weighted = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region PESubItemENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Writes the same field as PESUBITEMID; UpdateRows assigns it before each Delete call.
		/// </summary>
		public string IDValue
		{
			get { return m_pesubitemid; }
			set { m_pesubitemid = value; }
		}

		/// <summary>
		/// A value set here serves the next read only, then is cleared; with nothing set, each read
		/// calls GetNewId("t_pesubitem").
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_pesubitem");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自PESubItemEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			PESubItemEnColumn.PESUBITEMID,
			PESubItemEnColumn.PEITEMID,
			PESubItemEnColumn.PELEVELID,
			PESubItemEnColumn.PESUBITEMNAME,
			PESubItemEnColumn.WEIGHTED,
			PESubItemEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere is inserted as raw SQL; null or "" selects every row.
				string strQuery = "SELECT pesubitemid,peitemid,pelevelid,pesubitemname,weighted,description FROM t_pesubitem";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				// The view is assigned first, so a caption failure still returns it; a query
				// failure returns null.
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_pesubitem");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["pesubitemid"].Caption = "考核小项编号";
					dv.Table.Columns["peitemid"].Caption = "考核项目编号";
					dv.Table.Columns["pelevelid"].Caption = "责任级别编号";
					dv.Table.Columns["pesubitemname"].Caption = "考核小项名称";
					dv.Table.Columns["weighted"].Caption = "权重";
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
				string strQry = "SELECT pesubitemid,peitemid,pelevelid,pesubitemname,weighted,description FROM t_pesubitem WHERE pesubitemid=@pesubitemid";
				// A blank key becomes NULL and matches nothing, giving false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("pesubitemid", PESUBITEMID) });
				// The six columns map onto the properties by position (0 key through 5
				// description); DBNull becomes "". On a miss the properties are untouched.
				if (objs != null)
				{
					PESUBITEMID = objs[0].ToString();
					PEITEMID = objs[1].ToString();
					PELEVELID = objs[2].ToString();
					PESUBITEMNAME = objs[3].ToString();
					WEIGHTED = objs[4].ToString();
					DESCRIPTION = objs[5].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_pesubitem";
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
			// -1 stands for no row or a failure, distinct from a count of 0.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// No key means no statement and a false result; the properties remain set after a
			// delete.
			if (PESUBITEMID != null && PESUBITEMID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_pesubitem WHERE pesubitemid=@pesubitemid", new IDataParameter[] { Param("pesubitemid", PESUBITEMID) });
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
				string strDel = "DELETE FROM t_pesubitem";
				// Without strWhere every row of t_pesubitem is deleted.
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
			// A key of only spaces leads to Insert, which assigns a fresh key.
			if (PESUBITEMID == null || PESUBITEMID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Each null property is left out of SET and keeps its stored value; "" is written as
			// NULL.
			if (PEITEMID != null)
			{
				strSet += ",peitemid=@peitemid";
				alParam.Add(Param("peitemid", PEITEMID));
			}
			if (PELEVELID != null)
			{
				strSet += ",pelevelid=@pelevelid";
				alParam.Add(Param("pelevelid", PELEVELID));
			}
			if (PESUBITEMNAME != null)
			{
				strSet += ",pesubitemname=@pesubitemname";
				alParam.Add(Param("pesubitemname", PESUBITEMNAME));
			}
			if (WEIGHTED != null)
			{
				strSet += ",weighted=@weighted";
				alParam.Add(Param("weighted", WEIGHTED));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("pesubitemid", PESUBITEMID));
			// The key opens SET so the optional parts can each start with a comma. Example: only
			// WEIGHTED "0.5" set gives "UPDATE t_pesubitem SET
			// pesubitemid=@pesubitemid,weighted=@weighted WHERE pesubitemid=@pesubitemid" with
			// parameters weighted and pesubitemid.
			string strUpdate = "UPDATE t_pesubitem SET pesubitemid=@pesubitemid" + strSet + " WHERE pesubitemid=@pesubitemid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				// Reports that the statement ran, not that a row matched.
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
			// The key is always replaced by NewID, which a caller can preset to choose it; the new
			// key remains in PESUBITEMID for later calls.
			PESUBITEMID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_pesubitem(pesubitemid";
			string strValues = ") VALUES (@pesubitemid";
			alParam.Add(Param("pesubitemid", PESUBITEMID));
			// Null properties are left out of the column list so the database defaults apply; ""
			// is inserted as NULL.
			if (PEITEMID != null)
			{
				strInsert += ",peitemid";
				strValues += ",@peitemid";
				alParam.Add(Param("peitemid", PEITEMID));
			}
			if (PELEVELID != null)
			{
				strInsert += ",pelevelid";
				strValues += ",@pelevelid";
				alParam.Add(Param("pelevelid", PELEVELID));
			}
			if (PESUBITEMNAME != null)
			{
				strInsert += ",pesubitemname";
				strValues += ",@pesubitemname";
				alParam.Add(Param("pesubitemname", PESUBITEMNAME));
			}
			if (WEIGHTED != null)
			{
				strInsert += ",weighted";
				strValues += ",@weighted";
				alParam.Add(Param("weighted", WEIGHTED));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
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
			// An empty or DBNull key gets a NewID value stored into the row itself, so the
			// caller's DataView sees it.
			if (row["pesubitemid"] == null || row["pesubitemid"].ToString().Length == 0)
				row["pesubitemid"] = NewID;
			// Example: view columns pesubitemid, pesubitemname and weighted give "INSERT INTO
			// t_pesubitem (pesubitemid,pesubitemname,weighted) VALUES
			// (@pesubitemid,@pesubitemname,@weighted)".
			string strSql = "INSERT INTO t_pesubitem (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Values are trimmed, so a cell of spaces becomes "" and then NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Exceptions propagate to the batch method, whose catch ends the transaction with
			// false.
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
				// AllColumns names come from PESubItemEnColumn; each match is added in lower case
				// and in AllColumns order, and those lowercased names build the SQL and read the
				// row cells.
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
				// Taken once from the view's schema and reused for both the update and the insert
				// pass.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Updates, then inserts, then deletes, within one transaction; each filter switch
				// changes dv.Count and the meaning of dv[i].
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank key are skipped.
					if (dv[i]["pesubitemid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_pesubitem SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// The key column is rewritten too when the view has it, while WHERE
							// matches on @keyid, the row's current key.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["pesubitemid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE pesubitemid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows still yield their original key values under this filter.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// The key passes through this object's own field, so PESUBITEMID ends up
					// holding the last deleted key.
					IDValue = dv[i]["pesubitemid"].ToString();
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
			// Runs after success and failure alike, restoring the view to its current rows.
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
				// Inserts every row the view currently shows, whatever its row state.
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
