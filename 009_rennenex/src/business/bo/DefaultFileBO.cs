/*
 * Maps rows of the s_file table onto an object that holds one string per column, with fileid as
 * the key. Retrieve, Update, Insert and Delete work on the instance fields: Retrieve fills them
 * from the row whose fileid equals FILEID, Update writes the non-null ones back or becomes an
 * Insert when the key is blank, and Insert takes its key from the one-shot NewID. QueryByCondition
 * returns a DataView, and UpdateRows or InsertRows push that view's pending rows through SaveRow
 * inside one transaction. The public methods catch database failures, report them through
 * FireBusinessError, which the constructor routes to Log.AddLog, and return false, null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultFileBO：文件（表 s_file）的增删改查。
	/// </summary>
	public class DefaultFileBO : DefaultFileBI
	{
		/// <summary>
		/// Column values as strings. Null means "not set", so Update and Insert leave that column
		/// out of the statement. Retrieve overwrites every field with column text.
		/// </summary>
		private string fileid;
		private string filename;
		private string filetype;
		private string physicalname;
		private string createdate;
		private string changedate;
		private string iszipped;
		private string description;

		/// <summary>
		/// One-shot key override read by NewID. While it is null, each new key comes from the
		/// database access layer.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns
		/// IsShowChineseColumnName off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "s_file";
		protected static readonly string[] Columns = {"fileid","filename","filetype","physicalname","createdate","changedate","iszipped","description"};

		public DefaultFileBO()
		{
			// Subscribing here means errors reported through ProcessException are logged as well
			// as reaching any handlers that callers add.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Backing delegate for FireBusinessError. The explicit add/remove accessors let
		/// ProcessException invoke it directly.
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
			// The message is passed first and the operation text second. OnFireBusinessError reads
			// them back as ErrMsg and OperateInfo.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// The log line is the operation text, a full-width colon, then the exception message.
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			// Null becomes DBNull.Value so it is bound as SQL NULL. For example, Retrieve with
			// FILEID unset binds NULL for @id.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string FILEID
		{
			set
			{
				fileid = value;
			}
			get
			{
				return fileid;
			}
		}

		public string FILENAME
		{
			set
			{
				filename = value;
			}
			get
			{
				return filename;
			}
		}

		public string FILETYPE
		{
			set
			{
				filetype = value;
			}
			get
			{
				return filetype;
			}
		}

		public string PHYSICALNAME
		{
			set
			{
				physicalname = value;
			}
			get
			{
				return physicalname;
			}
		}

		public string CREATEDATE
		{
			set
			{
				createdate = value;
			}
			get
			{
				return createdate;
			}
		}

		public string CHANGEDATE
		{
			set
			{
				changedate = value;
			}
			get
			{
				return changedate;
			}
		}

		public string ISZIPPED
		{
			set
			{
				iszipped = value;
			}
			get
			{
				return iszipped;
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
		/// Alias that writes the same field as FILEID. UpdateRows sets it before each Delete, so
		/// after a batch with deletions FILEID holds the last deleted key.
		/// </summary>
		public string IDValue
		{
			set
			{
				fileid = value;
			}
			get
			{
				return fileid;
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
				// Each read consumes a preset value. Set NewID to "F1" and the next read returns
				// "F1" and clears it, so the read after that asks GetNewId for a fresh s_file key.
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
			if (dv.Table.Columns["fileid"] != null) dv.Table.Columns["fileid"].Caption = "文件编号";
			if (dv.Table.Columns["filename"] != null) dv.Table.Columns["filename"].Caption = "文件名称";
			if (dv.Table.Columns["filetype"] != null) dv.Table.Columns["filetype"].Caption = "文件类型";
			if (dv.Table.Columns["physicalname"] != null) dv.Table.Columns["physicalname"].Caption = "物理名称";
			if (dv.Table.Columns["createdate"] != null) dv.Table.Columns["createdate"].Caption = "创建日期";
			if (dv.Table.Columns["changedate"] != null) dv.Table.Columns["changedate"].Caption = "修改日期";
			if (dv.Table.Columns["iszipped"] != null) dv.Table.Columns["iszipped"].Caption = "是否压缩";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT fileid,filename,filetype,physicalname,createdate,changedate,iszipped,description FROM s_file";
				// strWhere is appended verbatim after WHERE, so it must be a complete SQL
				// condition. A null or empty condition selects every row.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// If this or the caption step throws, rDv stays null, so callers must check the
				// result.
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				if (IsShowChineseColumnName)
				{
					// Captions are set on the underlying DataTable's columns, so any other view
					// over the same table shows them too.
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
				string strSQL = "SELECT fileid,filename,filetype,physicalname,createdate,changedate,iszipped,description FROM s_file WHERE fileid=@id";
				// The lookup is keyed on the current FILEID. rObj holds the columns in SELECT
				// order, and the index mapping below depends on that order.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", FILEID)});
				// When no row matches, the fields stay untouched and the result is false.
				if (rObj != null)
				{
					// A DBNull value's ToString is an empty string, so NULL columns come back as
					// "". A later Update then sends "" for them instead of skipping them.
					FILEID = rObj[0].ToString();
					FILENAME = rObj[1].ToString();
					FILETYPE = rObj[2].ToString();
					PHYSICALNAME = rObj[3].ToString();
					CREATEDATE = rObj[4].ToString();
					CHANGEDATE = rObj[5].ToString();
					ISZIPPED = rObj[6].ToString();
					DESCRIPTION = rObj[7].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM s_file";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (rObj != null)
				{
					// Convert.ToInt32 accepts whichever numeric type the provider returns for
					// COUNT(*).
					return Convert.ToInt32(rObj[0]);
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件查询记录数失败", ex.Message);
			}
			// -1 marks a failed query or a missing result row, distinct from a real count of 0.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A null or empty key skips the statement and returns false. A whitespace key is not
			// trimmed here and is sent as is.
			if (FILEID != null && FILEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_file WHERE fileid=@id", new IDataParameter[]{CreateParameter("@id", FILEID)});
					// True means the statement ran. The number of rows removed is not checked, so
					// an unknown key also yields true.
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
				string strSQL = "DELETE FROM s_file";
				// With a null or empty condition there is no WHERE, and every row of s_file is
				// removed.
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
			// A blank or whitespace key counts as a new record, so the call becomes an Insert with
			// a key from NewID.
			if (FILEID == null || FILEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null fields join the SET list, so null leaves a column unchanged while ""
			// overwrites it. For example, FILENAME "a" and DESCRIPTION "" with the rest null gives
			// filename=@filename,description=@description.
			if (FILENAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "filename=@filename";
				parameters.Add(CreateParameter("@filename", FILENAME));
			}
			if (FILETYPE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "filetype=@filetype";
				parameters.Add(CreateParameter("@filetype", FILETYPE));
			}
			if (PHYSICALNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "physicalname=@physicalname";
				parameters.Add(CreateParameter("@physicalname", PHYSICALNAME));
			}
			if (CREATEDATE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "createdate=@createdate";
				parameters.Add(CreateParameter("@createdate", CREATEDATE));
			}
			if (CHANGEDATE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "changedate=@changedate";
				parameters.Add(CreateParameter("@changedate", CHANGEDATE));
			}
			if (ISZIPPED != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "iszipped=@iszipped";
				parameters.Add(CreateParameter("@iszipped", ISZIPPED));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			// Nothing to write counts as success and skips the database call.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// @id goes last, so the parameter list follows the order of the placeholders in the
			// statement.
			parameters.Add(CreateParameter("@id", FILEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_file SET " + strSQL + " WHERE fileid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Whatever FILEID held is replaced. To insert under a chosen key, set NewID rather
				// than FILEID.
				FILEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// Null fields are left out of both lists, so the table supplies whatever it gives
				// omitted columns.
				if (FILEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "fileid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@fileid";
					parameters.Add(CreateParameter("@fileid", FILEID));
				}
				if (FILENAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "filename";
					strValues += (strValues.Length == 0 ? "" : ",") + "@filename";
					parameters.Add(CreateParameter("@filename", FILENAME));
				}
				if (FILETYPE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "filetype";
					strValues += (strValues.Length == 0 ? "" : ",") + "@filetype";
					parameters.Add(CreateParameter("@filetype", FILETYPE));
				}
				if (PHYSICALNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "physicalname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@physicalname";
					parameters.Add(CreateParameter("@physicalname", PHYSICALNAME));
				}
				if (CREATEDATE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "createdate";
					strValues += (strValues.Length == 0 ? "" : ",") + "@createdate";
					parameters.Add(CreateParameter("@createdate", CREATEDATE));
				}
				if (CHANGEDATE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "changedate";
					strValues += (strValues.Length == 0 ? "" : ",") + "@changedate";
					parameters.Add(CreateParameter("@changedate", CHANGEDATE));
				}
				if (ISZIPPED != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "iszipped";
					strValues += (strValues.Length == 0 ? "" : ",") + "@iszipped";
					parameters.Add(CreateParameter("@iszipped", ISZIPPED));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_file(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Columns missing from the view's table are skipped. In update mode the key is
				// never written because it drives the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "fileid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only values are stored as NULL, while an existing DBNull
				// passes through.
				if (value != DBNull.Value && value.ToString().Trim().Length == 0)
				{
					value = DBNull.Value;
				}
				// Insert mode pairs names with @p placeholders. In update mode, with all eight
				// columns present, the list becomes filename=@p1 through description=@p7, since
				// fileid at index 0 is skipped.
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
			// There is no catch here, so a failing statement propagates to UpdateRows or
			// InsertRows, whose catch ends the transaction with false.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_file(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// Reached only when at least one non-key column matched. The WHERE key is read
				// from the row itself.
				parameters.Add(CreateParameter("@id", row["fileid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_file SET " + strColumns + " WHERE fileid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// All three passes share one transaction: modified rows are updated first, added
				// rows inserted next, deleted rows removed last.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// ModifiedCurrent exposes the current values of edited rows, which SaveRow sends
				// as an UPDATE.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull key's ToString is empty, so both NULL and blank keys get a fresh
					// NewID before the insert.
					if (dv[i]["fileid"].ToString().Trim().Length == 0)
					{
						dv[i]["fileid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Under the Deleted filter the view yields original row values, which is how a
					// deleted row's key can still be read.
					IDValue = dv[i]["fileid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after a successful end. It resets row states and drops
				// deleted rows, so the same changes are not resent by a later call. On failure the
				// pending changes stay in the table.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// This restores the normal view in both outcomes, because the filters above were set
			// on the caller's DataView.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible under the view's current filter is inserted, whatever its row
				// state. The filter is not changed here.
				for (int i = 0; i < dv.Count; i++)
				{
					// Every DBNull or blank key gets a NewID read, so a preset NewID applies only
					// to the first such row.
					if (dv[i]["fileid"] == DBNull.Value || dv[i]["fileid"].ToString().Trim().Length == 0)
					{
						dv[i]["fileid"] = NewID;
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
