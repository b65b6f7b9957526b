/*
 * Maps rows of the t_insuranceeffect table to a single in-memory record held as string properties.
 * Retrieve loads the record whose INSURANCEEFFECTID is set, Update and Insert store it, and the
 * condition-based query, count and delete methods take a WHERE fragment. Every statement goes
 * through DBAccessFactory.GetDBAccess(), and each caught exception goes through ProcessException
 * and FireBusinessError to Log, so callers see only a false, null, -1 or "" result. UpdateRows and
 * InsertRows save a whole DataView in one transaction, limited by GetColumns to the table columns
 * the view has.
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
	/// InsuranceEffectBO 的缺省实现
	/// </summary>
	public class DefaultInsuranceEffectBO : DefaultInsuranceEffectBI
	{
		/// <summary>
		/// Raised only from ProcessException; the constructor's own subscription means raising it
		/// reaches at least OnFireBusinessError.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName and starts as true, so QueryByCondition sets display
		/// captions by default.
		/// </summary>
		bool bChinese = true;

		public DefaultInsuranceEffectBO()
		{
			// Subscribing here sends each reported error to the log with no outside handler
			// needed.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event args get the message first and the operation text second, the reverse of
			// this method's parameters.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Writes only the message; the operation text in e is not logged by this handler.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// An empty or null value becomes DBNull. For example, an empty SALARYMONTH sent
			// through here stores NULL in salarymonth, not ''.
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
				// No matching row gives null here, and the method returns "", the same as when the
				// query throws.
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
				// The inner query becomes the derived table v, so the WHERE and ORDER BY fragments
				// refer to its result columns, not to base tables.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// ORDER BY is skipped only for null, while the WHERE part is skipped for null or
				// empty.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_insuranceeffect");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region InsuranceEffectENColumn Members

		/// <summary>
		/// A null property counts as "not set", and Update and Insert leave that column out; an
		/// empty string is written as NULL.
		/// </summary>
		string m_insuranceeffectid;
		public string INSURANCEEFFECTID
		{
			get { return m_insuranceeffectid; }
			set { m_insuranceeffectid = value; }
		}

		string m_insuranceregisterid;
		public string INSURANCEREGISTERID
		{
			get { return m_insuranceregisterid; }
			set { m_insuranceregisterid = value; }
		}

		string m_effectdate;
		public string EFFECTDATE
		{
			get { return m_effectdate; }
			set { m_effectdate = value; }
		}

		string m_expirationdate;
		public string EXPIRATIONDATE
		{
			get { return m_expirationdate; }
			set { m_expirationdate = value; }
		}

		string m_amount;
		public string AMOUNT
		{
			get { return m_amount; }
			set { m_amount = value; }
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

		string m_salarymonth;
		public string SALARYMONTH
		{
			get { return m_salarymonth; }
			set { m_salarymonth = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}
		#endregion

		#region InsuranceEffectENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Shares its field with INSURANCEEFFECTID; UpdateRows sets it before each Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_insuranceeffectid; }
			set { m_insuranceeffectid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// A value given to the setter is returned by the next read only and then dropped,
				// so later reads get GetNewId("t_insuranceeffect").
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_insuranceeffect");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自InsuranceEffectEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			InsuranceEffectEnColumn.INSURANCEEFFECTID,
			InsuranceEffectEnColumn.INSURANCEREGISTERID,
			InsuranceEffectEnColumn.EFFECTDATE,
			InsuranceEffectEnColumn.EXPIRATIONDATE,
			InsuranceEffectEnColumn.AMOUNT,
			InsuranceEffectEnColumn.PERSONALAMOUNT,
			InsuranceEffectEnColumn.COMPANYAMOUNT,
			InsuranceEffectEnColumn.SALARYMONTH,
			InsuranceEffectEnColumn.DESCRIPTION
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string strQuery = "SELECT insuranceeffectid,insuranceregisterid,effectdate,expirationdate,amount,personalamount,companyamount,salarymonth,description FROM t_insuranceeffect";
				// The condition is added to the SQL as written, with no parameters.
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_insuranceeffect");
				// Only the Caption changes, so lookups by the lowercase column names still work.
				// If the query throws, dv stays null and the method returns null.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["insuranceeffectid"].Caption = "投保编号";
					dv.Table.Columns["insuranceregisterid"].Caption = "登记编号";
					dv.Table.Columns["effectdate"].Caption = "投保日期";
					dv.Table.Columns["expirationdate"].Caption = "失效日期";
					dv.Table.Columns["amount"].Caption = "投保基数";
					dv.Table.Columns["personalamount"].Caption = "个人支付金额";
					dv.Table.Columns["companyamount"].Caption = "公司支付金额";
					dv.Table.Columns["salarymonth"].Caption = "工资月份";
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
				string strQry = "SELECT insuranceeffectid,insuranceregisterid,effectdate,expirationdate,amount,personalamount,companyamount,salarymonth,description FROM t_insuranceeffect WHERE insuranceeffectid=@insuranceeffectid";
				// A null or empty INSURANCEEFFECTID becomes DBNull, which the equality in the
				// WHERE clause never matches, so false is returned.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("insuranceeffectid", INSURANCEEFFECTID) });
				if (objs != null)
				{
					// The positions follow the SELECT list order. NULL columns come back as "", so
					// each property is non-null after a successful Retrieve, and a following
					// Update rewrites every column.
					INSURANCEEFFECTID = objs[0].ToString();
					INSURANCEREGISTERID = objs[1].ToString();
					EFFECTDATE = objs[2].ToString();
					EXPIRATIONDATE = objs[3].ToString();
					AMOUNT = objs[4].ToString();
					PERSONALAMOUNT = objs[5].ToString();
					COMPANYAMOUNT = objs[6].ToString();
					SALARYMONTH = objs[7].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_insuranceeffect";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// The count is parsed from its string form; -1 means no result or an error, not an
				// empty table.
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
			// An empty id means nothing is sent and false comes back, with no error event.
			if (INSURANCEEFFECTID != null && INSURANCEEFFECTID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_insuranceeffect WHERE insuranceeffectid=@insuranceeffectid", new IDataParameter[] { Param("insuranceeffectid", INSURANCEEFFECTID) });
					// Set as soon as the statement runs, even if no row had that id.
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
				string strDel = "DELETE FROM t_insuranceeffect";
				// A null or empty condition leaves out WHERE, which clears the whole
				// t_insuranceeffect table.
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
			// Whitespace counts as no id, so the record is inserted with a new id instead.
			if (INSURANCEEFFECTID == null || INSURANCEEFFECTID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Only non-null properties join the SET list, so columns never assigned on this object
			// keep their stored values.
			if (INSURANCEREGISTERID != null)
			{
				strSet += ",insuranceregisterid=@insuranceregisterid";
				alParam.Add(Param("insuranceregisterid", INSURANCEREGISTERID));
			}
			if (EFFECTDATE != null)
			{
				strSet += ",effectdate=@effectdate";
				alParam.Add(Param("effectdate", EFFECTDATE));
			}
			if (EXPIRATIONDATE != null)
			{
				strSet += ",expirationdate=@expirationdate";
				alParam.Add(Param("expirationdate", EXPIRATIONDATE));
			}
			if (AMOUNT != null)
			{
				strSet += ",amount=@amount";
				alParam.Add(Param("amount", AMOUNT));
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
			if (SALARYMONTH != null)
			{
				strSet += ",salarymonth=@salarymonth";
				alParam.Add(Param("salarymonth", SALARYMONTH));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("insuranceeffectid", INSURANCEEFFECTID));
			// Starting the SET list with the id assigned to itself keeps the SQL valid when strSet
			// is empty. With only SALARYMONTH set: "UPDATE t_insuranceeffect SET
			// insuranceeffectid=@insuranceeffectid,salarymonth=@salarymonth WHERE
			// insuranceeffectid=@insuranceeffectid".
			string strUpdate = "UPDATE t_insuranceeffect SET insuranceeffectid=@insuranceeffectid" + strSet + " WHERE insuranceeffectid=@insuranceeffectid";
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
			// The id is always replaced by NewID, so a chosen id must be assigned to NewID, not
			// INSURANCEEFFECTID, before calling Insert.
			INSURANCEEFFECTID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list are built side by side, so the nth column pairs
			// with the nth parameter and the nth Param in alParam.
			string strInsert = "INSERT INTO t_insuranceeffect(insuranceeffectid";
			string strValues = ") VALUES (@insuranceeffectid";
			alParam.Add(Param("insuranceeffectid", INSURANCEEFFECTID));
			if (INSURANCEREGISTERID != null)
			{
				strInsert += ",insuranceregisterid";
				strValues += ",@insuranceregisterid";
				alParam.Add(Param("insuranceregisterid", INSURANCEREGISTERID));
			}
			if (EFFECTDATE != null)
			{
				strInsert += ",effectdate";
				strValues += ",@effectdate";
				alParam.Add(Param("effectdate", EFFECTDATE));
			}
			if (EXPIRATIONDATE != null)
			{
				strInsert += ",expirationdate";
				strValues += ",@expirationdate";
				alParam.Add(Param("expirationdate", EXPIRATIONDATE));
			}
			if (AMOUNT != null)
			{
				strInsert += ",amount";
				strValues += ",@amount";
				alParam.Add(Param("amount", AMOUNT));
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
			if (SALARYMONTH != null)
			{
				strInsert += ",salarymonth";
				strValues += ",@salarymonth";
				alParam.Add(Param("salarymonth", SALARYMONTH));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			try
			{
				// The ")" closes the VALUES list opened in strValues.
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
			// The generated id is written into the row, so after a batch insert the DataView holds
			// the ids that were stored.
			if (row["insuranceeffectid"] == null || row["insuranceeffectid"].ToString().Length == 0)
				row["insuranceeffectid"] = NewID;
			// The columns come from GetColumns, so a column missing from the view is left out of
			// the INSERT.
			string strSql = "INSERT INTO t_insuranceeffect (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cell values are trimmed, so a cell holding only spaces is stored as NULL.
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
				// A missing column gives null from the name indexer and is skipped. Names are
				// lower-cased to match the SQL text and the @parameter names.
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
				// The column list is worked out once and used for every modified and added row in
				// this call.
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Edited rows are handled first, using their current values; a row with a blank id
				// is skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["insuranceeffectid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_insuranceeffect SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The WHERE key uses the separate name @keyid so it does not clash with
						// @insuranceeffectid in the SET list when that column is present.
						parameters[alColumn.Count] = Param("keyid", dv[i]["insuranceeffectid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE insuranceeffectid=@keyid", parameters);
					}
				}

				// Added rows are inserted after the updates, and InsertRow can fill in their ids.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows give their original values here. Deleting through IDValue changes
				// this object's state, so INSURANCEEFFECTID ends as the last id removed.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					IDValue = dv[i]["insuranceeffectid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Any exception in the three passes ends the transaction with false, so no part of
				// the batch is kept.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Reset after success or failure, so the caller's view again shows its current rows.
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
				// InsertRows ignores row state and inserts every row the view shows under its
				// current filter.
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
