/*
 * Maps one row of table s_kind onto a business object and runs its create, read, update and delete
 * statements through the shared database access object from DBAccessFactory. The single-record
 * methods work on the seven properties. Retrieve fills them by kindid, Update writes the non-null
 * ones back or falls through to Insert when kindid is blank, and Insert takes its key from NewID.
 * The batch methods take a DataView, write each row through SaveRow inside one transaction, then
 * accept the table's changes. Failures are caught and passed to ProcessException, which raises
 * FireBusinessError, and the caller sees only false, null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultKindBO：大类（表 s_kind）的增删改查。
	/// </summary>
	public class DefaultKindBO : DefaultKindBI
	{
		/// <summary>
		/// Backing fields for the row's columns. A null field is left out of the statements that
		/// Update and Insert build.
		/// </summary>
		private string kindid;
		private string kindname;
		private string parentkindid;
		private string attr1;
		private string attr2;
		private string attr3;
		private string description;

		/// <summary>
		/// One-shot key override read by NewID. Null means the database is asked for a new key.
		/// </summary>
		private string newid = null;
		private bool bChinese = true;
		protected const string STRTABLE = "s_kind";
		protected static readonly string[] Columns = {"kindid","kindname","parentkindid","attr1","attr2","attr3","description"};

		public DefaultKindBO()
		{
			// Attaches the logging handler, so errors raised through ProcessException are written
			// to the log.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		/// <summary>
		/// Explicit accessors keep the subscribers in m_BusinessErrorEventHandler, which
		/// ProcessException invokes directly.
		/// </summary>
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

		/// <summary>
		/// Turns a caught exception into an event call. All subscribed handlers run synchronously,
		/// and then the calling method returns its failure value.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// The log line is the operation text, a full-width colon, then the exception message.
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		/// <summary>
		/// Maps a C# null to DBNull.Value, so a null property value reaches the database as SQL
		/// NULL.
		/// </summary>
		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string KINDID
		{
			set
			{
				kindid = value;
			}
			get
			{
				return kindid;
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

		public string PARENTKINDID
		{
			set
			{
				parentkindid = value;
			}
			get
			{
				return parentkindid;
			}
		}

		public string ATTR1
		{
			set
			{
				attr1 = value;
			}
			get
			{
				return attr1;
			}
		}

		public string ATTR2
		{
			set
			{
				attr2 = value;
			}
			get
			{
				return attr2;
			}
		}

		public string ATTR3
		{
			set
			{
				attr3 = value;
			}
			get
			{
				return attr3;
			}
		}

		public string DESCRIPTION
		{
			set
			{
				description = value;
			}
			get
			{
				return description;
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
		/// Another name for KINDID. UpdateRows sets it before each Delete, so after a batch KINDID
		/// holds the last deleted key.
		/// </summary>
		public string IDValue
		{
			set
			{
				kindid = value;
			}
			get
			{
				return kindid;
			}
		}

		/// <summary>
		/// Reading consumes the override. After NewID = "K9", the next read returns "K9" and clears
		/// it, and the read after that calls GetNewId("s_kind").
		/// </summary>
		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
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
			// Each caption is set only when that column exists in the view's underlying table, so
			// a narrower result is still handled.
			if (dv.Table.Columns["kindid"] != null) dv.Table.Columns["kindid"].Caption = "大类编号";
			if (dv.Table.Columns["kindname"] != null) dv.Table.Columns["kindname"].Caption = "大类名称";
			if (dv.Table.Columns["parentkindid"] != null) dv.Table.Columns["parentkindid"].Caption = "上级大类编号";
			if (dv.Table.Columns["attr1"] != null) dv.Table.Columns["attr1"].Caption = "自定义属性一";
			if (dv.Table.Columns["attr2"] != null) dv.Table.Columns["attr2"].Caption = "自定义属性二";
			if (dv.Table.Columns["attr3"] != null) dv.Table.Columns["attr3"].Caption = "自定义属性三";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "描述";
		}

		/// <summary>
		/// The caller's condition is appended after WHERE as given. A null or empty condition
		/// returns every row. The result is null if the query fails.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT kindid,kindname,parentkindid,attr1,attr2,attr3,description FROM s_kind";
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
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT kindid,kindname,parentkindid,attr1,attr2,attr3,description FROM s_kind WHERE kindid=@id";
				// Looks the row up by the current KINDID. If no row is found, the properties stay
				// unchanged and the method returns false.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", KINDID)});
				if (rObj != null)
				{
					// Database NULLs become empty strings through DBNull.ToString, so a later
					// Update writes them back as empty strings rather than NULL.
					KINDID = rObj[0].ToString();
					KINDNAME = rObj[1].ToString();
					PARENTKINDID = rObj[2].ToString();
					ATTR1 = rObj[3].ToString();
					ATTR2 = rObj[4].ToString();
					ATTR3 = rObj[5].ToString();
					DESCRIPTION = rObj[6].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_kind";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// Returns -1 both when the query fails and when no record comes back.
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
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A null or empty key returns false without touching the database.
			if (KINDID != null && KINDID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_kind WHERE kindid=@id", new IDataParameter[]{CreateParameter("@id", KINDID)});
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
				// With a null or empty condition the statement has no WHERE and removes every row
				// of s_kind.
				string strSQL = "DELETE FROM s_kind";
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
			// A blank or whitespace-only key switches to Insert, which assigns a new key.
			if (KINDID == null || KINDID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null properties go into SET; an empty string is written as an empty string.
			// With only KINDNAME and ATTR2 set, SET is "kindname=@kindname,attr2=@attr2".
			if (KINDNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "kindname=@kindname";
				parameters.Add(CreateParameter("@kindname", KINDNAME));
			}
			if (PARENTKINDID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parentkindid=@parentkindid";
				parameters.Add(CreateParameter("@parentkindid", PARENTKINDID));
			}
			if (ATTR1 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr1=@attr1";
				parameters.Add(CreateParameter("@attr1", ATTR1));
			}
			if (ATTR2 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr2=@attr2";
				parameters.Add(CreateParameter("@attr2", ATTR2));
			}
			if (ATTR3 != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "attr3=@attr3";
				parameters.Add(CreateParameter("@attr3", ATTR3));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			// Nothing to set, so success is reported without running a statement.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter is added after all SET parameters.
			parameters.Add(CreateParameter("@id", KINDID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_kind SET " + strSQL + " WHERE kindid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// KINDID is always replaced by NewID, so a key assigned through KINDID is
				// overwritten. Set NewID instead to choose the key. KINDID keeps the new value
				// even if the insert then fails.
				KINDID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (KINDID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "kindid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@kindid";
					parameters.Add(CreateParameter("@kindid", KINDID));
				}
				if (KINDNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "kindname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@kindname";
					parameters.Add(CreateParameter("@kindname", KINDNAME));
				}
				if (PARENTKINDID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parentkindid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parentkindid";
					parameters.Add(CreateParameter("@parentkindid", PARENTKINDID));
				}
				if (ATTR1 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr1";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr1";
					parameters.Add(CreateParameter("@attr1", ATTR1));
				}
				if (ATTR2 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr2";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr2";
					parameters.Add(CreateParameter("@attr2", ATTR2));
				}
				if (ATTR3 != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "attr3";
					strValues += (strValues.Length == 0 ? "" : ",") + "@attr3";
					parameters.Add(CreateParameter("@attr3", ATTR3));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				// The column list and the value list grow in step, so the nth column lines up with
				// the nth parameter.
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_kind(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Skips columns the view's table lacks. In update mode it also skips kindid,
				// because the key goes only into the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "kindid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only values are stored as NULL.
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
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// An update runs only if at least one non-key column was found.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_kind(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// The WHERE clause uses the row's current kindid value.
				parameters.Add(CreateParameter("@id", row["kindid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_kind SET " + strColumns + " WHERE kindid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// One transaction covers three passes, in this order: edited rows, then new rows,
				// then removed rows.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A new row with a blank key gets NewID before it is inserted. A DBNull key
					// also counts as blank, since DBNull.ToString returns an empty string.
					if (dv[i]["kindid"].ToString().Trim().Length == 0)
					{
						dv[i]["kindid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				// Under the Deleted filter the view exposes original values, so the key of a
				// removed row can still be read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					IDValue = dv[i]["kindid"].ToString();
					// Delete reports its own errors through ProcessException and returns a result
					// that is not read here.
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Changes are accepted only after the commit, so the rows become Unchanged. On
				// failure their pending states remain.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs outside the try, so the filter goes back to CurrentRows whether or not the
			// batch succeeded.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row the view currently shows, whatever its row state.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["kindid"] == DBNull.Value || dv[i]["kindid"].ToString().Trim().Length == 0)
					{
						dv[i]["kindid"] = NewID;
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
