/*
 * Reads and writes rows of the t_insurance table through one object that holds a single record as
 * string properties. Retrieve fills those properties from the row that matches INSURANCEID, Update
 * and Insert write them back, and the query, count and delete methods take a raw WHERE fragment.
 * Every database call goes through DBAccessFactory.GetDBAccess(). Each caught exception goes to
 * ProcessException, which raises FireBusinessError; the caller sees only the return value (false,
 * null, -1 or ""). UpdateRows and InsertRows run in one transaction and use GetColumns to limit
 * the SQL to the columns the DataView has.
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
	/// InsuranceBO 的缺省实现
	/// </summary>
	public class DefaultInsuranceBO : DefaultInsuranceBI
	{
		/// <summary>
		/// Raised only by ProcessException; the constructor subscribes OnFireBusinessError, so the
		/// event has at least that handler once the object is built.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName; it starts as true, so QueryByCondition sets the Chinese
		/// captions unless a caller turns this off.
		/// </summary>
		bool bChinese = true;

		public DefaultInsuranceBO()
		{
			// Because of this subscription, every error sent through ProcessException reaches Log
			// even if no outside handler is added.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// The event args constructor gets the error message first and the operation text second,
		/// the reverse of this method's parameter order.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only e.ErrMsg is written to the log; the operation text carried in e is not logged
			// here.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null and empty strings both become DBNull, so an empty property clears the column
			// instead of storing ''. For example, Param("description", "") yields @description =
			// DBNull.Value.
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
				// QueryOneRecord gives null when no row matches, and the method then falls through
				// to return "", the same result as after an exception.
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
				// Wrapping the query as the derived table v lets strWhere and strOrder use the
				// inner query's output columns. For example, "SELECT a FROM t" with where "a>1"
				// becomes "SELECT * FROM (SELECT a FROM t) v WHERE a>1".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// Only null skips ORDER BY here, while strWhere is skipped when it is null or
				// empty.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_insurance");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region InsuranceENColumn Members

		/// <summary>
		/// Column values are kept as strings, and null means "not set": Update and Insert leave a
		/// null property's column out of the statement.
		/// </summary>
		string m_insuranceid;
		public string INSURANCEID
		{
			get { return m_insuranceid; }
			set { m_insuranceid = value; }
		}

		string m_insurancename;
		public string INSURANCENAME
		{
			get { return m_insurancename; }
			set { m_insurancename = value; }
		}

		string m_periods;
		public string PERIODS
		{
			get { return m_periods; }
			set { m_periods = value; }
		}

		string m_defaultamount;
		public string DEFAULTAMOUNT
		{
			get { return m_defaultamount; }
			set { m_defaultamount = value; }
		}

		string m_personalrate;
		public string PERSONALRATE
		{
			get { return m_personalrate; }
			set { m_personalrate = value; }
		}

		string m_personalamount;
		public string PERSONALAMOUNT
		{
			get { return m_personalamount; }
			set { m_personalamount = value; }
		}

		string m_companyrate;
		public string COMPANYRATE
		{
			get { return m_companyrate; }
			set { m_companyrate = value; }
		}

		string m_companyamount;
		public string COMPANYAMOUNT
		{
			get { return m_companyamount; }
			set { m_companyamount = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region InsuranceENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// A second name for the same field as INSURANCEID; UpdateRows sets the id through it
		/// before calling Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_insuranceid; }
			set { m_insuranceid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// A value assigned through the setter is handed out once and then cleared, so
				// later reads ask GetNewId("t_insurance") again. For example, after NewID = "X",
				// the first read gives "X" and the second a generated id.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_insurance");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自InsuranceEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			InsuranceEnColumn.INSURANCEID,
			InsuranceEnColumn.INSURANCENAME,
			InsuranceEnColumn.PERIODS,
			InsuranceEnColumn.DEFAULTAMOUNT,
			InsuranceEnColumn.PERSONALRATE,
			InsuranceEnColumn.PERSONALAMOUNT,
			InsuranceEnColumn.COMPANYRATE,
			InsuranceEnColumn.COMPANYAMOUNT,
			InsuranceEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strQuery = "SELECT insuranceid,insurancename,periods,defaultamount,personalrate,personalamount,companyrate,companyamount,description FROM t_insurance";
				// strWhere is appended to the statement as written, with no parameters.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_insurance");
				// The captions change only the display text; the column names stay lowercase, so
				// code that indexes by name still works. If the query throws, dv stays null and
				// null is returned.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["insuranceid"].Caption = "保险编号";
					dv.Table.Columns["insurancename"].Caption = "保险名称";
					dv.Table.Columns["periods"].Caption = "投保周期";
					dv.Table.Columns["defaultamount"].Caption = "默认投保金额";
					dv.Table.Columns["personalrate"].Caption = "个人支付比例(%)";
					dv.Table.Columns["personalamount"].Caption = "个人支付金额";
					dv.Table.Columns["companyrate"].Caption = "公司支付比例(%)";
					dv.Table.Columns["companyamount"].Caption = "公司支付金额";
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
				string strQry = "SELECT insuranceid,insurancename,periods,defaultamount,personalrate,personalamount,companyrate,companyamount,description FROM t_insurance WHERE insuranceid=@insuranceid";
				// The id is sent through Param, so a null or empty INSURANCEID is sent as DBNull.
				// Comparing to NULL matches no row in SQL, so Retrieve then returns false.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("insuranceid", INSURANCEID) });
				if (objs != null)
				{
					// The indexes follow the SELECT list in strQry, so the two must change
					// together. A NULL column becomes "" here, not null, so a later Update writes
					// every column back, each empty one as NULL.
					INSURANCEID = objs[0].ToString();
					INSURANCENAME = objs[1].ToString();
					PERIODS = objs[2].ToString();
					DEFAULTAMOUNT = objs[3].ToString();
					PERSONALRATE = objs[4].ToString();
					PERSONALAMOUNT = objs[5].ToString();
					COMPANYRATE = objs[6].ToString();
					COMPANYAMOUNT = objs[7].ToString();
					DESCRIPTION = objs[8].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_insurance";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// -1 stands for no result or failure, so callers can tell it from a real count of
				// 0.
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
			// Without an id, no statement runs and false is returned without raising the error
			// event.
			if (INSURANCEID != null && INSURANCEID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_insurance WHERE insuranceid=@insuranceid", new IDataParameter[] { Param("insuranceid", INSURANCEID) });
					// true means the statement ran, not that a row with that id existed.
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
				string strDel = "DELETE FROM t_insurance";
				// With a null or empty strWhere the statement has no WHERE clause and removes
				// every row of t_insurance.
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
			// A blank or whitespace-only id sends the call to Insert, which gives the record a new
			// id.
			if (INSURANCEID == null || INSURANCEID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Each block adds a column only when its property is non-null; an empty string still
			// adds it and stores NULL through Param.
			if (INSURANCENAME != null)
			{
				strSet += ",insurancename=@insurancename";
				alParam.Add(Param("insurancename", INSURANCENAME));
			}
			if (PERIODS != null)
			{
				strSet += ",periods=@periods";
				alParam.Add(Param("periods", PERIODS));
			}
			if (DEFAULTAMOUNT != null)
			{
				strSet += ",defaultamount=@defaultamount";
				alParam.Add(Param("defaultamount", DEFAULTAMOUNT));
			}
			if (PERSONALRATE != null)
			{
				strSet += ",personalrate=@personalrate";
				alParam.Add(Param("personalrate", PERSONALRATE));
			}
			if (PERSONALAMOUNT != null)
			{
				strSet += ",personalamount=@personalamount";
				alParam.Add(Param("personalamount", PERSONALAMOUNT));
			}
			if (COMPANYRATE != null)
			{
				strSet += ",companyrate=@companyrate";
				alParam.Add(Param("companyrate", COMPANYRATE));
			}
			if (COMPANYAMOUNT != null)
			{
				strSet += ",companyamount=@companyamount";
				alParam.Add(Param("companyamount", COMPANYAMOUNT));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("insuranceid", INSURANCEID));
			// The SET list begins with the id assigned to itself, so each later fragment can start
			// with a comma even when no other property is set. With only DESCRIPTION set this
			// gives "UPDATE t_insurance SET insuranceid=@insuranceid,description=@description
			// WHERE insuranceid=@insuranceid".
			string strUpdate = "UPDATE t_insurance SET insuranceid=@insuranceid" + strSet + " WHERE insuranceid=@insuranceid";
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
			// Any INSURANCEID already set is overwritten; to choose the id, assign it to NewID
			// before calling Insert.
			INSURANCEID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_insurance(insuranceid";
			string strValues = ") VALUES (@insuranceid";
			alParam.Add(Param("insuranceid", INSURANCEID));
			if (INSURANCENAME != null)
			{
				strInsert += ",insurancename";
				strValues += ",@insurancename";
				alParam.Add(Param("insurancename", INSURANCENAME));
			}
			if (PERIODS != null)
			{
				strInsert += ",periods";
				strValues += ",@periods";
				alParam.Add(Param("periods", PERIODS));
			}
			if (DEFAULTAMOUNT != null)
			{
				strInsert += ",defaultamount";
				strValues += ",@defaultamount";
				alParam.Add(Param("defaultamount", DEFAULTAMOUNT));
			}
			if (PERSONALRATE != null)
			{
				strInsert += ",personalrate";
				strValues += ",@personalrate";
				alParam.Add(Param("personalrate", PERSONALRATE));
			}
			if (PERSONALAMOUNT != null)
			{
				strInsert += ",personalamount";
				strValues += ",@personalamount";
				alParam.Add(Param("personalamount", PERSONALAMOUNT));
			}
			if (COMPANYRATE != null)
			{
				strInsert += ",companyrate";
				strValues += ",@companyrate";
				alParam.Add(Param("companyrate", COMPANYRATE));
			}
			if (COMPANYAMOUNT != null)
			{
				strInsert += ",companyamount";
				strValues += ",@companyamount";
				alParam.Add(Param("companyamount", COMPANYAMOUNT));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			try
			{
				// With only INSURANCENAME set, the statement is "INSERT INTO
				// t_insurance(insuranceid,insurancename) VALUES (@insuranceid,@insurancename)".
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
			// A row with no id gets NewID written into the row itself, so the caller's DataView
			// shows the generated id afterwards.
			if (row["insuranceid"] == null || row["insuranceid"].ToString().Length == 0)
				row["insuranceid"] = NewID;
			string strSql = "INSERT INTO t_insurance (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Parameter names match the column names, and values are trimmed first, so blank
				// cells are stored as NULL.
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
				// The name indexer on the column collection returns null for a missing column, so
				// only columns the view actually has are used. Lower-casing makes them match the
				// SQL column and parameter names.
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
				// Modified, added and deleted rows are then handled in that order, all within this
				// one transaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// ModifiedCurrent shows the current values of edited rows; a row whose id is
					// blank is skipped and not updated.
					if (dv[i]["insuranceid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_insurance SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key gets its own name, @keyid, so it does not clash with
						// @insuranceid when insuranceid is one of the columns in the SET list.
						parameters[alColumn.Count] = Param("keyid", dv[i]["insuranceid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE insuranceid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Rows under the Deleted filter are read through their original values. Delete
					// works on this object's own id, so after the loop INSURANCEID holds the last
					// deleted id.
					IDValue = dv[i]["insuranceid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// An exception from any step ends the transaction with false, so none of the
				// batch's changes are kept.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs on success and on failure, so the caller's view shows its current rows again
			// either way.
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
				// Every row visible under the view's current filter is inserted, whatever its row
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
