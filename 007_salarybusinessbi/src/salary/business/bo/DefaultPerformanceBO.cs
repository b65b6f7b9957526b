/*
 * Reads and writes rows of t_performance through the shared DBAccessFactory access object, holding
 * one record's fields as string properties. Retrieve, Update, Insert and Delete act on those
 * properties and are keyed by PERFORMANCEID. QueryByCondition, UpdateRows and InsertRows act on
 * whole DataViews, and the two write methods batch their statements in one transaction. Query and
 * write errors are caught and passed to ProcessException, whose event is hooked in the constructor
 * to a logging handler. Callers see only false, -1, an empty string or null. Condition text is
 * pasted into the SQL, while field values go in as Param parameters.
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
	/// PerformanceBO 的缺省实现
	/// </summary>
	public class DefaultPerformanceBO : DefaultPerformanceBI
	{
		/// <summary>
		/// ProcessException raises this with the message first and the operation text second. The
		/// handler attached in the constructor means raising it does not find a null delegate while
		/// that handler remains.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName. It defaults to true, so captions are replaced with
		/// Chinese text unless a caller clears it.
		/// </summary>
		bool bChinese = true;

		public DefaultPerformanceBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The attached handler logs only ErrMsg. The operation text is available to other
			// subscribers through the event args.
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
			// Null and empty both map to DBNull, so clearing a field such as TOTAL stores NULL
			// rather than an empty string. Non-empty values are sent as given, without trimming.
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
				// Returns an empty string when there is no row, when the call fails, and when the
				// value is NULL (DBNull.ToString is empty). Callers cannot distinguish these
				// cases.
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
				// The query becomes derived table v so the outer WHERE and ORDER BY can use the
				// inner column names. For example, "SELECT total FROM t_performance" with where
				// "total>60" runs as SELECT * FROM (SELECT total FROM t_performance) v WHERE
				// total>60.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_performance");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Null is returned only after the error has been reported.
			return null;
		}

		#region PerformanceENColumn Members

		string m_performanceid;
		public string PERFORMANCEID
		{
			get { return m_performanceid; }
			set { m_performanceid = value; }
		}

		string m_peruleid;
		public string PERULEID
		{
			get { return m_peruleid; }
			set { m_peruleid = value; }
		}

		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_performancedate;
		public string PERFORMANCEDATE
		{
			get { return m_performancedate; }
			set { m_performancedate = value; }
		}

		string m_total;
		public string TOTAL
		{
			get { return m_total; }
			set { m_total = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region PerformanceENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		public string IDValue
		{
			get { return m_performanceid; }
			set { m_performanceid = value; }
		}

		/// <summary>
		/// Holds a preset ID for exactly one read. The getter returns it and resets it to null, and
		/// every other read gets a fresh value from GetNewId for t_performance.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_performance");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自PerformanceEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			"performanceid",
			"peruleid",
			"employeeid",
			"performancedate",
			"total",
			"description"
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere is concatenated as raw SQL over the six selected columns. A null or
				// empty condition selects every row.
				string strQuery = "SELECT performanceid,peruleid,employeeid,performancedate,total,description FROM t_performance";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_performance");
				// Skipped when the query throws. In that case the null dv is returned after
				// ProcessException.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["performanceid"].Caption = "绩效编号";
					dv.Table.Columns["peruleid"].Caption = "规则编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["performancedate"].Caption = "考核日期";
					dv.Table.Columns["total"].Caption = "总分";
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
				string strQry = "SELECT performanceid,peruleid,employeeid,performancedate,total,description FROM t_performance WHERE performanceid=@performanceid";
				// Queried by the current PERFORMANCEID. An empty or null ID is bound as NULL,
				// which equals no row, so the result is false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("performanceid", PERFORMANCEID) });
				if (objs != null)
				{
					// All six fields are replaced from the row by position. A NULL column becomes
					// an empty string, which a later Update sends back as NULL.
					PERFORMANCEID = objs[0].ToString();
					PERULEID = objs[1].ToString();
					EMPLOYEEID = objs[2].ToString();
					PERFORMANCEDATE = objs[3].ToString();
					TOTAL = objs[4].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_performance";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// Gives -1 for an error or a missing row, a value no real count can take.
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
			// Without an ID no statement runs, and the method returns false with nothing reported.
			if (PERFORMANCEID != null && PERFORMANCEID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_performance WHERE performanceid=@performanceid", new IDataParameter[] { Param("performanceid", PERFORMANCEID) });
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
				string strDel = "DELETE FROM t_performance";
				// With no condition, the statement has no WHERE and clears the whole table.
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
			// A null or whitespace ID sends the record to Insert instead, so one call saves new
			// and existing records.
			if (PERFORMANCEID == null || PERFORMANCEID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Only non-null fields are written. A null field keeps its stored value, while an
			// empty string is written as NULL.
			if (PERULEID != null)
			{
				strSet += ",peruleid=@peruleid";
				alParam.Add(Param("peruleid", PERULEID));
			}
			if (EMPLOYEEID != null)
			{
				strSet += ",employeeid=@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (PERFORMANCEDATE != null)
			{
				strSet += ",performancedate=@performancedate";
				alParam.Add(Param("performancedate", PERFORMANCEDATE));
			}
			if (TOTAL != null)
			{
				strSet += ",total=@total";
				alParam.Add(Param("total", TOTAL));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("performanceid", PERFORMANCEID));
			// The self-assignment of the key keeps SET non-empty and lets every optional piece
			// start with a comma. If only TOTAL is set, the SQL is UPDATE t_performance SET
			// performanceid=@performanceid,total=@total WHERE performanceid=@performanceid. The
			// single key parameter serves both places.
			string strUpdate = "UPDATE t_performance SET performanceid=@performanceid" + strSet + " WHERE performanceid=@performanceid";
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
			// A new key always comes from NewID and overwrites any PERFORMANCEID already present,
			// so inserting a retrieved record creates a second row.
			PERFORMANCEID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_performance(performanceid";
			string strValues = ") VALUES (@performanceid";
			alParam.Add(Param("performanceid", PERFORMANCEID));
			// Null fields are omitted from both the column list and VALUES, so the database
			// supplies their defaults. Empty fields become NULL.
			if (PERULEID != null)
			{
				strInsert += ",peruleid";
				strValues += ",@peruleid";
				alParam.Add(Param("peruleid", PERULEID));
			}
			if (EMPLOYEEID != null)
			{
				strInsert += ",employeeid";
				strValues += ",@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (PERFORMANCEDATE != null)
			{
				strInsert += ",performancedate";
				strValues += ",@performancedate";
				alParam.Add(Param("performancedate", PERFORMANCEDATE));
			}
			if (TOTAL != null)
			{
				strInsert += ",total";
				strValues += ",@total";
				alParam.Add(Param("total", TOTAL));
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
			// A missing or empty key is filled from NewID and stored back in the row, so the
			// caller's DataView sees the generated ID. The row must contain a performanceid
			// column, because it is read here regardless of what GetColumns returned.
			if (row["performanceid"] == null || row["performanceid"].ToString().Length == 0)
				row["performanceid"] = NewID;
			// Column names and parameter names follow alColumn in the same order. For employeeid
			// and total this yields INSERT INTO t_performance (employeeid,total) VALUES
			// (@employeeid,@total).
			string strSql = "INSERT INTO t_performance (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Values are trimmed first, so blank cells become NULL.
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
				// A name missing from the view's table returns null from the column indexer and is
				// skipped. The names in AllColumns are already lower case, so ToLower leaves them
				// unchanged and the order of AllColumns is kept.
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
				// Updates, then inserts, then deletes share one transaction. An exception caught
				// below rolls all of them back.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// An edited row with an empty ID is not updated.
					if (dv[i]["performanceid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_performance SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Each present column is assigned, the key among them. For
							// performanceid and total this gives UPDATE t_performance SET
							// performanceid=@performanceid,total=@total WHERE
							// performanceid=@keyid.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// @keyid carries the row's key for WHERE, separate from the @performanceid
						// used in SET.
						parameters[alColumn.Count] = Param("keyid", dv[i]["performanceid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE performanceid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Deletes reuse Delete by loading each row's key into this object's ID. The
					// object is left holding the last deleted key.
					IDValue = dv[i]["performanceid"].ToString();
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
			// Runs on both paths, so the caller's view always ends up showing current rows.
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
				// Inserts the rows the view currently shows under its RowStateFilter. One failing
				// row rolls back every insert in the batch.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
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
