/*
 * Maps one row of t_evaluationitem onto string properties and moves it to and from the database
 * through the shared DBAccessFactory access object. Retrieve, Update, Insert and Delete work on
 * the instance fields, with EVALUATIONITEMID as the key. Update falls back to Insert when the key
 * is blank, and Insert takes its key from NewID. UpdateRows and InsertRows work from a DataView
 * instead: GetColumns picks the table columns the view holds, and the whole batch runs in one
 * transaction. Database failures inside the try blocks go to ProcessException for logging, and the
 * method then returns false, -1, an empty string or null.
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
	/// EvaluationItemBO 的缺省实现
	/// </summary>
	public class DefaultEvaluationItemBO : DefaultEvaluationItemBI
	{
		/// <summary>
		/// Carries the error text and the operation description to subscribers; it is raised only
		/// through ProcessException.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backs IsShowChineseColumnName. It is true by default, so QueryByCondition sets the
		/// Chinese captions unless a caller turns it off.
		/// </summary>
		bool bChinese = true;

		public DefaultEvaluationItemBO()
		{
			// Attaching the logger here gives FireBusinessError a subscriber before any method can
			// reach ProcessException, which raises the event without a null check.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The event is raised synchronously, so the log entry is written before the failing
			// method returns its failure value.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the error message reaches the log; this handler does not write the operation
			// description carried in e.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// Null and empty strings both become DBNull, so a blank property or cell is stored as
			// SQL NULL. For example, Param("weight", "") yields @weight = NULL.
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
				// When no record matches, objs is null and the method falls through to the empty
				// string. That is the same value returned after an error, so callers cannot tell
				// the two cases apart.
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
				// Wrapping the query as derived table v lets strWhere and strOrder refer to the
				// inner query's output columns, e.g. "SELECT * FROM (SELECT a FROM t) v WHERE
				// a>1".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// strWhere is skipped when it is null or empty, but strOrder is skipped only when
				// it is null.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_evaluationitem");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region EvaluationItemENColumn Members

		/// <summary>
		/// Each property below holds one column as a string. Null means the column is not set, and
		/// Update and Insert leave such columns out. An empty string is written as NULL by Param.
		/// </summary>
		string m_evaluationitemid;
		public string EVALUATIONITEMID
		{
			get { return m_evaluationitemid; }
			set { m_evaluationitemid = value; }
		}

		string m_evaluationaccountid;
		public string EVALUATIONACCOUNTID
		{
			get { return m_evaluationaccountid; }
			set { m_evaluationaccountid = value; }
		}

		string m_itemname;
		public string ITEMNAME
		{
			get { return m_itemname; }
			set { m_itemname = value; }
		}

		string m_parentitemname;
		public string PARENTITEMNAME
		{
			get { return m_parentitemname; }
			set { m_parentitemname = value; }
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

		string m_weight;
		public string WEIGHT
		{
			get { return m_weight; }
			set { m_weight = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_orderid;
		public string ORDERID
		{
			get { return m_orderid; }
			set { m_orderid = value; }
		}
		#endregion

		#region EvaluationItemENValue Members

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Reads and writes the same field as EVALUATIONITEMID; UpdateRows sets the key through it
		/// before calling Delete.
		/// </summary>
		public string IDValue
		{
			get { return m_evaluationitemid; }
			set { m_evaluationitemid = value; }
		}

		/// <summary>
		/// Holds a one-shot preset key: a value assigned to NewID is handed out by the next read
		/// only.
		/// </summary>
		string newid;
		public string NewID
		{
			get
			{
				// Example: after NewID = "A", the first read returns "A" and clears newid. The
				// second read then asks GetNewId for a key for t_evaluationitem.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_evaluationitem");
				string temp = newid;
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自EvaluationItemEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			EvaluationItemEnColumn.EVALUATIONITEMID,
			EvaluationItemEnColumn.EVALUATIONACCOUNTID,
			EvaluationItemEnColumn.ITEMNAME,
			EvaluationItemEnColumn.PARENTITEMNAME,
			EvaluationItemEnColumn.ITEMTYPE,
			EvaluationItemEnColumn.DISPLAYFORMULAR,
			EvaluationItemEnColumn.DBFORMULAR,
			EvaluationItemEnColumn.WEIGHT,
			EvaluationItemEnColumn.DESCRIPTION,
			EvaluationItemEnColumn.ORDERID
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// strWhere is appended verbatim as SQL text; a null or empty value returns the
				// whole table.
				string strQuery = "SELECT evaluationitemid,evaluationaccountid,itemname,parentitemname,itemtype,displayformular,dbformular,weight,description,orderid FROM t_evaluationitem";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_evaluationitem");
				// Captions change only the display text; code still indexes the columns by their
				// lowercase names.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["evaluationitemid"].Caption = "考核项目编号";
					dv.Table.Columns["evaluationaccountid"].Caption = "考核帐套编号";
					dv.Table.Columns["itemname"].Caption = "考核项目名称";
					dv.Table.Columns["parentitemname"].Caption = "父项目名称";
					dv.Table.Columns["itemtype"].Caption = "考核项目类型";
					dv.Table.Columns["displayformular"].Caption = "显示公式";
					dv.Table.Columns["dbformular"].Caption = "数据库公式";
					dv.Table.Columns["weight"].Caption = "权重";
					dv.Table.Columns["description"].Caption = "备注";
					dv.Table.Columns["orderid"].Caption = "序号";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// dv is still null if the query threw.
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
				// Looks up the record by the current EVALUATIONITEMID; a null or empty key is sent
				// as a NULL parameter.
				string strQry = "SELECT evaluationitemid,evaluationaccountid,itemname,parentitemname,itemtype,displayformular,dbformular,weight,description,orderid FROM t_evaluationitem WHERE evaluationitemid=@evaluationitemid";
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("evaluationitemid", EVALUATIONITEMID) });
				// The objs indexes follow the SELECT column order, so the two must change
				// together. When nothing matches, the fields keep their old values and false is
				// returned.
				if (objs != null)
				{
					// DBNull columns come back as empty strings from ToString. After a retrieve no
					// field is null, so a following Update writes every column.
					EVALUATIONITEMID = objs[0].ToString();
					EVALUATIONACCOUNTID = objs[1].ToString();
					ITEMNAME = objs[2].ToString();
					PARENTITEMNAME = objs[3].ToString();
					ITEMTYPE = objs[4].ToString();
					DISPLAYFORMULAR = objs[5].ToString();
					DBFORMULAR = objs[6].ToString();
					WEIGHT = objs[7].ToString();
					DESCRIPTION = objs[8].ToString();
					ORDERID = objs[9].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM t_evaluationitem";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// The count is read from the first column and converted through its string form;
				// -1 marks both a missing row and a failure.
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
			// Without a key nothing is executed and false is returned. True only means the DELETE
			// ran without an exception, because the affected-row count is not read.
			if (EVALUATIONITEMID != null && EVALUATIONITEMID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_evaluationitem WHERE evaluationitemid=@evaluationitemid", new IDataParameter[] { Param("evaluationitemid", EVALUATIONITEMID) });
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
				string strDel = "DELETE FROM t_evaluationitem";
				// A null or empty strWhere deletes every row of t_evaluationitem.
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
			// A whitespace-only key also counts as missing; Insert then replaces it with a NewID
			// value.
			if (EVALUATIONITEMID == null || EVALUATIONITEMID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Only non-null properties enter the SET list. A null property leaves its column
			// unchanged, and an empty one sets it to NULL.
			if (EVALUATIONACCOUNTID != null)
			{
				strSet += ",evaluationaccountid=@evaluationaccountid";
				alParam.Add(Param("evaluationaccountid", EVALUATIONACCOUNTID));
			}
			if (ITEMNAME != null)
			{
				strSet += ",itemname=@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (PARENTITEMNAME != null)
			{
				strSet += ",parentitemname=@parentitemname";
				alParam.Add(Param("parentitemname", PARENTITEMNAME));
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
			if (WEIGHT != null)
			{
				strSet += ",weight=@weight";
				alParam.Add(Param("weight", WEIGHT));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ORDERID != null)
			{
				strSet += ",orderid=@orderid";
				alParam.Add(Param("orderid", ORDERID));
			}
			alParam.Add(Param("evaluationitemid", EVALUATIONITEMID));
			// Starting SET with evaluationitemid=@evaluationitemid gives every optional
			// ",col=@col" fragment a first item to follow. The same key parameter serves both SET
			// and WHERE. With only ITEMNAME set, this builds "UPDATE t_evaluationitem SET
			// evaluationitemid=@evaluationitemid,itemname=@itemname WHERE
			// evaluationitemid=@evaluationitemid".
			string strUpdate = "UPDATE t_evaluationitem SET evaluationitemid=@evaluationitemid" + strSet + " WHERE evaluationitemid=@evaluationitemid";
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
			// The key always comes from NewID and overwrites any EVALUATIONITEMID the caller set;
			// afterwards the property holds the new key.
			EVALUATIONITEMID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			// The column list and the VALUES list grow in step. Each optional column adds ",name",
			// ",@name" and a matching parameter.
			string strInsert = "INSERT INTO t_evaluationitem(evaluationitemid";
			string strValues = ") VALUES (@evaluationitemid";
			alParam.Add(Param("evaluationitemid", EVALUATIONITEMID));
			if (EVALUATIONACCOUNTID != null)
			{
				strInsert += ",evaluationaccountid";
				strValues += ",@evaluationaccountid";
				alParam.Add(Param("evaluationaccountid", EVALUATIONACCOUNTID));
			}
			if (ITEMNAME != null)
			{
				strInsert += ",itemname";
				strValues += ",@itemname";
				alParam.Add(Param("itemname", ITEMNAME));
			}
			if (PARENTITEMNAME != null)
			{
				strInsert += ",parentitemname";
				strValues += ",@parentitemname";
				alParam.Add(Param("parentitemname", PARENTITEMNAME));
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
			if (WEIGHT != null)
			{
				strInsert += ",weight";
				strValues += ",@weight";
				alParam.Add(Param("weight", WEIGHT));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (ORDERID != null)
			{
				strInsert += ",orderid";
				strValues += ",@orderid";
				alParam.Add(Param("orderid", ORDERID));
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
			// DataRowView returns DBNull rather than null for an empty cell, and its ToString is
			// empty, so the length test catches a missing key. The new key is written back into
			// the row, so the caller's view sees it.
			if (row["evaluationitemid"] == null || row["evaluationitemid"].ToString().Length == 0)
				row["evaluationitemid"] = NewID;
			// Example: columns {evaluationitemid, itemname} produce "INSERT INTO t_evaluationitem
			// (evaluationitemid,itemname) VALUES (@evaluationitemid,@itemname)". Cell values are
			// trimmed and blanks are stored as NULL.
			string strSql = "INSERT INTO t_evaluationitem (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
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
				// DataColumnCollection's name indexer returns null for an absent column, so only
				// columns present in the view are kept. They stay in AllColumns order and are
				// lowercased for use in SQL and parameter names.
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
				// Everything up to EndTransaction runs in one transaction: updates first, then
				// inserts, then deletes. Each pass is selected by switching the RowStateFilter.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// ModifiedCurrent shows edited rows with their current values; rows with a blank
				// key are skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					if (dv[i]["evaluationitemid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_evaluationitem SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key travels as @keyid so it does not clash with @evaluationitemid,
						// which the SET list may also assign. For example, {evaluationitemid,
						// itemname} gives "UPDATE t_evaluationitem SET
						// evaluationitemid=@evaluationitemid,itemname=@itemname WHERE
						// evaluationitemid=@keyid".
						parameters[alColumn.Count] = Param("keyid", dv[i]["evaluationitemid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE evaluationitemid=@keyid", parameters);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Under the Deleted filter, DataRowView reads the original row version, so the key
				// of a deleted row can still be read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// This reuses the object's own key field, so IDValue ends up holding the last
					// deleted key. Delete handles its own exceptions and returns false instead of
					// throwing, and its result is not checked here.
					IDValue = dv[i]["evaluationitemid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// An exception from any pass rolls back the whole batch.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs on both outcomes and leaves the view showing current rows. Row states are not
			// accepted, so the same changes stay pending in the DataView.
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
				// Inserts every row visible under the view's current RowStateFilter, whatever its
				// row state.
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
