/*
 * Reads and writes the t_piecepaycard table through an object that holds one card record's six
 * columns as strings. Retrieve, Update, Insert and Delete act on those fields, keyed by
 * PIECEPAYCARDID. QueryByCondition, GetCountByCondition and DeleteByCondition take a raw WHERE
 * fragment from the caller. UpdateRows and InsertRows write a DataView's pending rows in one
 * transaction through InsertRow and GetColumns. Statements run through the access object from
 * DBAccessFactory with parameters from Param, and caught errors go to ProcessException, which logs
 * them.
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
	/// PiecepayCardBO 的缺省实现
	/// </summary>
	public class DefaultPiecepayCardBO : DefaultPiecepayCardBI
	{
		/// <summary>
		/// Carries each caught error to the log handler and to any outside subscriber.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Default true, so QueryByCondition sets Chinese captions unless a caller sets
		/// IsShowChineseColumnName to false.
		/// </summary>
		bool bChinese = true;

		public DefaultPiecepayCardBO()
		{
			// The event gets its logging handler here, before any method can raise it.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Every catch in this class ends up here; the event args take the message first and
			// the operation text second.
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
			// Empty and null both map to DBNull, so Param("holidayrate", "") stores NULL; other
			// text is passed unchanged as a string.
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
				// Null from QueryOneRecord means no row; only the first column of that row is
				// returned.
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// The same empty string comes back for "no row" and for an error.
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// The caller's query becomes derived table v, so the filter and ordering can refer
				// to its output columns; "SELECT x FROM y" with where "x>0" becomes "SELECT * FROM
				// (SELECT x FROM y) v WHERE x>0".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_piecepaycard");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region PiecepayCardENColumn Members

		string m_piecepaycardid;
		public string PIECEPAYCARDID
		{
			get { return m_piecepaycardid; }
			set { m_piecepaycardid = value; }
		}

		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_piecepaycardno;
		public string PIECEPAYCARDNO
		{
			get { return m_piecepaycardno; }
			set { m_piecepaycardno = value; }
		}

		string m_piecepaydate;
		public string PIECEPAYDATE
		{
			get { return m_piecepaydate; }
			set { m_piecepaydate = value; }
		}

		string m_holidayrate;
		public string HOLIDAYRATE
		{
			get { return m_holidayrate; }
			set { m_holidayrate = value; }
		}

		string m_piecepaytotal;
		public string PIECEPAYTOTAL
		{
			get { return m_piecepaytotal; }
			set { m_piecepaytotal = value; }
		}
		#endregion

		#region PiecepayCardENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares the key field with PIECEPAYCARDID; writing either changes the record that
		/// Retrieve, Update and Delete target.
		/// </summary>
		public string IDValue
		{
			get { return m_piecepaycardid; }
			set { m_piecepaycardid = value; }
		}

		/// <summary>
		/// Holds a key to hand out once; reading NewID clears it.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				// Without a stored key, every read asks the database layer for a new one; after
				// NewID = "K" the first read gives "K" and the next read calls GetNewId.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_piecepaycard");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自PiecepayCardEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			PiecepayCardEnColumn.PIECEPAYCARDID,
			PiecepayCardEnColumn.EMPLOYEEID,
			PiecepayCardEnColumn.PIECEPAYCARDNO,
			PiecepayCardEnColumn.PIECEPAYDATE,
			PiecepayCardEnColumn.HOLIDAYRATE,
			PiecepayCardEnColumn.PIECEPAYTOTAL
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// A failed query leaves this null, and null is returned.
			DataView dv = null;
			try
			{
				string strQuery = "SELECT piecepaycardid,employeeid,piecepaycardno,piecepaydate,holidayrate,piecepaytotal FROM t_piecepaycard";
				// Without a condition all rows are returned; any condition text goes after WHERE
				// unchanged.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_piecepaycard");
				// Only DataColumn.Caption changes, so code still addresses the columns by their
				// lowercase database names.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["piecepaycardid"].Caption = "计件卡编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["piecepaycardno"].Caption = "计件卡卡号";
					dv.Table.Columns["piecepaydate"].Caption = "月份";
					dv.Table.Columns["holidayrate"].Caption = "假期比例";
					dv.Table.Columns["piecepaytotal"].Caption = "计件金额";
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
				string strQry = "SELECT piecepaycardid,employeeid,piecepaycardno,piecepaydate,holidayrate,piecepaytotal FROM t_piecepaycard WHERE piecepaycardid=@piecepaycardid";
				// PIECEPAYCARDID must hold the key before the call; an empty key becomes NULL and,
				// under standard SQL comparison, matches no row.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("piecepaycardid", PIECEPAYCARDID) });
				// If nothing matched, the fields are left as they were and false is returned.
				if (objs != null)
				{
					// Database NULLs come back as empty strings through ToString, which a later
					// Update writes back as NULL.
					PIECEPAYCARDID = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					PIECEPAYCARDNO = objs[2].ToString();
					PIECEPAYDATE = objs[3].ToString();
					HOLIDAYRATE = objs[4].ToString();
					PIECEPAYTOTAL = objs[5].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_piecepaycard";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// COUNT(*) is read as text and parsed with Convert.ToInt32.
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// Returned after an error or a missing result row; a real empty match gives 0, not -1.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// An empty key skips the statement and returns false.
			if (PIECEPAYCARDID != null && PIECEPAYCARDID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_piecepaycard WHERE piecepaycardid=@piecepaycardid", new IDataParameter[] { Param("piecepaycardid", PIECEPAYCARDID) });
					// True even when no row had that key; it only reports that no exception
					// occurred.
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
				string strDel = "DELETE FROM t_piecepaycard";
				// With no condition every row in t_piecepaycard is deleted.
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
			// A null, empty or whitespace-only key turns the update into an insert with a fresh
			// key.
			if (PIECEPAYCARDID == null || PIECEPAYCARDID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Only non-null fields enter the SET list, so a null field leaves its column unchanged
			// while an empty string clears it to NULL.
			string strSet = "";
			if (EMPLOYEEID != null)
			{
				strSet += ",employeeid=@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (PIECEPAYCARDNO != null)
			{
				strSet += ",piecepaycardno=@piecepaycardno";
				alParam.Add(Param("piecepaycardno", PIECEPAYCARDNO));
			}
			if (PIECEPAYDATE != null)
			{
				strSet += ",piecepaydate=@piecepaydate";
				alParam.Add(Param("piecepaydate", PIECEPAYDATE));
			}
			if (HOLIDAYRATE != null)
			{
				strSet += ",holidayrate=@holidayrate";
				alParam.Add(Param("holidayrate", HOLIDAYRATE));
			}
			if (PIECEPAYTOTAL != null)
			{
				strSet += ",piecepaytotal=@piecepaytotal";
				alParam.Add(Param("piecepaytotal", PIECEPAYTOTAL));
			}
			alParam.Add(Param("piecepaycardid", PIECEPAYCARDID));
			// Setting the key to itself first keeps the SET clause non-empty; with only
			// PIECEPAYTOTAL set the statement is "UPDATE t_piecepaycard SET
			// piecepaycardid=@piecepaycardid,piecepaytotal=@piecepaytotal WHERE
			// piecepaycardid=@piecepaycardid".
			string strUpdate = "UPDATE t_piecepaycard SET piecepaycardid=@piecepaycardid" + strSet + " WHERE piecepaycardid=@piecepaycardid";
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
			// Any key already held is overwritten by NewID. Because this runs outside the try, a
			// key-generation error is thrown to the caller.
			PIECEPAYCARDID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Column names and value placeholders are built in parallel, and null fields are
			// dropped from both.
			string strInsert = "INSERT INTO t_piecepaycard(piecepaycardid";
			string strValues = ") VALUES (@piecepaycardid";
			alParam.Add(Param("piecepaycardid", PIECEPAYCARDID));
			if (EMPLOYEEID != null)
			{
				strInsert += ",employeeid";
				strValues += ",@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (PIECEPAYCARDNO != null)
			{
				strInsert += ",piecepaycardno";
				strValues += ",@piecepaycardno";
				alParam.Add(Param("piecepaycardno", PIECEPAYCARDNO));
			}
			if (PIECEPAYDATE != null)
			{
				strInsert += ",piecepaydate";
				strValues += ",@piecepaydate";
				alParam.Add(Param("piecepaydate", PIECEPAYDATE));
			}
			if (HOLIDAYRATE != null)
			{
				strInsert += ",holidayrate";
				strValues += ",@holidayrate";
				alParam.Add(Param("holidayrate", HOLIDAYRATE));
			}
			if (PIECEPAYTOTAL != null)
			{
				strInsert += ",piecepaytotal";
				strValues += ",@piecepaytotal";
				alParam.Add(Param("piecepaytotal", PIECEPAYTOTAL));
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
			// A DBNull cell reads as "" here, so blank keys are filled from NewID and stored back
			// in the row for the caller to see.
			if (row["piecepaycardid"] == null || row["piecepaycardid"].ToString().Length == 0)
				row["piecepaycardid"] = NewID;
			// With columns piecepaycardid and employeeid this builds "INSERT INTO t_piecepaycard
			// (piecepaycardid,employeeid) VALUES (@piecepaycardid,@employeeid)".
			string strSql = "INSERT INTO t_piecepaycard (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Trimming turns whitespace-only cells into empty strings, which Param stores as
				// NULL.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Errors are not caught here, so the calling batch can roll back.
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
				// Names come from the PiecepayCardEnColumn constants; each present column is
				// lowercased for use in SQL text and parameter names.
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
				// The column set is taken once from the view and used for every statement in the
				// batch.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// First pass: rows with ModifiedCurrent state, read through their current values.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// An edited row without a key is not updated.
					if (dv[i]["piecepaycardid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_piecepaycard SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The WHERE key uses its own @keyid parameter, since @piecepaycardid may
						// already appear in the SET list; with two columns the statement has three
						// parameters.
						parameters[alColumn.Count] = Param("keyid", dv[i]["piecepaycardid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE piecepaycardid=@keyid", parameters);
					}
				}

				// Second pass: added rows, with any missing key generated and written into the
				// row.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Third pass: deleted rows expose their original values, so the key is still
				// readable.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Each iteration overwrites this object's key, and Delete logs its own errors
					// instead of throwing them here.
					IDValue = dv[i]["piecepaycardid"].ToString();
					Delete();
				}

				// Commit happens only once all passes complete.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Rolls back everything done in this batch after any exception.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Resets the filter on both success and failure; row states themselves are left
			// unaccepted.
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
				// All rows under the view's current filter are inserted in a single transaction,
				// regardless of row state.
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
