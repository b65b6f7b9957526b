/*
 * Maps rows of t_productprocedure to and from an object with ten string properties, one per
 * column, sending SQL built at run time through DBAccessFactory. To load a record, set
 * PRODUCTPROCEDUREID and call Retrieve; to save one, set properties and call Update, which turns
 * into Insert when the id is blank. Properties left null are left out of the statement, and empty
 * strings are stored as NULL. DataView batches pass through GetColumns into UpdateRows or
 * InsertRows under one transaction. Caught errors are logged via ProcessException, and the method
 * returns a failure value.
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
	/// ProductProcedureBO 的缺省实现
	/// </summary>
	public class DefaultProductProcedureBO : DefaultProductProcedureBI
	{
		/// <summary>
		/// Errors are raised here; the constructor's own subscription means OnFireBusinessError
		/// logs each one whether or not a caller listens.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Starts true, so QueryByCondition labels columns in Chinese by default.
		/// </summary>
		bool bChinese = true;

		public DefaultProductProcedureBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Shared by all catch blocks; BusinessErrorEventArgs takes the error message first and the
		/// operation text second.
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
			// Both null and "" map to DBNull: WORKTIME = "" makes Update write worktime=NULL,
			// while WORKTIME = null leaves that column untouched.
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
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				// No row and a failed query both yield "", the failure additionally being logged.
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
				// The inner query becomes derived table v, so the filter and sort apply to its
				// output columns; an empty strOrder is not skipped the way an empty strWhere is.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_productprocedure");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region ProductProcedureENColumn Members

		/// <summary>
		/// Backing fields start null, the "not set" state that Update and Insert skip; Retrieve
		/// fills every one with a string.
		/// </summary>
		string m_productprocedureid;
		public string PRODUCTPROCEDUREID
		{
			get { return m_productprocedureid; }
			set { m_productprocedureid = value; }
		}

		string m_productid;
		public string PRODUCTID
		{
			get { return m_productid; }
			set { m_productid = value; }
		}

		string m_procedureid;
		public string PROCEDUREID
		{
			get { return m_procedureid; }
			set { m_procedureid = value; }
		}

		string m_productprocedurecode;
		public string PRODUCTPROCEDURECODE
		{
			get { return m_productprocedurecode; }
			set { m_productprocedurecode = value; }
		}

		string m_productprocedurename;
		public string PRODUCTPROCEDURENAME
		{
			get { return m_productprocedurename; }
			set { m_productprocedurename = value; }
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

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_worktime;
		public string WORKTIME
		{
			get { return m_worktime; }
			set { m_worktime = value; }
		}

		string m_timeprice;
		public string TIMEPRICE
		{
			get { return m_timeprice; }
			set { m_timeprice = value; }
		}
		#endregion

		#region ProductProcedureENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares the PRODUCTPROCEDUREID field, which is how UpdateRows points Delete at each
		/// removed row.
		/// </summary>
		public string IDValue
		{
			get { return m_productprocedureid; }
			set { m_productprocedureid = value; }
		}

		/// <summary>
		/// A value assigned to NewID is handed out once and then cleared; otherwise each read calls
		/// GetNewId, so two reads with nothing assigned give two different requests for ids.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_productprocedure");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自ProductProcedureEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			ProductProcedureEnColumn.PRODUCTPROCEDUREID,
			ProductProcedureEnColumn.PRODUCTID,
			ProductProcedureEnColumn.PROCEDUREID,
			ProductProcedureEnColumn.PRODUCTPROCEDURECODE,
			ProductProcedureEnColumn.PRODUCTPROCEDURENAME,
			ProductProcedureEnColumn.UNITPRICE,
			ProductProcedureEnColumn.BADPRICE,
			ProductProcedureEnColumn.DESCRIPTION,
			ProductProcedureEnColumn.WORKTIME,
			ProductProcedureEnColumn.TIMEPRICE
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere is pasted after WHERE unchanged and may use any column of
				// t_productprocedure; null or "" returns the whole table, and dv remains null when
				// the query throws.
				string strQuery = "SELECT productprocedureid,productid,procedureid,productprocedurecode,productprocedurename,unitprice,badprice,description,worktime,timeprice FROM t_productprocedure";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_productprocedure");
				// Only captions change; the lowercase column names used by the batch methods stay
				// as they are.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["productprocedureid"].Caption = "产品工序编号";
					dv.Table.Columns["productid"].Caption = "产品编号";
					dv.Table.Columns["procedureid"].Caption = "工序编号";
					dv.Table.Columns["productprocedurecode"].Caption = "产品工序代码";
					dv.Table.Columns["productprocedurename"].Caption = "产品工序名称";
					dv.Table.Columns["unitprice"].Caption = "计件单价";
					dv.Table.Columns["badprice"].Caption = "损坏单价";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["worktime"].Caption = "工时";
					dv.Table.Columns["timeprice"].Caption = "工价";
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
				string strQry = "SELECT productprocedureid,productid,procedureid,productprocedurecode,productprocedurename,unitprice,badprice,description,worktime,timeprice FROM t_productprocedure WHERE productprocedureid=@productprocedureid";
				// A null or empty id is sent as DBNull, which no row matches under "=", so
				// Retrieve then returns false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("productprocedureid", PRODUCTPROCEDUREID) });
				if (objs != null)
				{
					// Positions match the SELECT list; DBNull's ToString gives "", so afterwards
					// no property is null and Update would write all nine non-key columns.
					PRODUCTPROCEDUREID = objs[0].ToString();
					PRODUCTID = objs[1].ToString();
					PROCEDUREID = objs[2].ToString();
					PRODUCTPROCEDURECODE = objs[3].ToString();
					PRODUCTPROCEDURENAME = objs[4].ToString();
					UNITPRICE = objs[5].ToString();
					BADPRICE = objs[6].ToString();
					DESCRIPTION = objs[7].ToString();
					WORKTIME = objs[8].ToString();
					TIMEPRICE = objs[9].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_productprocedure";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// -1 signals no result or an error, never a real count.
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
			// A missing id means no statement and false; true only means the DELETE ran, not that
			// a row existed.
			if (PRODUCTPROCEDUREID != null && PRODUCTPROCEDUREID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_productprocedure WHERE productprocedureid=@productprocedureid", new IDataParameter[] { Param("productprocedureid", PRODUCTPROCEDUREID) });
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
				string strDel = "DELETE FROM t_productprocedure";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				// With strWhere null or "" the statement has no WHERE and clears the table.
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
			// Blank ids, including whitespace-only ones, go to Insert instead.
			if (PRODUCTPROCEDUREID == null || PRODUCTPROCEDUREID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			if (PRODUCTID != null)
			{
				strSet += ",productid=@productid";
				alParam.Add(Param("productid", PRODUCTID));
			}
			if (PROCEDUREID != null)
			{
				strSet += ",procedureid=@procedureid";
				alParam.Add(Param("procedureid", PROCEDUREID));
			}
			if (PRODUCTPROCEDURECODE != null)
			{
				strSet += ",productprocedurecode=@productprocedurecode";
				alParam.Add(Param("productprocedurecode", PRODUCTPROCEDURECODE));
			}
			if (PRODUCTPROCEDURENAME != null)
			{
				strSet += ",productprocedurename=@productprocedurename";
				alParam.Add(Param("productprocedurename", PRODUCTPROCEDURENAME));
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
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (WORKTIME != null)
			{
				strSet += ",worktime=@worktime";
				alParam.Add(Param("worktime", WORKTIME));
			}
			if (TIMEPRICE != null)
			{
				strSet += ",timeprice=@timeprice";
				alParam.Add(Param("timeprice", TIMEPRICE));
			}
			alParam.Add(Param("productprocedureid", PRODUCTPROCEDUREID));
			// Assigning the key to itself first gives the comma-led fragments something to follow;
			// with only PRODUCTPROCEDURENAME set the statement is SET
			// productprocedureid=@productprocedureid,productprocedurename=@productprocedurename
			// WHERE productprocedureid=@productprocedureid.
			string strUpdate = "UPDATE t_productprocedure SET productprocedureid=@productprocedureid" + strSet + " WHERE productprocedureid=@productprocedureid";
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
			// Any existing id is overwritten by NewID before the statement is built, and it stays
			// on the object even if the INSERT throws.
			PRODUCTPROCEDUREID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_productprocedure(productprocedureid";
			string strValues = ") VALUES (@productprocedureid";
			alParam.Add(Param("productprocedureid", PRODUCTPROCEDUREID));
			if (PRODUCTID != null)
			{
				strInsert += ",productid";
				strValues += ",@productid";
				alParam.Add(Param("productid", PRODUCTID));
			}
			if (PROCEDUREID != null)
			{
				strInsert += ",procedureid";
				strValues += ",@procedureid";
				alParam.Add(Param("procedureid", PROCEDUREID));
			}
			if (PRODUCTPROCEDURECODE != null)
			{
				strInsert += ",productprocedurecode";
				strValues += ",@productprocedurecode";
				alParam.Add(Param("productprocedurecode", PRODUCTPROCEDURECODE));
			}
			if (PRODUCTPROCEDURENAME != null)
			{
				strInsert += ",productprocedurename";
				strValues += ",@productprocedurename";
				alParam.Add(Param("productprocedurename", PRODUCTPROCEDURENAME));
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
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (WORKTIME != null)
			{
				strInsert += ",worktime";
				strValues += ",@worktime";
				alParam.Add(Param("worktime", WORKTIME));
			}
			if (TIMEPRICE != null)
			{
				strInsert += ",timeprice";
				strValues += ",@timeprice";
				alParam.Add(Param("timeprice", TIMEPRICE));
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
			// Rows lacking an id receive one in place, so the caller's DataView shows the key that
			// was stored.
			if (row["productprocedureid"] == null || row["productprocedureid"].ToString().Length == 0)
				row["productprocedureid"] = NewID;
			string strSql = "INSERT INTO t_productprocedure (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cell values are trimmed before Param, so whitespace-only cells go in as NULL;
				// parameters line up with alColumn, e.g. [productid, unitprice] yields
				// (productid,unitprice) VALUES (@productid,@unitprice).
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// Errors are left to propagate so the calling batch method can roll back its
			// transaction.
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
				// The column indexer returns null for names the table lacks, so only present
				// columns are kept, in AllColumns order and lowercased to suit the SQL text.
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
				// Modified rows, then added rows, then deleted rows are written in one transaction
				// that any thrown error rolls back entirely.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank key are passed over, not inserted.
					if (dv[i]["productprocedureid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_productprocedure SET ";
						// Every present column is written for each modified row; the final slot
						// carries the key under the separate name @keyid.
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["productprocedureid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE productprocedureid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Setting IDValue changes this object's own key; Delete logs its own errors
					// and returns false, so they are not seen by the catch below.
					IDValue = dv[i]["productprocedureid"].ToString();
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
			// Runs after success or failure; with no AcceptChanges here, the row states remain as
			// they were.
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
				// Inserts every row the view currently shows regardless of row state, so either
				// all rows are stored or none.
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
