/*
 * Maps one row of the t_salaryitem table onto eight string properties and moves it to and from the
 * database through the accessor returned by DBAccessFactory.GetDBAccess(). Single-record work runs
 * through those properties. Retrieve fills them by the key in SALARYITEMID, Update writes the
 * non-null ones back or falls through to Insert when the key is blank, and Insert takes its key
 * from NewID. Bulk work runs through a DataView: GetColumns picks the table columns the view
 * carries, and UpdateRows and InsertRows send its rows inside one transaction, with UpdateRows
 * reusing Delete through the shared key field. Failures caught in the data methods go to
 * ProcessException, which logs them, and the method then returns false, -1, an empty string or
 * null.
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
	/// SalaryItemBO 的缺省实现
	/// </summary>
	public class DefaultSalaryItemBO : DefaultSalaryItemBI
	{
		/// <summary>
		/// Raised by ProcessException; the constructor attaches OnFireBusinessError, so by default
		/// every reported failure reaches the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName; it starts true, so QueryByCondition sets Chinese captions
		/// unless a caller turns the flag off first.
		/// </summary>
		bool bChinese = true;

		public DefaultSalaryItemBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Passes the error text first and the operation description second, the reverse of
			// this method's parameter order; the default handler logs only the error text.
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
			// Both null and "" become DBNull, so an empty property or cell is stored as NULL,
			// never as an empty string; e.g. Param("itemname", "") yields @itemname bound to NULL.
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
				// A null record means no row matched; in that case, and on an exception, the
				// caller gets "", the same as for a first column that is empty or DBNull.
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
				// Wrapping the caller's query as the derived table v lets strWhere and strOrder
				// name its output columns; e.g. "SELECT a FROM t" with where "a>1" becomes SELECT
				// * FROM (SELECT a FROM t) v WHERE a>1.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_salaryitem");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region SalaryItemENColumn Members

		/// <summary>
		/// Backing field for both SALARYITEMID and IDValue; Retrieve, Delete and Update look rows
		/// up by it and Insert overwrites it.
		/// </summary>
		string m_salaryitemid;
		public string SALARYITEMID
		{
			get { return m_salaryitemid; }
			set { m_salaryitemid = value; }
		}

		string m_accountid;
		public string ACCOUNTID
		{
			get { return m_accountid; }
			set { m_accountid = value; }
		}

		string m_itemname;
		public string ITEMNAME
		{
			get { return m_itemname; }
			set { m_itemname = value; }
		}

		string m_itemtype;
		public string ITEMTYPE
		{
			get { return m_itemtype; }
			set { m_itemtype = value; }
		}

		string m_displayformular;
		public string DISPLAYFORMULAR
		{
			get { return m_displayformular; }
			set { m_displayformular = value; }
		}

		string m_dbformular;
		public string DBFORMULAR
		{
			get { return m_dbformular; }
			set { m_dbformular = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_oid;
		public string OID
		{
			get { return m_oid; }
			set { m_oid = value; }
		}
		#endregion

		#region SalaryItemENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Reads and writes the same field as SALARYITEMID; UpdateRows sets it before each Delete
		/// call to point Delete at a row.
		/// </summary>
		public string IDValue
		{
			get { return m_salaryitemid; }
			set { m_salaryitemid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// A value set here is handed out by exactly one get and then cleared; without one,
				// each get calls GetNewId again, so reading NewID twice asks for two keys.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_salaryitem");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自SalaryItemEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			SalaryItemEnColumn.SALARYITEMID,
			SalaryItemEnColumn.ACCOUNTID,
			SalaryItemEnColumn.ITEMNAME,
			SalaryItemEnColumn.ITEMTYPE,
			SalaryItemEnColumn.DISPLAYFORMULAR,
			SalaryItemEnColumn.DBFORMULAR,
			SalaryItemEnColumn.DESCRIPTION,
			SalaryItemEnColumn.OID
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strQuery = "SELECT salaryitemid,accountid,itemname,itemtype,displayformular,dbformular,description,oid FROM t_salaryitem";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_salaryitem");
				// Captions are looked up by the lower-case names of the select list, so a column
				// renamed in the SQL must be renamed here too; otherwise the indexer yields null,
				// the caption line throws, and the catch reports it while dv is still returned.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["salaryitemid"].Caption = "工资项目编号";
					dv.Table.Columns["accountid"].Caption = "帐套编号";
					dv.Table.Columns["itemname"].Caption = "项目名称";
					dv.Table.Columns["itemtype"].Caption = "项目类型";
					dv.Table.Columns["displayformular"].Caption = "显示公式";
					dv.Table.Columns["dbformular"].Caption = "数据库公式";
					dv.Table.Columns["description"].Caption = "描述";
					dv.Table.Columns["oid"].Caption = "序号";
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
				string strQry = "SELECT salaryitemid,accountid,itemname,itemtype,displayformular,dbformular,description,oid FROM t_salaryitem WHERE salaryitemid=@salaryitemid";
				// A null or empty SALARYITEMID binds as NULL, and salaryitemid=NULL matches no
				// row, so Retrieve then returns false and leaves the properties untouched.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("salaryitemid", SALARYITEMID) });
				if (objs != null)
				{
					// A DBNull column turns into "" through ToString, so after Retrieve no
					// property is null, and a following Update writes every column, the empty ones
					// back as NULL.
					SALARYITEMID = objs[0].ToString();
					ACCOUNTID = objs[1].ToString();
					ITEMNAME = objs[2].ToString();
					ITEMTYPE = objs[3].ToString();
					DISPLAYFORMULAR = objs[4].ToString();
					DBFORMULAR = objs[5].ToString();
					DESCRIPTION = objs[6].ToString();
					OID = objs[7].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_salaryitem";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// -1 means the query failed or returned no record; it is never a real count.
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
			// Without a key no statement runs and false is returned with no error reported.
			if (SALARYITEMID != null && SALARYITEMID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_salaryitem WHERE salaryitemid=@salaryitemid", new IDataParameter[] { Param("salaryitemid", SALARYITEMID) });
					// True means the statement ran without error, not that a row matched.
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
				// With a null or empty strWhere the statement has no WHERE and removes every row
				// of the table.
				string strDel = "DELETE FROM t_salaryitem";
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
			// A key that is null, empty or only spaces turns the call into an Insert under a new
			// key.
			if (SALARYITEMID == null || SALARYITEMID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Null properties are left out of the SET list, while "" ones are written as NULL
			// through Param; to keep a column leave its property null, to clear it set "".
			if (ACCOUNTID != null)
			{
				strSet += ",accountid=@accountid";
				alParam.Add(Param("accountid", ACCOUNTID));
			}
			if (ITEMNAME != null)
			{
				strSet += ",itemname=@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (ITEMTYPE != null)
			{
				strSet += ",itemtype=@itemtype";
				alParam.Add(Param("itemtype", ITEMTYPE));
			}
			if (DISPLAYFORMULAR != null)
			{
				strSet += ",displayformular=@displayformular";
				alParam.Add(Param("displayformular", DISPLAYFORMULAR));
			}
			if (DBFORMULAR != null)
			{
				strSet += ",dbformular=@dbformular";
				alParam.Add(Param("dbformular", DBFORMULAR));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (OID != null)
			{
				strSet += ",oid=@oid";
				alParam.Add(Param("oid", OID));
			}
			alParam.Add(Param("salaryitemid", SALARYITEMID));
			// Setting the key to itself keeps the SET list valid when every other property is null
			// and lets each added field start with a comma; e.g. with only ITEMNAME set the
			// statement is UPDATE t_salaryitem SET salaryitemid=@salaryitemid,itemname=@itemname
			// WHERE salaryitemid=@salaryitemid.
			string strUpdate = "UPDATE t_salaryitem SET salaryitemid=@salaryitemid" + strSet + " WHERE salaryitemid=@salaryitemid";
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
			// Any key already held is replaced by NewID, so Insert called on a retrieved item
			// writes a second row under a new key; the new key stays in SALARYITEMID afterwards.
			SALARYITEMID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_salaryitem(salaryitemid";
			string strValues = ") VALUES (@salaryitemid";
			alParam.Add(Param("salaryitemid", SALARYITEMID));
			if (ACCOUNTID != null)
			{
				strInsert += ",accountid";
				strValues += ",@accountid";
				alParam.Add(Param("accountid", ACCOUNTID));
			}
			if (ITEMNAME != null)
			{
				strInsert += ",itemname";
				strValues += ",@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (ITEMTYPE != null)
			{
				strInsert += ",itemtype";
				strValues += ",@itemtype";
				alParam.Add(Param("itemtype", ITEMTYPE));
			}
			if (DISPLAYFORMULAR != null)
			{
				strInsert += ",displayformular";
				strValues += ",@displayformular";
				alParam.Add(Param("displayformular", DISPLAYFORMULAR));
			}
			if (DBFORMULAR != null)
			{
				strInsert += ",dbformular";
				strValues += ",@dbformular";
				alParam.Add(Param("dbformular", DBFORMULAR));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (OID != null)
			{
				strInsert += ",oid";
				strValues += ",@oid";
				alParam.Add(Param("oid", OID));
			}
			try
			{
				// The column list and the VALUES list grow in step with alParam, so each column
				// has one placeholder and one parameter; the closing bracket is added only here.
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
			// A DBNull cell also turns into "" and so gets a key; the key is written back into the
			// row, which makes it visible in the caller's DataView.
			if (row["salaryitemid"] == null || row["salaryitemid"].ToString().Length == 0)
				row["salaryitemid"] = NewID;
			// Column names and placeholders both come from alColumn in the same order, so the
			// VALUES list lines up with the column list.
			string strSql = "INSERT INTO t_salaryitem (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cells are trimmed before binding, so a blank or all-space cell is stored as
				// NULL.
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
				// The DataColumnCollection indexer yields null for a name the table lacks, so only
				// columns present in the view are kept, in AllColumns order and lower-cased to
				// match the parameter names built from them.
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
				// The column list is taken once from the view's table and used for every row in
				// all three passes.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Modified rows are sent first, then added rows, then deleted ones; each pass sets
				// RowStateFilter and walks dv from 0 to the Count for that filter.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank key are skipped, not inserted.
					if (dv[i]["salaryitemid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_salaryitem SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Every column present in the view is written, changed or not, and the
							// row is found by @keyid, its current key value; e.g. columns
							// salaryitemid and itemname give UPDATE t_salaryitem SET
							// salaryitemid=@salaryitemid,itemname=@itemname WHERE
							// salaryitemid=@keyid.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["salaryitemid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE salaryitemid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Under the Deleted filter the row view reads original values, so the removed
					// row's key is still readable; after the loop SALARYITEMID holds the last
					// deleted key.
					IDValue = dv[i]["salaryitemid"].ToString();
					// Delete handles its own exceptions through ProcessException and returns
					// false, and the result is not checked here, so the loop goes on with the next
					// row.
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// An exception in any pass ends the whole batch here; keys that InsertRow already
				// wrote into added rows stay in dv.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs after both success and failure, so the caller gets dv back showing its current
			// rows whatever filter a pass left set.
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
				// Every row the view exposes under its present filter is inserted, whatever its
				// row state, unlike UpdateRows, which inserts only Added rows.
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
