/*
 * Maps rows of t_piecepaydetail to and from an object whose twelve string properties mirror its
 * columns, sending SQL built at run time through DBAccessFactory. To work on one record, set the
 * id and call Retrieve to load it, or set properties and call Update or Insert to save them. A
 * null property means "leave this column out", and an empty string is written as NULL. For
 * batches, a DataView is passed through GetColumns and then UpdateRows or InsertRows inside one
 * transaction. The query and save methods catch errors, log them through ProcessException, and
 * return false, -1, "" or null instead of throwing.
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
	/// PiecepayDetailBO 的缺省实现
	/// </summary>
	public class DefaultPiecepayDetailBO : DefaultPiecepayDetailBI
	{
		/// <summary>
		/// Raised by ProcessException; the constructor subscribes OnFireBusinessError, so each
		/// error is written to the log even when no caller listens.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backing flag for IsShowChineseColumnName; it starts true, so QueryByCondition sets
		/// Chinese captions unless a caller turns it off.
		/// </summary>
		bool bChinese = true;

		public DefaultPiecepayDetailBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Every catch block in the class ends here; note that BusinessErrorEventArgs receives the
		/// error message first and the operation text second.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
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
			// Null and "" both become DBNull, so ADJUSTCAUSE = "" makes Update write
			// adjustcause=NULL, while ADJUSTCAUSE = null leaves the column out of the statement
			// entirely.
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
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
				// Returns the first column of the first row as text; no matching row and a failed
				// query both give "", the failure also being logged.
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
				// Wrapping the caller's query as derived table v lets strWhere and strOrder use
				// its output names, e.g. "SELECT a+b AS s FROM x" can be filtered with "s > 0".
				// strWhere is skipped when null or empty, strOrder only when null.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_piecepaydetail");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region PiecepayDetailENColumn Members

		/// <summary>
		/// Each property below holds one column as text; null is the "not set" state that Update
		/// and Insert skip, and Retrieve replaces every one with a string.
		/// </summary>
		string m_piecepaydetailid;
		public string PIECEPAYDETAILID
		{
			get { return m_piecepaydetailid; }
			set { m_piecepaydetailid = value; }
		}

		string m_piecepaycardid;
		public string PIECEPAYCARDID
		{
			get { return m_piecepaycardid; }
			set { m_piecepaycardid = value; }
		}

		string m_piecepaydetaildate;
		public string PIECEPAYDETAILDATE
		{
			get { return m_piecepaydetaildate; }
			set { m_piecepaydetaildate = value; }
		}

		string m_productprocedureid;
		public string PRODUCTPROCEDUREID
		{
			get { return m_productprocedureid; }
			set { m_productprocedureid = value; }
		}

		string m_unitprice;
		public string UNITPRICE
		{
			get { return m_unitprice; }
			set { m_unitprice = value; }
		}

		string m_badprice;
		public string BADPRICE
		{
			get { return m_badprice; }
			set { m_badprice = value; }
		}

		string m_quantity;
		public string QUANTITY
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}

		string m_badquantity;
		public string BADQUANTITY
		{
			get { return m_badquantity; }
			set { m_badquantity = value; }
		}

		string m_adjustcause;
		public string ADJUSTCAUSE
		{
			get { return m_adjustcause; }
			set { m_adjustcause = value; }
		}

		string m_adjustprice;
		public string ADJUSTPRICE
		{
			get { return m_adjustprice; }
			set { m_adjustprice = value; }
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

		#region PiecepayDetailENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Reads and writes the same field as PIECEPAYDETAILID; UpdateRows uses it to aim Delete at
		/// each removed row.
		/// </summary>
		public string IDValue
		{
			get { return m_piecepaydetailid; }
			set { m_piecepaydetailid = value; }
		}

		/// <summary>
		/// One-shot override: a value assigned to NewID is returned by the next read and then
		/// cleared, and a read with nothing pending asks GetNewId for a fresh id. For example,
		/// NewID = "K" makes the next Insert store "K", and the Insert after that gets a generated
		/// id.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_piecepaydetail");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自PiecepayDetailEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			PiecepayDetailEnColumn.PIECEPAYDETAILID,
			PiecepayDetailEnColumn.PIECEPAYCARDID,
			PiecepayDetailEnColumn.PIECEPAYDETAILDATE,
			PiecepayDetailEnColumn.PRODUCTPROCEDUREID,
			PiecepayDetailEnColumn.UNITPRICE,
			PiecepayDetailEnColumn.BADPRICE,
			PiecepayDetailEnColumn.QUANTITY,
			PiecepayDetailEnColumn.BADQUANTITY,
			PiecepayDetailEnColumn.ADJUSTCAUSE,
			PiecepayDetailEnColumn.ADJUSTPRICE,
			PiecepayDetailEnColumn.TOTAL,
			PiecepayDetailEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// strWhere is appended after WHERE unchanged, so it must be SQL using this table's
			// column names; null or "" returns every row. If anything throws, dv stays null and is
			// returned as null.
			DataView dv = null;
			try
			{
				string strQuery = "SELECT piecepaydetailid,piecepaycardid,piecepaydetaildate,productprocedureid,unitprice,badprice,quantity,badquantity,adjustcause,adjustprice,total,description FROM t_piecepaydetail";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_piecepaydetail");
				// Only the display captions change; the lowercase column names that GetColumns and
				// UpdateRows rely on stay the same.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["piecepaydetailid"].Caption = "计件明细编号";
					dv.Table.Columns["piecepaycardid"].Caption = "计件卡编号";
					dv.Table.Columns["piecepaydetaildate"].Caption = "计件明细日期";
					dv.Table.Columns["productprocedureid"].Caption = "产品工序编号";
					dv.Table.Columns["unitprice"].Caption = "计件单价";
					dv.Table.Columns["badprice"].Caption = "损坏单价";
					dv.Table.Columns["quantity"].Caption = "计件数量";
					dv.Table.Columns["badquantity"].Caption = "损坏数量";
					dv.Table.Columns["adjustcause"].Caption = "调整原因";
					dv.Table.Columns["adjustprice"].Caption = "调整金额";
					dv.Table.Columns["total"].Caption = "金额";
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
				string strQry = "SELECT piecepaydetailid,piecepaycardid,piecepaydetaildate,productprocedureid,unitprice,badprice,quantity,badquantity,adjustcause,adjustprice,total,description FROM t_piecepaydetail WHERE piecepaydetailid=@piecepaydetailid";
				// Looks the row up by the current PIECEPAYDETAILID; a null or empty id is sent as
				// DBNull, which no row matches under "=".
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("piecepaydetailid", PIECEPAYDETAILID) });
				// objs is null when no row comes back; the properties then keep their old values
				// and false is returned.
				if (objs != null)
				{
					// Indexes follow the SELECT list, so adding a column means changing both.
					// DBNull's ToString gives "", so after a successful Retrieve no property is
					// null and a following Update writes every column.
					PIECEPAYDETAILID = objs[0].ToString();
					PIECEPAYCARDID = objs[1].ToString();
					PIECEPAYDETAILDATE = objs[2].ToString();
					PRODUCTPROCEDUREID = objs[3].ToString();
					UNITPRICE = objs[4].ToString();
					BADPRICE = objs[5].ToString();
					QUANTITY = objs[6].ToString();
					BADQUANTITY = objs[7].ToString();
					ADJUSTCAUSE = objs[8].ToString();
					ADJUSTPRICE = objs[9].ToString();
					TOTAL = objs[10].ToString();
					DESCRIPTION = objs[11].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_piecepaydetail";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// -1 means no result or an error, which a real count can never be.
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
			// Without an id no statement runs and false is returned; true only means the DELETE
			// ran, not that a row had that id.
			if (PIECEPAYDETAILID != null && PIECEPAYDETAILID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_piecepaydetail WHERE piecepaydetailid=@piecepaydetailid", new IDataParameter[] { Param("piecepaydetailid", PIECEPAYDETAILID) });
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
				string strDel = "DELETE FROM t_piecepaydetail";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				// With strWhere null or "" the statement has no WHERE and removes every row of
				// t_piecepaydetail.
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
			// Null, empty or whitespace-only ids go to Insert, which assigns a new one.
			if (PIECEPAYDETAILID == null || PIECEPAYDETAILID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Only non-null properties join the SET list, each led by a comma; a property set to
			// "" still joins and is stored as NULL.
			if (PIECEPAYCARDID != null)
			{
				strSet += ",piecepaycardid=@piecepaycardid";
				alParam.Add(Param("piecepaycardid", PIECEPAYCARDID));
			}
			if (PIECEPAYDETAILDATE != null)
			{
				strSet += ",piecepaydetaildate=@piecepaydetaildate";
				alParam.Add(Param("piecepaydetaildate", PIECEPAYDETAILDATE));
			}
			if (PRODUCTPROCEDUREID != null)
			{
				strSet += ",productprocedureid=@productprocedureid";
				alParam.Add(Param("productprocedureid", PRODUCTPROCEDUREID));
			}
			if (UNITPRICE != null)
			{
				strSet += ",unitprice=@unitprice";
				alParam.Add(Param("unitprice", UNITPRICE));
			}
			if (BADPRICE != null)
			{
				strSet += ",badprice=@badprice";
				alParam.Add(Param("badprice", BADPRICE));
			}
			if (QUANTITY != null)
			{
				strSet += ",quantity=@quantity";
				alParam.Add(Param("quantity", QUANTITY));
			}
			if (BADQUANTITY != null)
			{
				strSet += ",badquantity=@badquantity";
				alParam.Add(Param("badquantity", BADQUANTITY));
			}
			if (ADJUSTCAUSE != null)
			{
				strSet += ",adjustcause=@adjustcause";
				alParam.Add(Param("adjustcause", ADJUSTCAUSE));
			}
			if (ADJUSTPRICE != null)
			{
				strSet += ",adjustprice=@adjustprice";
				alParam.Add(Param("adjustprice", ADJUSTPRICE));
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
			alParam.Add(Param("piecepaydetailid", PIECEPAYDETAILID));
			// The SET clause opens with the key assigning itself, so the comma-led pieces always
			// follow something. With only TOTAL set it reads SET
			// piecepaydetailid=@piecepaydetailid,total=@total WHERE
			// piecepaydetailid=@piecepaydetailid, using one id parameter twice.
			string strUpdate = "UPDATE t_piecepaydetail SET piecepaydetailid=@piecepaydetailid" + strSet + " WHERE piecepaydetailid=@piecepaydetailid";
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
			// Any id already on the object is replaced by NewID; the new id stays on the object
			// afterwards, even if the INSERT throws.
			PIECEPAYDETAILID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// Column names and placeholders grow in step, both starting with the id so later
			// entries can begin with a comma; the closing parenthesis is added when the statement
			// runs.
			string strInsert = "INSERT INTO t_piecepaydetail(piecepaydetailid";
			string strValues = ") VALUES (@piecepaydetailid";
			alParam.Add(Param("piecepaydetailid", PIECEPAYDETAILID));
			if (PIECEPAYCARDID != null)
			{
				strInsert += ",piecepaycardid";
				strValues += ",@piecepaycardid";
				alParam.Add(Param("piecepaycardid", PIECEPAYCARDID));
			}
			if (PIECEPAYDETAILDATE != null)
			{
				strInsert += ",piecepaydetaildate";
				strValues += ",@piecepaydetaildate";
				alParam.Add(Param("piecepaydetaildate", PIECEPAYDETAILDATE));
			}
			if (PRODUCTPROCEDUREID != null)
			{
				strInsert += ",productprocedureid";
				strValues += ",@productprocedureid";
				alParam.Add(Param("productprocedureid", PRODUCTPROCEDUREID));
			}
			if (UNITPRICE != null)
			{
				strInsert += ",unitprice";
				strValues += ",@unitprice";
				alParam.Add(Param("unitprice", UNITPRICE));
			}
			if (BADPRICE != null)
			{
				strInsert += ",badprice";
				strValues += ",@badprice";
				alParam.Add(Param("badprice", BADPRICE));
			}
			if (QUANTITY != null)
			{
				strInsert += ",quantity";
				strValues += ",@quantity";
				alParam.Add(Param("quantity", QUANTITY));
			}
			if (BADQUANTITY != null)
			{
				strInsert += ",badquantity";
				strValues += ",@badquantity";
				alParam.Add(Param("badquantity", BADQUANTITY));
			}
			if (ADJUSTCAUSE != null)
			{
				strInsert += ",adjustcause";
				strValues += ",@adjustcause";
				alParam.Add(Param("adjustcause", ADJUSTCAUSE));
			}
			if (ADJUSTPRICE != null)
			{
				strInsert += ",adjustprice";
				strValues += ",@adjustprice";
				alParam.Add(Param("adjustprice", ADJUSTPRICE));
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
			// A row without an id gets one written into the DataRowView itself, so the caller's
			// view shows the key that was stored.
			if (row["piecepaydetailid"] == null || row["piecepaydetailid"].ToString().Length == 0)
				row["piecepaydetailid"] = NewID;
			// Names and placeholders come from alColumn in the same order, e.g. [piecepaydetailid,
			// total] gives (piecepaydetailid,total) VALUES (@piecepaydetailid,@total); values are
			// trimmed, so blank cells are stored as NULL.
			string strSql = "INSERT INTO t_piecepaydetail (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// No catch here: errors reach UpdateRows or InsertRows, which roll back their
			// transaction.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			// The column indexer returns null for names the table lacks, so only columns present
			// in the view are kept, in AllColumns order and lowercased to match the SQL text.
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
				// One transaction covers three passes, run in this order: modified rows are
				// updated, added rows inserted, then deleted rows removed. Any error that is
				// thrown rolls all of them back.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Under ModifiedCurrent only edited rows are visible; those with a blank id are
				// skipped rather than inserted.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["piecepaydetailid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_piecepaydetail SET ";
						// Each present column is written, not just changed ones; the extra last
						// slot carries the key as @keyid, kept apart from @piecepaydetailid, which
						// may also appear in the SET list.
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["piecepaydetailid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE piecepaydetailid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Setting IDValue overwrites this object's id as a side effect; Delete catches
					// and logs its own errors and returns false, so they are not seen by the catch
					// below.
					IDValue = dv[i]["piecepaydetailid"].ToString();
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
			// Runs after success or failure; no AcceptChanges is called here, so the view still
			// reports the same row changes afterwards.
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
				// Inserts every row the view currently shows, whatever its row state; one failure
				// rolls back them all.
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
