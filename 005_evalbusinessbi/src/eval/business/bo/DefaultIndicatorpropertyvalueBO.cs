/*
 * Reads and writes t_indicatorpropertyvalue records as eleven string properties; the key,
 * INDICATORPROPERTYVALUEID, comes last in the property list and in every SELECT. A caller sets the
 * key and calls Retrieve to load a record, or fills properties and calls Update, which turns into
 * Insert with a NewID key when the key is blank. Null properties are left out of writes, and empty
 * strings become DBNull through Param. Exceptions from the database calls inside the try blocks go
 * to ProcessException, which logs them; callers only see false, -1, null or "". Batch saves take a
 * DataView and run its changes inside one BeginTransaction/EndTransaction pair.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// IndicatorpropertyvalueBO 的缺省实现
	/// </summary>
	public class DefaultIndicatorpropertyvalueBO : DefaultIndicatorpropertyvalueBI
	{
		/// <summary>
		/// Caught exceptions are reported through this event. The handler added in the constructor
		/// means it already has a subscriber when ProcessException first raises it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Starts as true, so QueryByCondition gives the columns Chinese captions until
		/// IsShowChineseColumnName is set to false.
		/// </summary>
		bool bChinese = true;

		public DefaultIndicatorpropertyvalueBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Builds BusinessErrorEventArgs from the message and the operation text and raises
		/// FireBusinessError at once, on the calling thread.
		/// </summary>
		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		/// <summary>
		/// Only e.ErrMsg reaches the log; this handler drops the operation description carried in
		/// the args.
		/// </summary>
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
			// Null and zero-length strings both become DBNull.Value; any other string, even a
			// single space, is sent as is. The @ prefix is added here, so callers pass bare column
			// names such as "status".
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
				// When the record array is null, the method falls through to "". That is the same
				// result as a failure, or as a DBNull first column, which ToString also renders as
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
				// The caller's SQL becomes a subquery aliased v, and the filter and ordering apply
				// to its output. For example, strSql "SELECT status FROM
				// t_indicatorpropertyvalue", strWhere "status='1'" and strOrder null give SELECT *
				// FROM (...) v WHERE status='1' with no ORDER BY.
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_indicatorpropertyvalue");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Reached only after an exception that ProcessException has already logged.
			return null;
		}

		#region IndicatorpropertyvalueENColumn Members

		/// <summary>
		/// Each column field stays null until set. Update and Insert treat null as "leave out" and
		/// an empty string as "write DBNull".
		/// </summary>
		string m_evaluationid;
		public string EVALUATIONID
		{
			get { return m_evaluationid; }
			set { m_evaluationid = value; }
		}

		string m_indicatorid;
		public string INDICATORID
		{
			get { return m_indicatorid; }
			set { m_indicatorid = value; }
		}

		string m_indicatorpropertyid;
		public string INDICATORPROPERTYID
		{
			get { return m_indicatorpropertyid; }
			set { m_indicatorpropertyid = value; }
		}

		string m_evaluationdate;
		public string EVALUATIONDATE
		{
			get { return m_evaluationdate; }
			set { m_evaluationdate = value; }
		}

		string m_objectid;
		public string OBJECTID
		{
			get { return m_objectid; }
			set { m_objectid = value; }
		}

		string m_propertyvalue;
		public string PROPERTYVALUE
		{
			get { return m_propertyvalue; }
			set { m_propertyvalue = value; }
		}

		string m_textvalue;
		public string TEXTVALUE
		{
			get { return m_textvalue; }
			set { m_textvalue = value; }
		}

		string m_assessor;
		public string ASSESSOR
		{
			get { return m_assessor; }
			set { m_assessor = value; }
		}

		string m_status;
		public string STATUS
		{
			get { return m_status; }
			set { m_status = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// Primary key: Retrieve, Delete and Update read it, and Insert replaces it. IDValue reads
		/// and writes this same field.
		/// </summary>
		string m_indicatorpropertyvalueid;
		public string INDICATORPROPERTYVALUEID
		{
			get { return m_indicatorpropertyvalueid; }
			set { m_indicatorpropertyvalueid = value; }
		}

		#endregion

		#region IndicatorpropertyvalueENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// UpdateRows assigns each deleted row's id here before calling Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_indicatorpropertyvalueid; }
			set { m_indicatorpropertyvalueid = value; }
		}

		string newid;
		public string NewID
		{
			get
			{
				// With no override set, each read fetches a fresh key for
				// t_indicatorpropertyvalue. An override is returned once and newid is then
				// cleared, so after NewID = "K" two reads give "K" and then a generated key.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_indicatorpropertyvalue");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自IndicatorpropertyvalueEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			IndicatorpropertyvalueEnColumn.EVALUATIONID,
			IndicatorpropertyvalueEnColumn.INDICATORID,
			IndicatorpropertyvalueEnColumn.INDICATORPROPERTYID,
			IndicatorpropertyvalueEnColumn.EVALUATIONDATE,
			IndicatorpropertyvalueEnColumn.OBJECTID,
			IndicatorpropertyvalueEnColumn.PROPERTYVALUE,
			IndicatorpropertyvalueEnColumn.TEXTVALUE,
			IndicatorpropertyvalueEnColumn.ASSESSOR,
			IndicatorpropertyvalueEnColumn.STATUS,
			IndicatorpropertyvalueEnColumn.DESCRIPTION,
			IndicatorpropertyvalueEnColumn.INDICATORPROPERTYVALUEID
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// Column order here matches the caption block below and AllColumns. strWhere goes
				// in as raw SQL text; null or empty means no filter.
				string strQuery = "SELECT evaluationid,indicatorid,indicatorpropertyid,evaluationdate,objectid,propertyvalue,textvalue,assessor,status,description,indicatorpropertyvalueid FROM t_indicatorpropertyvalue";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				// If QueryDataView throws, dv stays null. If a caption step throws, the
				// already-loaded dv is still returned.
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_indicatorpropertyvalue");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["evaluationid"].Caption = "考核表编号";
					dv.Table.Columns["indicatorid"].Caption = "指标编号";
					dv.Table.Columns["indicatorpropertyid"].Caption = "属性编号";
					dv.Table.Columns["evaluationdate"].Caption = "评估日期";
					dv.Table.Columns["objectid"].Caption = "对象编号";
					dv.Table.Columns["propertyvalue"].Caption = "数值";
					dv.Table.Columns["textvalue"].Caption = "文本值";
					dv.Table.Columns["assessor"].Caption = "考核人";
					dv.Table.Columns["status"].Caption = "状态";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["indicatorpropertyvalueid"].Caption = "值编号";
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
				// Looks the record up by INDICATORPROPERTYVALUEID only. When that key is null or
				// empty, the parameter is DBNull and no row can match, so the method returns false
				// and leaves the fields as they were.
				string strQry = "SELECT evaluationid,indicatorid,indicatorpropertyid,evaluationdate,objectid,propertyvalue,textvalue,assessor,status,description,indicatorpropertyvalueid FROM t_indicatorpropertyvalue WHERE indicatorpropertyvalueid=@indicatorpropertyvalueid";
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("indicatorpropertyvalueid", INDICATORPROPERTYVALUEID) });
				if (objs != null)
				{
					// Positions 0 to 10 follow the SELECT order, so the key is at index 10.
					// ToString maps DBNull columns to "", so after a successful Retrieve no field
					// is null and a following Update sets all ten non-key columns.
					EVALUATIONID = objs[0].ToString();
					INDICATORID = objs[1].ToString();
					INDICATORPROPERTYID = objs[2].ToString();
					EVALUATIONDATE = objs[3].ToString();
					OBJECTID = objs[4].ToString();
					PROPERTYVALUE = objs[5].ToString();
					TEXTVALUE = objs[6].ToString();
					ASSESSOR = objs[7].ToString();
					STATUS = objs[8].ToString();
					DESCRIPTION = objs[9].ToString();
					INDICATORPROPERTYVALUEID = objs[10].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_indicatorpropertyvalue";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// Returns the number of matching rows. -1 stands for a failed query or a missing
				// result and cannot be confused with a count of 0.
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
			// The key is checked only for null and zero length; without one, no DELETE is sent and
			// the result is false. A DELETE that is sent reports true whether or not a row was
			// removed.
			if (INDICATORPROPERTYVALUEID != null && INDICATORPROPERTYVALUEID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_indicatorpropertyvalue WHERE indicatorpropertyvalueid=@indicatorpropertyvalueid", new IDataParameter[] { Param("indicatorpropertyvalueid", INDICATORPROPERTYVALUEID) });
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
				// Without a condition, the DELETE covers the whole table.
				string strDel = "DELETE FROM t_indicatorpropertyvalue";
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
			// Because of Trim, a whitespace-only key counts as no key, and such a record is
			// inserted with a new key instead.
			if (INDICATORPROPERTYVALUEID == null || INDICATORPROPERTYVALUEID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// These are optional SET fragments. A null property is left out, so its column keeps
			// its stored value; an empty one is sent as DBNull.
			if (EVALUATIONID != null)
			{
				strSet += ",evaluationid=@evaluationid";
				alParam.Add(Param("evaluationid", EVALUATIONID));
			}
			if (INDICATORID != null)
			{
				strSet += ",indicatorid=@indicatorid";
				alParam.Add(Param("indicatorid", INDICATORID));
			}
			if (INDICATORPROPERTYID != null)
			{
				strSet += ",indicatorpropertyid=@indicatorpropertyid";
				alParam.Add(Param("indicatorpropertyid", INDICATORPROPERTYID));
			}
			if (EVALUATIONDATE != null)
			{
				strSet += ",evaluationdate=@evaluationdate";
				alParam.Add(Param("evaluationdate", EVALUATIONDATE));
			}
			if (OBJECTID != null)
			{
				strSet += ",objectid=@objectid";
				alParam.Add(Param("objectid", OBJECTID));
			}
			if (PROPERTYVALUE != null)
			{
				strSet += ",propertyvalue=@propertyvalue";
				alParam.Add(Param("propertyvalue", PROPERTYVALUE));
			}
			if (TEXTVALUE != null)
			{
				strSet += ",textvalue=@textvalue";
				alParam.Add(Param("textvalue", TEXTVALUE));
			}
			if (ASSESSOR != null)
			{
				strSet += ",assessor=@assessor";
				alParam.Add(Param("assessor", ASSESSOR));
			}
			if (STATUS != null)
			{
				strSet += ",status=@status";
				alParam.Add(Param("status", STATUS));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			alParam.Add(Param("indicatorpropertyvalueid", INDICATORPROPERTYVALUEID));
			// The key assigns itself at the head of the SET list so each fragment can start with a
			// comma. One @indicatorpropertyvalueid parameter, added last, feeds both SET and
			// WHERE. With STATUS = "2", DESCRIPTION = "" and the rest null, the SQL sets
			// status=@status and description=@description, the latter to DBNull.
			string strUpdate = "UPDATE t_indicatorpropertyvalue SET indicatorpropertyvalueid=@indicatorpropertyvalueid" + strSet + " WHERE indicatorpropertyvalueid=@indicatorpropertyvalueid";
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
			// NewID replaces whatever key the object held, so each call adds a row. The new key
			// stays in the object even when the INSERT throws.
			INDICATORPROPERTYVALUEID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The key leads both lists even though it is last in the SELECTs. Each non-null field
			// appends a column name and a matching placeholder, and the two pieces are joined with
			// a closing parenthesis.
			string strInsert = "INSERT INTO t_indicatorpropertyvalue(indicatorpropertyvalueid";
			string strValues = ") VALUES (@indicatorpropertyvalueid";
			alParam.Add(Param("indicatorpropertyvalueid", INDICATORPROPERTYVALUEID));
			if (EVALUATIONID != null)
			{
				strInsert += ",evaluationid";
				strValues += ",@evaluationid";
				alParam.Add(Param("evaluationid", EVALUATIONID));
			}
			if (INDICATORID != null)
			{
				strInsert += ",indicatorid";
				strValues += ",@indicatorid";
				alParam.Add(Param("indicatorid", INDICATORID));
			}
			if (INDICATORPROPERTYID != null)
			{
				strInsert += ",indicatorpropertyid";
				strValues += ",@indicatorpropertyid";
				alParam.Add(Param("indicatorpropertyid", INDICATORPROPERTYID));
			}
			if (EVALUATIONDATE != null)
			{
				strInsert += ",evaluationdate";
				strValues += ",@evaluationdate";
				alParam.Add(Param("evaluationdate", EVALUATIONDATE));
			}
			if (OBJECTID != null)
			{
				strInsert += ",objectid";
				strValues += ",@objectid";
				alParam.Add(Param("objectid", OBJECTID));
			}
			if (PROPERTYVALUE != null)
			{
				strInsert += ",propertyvalue";
				strValues += ",@propertyvalue";
				alParam.Add(Param("propertyvalue", PROPERTYVALUE));
			}
			if (TEXTVALUE != null)
			{
				strInsert += ",textvalue";
				strValues += ",@textvalue";
				alParam.Add(Param("textvalue", TEXTVALUE));
			}
			if (ASSESSOR != null)
			{
				strInsert += ",assessor";
				strValues += ",@assessor";
				alParam.Add(Param("assessor", ASSESSOR));
			}
			if (STATUS != null)
			{
				strInsert += ",status";
				strValues += ",@status";
				alParam.Add(Param("status", STATUS));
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
			// An empty or DBNull key gets a value from NewID, which is stored into the row so the
			// caller's DataView keeps it.
			if (row["indicatorpropertyvalueid"] == null || row["indicatorpropertyvalueid"].ToString().Length == 0)
				row["indicatorpropertyvalueid"] = NewID;
			// Column names and @-parameters follow alColumn's order. Cell values are trimmed
			// before Param, so a whitespace-only cell is inserted as DBNull. Errors propagate to
			// UpdateRows or InsertRows, which roll the transaction back.
			string strSql = "INSERT INTO t_indicatorpropertyvalue (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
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
				// Keeps only AllColumns entries that exist as columns of the view's table, since
				// the name indexer gives null when a column is absent. The names are lowercased
				// for use in SQL and as parameter names.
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
				// One transaction covers three passes: updates of modified rows, then inserts of
				// added rows, then deletes. An exception in any pass ends the transaction with
				// EndTransaction(false).
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Only rows edited since the last AcceptChanges are visible here, and those
				// without a key are skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["indicatorpropertyvalueid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_indicatorpropertyvalue SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							// Every view column that belongs to the table goes into SET, key
							// included. That is why the WHERE binds the key as @keyid, an extra
							// parameter placed after the column parameters.
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						parameters[alColumn.Count] = Param("keyid", dv[i]["indicatorpropertyvalueid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE indicatorpropertyvalueid=@keyid", parameters);
					}
				}

				// Rows added to the view are inserted through InsertRow, which writes a generated
				// key into any row that lacks one.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows expose their original values, so the id read here is the stored
				// key. Delete is driven through IDValue, which therefore holds the last deleted id
				// afterwards.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					IDValue = dv[i]["indicatorpropertyvalueid"].ToString();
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
			// The filter is reset to CurrentRows after success or failure. AcceptChanges is not
			// called, so row states stay as they were.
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
				// No RowStateFilter is set here, so every row the current filter shows is
				// inserted.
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
