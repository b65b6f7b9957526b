/*
 * Reads and writes rows of t_ercompany, keeping one company record in nine string properties and
 * offering condition-based queries, counts and deletes over the whole table. Retrieve, Update,
 * Insert and Delete act on the held record, keyed by COMPANY_ID. UpdateRows and InsertRows push a
 * DataView's edits in one transaction, building per-row statements with Param, GetColumns and
 * InsertRow. Errors are caught inside each method and passed to ProcessException, which raises
 * FireBusinessError. The handler attached in the constructor logs the message, and the method
 * returns false, -1, "" or null.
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
	/// ERCompanyBO 的缺省实现
	/// </summary>
	public class DefaultERCompanyBO : DefaultERCompanyBI
	{
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Starts true. QueryByCondition is its only reader, and under either setting the captions
		/// end up equal to the column names.
		/// </summary>
		bool bChinese = true;

		public DefaultERCompanyBO()
		{
			// Attaching the logging handler here means every error path has at least one listener.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Callers hear of failures through this event rather than by catching exceptions; the
			// operation text and message travel in BusinessErrorEventArgs.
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
			// For example, Param("fax_code", "") binds @fax_code to DBNull, while
			// Param("fax_code", "123") binds "123".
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
				// When no row matches, objs is null; a failed query is reported and also yields
				// "".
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
				// For example, QueryView("SELECT company_id FROM t_ercompany", "company_id='1'",
				// "company_id") runs "SELECT * FROM (SELECT company_id FROM t_ercompany) v WHERE
				// company_id='1' ORDER BY company_id".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_ercompany");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region ERCompanyENColumn Members

		/// <summary>
		/// The record's nine fields. Each stays null until it is set or retrieved, and a null field
		/// is left out of the column list by Update and Insert.
		/// </summary>
		string m_company_id;
		public string COMPANY_ID
		{
			get { return m_company_id; }
			set { m_company_id = value; }
		}

		string m_company_ch_name;
		public string COMPANY_CH_NAME
		{
			get { return m_company_ch_name; }
			set { m_company_ch_name = value; }
		}

		string m_company_en_name;
		public string COMPANY_EN_NAME
		{
			get { return m_company_en_name; }
			set { m_company_en_name = value; }
		}

		string m_company_address;
		public string COMPANY_ADDRESS
		{
			get { return m_company_address; }
			set { m_company_address = value; }
		}

		string m_phone_code;
		public string PHONE_CODE
		{
			get { return m_phone_code; }
			set { m_phone_code = value; }
		}

		string m_fax_code;
		public string FAX_CODE
		{
			get { return m_fax_code; }
			set { m_fax_code = value; }
		}

		string m_principal;
		public string PRINCIPAL
		{
			get { return m_principal; }
			set { m_principal = value; }
		}

		string m_machine_code;
		public string MACHINE_CODE
		{
			get { return m_machine_code; }
			set { m_machine_code = value; }
		}

		string m_serial_no;
		public string SERIAL_NO
		{
			get { return m_serial_no; }
			set { m_serial_no = value; }
		}
		#endregion

		#region ERCompanyENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares its backing field with COMPANY_ID, so setting either one changes the key that
		/// Delete and Update use.
		/// </summary>
		public string IDValue
		{
			get { return m_company_id; }
			set { m_company_id = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// Serves as the key source for Insert and InsertRow. A value assigned through the
				// setter is returned exactly once; every later read falls back to a new id for
				// t_ercompany from the database layer.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_ercompany");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自ERCompanyEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			ERCompanyEnColumn.COMPANY_ID,
			ERCompanyEnColumn.COMPANY_CH_NAME,
			ERCompanyEnColumn.COMPANY_EN_NAME,
			ERCompanyEnColumn.COMPANY_ADDRESS,
			ERCompanyEnColumn.PHONE_CODE,
			ERCompanyEnColumn.FAX_CODE,
			ERCompanyEnColumn.PRINCIPAL,
			ERCompanyEnColumn.MACHINE_CODE,
			ERCompanyEnColumn.SERIAL_NO
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// Any text in strWhere is appended after WHERE as given; with none, all companies
				// are returned.
				string strQuery = "SELECT company_id,company_ch_name,company_en_name,company_address,phone_code,fax_code,principal,machine_code,serial_no FROM t_ercompany";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_ercompany");
				// Each caption is set to its own column name, which is also DataColumn's default
				// caption, so the display text is the same whether the flag is on or off.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["company_id"].Caption = "company_id";
					dv.Table.Columns["company_ch_name"].Caption = "company_ch_name";
					dv.Table.Columns["company_en_name"].Caption = "company_en_name";
					dv.Table.Columns["company_address"].Caption = "company_address";
					dv.Table.Columns["phone_code"].Caption = "phone_code";
					dv.Table.Columns["fax_code"].Caption = "fax_code";
					dv.Table.Columns["principal"].Caption = "principal";
					dv.Table.Columns["machine_code"].Caption = "machine_code";
					dv.Table.Columns["serial_no"].Caption = "serial_no";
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
				string strQry = "SELECT company_id,company_ch_name,company_en_name,company_address,phone_code,fax_code,principal,machine_code,serial_no FROM t_ercompany WHERE company_id=@company_id";
				// Only COMPANY_ID is read before the query. On a hit all nine properties are
				// replaced, the key included, with NULL columns becoming "".
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("company_id", COMPANY_ID) });
				if (objs != null)
				{
					COMPANY_ID = objs[0].ToString();
					COMPANY_CH_NAME = objs[1].ToString();
					COMPANY_EN_NAME = objs[2].ToString();
					COMPANY_ADDRESS = objs[3].ToString();
					PHONE_CODE = objs[4].ToString();
					FAX_CODE = objs[5].ToString();
					PRINCIPAL = objs[6].ToString();
					MACHINE_CODE = objs[7].ToString();
					SERIAL_NO = objs[8].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_ercompany";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// Converts the COUNT text to an int; -1 is returned when there is an error or no
				// row.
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
			// Without a key, nothing runs and false comes back, with no event raised.
			if (COMPANY_ID != null && COMPANY_ID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_ercompany WHERE company_id=@company_id", new IDataParameter[] { Param("company_id", COMPANY_ID) });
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
				string strDel = "DELETE FROM t_ercompany";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				// A null or empty strWhere removes every company.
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
			// A missing key sends the call to Insert, so calling Update on a fresh object creates
			// the row.
			if (COMPANY_ID == null || COMPANY_ID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Each non-null property adds one SET item and one parameter. A property set to "" is
			// still included and is stored as NULL.
			if (COMPANY_CH_NAME != null)
			{
				strSet += ",company_ch_name=@company_ch_name";
				alParam.Add(Param("company_ch_name", COMPANY_CH_NAME));
			}
			if (COMPANY_EN_NAME != null)
			{
				strSet += ",company_en_name=@company_en_name";
				alParam.Add(Param("company_en_name", COMPANY_EN_NAME));
			}
			if (COMPANY_ADDRESS != null)
			{
				strSet += ",company_address=@company_address";
				alParam.Add(Param("company_address", COMPANY_ADDRESS));
			}
			if (PHONE_CODE != null)
			{
				strSet += ",phone_code=@phone_code";
				alParam.Add(Param("phone_code", PHONE_CODE));
			}
			if (FAX_CODE != null)
			{
				strSet += ",fax_code=@fax_code";
				alParam.Add(Param("fax_code", FAX_CODE));
			}
			if (PRINCIPAL != null)
			{
				strSet += ",principal=@principal";
				alParam.Add(Param("principal", PRINCIPAL));
			}
			if (MACHINE_CODE != null)
			{
				strSet += ",machine_code=@machine_code";
				alParam.Add(Param("machine_code", MACHINE_CODE));
			}
			if (SERIAL_NO != null)
			{
				strSet += ",serial_no=@serial_no";
				alParam.Add(Param("serial_no", SERIAL_NO));
			}
			alParam.Add(Param("company_id", COMPANY_ID));
			// The leading "company_id=@company_id" is a self-assignment that keeps the SET list
			// non-empty, and one parameter serves both SET and WHERE. With only PHONE_CODE set:
			// "UPDATE t_ercompany SET company_id=@company_id,phone_code=@phone_code WHERE
			// company_id=@company_id".
			string strUpdate = "UPDATE t_ercompany SET company_id=@company_id" + strSet + " WHERE company_id=@company_id";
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
			// The held COMPANY_ID is discarded in favour of NewID before the statement is built.
			COMPANY_ID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list grow in step, so each added column lines up with
			// its parameter.
			string strInsert = "INSERT INTO t_ercompany(company_id";
			string strValues = ") VALUES (@company_id";
			alParam.Add(Param("company_id", COMPANY_ID));
			if (COMPANY_CH_NAME != null)
			{
				strInsert += ",company_ch_name";
				strValues += ",@company_ch_name";
				alParam.Add(Param("company_ch_name", COMPANY_CH_NAME));
			}
			if (COMPANY_EN_NAME != null)
			{
				strInsert += ",company_en_name";
				strValues += ",@company_en_name";
				alParam.Add(Param("company_en_name", COMPANY_EN_NAME));
			}
			if (COMPANY_ADDRESS != null)
			{
				strInsert += ",company_address";
				strValues += ",@company_address";
				alParam.Add(Param("company_address", COMPANY_ADDRESS));
			}
			if (PHONE_CODE != null)
			{
				strInsert += ",phone_code";
				strValues += ",@phone_code";
				alParam.Add(Param("phone_code", PHONE_CODE));
			}
			if (FAX_CODE != null)
			{
				strInsert += ",fax_code";
				strValues += ",@fax_code";
				alParam.Add(Param("fax_code", FAX_CODE));
			}
			if (PRINCIPAL != null)
			{
				strInsert += ",principal";
				strValues += ",@principal";
				alParam.Add(Param("principal", PRINCIPAL));
			}
			if (MACHINE_CODE != null)
			{
				strInsert += ",machine_code";
				strValues += ",@machine_code";
				alParam.Add(Param("machine_code", MACHINE_CODE));
			}
			if (SERIAL_NO != null)
			{
				strInsert += ",serial_no";
				strValues += ",@serial_no";
				alParam.Add(Param("serial_no", SERIAL_NO));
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
			if (row["company_id"] == null || row["company_id"].ToString().Length == 0)
				row["company_id"] = NewID;
			string strSql = "INSERT INTO t_ercompany (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Each value is trimmed before binding, so " abc " is stored as "abc" and an
				// all-space value becomes NULL through Param.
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
				// The column indexer returns null for a missing name, so a view carrying only some
				// columns inserts and updates just those.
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

				// ModifiedCurrent shows the rows edited since the last AcceptChanges, with their
				// current values.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Rows whose current key is blank are skipped in the update pass.
					if (dv[i]["company_id"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_ercompany SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The WHERE clause uses @keyid, holding the row's current company_id, kept
						// apart from the @company_id SET parameter.
						parameters[alColumn.Count] = Param("keyid", dv[i]["company_id"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE company_id=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				// InsertRow does not catch, so a failed insert reaches the rollback below.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Each deleted row's original company_id is loaded through IDValue before
					// Delete runs, so after the loop COMPANY_ID holds the last deleted key.
					IDValue = dv[i]["company_id"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Undoes everything issued since BeginTransaction, then reports the error.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// The filter is reset whether or not the batch succeeded.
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
				// Inserts every row visible through the view's current filter, whatever its row
				// state; one failure rolls back all of them.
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
