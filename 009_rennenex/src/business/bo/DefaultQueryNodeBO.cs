/*
 * Reads and writes rows of s_querynode, where each row holds a query node id and eight text
 * fields: node name, query name, table name, field name, field type, kind name, dialog type and a
 * visibility flag. One record is handled through the properties: set QUERYNODEID, then Retrieve,
 * Update or Delete; Update with a blank id becomes Insert, which takes its key from NewID. A
 * DataView is saved by UpdateRows, which walks modified, then added, then deleted rows inside one
 * transaction, or by InsertRows, which inserts every visible row. Both hand each row to SaveRow,
 * which builds the SQL from the columns the view actually has. Failures are caught, logged through
 * the handler attached in the constructor, and reported as false, null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultQueryNodeBO：查询节点（表 s_querynode）的增删改查。
	/// </summary>
	public class DefaultQueryNodeBO : DefaultQueryNodeBI
	{
		private string querynodeid;
		private string querynodename;
		private string queryname;
		private string tablename;
		private string fieldname;
		private string fieldtype;
		private string kindname;
		private string querydialog;
		private string isvisible;

		/// <summary>
		/// One-shot key override: NewID returns it once and then clears it.
		/// </summary>
		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "s_querynode";
		protected static readonly string[] Columns = {"querynodeid","querynodename","queryname","tablename","fieldname","fieldtype","kindname","querydialog","isvisible"};

		public DefaultQueryNodeBO()
		{
			// Subscribing the logger here means every error passed to ProcessException is written
			// by Log.AddLog.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Backing delegate for the event; ProcessException invokes it directly.
		/// </summary>
		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		public event BusinessErrorEventHandler FireBusinessError
		{
			add
			{
				m_BusinessErrorEventHandler += value;
			}
			remove
			{
				m_BusinessErrorEventHandler -= value;
			}
		}

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// The message goes into BusinessErrorEventArgs first and the operation text second,
			// the reverse of the parameter order.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// Null becomes DBNull.Value so that the column is written as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string QUERYNODEID
		{
			set
			{
				querynodeid = value;
			}
			get
			{
				return querynodeid;
			}
		}

		public string QUERYNODENAME
		{
			set
			{
				querynodename = value;
			}
			get
			{
				return querynodename;
			}
		}

		public string QUERYNAME
		{
			set
			{
				queryname = value;
			}
			get
			{
				return queryname;
			}
		}

		public string TABLENAME
		{
			set
			{
				tablename = value;
			}
			get
			{
				return tablename;
			}
		}

		public string FIELDNAME
		{
			set
			{
				fieldname = value;
			}
			get
			{
				return fieldname;
			}
		}

		public string FIELDTYPE
		{
			set
			{
				fieldtype = value;
			}
			get
			{
				return fieldtype;
			}
		}

		public string KINDNAME
		{
			set
			{
				kindname = value;
			}
			get
			{
				return kindname;
			}
		}

		public string QUERYDIALOG
		{
			set
			{
				querydialog = value;
			}
			get
			{
				return querydialog;
			}
		}

		public string ISVISIBLE
		{
			set
			{
				isvisible = value;
			}
			get
			{
				return isvisible;
			}
		}

		public bool IsShowChineseColumnName
		{
			set
			{
				bChinese = value;
			}
			get
			{
				return bChinese;
			}
		}

		/// <summary>
		/// Alias for QUERYNODEID over the same field; UpdateRows sets it before each Delete call.
		/// </summary>
		public string IDValue
		{
			set
			{
				querynodeid = value;
			}
			get
			{
				return querynodeid;
			}
		}

		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
				// Without a preset value, each read asks GetNewId(STRTABLE) for a new key. A
				// preset value is returned once and then cleared: after setting "Q1", the first
				// Insert stores "Q1" and the next one gets a generated key.
				if (newid == null)
				{
					return DBAccessFactory.GetDBAccess().GetNewId(STRTABLE);
				}
				string strTemp = newid;
				newid = null;
				return strTemp;
			}
		}

		/// <summary>
		/// 查询结果的列标题用中文。
		/// </summary>
		protected virtual void SetChineseCaption(DataView dv)
		{
			// Each caption is set only if the column exists in the returned table.
			if (dv.Table.Columns["querynodeid"] != null) dv.Table.Columns["querynodeid"].Caption = "查询节点编号";
			if (dv.Table.Columns["querynodename"] != null) dv.Table.Columns["querynodename"].Caption = "查询节点名称";
			if (dv.Table.Columns["queryname"] != null) dv.Table.Columns["queryname"].Caption = "查询名称";
			if (dv.Table.Columns["tablename"] != null) dv.Table.Columns["tablename"].Caption = "表名";
			if (dv.Table.Columns["fieldname"] != null) dv.Table.Columns["fieldname"].Caption = "字段名";
			if (dv.Table.Columns["fieldtype"] != null) dv.Table.Columns["fieldtype"].Caption = "字段类型编号";
			if (dv.Table.Columns["kindname"] != null) dv.Table.Columns["kindname"].Caption = "大类名称";
			if (dv.Table.Columns["querydialog"] != null) dv.Table.Columns["querydialog"].Caption = "对话框类型";
			if (dv.Table.Columns["isvisible"] != null) dv.Table.Columns["isvisible"].Caption = "是否显示";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT querynodeid,querynodename,queryname,tablename,fieldname,fieldtype,kindname,querydialog,isvisible FROM s_querynode";
				// A null or empty condition selects every query node; otherwise the text is
				// appended verbatim after WHERE.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			// Null when the query throws.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT querynodeid,querynodename,queryname,tablename,fieldname,fieldtype,kindname,querydialog,isvisible FROM s_querynode WHERE querynodeid=@id";
				// QUERYNODEID must be set before the call, as it is the only input.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", QUERYNODEID)});
				if (rObj != null)
				{
					// Fields are taken by position, matching the SELECT order. A NULL column
					// arrives as DBNull, whose ToString is "", so after a hit every property is
					// non-null and the next Update writes all eight fields.
					QUERYNODEID = rObj[0].ToString();
					QUERYNODENAME = rObj[1].ToString();
					QUERYNAME = rObj[2].ToString();
					TABLENAME = rObj[3].ToString();
					FIELDNAME = rObj[4].ToString();
					FIELDTYPE = rObj[5].ToString();
					KINDNAME = rObj[6].ToString();
					QUERYDIALOG = rObj[7].ToString();
					ISVISIBLE = rObj[8].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			// False when QueryOneRecord returns null for an unknown id, or when the query throws.
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_querynode";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			// -1 covers both a failed query and an empty result, so it is never a real count.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A null or empty key skips the DELETE and returns false; the key is not trimmed here,
			// unlike in Update.
			if (QUERYNODEID != null && QUERYNODEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_querynode WHERE querynodeid=@id", new IDataParameter[]{CreateParameter("@id", QUERYNODEID)});
					bReturn = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bReturn;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				string strSQL = "DELETE FROM s_querynode";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual bool Update()
		{
			// A blank or whitespace-only key turns the call into Insert, which replaces
			// QUERYNODEID with NewID.
			if (QUERYNODEID == null || QUERYNODEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only fields that are not null go into SET; a null keeps the stored value while ""
			// overwrites it. With only TABLENAME and ISVISIBLE set, the statement is UPDATE
			// s_querynode SET tablename=@tablename,isvisible=@isvisible WHERE querynodeid=@id.
			if (QUERYNODENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "querynodename=@querynodename";
				parameters.Add(CreateParameter("@querynodename", QUERYNODENAME));
			}
			if (QUERYNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "queryname=@queryname";
				parameters.Add(CreateParameter("@queryname", QUERYNAME));
			}
			if (TABLENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "tablename=@tablename";
				parameters.Add(CreateParameter("@tablename", TABLENAME));
			}
			if (FIELDNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "fieldname=@fieldname";
				parameters.Add(CreateParameter("@fieldname", FIELDNAME));
			}
			if (FIELDTYPE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "fieldtype=@fieldtype";
				parameters.Add(CreateParameter("@fieldtype", FIELDTYPE));
			}
			if (KINDNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "kindname=@kindname";
				parameters.Add(CreateParameter("@kindname", KINDNAME));
			}
			if (QUERYDIALOG != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "querydialog=@querydialog";
				parameters.Add(CreateParameter("@querydialog", QUERYDIALOG));
			}
			if (ISVISIBLE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "isvisible=@isvisible";
				parameters.Add(CreateParameter("@isvisible", ISVISIBLE));
			}
			// With all eight fields null there is nothing to update, and the call returns true
			// without a query.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter follows all the SET parameters.
			parameters.Add(CreateParameter("@id", QUERYNODEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_querynode SET " + strSQL + " WHERE querynodeid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("更新记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 新增记录，编号取 NewID（调用前可设置 NewID 指定编号）。
		/// </summary>
		public virtual bool Insert()
		{
			bool bReturn = false;
			try
			{
				// Any existing QUERYNODEID is overwritten, so the inserted key always comes from
				// NewID.
				QUERYNODEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// Each column is listed only when its property is not null; omitted columns get
				// whatever the table supplies for missing values.
				if (QUERYNODEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "querynodeid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@querynodeid";
					parameters.Add(CreateParameter("@querynodeid", QUERYNODEID));
				}
				if (QUERYNODENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "querynodename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@querynodename";
					parameters.Add(CreateParameter("@querynodename", QUERYNODENAME));
				}
				if (QUERYNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "queryname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@queryname";
					parameters.Add(CreateParameter("@queryname", QUERYNAME));
				}
				if (TABLENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "tablename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@tablename";
					parameters.Add(CreateParameter("@tablename", TABLENAME));
				}
				if (FIELDNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "fieldname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@fieldname";
					parameters.Add(CreateParameter("@fieldname", FIELDNAME));
				}
				if (FIELDTYPE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "fieldtype";
					strValues += (strValues.Length == 0 ? "" : ",") + "@fieldtype";
					parameters.Add(CreateParameter("@fieldtype", FIELDTYPE));
				}
				if (KINDNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "kindname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@kindname";
					parameters.Add(CreateParameter("@kindname", KINDNAME));
				}
				if (QUERYDIALOG != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "querydialog";
					strValues += (strValues.Length == 0 ? "" : ",") + "@querydialog";
					parameters.Add(CreateParameter("@querydialog", QUERYDIALOG));
				}
				if (ISVISIBLE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "isvisible";
					strValues += (strValues.Length == 0 ? "" : ",") + "@isvisible";
					parameters.Add(CreateParameter("@isvisible", ISVISIBLE));
				}
				// Column and value lists are built in step, so the nth column always pairs with
				// the nth parameter.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_querynode(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
				bReturn = true;
			}
			catch (Exception ex)
			{
				ProcessException("插入记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// 把一行（dv 中与本表同名的列）写入数据库：bInsert 为 true 时插入，否则按编号更新。
		/// </summary>
		protected void SaveRow(DataRowView row, bool bInsert)
		{
			// There is no try block: exceptions propagate to UpdateRows or InsertRows, whose catch
			// ends the transaction with false.
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Columns absent from the view's table are skipped, so a view holding only some
				// fields updates just those. On update, the key is also skipped because it goes in
				// the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "querynodeid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only text is stored as NULL.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				if (bInsert)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i];
					strValues += (strValues.Length == 0 ? "" : ",") + "@p" + i;
				}
				else
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + Columns[i] + "=@p" + i;
				}
				// Names come from the index in Columns, so a view with querynodeid, fieldname and
				// isvisible binds @p0, @p4 and @p8 on insert.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// An insert always runs, while an update with no non-key column issues no statement.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_querynode(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["querynodeid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_querynode SET " + strColumns + " WHERE querynodeid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// One transaction covers all three passes, so an exception in any of them ends it
				// with false for the whole batch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Updates come first, then inserts, then deletes; each pass changes RowStateFilter
				// so dv.Count and dv[i] see only rows in that state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// An unset key reads as "" because DBNull's ToString is empty, and the row
					// then gets a NewID key written back into it before it is saved.
					if (dv[i]["querynodeid"].ToString().Trim().Length == 0)
					{
						dv[i]["querynodeid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows expose their original values through the view, which is where
					// the key is read. The assignment leaves QUERYNODEID holding the last deleted
					// key.
					IDValue = dv[i]["querynodeid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Row states are reset only after the commit; after a failure they stay pending so
				// the view can be saved again.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// The filter returns to current rows on both success and failure.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible through the view's current filter is inserted whatever its
				// state, and the filter is not touched.
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull or blank key is replaced by NewID and stored in the row, so the
					// caller sees the assigned key.
					if (dv[i]["querynodeid"] == DBNull.Value || dv[i]["querynodeid"].ToString().Trim().Length == 0)
					{
						dv[i]["querynodeid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return bReturn;
		}
	}
}
