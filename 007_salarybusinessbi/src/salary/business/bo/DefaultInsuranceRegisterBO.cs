/*
 * Maps rows of the t_insuranceregister table to and from a business object. Fifteen string
 * properties hold one record: Retrieve fills them by key, and Update or Insert write back only the
 * properties that are not null, with empty strings stored as database NULL through Param. Bulk
 * changes arrive as a DataView. GetColumns picks the table columns the view carries, and
 * UpdateRows applies modified, added and deleted rows inside one transaction through InsertRow and
 * Delete. All database work goes through DBAccessFactory.GetDBAccess(). Errors in the public
 * methods are caught, logged through ProcessException and reported to callers only as false, -1,
 * null or empty results.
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
	/// InsuranceRegisterBO 的缺省实现
	/// </summary>
	public class DefaultInsuranceRegisterBO : DefaultInsuranceRegisterBI
	{
		/// <summary>
		/// Raised by ProcessException. The constructor subscribes OnFireBusinessError, so every
		/// raised error ends up in the log.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName. It starts true, so QueryByCondition sets Chinese captions
		/// unless a caller turns it off.
		/// </summary>
		bool bChinese = true;

		public DefaultInsuranceRegisterBO()
		{
			// Subscribing here gives ProcessException a handler to invoke; raising an event with
			// no subscribers would throw a NullReferenceException.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event args take the error message first and the operation text second, the
			// reverse of this method's parameter order.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation text carried in the args is not
			// written.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null and empty strings both become DBNull, so Param("periods", "") binds @periods to
			// SQL NULL. Any other text, including whitespace, is bound as given, which is why
			// InsertRow and UpdateRows trim values first.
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
				// objs is null when no record matches, and a database NULL in the first column
				// turns into "" through ToString(). Either way, and after an error, the method
				// returns "", so callers cannot tell these cases apart.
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
				// Wrapping the caller's SQL as a derived table aliased v lets strWhere and
				// strOrder name any column of its result. For example ("SELECT a FROM t", "a>1",
				// "a") becomes SELECT * FROM (SELECT a FROM t) v WHERE a>1 ORDER BY a.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				// The parameters are bound to the whole wrapped statement, so placeholders may
				// appear in strSql or in strWhere.
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_insuranceregister");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// null means the query failed; the error has already been logged.
			return null;
		}

		#region InsuranceRegisterENColumn Members

		/// <summary>
		/// Each property holds one column as text. null means "not set", and Update and Insert
		/// leave such a column out. An empty string means "store NULL".
		/// </summary>
		string m_insuranceregisterid;
		public string INSURANCEREGISTERID
		{
			get { return m_insuranceregisterid; }
			set { m_insuranceregisterid = value; }
		}

		string m_registerdate;
		public string REGISTERDATE
		{
			get { return m_registerdate; }
			set { m_registerdate = value; }
		}

		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_insurancename;
		public string INSURANCENAME
		{
			get { return m_insurancename; }
			set { m_insurancename = value; }
		}

		string m_insuranceno;
		public string INSURANCENO
		{
			get { return m_insuranceno; }
			set { m_insuranceno = value; }
		}

		string m_defaultamount;
		public string DEFAULTAMOUNT
		{
			get { return m_defaultamount; }
			set { m_defaultamount = value; }
		}

		string m_personalamount;
		public string PERSONALAMOUNT
		{
			get { return m_personalamount; }
			set { m_personalamount = value; }
		}

		string m_companyamount;
		public string COMPANYAMOUNT
		{
			get { return m_companyamount; }
			set { m_companyamount = value; }
		}

		string m_lasteffectdate;
		public string LASTEFFECTDATE
		{
			get { return m_lasteffectdate; }
			set { m_lasteffectdate = value; }
		}

		string m_expirationdate;
		public string EXPIRATIONDATE
		{
			get { return m_expirationdate; }
			set { m_expirationdate = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_iscancel;
		public string ISCANCEL
		{
			get { return m_iscancel; }
			set { m_iscancel = value; }
		}

		string m_canceldate;
		public string CANCELDATE
		{
			get { return m_canceldate; }
			set { m_canceldate = value; }
		}

		string m_cancelcause;
		public string CANCELCAUSE
		{
			get { return m_cancelcause; }
			set { m_cancelcause = value; }
		}

		string m_periods;
		public string PERIODS
		{
			get { return m_periods; }
			set { m_periods = value; }
		}
		#endregion

		#region InsuranceRegisterENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares the backing field with INSURANCEREGISTERID, so setting IDValue also sets the key
		/// used by Delete, Retrieve and Update.
		/// </summary>
		public string IDValue
		{
			get { return m_insuranceregisterid; }
			set { m_insuranceregisterid = value; }
		}

		/// <summary>
		/// Acts as a one-shot preset. A value assigned to NewID is returned by the next read and
		/// then cleared. Without a preset, each read makes a fresh GetNewId call for
		/// t_insuranceregister.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_insuranceregister");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自InsuranceRegisterEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			InsuranceRegisterEnColumn.INSURANCEREGISTERID,
			InsuranceRegisterEnColumn.REGISTERDATE,
			InsuranceRegisterEnColumn.EMPLOYEEID,
			InsuranceRegisterEnColumn.INSURANCENAME,
			InsuranceRegisterEnColumn.INSURANCENO,
			InsuranceRegisterEnColumn.DEFAULTAMOUNT,
			InsuranceRegisterEnColumn.PERSONALAMOUNT,
			InsuranceRegisterEnColumn.COMPANYAMOUNT,
			InsuranceRegisterEnColumn.LASTEFFECTDATE,
			InsuranceRegisterEnColumn.EXPIRATIONDATE,
			InsuranceRegisterEnColumn.DESCRIPTION,
			InsuranceRegisterEnColumn.ISCANCEL,
			InsuranceRegisterEnColumn.CANCELDATE,
			InsuranceRegisterEnColumn.CANCELCAUSE,
			InsuranceRegisterEnColumn.PERIODS
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws.
			DataView dv = null;
			try
			{
				string strQuery = "SELECT insuranceregisterid,registerdate,employeeid,insurancename,insuranceno,defaultamount,personalamount,companyamount,lasteffectdate,expirationdate,description,iscancel,canceldate,cancelcause,periods FROM t_insuranceregister";
				// strWhere is raw SQL text with no parameters; null or empty selects every row.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_insuranceregister");
				// Captions are looked up by the lower-case names in the SELECT above. They change
				// only the displayed header, not the ColumnName that other code indexes by.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["insuranceregisterid"].Caption = "登记编号";
					dv.Table.Columns["registerdate"].Caption = "登记日期";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["insurancename"].Caption = "保险名称";
					dv.Table.Columns["insuranceno"].Caption = "保险单号";
					dv.Table.Columns["defaultamount"].Caption = "默认投保基数";
					dv.Table.Columns["personalamount"].Caption = "个人支付金额";
					dv.Table.Columns["companyamount"].Caption = "公司支付金额";
					dv.Table.Columns["lasteffectdate"].Caption = "最新投保日期";
					dv.Table.Columns["expirationdate"].Caption = "最新失效日期";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["iscancel"].Caption = "是否退保";
					dv.Table.Columns["canceldate"].Caption = "退保日期";
					dv.Table.Columns["cancelcause"].Caption = "退保原因";
					dv.Table.Columns["periods"].Caption = "投保周期";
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
				string strQry = "SELECT insuranceregisterid,registerdate,employeeid,insurancename,insuranceno,defaultamount,personalamount,companyamount,lasteffectdate,expirationdate,description,iscancel,canceldate,cancelcause,periods FROM t_insuranceregister WHERE insuranceregisterid=@insuranceregisterid";
				// INSURANCEREGISTERID must be set beforehand; it is the only input. An empty id
				// binds as NULL, and under = that matches no row.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("insuranceregisterid", INSURANCEREGISTERID) });
				// When no row matches, the properties keep their earlier values and false is
				// returned.
				if (objs != null)
				{
					// objs follows the SELECT column order, index 0 to 14. A database NULL becomes
					// "" through DBNull.ToString(), so a retrieved record has no null properties,
					// and a later Update writes every column back.
					INSURANCEREGISTERID = objs[0].ToString();
					REGISTERDATE = objs[1].ToString();
					EMPLOYEEID = objs[2].ToString();
					INSURANCENAME = objs[3].ToString();
					INSURANCENO = objs[4].ToString();
					DEFAULTAMOUNT = objs[5].ToString();
					PERSONALAMOUNT = objs[6].ToString();
					COMPANYAMOUNT = objs[7].ToString();
					LASTEFFECTDATE = objs[8].ToString();
					EXPIRATIONDATE = objs[9].ToString();
					DESCRIPTION = objs[10].ToString();
					ISCANCEL = objs[11].ToString();
					CANCELDATE = objs[12].ToString();
					CANCELCAUSE = objs[13].ToString();
					PERIODS = objs[14].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_insuranceregister";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// -1 is returned when the query throws or yields no record, so it cannot be
				// confused with a real count of 0.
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
			// Without an id, nothing is sent and false is returned.
			if (INSURANCEREGISTERID != null && INSURANCEREGISTERID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_insuranceregister WHERE insuranceregisterid=@insuranceregisterid", new IDataParameter[] { Param("insuranceregisterid", INSURANCEREGISTERID) });
					// true means the statement ran, even if no row had that id.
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
				string strDel = "DELETE FROM t_insuranceregister";
				// With a null or empty strWhere, no WHERE is added and every row of
				// t_insuranceregister is deleted.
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
			// A null id, or one that is blank after Trim such as "  ", routes to Insert, which
			// assigns a new id.
			if (INSURANCEREGISTERID == null || INSURANCEREGISTERID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// strSet collects ",col=@col" fragments, each with a leading comma, one for every
			// non-null property. A null property leaves its database column unchanged.
			string strSet = "";
			if (REGISTERDATE != null)
			{
				strSet += ",registerdate=@registerdate";
				alParam.Add(Param("registerdate", REGISTERDATE));
			}
			if (EMPLOYEEID != null)
			{
				strSet += ",employeeid=@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (INSURANCENAME != null)
			{
				strSet += ",insurancename=@insurancename";
				alParam.Add(Param("insurancename", INSURANCENAME));
			}
			if (INSURANCENO != null)
			{
				strSet += ",insuranceno=@insuranceno";
				alParam.Add(Param("insuranceno", INSURANCENO));
			}
			if (DEFAULTAMOUNT != null)
			{
				strSet += ",defaultamount=@defaultamount";
				alParam.Add(Param("defaultamount", DEFAULTAMOUNT));
			}
			if (PERSONALAMOUNT != null)
			{
				strSet += ",personalamount=@personalamount";
				alParam.Add(Param("personalamount", PERSONALAMOUNT));
			}
			if (COMPANYAMOUNT != null)
			{
				strSet += ",companyamount=@companyamount";
				alParam.Add(Param("companyamount", COMPANYAMOUNT));
			}
			if (LASTEFFECTDATE != null)
			{
				strSet += ",lasteffectdate=@lasteffectdate";
				alParam.Add(Param("lasteffectdate", LASTEFFECTDATE));
			}
			if (EXPIRATIONDATE != null)
			{
				strSet += ",expirationdate=@expirationdate";
				alParam.Add(Param("expirationdate", EXPIRATIONDATE));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ISCANCEL != null)
			{
				strSet += ",iscancel=@iscancel";
				alParam.Add(Param("iscancel", ISCANCEL));
			}
			if (CANCELDATE != null)
			{
				strSet += ",canceldate=@canceldate";
				alParam.Add(Param("canceldate", CANCELDATE));
			}
			if (CANCELCAUSE != null)
			{
				strSet += ",cancelcause=@cancelcause";
				alParam.Add(Param("cancelcause", CANCELCAUSE));
			}
			if (PERIODS != null)
			{
				strSet += ",periods=@periods";
				alParam.Add(Param("periods", PERIODS));
			}
			// The id parameter is added once but referenced twice, in SET and in WHERE.
			alParam.Add(Param("insuranceregisterid", INSURANCEREGISTERID));
			// Starting SET with insuranceregisterid=@insuranceregisterid gives the leading commas
			// something to follow, and keeps the SQL valid when every other property is null. With
			// only PERIODS set the result is UPDATE t_insuranceregister SET
			// insuranceregisterid=@insuranceregisterid,periods=@periods WHERE
			// insuranceregisterid=@insuranceregisterid.
			string strUpdate = "UPDATE t_insuranceregister SET insuranceregisterid=@insuranceregisterid" + strSet + " WHERE insuranceregisterid=@insuranceregisterid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				// Success means the statement ran; zero matched rows still return true.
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
			// Any id already on the object is replaced by NewID, either a preset value or a new
			// one from the database. The id stays on the object after the call, so callers can
			// read the new row's key.
			INSURANCEREGISTERID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list grow in step, one name and one @name per
			// non-null property. With only EMPLOYEEID set the result is INSERT INTO
			// t_insuranceregister(insuranceregisterid,employeeid) VALUES
			// (@insuranceregisterid,@employeeid).
			string strInsert = "INSERT INTO t_insuranceregister(insuranceregisterid";
			string strValues = ") VALUES (@insuranceregisterid";
			alParam.Add(Param("insuranceregisterid", INSURANCEREGISTERID));
			if (REGISTERDATE != null)
			{
				strInsert += ",registerdate";
				strValues += ",@registerdate";
				alParam.Add(Param("registerdate", REGISTERDATE));
			}
			if (EMPLOYEEID != null)
			{
				strInsert += ",employeeid";
				strValues += ",@employeeid";
				alParam.Add(Param("employeeid", EMPLOYEEID));
			}
			if (INSURANCENAME != null)
			{
				strInsert += ",insurancename";
				strValues += ",@insurancename";
				alParam.Add(Param("insurancename", INSURANCENAME));
			}
			if (INSURANCENO != null)
			{
				strInsert += ",insuranceno";
				strValues += ",@insuranceno";
				alParam.Add(Param("insuranceno", INSURANCENO));
			}
			if (DEFAULTAMOUNT != null)
			{
				strInsert += ",defaultamount";
				strValues += ",@defaultamount";
				alParam.Add(Param("defaultamount", DEFAULTAMOUNT));
			}
			if (PERSONALAMOUNT != null)
			{
				strInsert += ",personalamount";
				strValues += ",@personalamount";
				alParam.Add(Param("personalamount", PERSONALAMOUNT));
			}
			if (COMPANYAMOUNT != null)
			{
				strInsert += ",companyamount";
				strValues += ",@companyamount";
				alParam.Add(Param("companyamount", COMPANYAMOUNT));
			}
			if (LASTEFFECTDATE != null)
			{
				strInsert += ",lasteffectdate";
				strValues += ",@lasteffectdate";
				alParam.Add(Param("lasteffectdate", LASTEFFECTDATE));
			}
			if (EXPIRATIONDATE != null)
			{
				strInsert += ",expirationdate";
				strValues += ",@expirationdate";
				alParam.Add(Param("expirationdate", EXPIRATIONDATE));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ISCANCEL != null)
			{
				strInsert += ",iscancel";
				strValues += ",@iscancel";
				alParam.Add(Param("iscancel", ISCANCEL));
			}
			if (CANCELDATE != null)
			{
				strInsert += ",canceldate";
				strValues += ",@canceldate";
				alParam.Add(Param("canceldate", CANCELDATE));
			}
			if (CANCELCAUSE != null)
			{
				strInsert += ",cancelcause";
				strValues += ",@cancelcause";
				alParam.Add(Param("cancelcause", CANCELCAUSE));
			}
			if (PERIODS != null)
			{
				strInsert += ",periods";
				strValues += ",@periods";
				alParam.Add(Param("periods", PERIODS));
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
			// A DataRowView gives DBNull rather than null for an empty cell, and DBNull.ToString()
			// is "", so the length test is what catches a missing id. The new id is written into
			// the row itself, so the caller's DataView shows it.
			if (row["insuranceregisterid"] == null || row["insuranceregisterid"].ToString().Length == 0)
				row["insuranceregisterid"] = NewID;
			// Only the columns in alColumn are inserted, in that order. Each value is trimmed, so
			// a blank cell becomes NULL through Param.
			string strSql = "INSERT INTO t_insuranceregister (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			// There is no catch here. An error propagates to UpdateRows or InsertRows, which roll
			// back their transaction.
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			// Keeps a name only when the view's table has such a column. Kept names are
			// lower-cased and stay in AllColumns order, and callers use them both as SQL column
			// names and as parameter names.
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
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
				// The column list is built once per view, so every statement below uses the same
				// columns.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				// Updates, inserts and deletes all run inside one transaction, which is committed
				// only after all three passes finish.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Changing RowStateFilter changes what dv.Count and dv[i] see. This pass covers
				// only modified rows, read at their current values.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Modified rows with a blank id are skipped rather than updated.
					if (dv[i]["insuranceregisterid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_insuranceregister SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key uses a separate @keyid parameter so it does not clash with
						// @insuranceregisterid when the id column is one of the SET columns.
						parameters[alColumn.Count] = Param("keyid", dv[i]["insuranceregisterid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE insuranceregisterid=@keyid", parameters);
					}
				}

				// Added rows go through InsertRow, which gives a row without an id a new one.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Under the Deleted filter, a DataRowView reads the row's original values, so the
				// id is still readable.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Setting IDValue overwrites this object's own INSURANCEREGISTERID, which is
					// left holding the last deleted id. Delete catches its own errors, so a failed
					// delete is logged and the loop continues.
					IDValue = dv[i]["insuranceregisterid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Rolls back every pass of this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// The filter is restored after both success and failure. Row states are not accepted
			// here.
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
				// state. One failure rolls back all of them.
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
