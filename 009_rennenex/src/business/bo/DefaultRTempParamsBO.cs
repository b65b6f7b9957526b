/*
 * Maps one row of s_rtempparams onto string properties and reads and writes it through
 * DBAccessFactory.GetDBAccess(). Key-based calls use parameterized SQL, and the query, count and
 * bulk delete append caller-supplied WHERE text. Retrieve, Update, Insert and Delete work on the
 * properties, keyed by RTEMPPARAMSID. UpdateRows and InsertRows send DataView rows through SaveRow
 * within a single transaction. Errors caught in these methods become a false, -1 or null result
 * and go to FireBusinessError, whose handler from the constructor logs them.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultRTempParamsBO：报表模板参数（表 s_rtempparams）的增删改查。
	/// </summary>
	public class DefaultRTempParamsBO : DefaultRTempParamsBI
	{
		/// <summary>
		/// Per-column values of the current record; a null value means the column is omitted from
		/// the statements that Update and Insert build.
		/// </summary>
		private string datatype;
		private string defaultvalue;
		private string description;
		private string displayname;
		private string paramname;
		private string reporttemplateid;
		private string rtempparamsid;

		/// <summary>
		/// Pending key for the next NewID read; null makes NewID ask the database for a new key.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// True by default, so query results carry Chinese captions unless a caller switches it
		/// off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "s_rtempparams";
		protected static readonly string[] Columns = {"datatype","defaultvalue","description","displayname","paramname","reporttemplateid","rtempparamsid"};

		public DefaultRTempParamsBO()
		{
			// Subscribing here means that every error passed to ProcessException is logged from
			// the moment the object exists.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Delegate behind the custom add and remove accessors; ProcessException calls it directly.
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

		/// <summary>
		/// Every catch block in the class reports through this method, which fires
		/// FireBusinessError synchronously with a Chinese operation label and the exception
		/// message.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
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
			// A null property becomes DBNull.Value, so the column is written as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string DATATYPE
		{
			set
			{
				datatype = value;
			}
			get
			{
				return datatype;
			}
		}

		public string DEFAULTVALUE
		{
			set
			{
				defaultvalue = value;
			}
			get
			{
				return defaultvalue;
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

		public string DISPLAYNAME
		{
			set
			{
				displayname = value;
			}
			get
			{
				return displayname;
			}
		}

		public string PARAMNAME
		{
			set
			{
				paramname = value;
			}
			get
			{
				return paramname;
			}
		}

		public string REPORTTEMPLATEID
		{
			set
			{
				reporttemplateid = value;
			}
			get
			{
				return reporttemplateid;
			}
		}

		public string RTEMPPARAMSID
		{
			set
			{
				rtempparamsid = value;
			}
			get
			{
				return rtempparamsid;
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
		/// Second name for RTEMPPARAMSID. UpdateRows assigns it before each Delete, so after a
		/// batch the object still holds the key of the last row it deleted.
		/// </summary>
		public string IDValue
		{
			set
			{
				rtempparamsid = value;
			}
			get
			{
				return rtempparamsid;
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
				// A preset key is handed out once and then cleared. After NewID is set to "T9",
				// reads return "T9" and then a generator value from GetNewId.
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
			if (dv.Table.Columns["datatype"] != null) dv.Table.Columns["datatype"].Caption = "数据类型";
			if (dv.Table.Columns["defaultvalue"] != null) dv.Table.Columns["defaultvalue"].Caption = "默认值";
			if (dv.Table.Columns["description"] != null) dv.Table.Columns["description"].Caption = "备注";
			if (dv.Table.Columns["displayname"] != null) dv.Table.Columns["displayname"].Caption = "显示名称";
			if (dv.Table.Columns["paramname"] != null) dv.Table.Columns["paramname"].Caption = "参数名称";
			if (dv.Table.Columns["reporttemplateid"] != null) dv.Table.Columns["reporttemplateid"].Caption = "报表模板编号";
			if (dv.Table.Columns["rtempparamsid"] != null) dv.Table.Columns["rtempparamsid"].Caption = "参数编号";
		}

		/// <summary>
		/// The condition text goes in unchanged after WHERE; null or empty selects the whole table.
		/// On a query failure the error is reported and null comes back.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT datatype,defaultvalue,description,displayname,paramname,reporttemplateid,rtempparamsid FROM s_rtempparams";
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

		/// <summary>
		/// Fills every property from the row whose key equals RTEMPPARAMSID and returns true.
		/// Returns false, without changing the properties, when nothing matches or the query
		/// throws.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT datatype,defaultvalue,description,displayname,paramname,reporttemplateid,rtempparamsid FROM s_rtempparams WHERE rtempparamsid=@id";
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", RTEMPPARAMSID)});
				if (rObj != null)
				{
					// Indexes follow the SELECT column order. A database NULL arrives as an empty
					// string, so after a successful Retrieve every property is non-null and a
					// following Update rewrites all columns.
					DATATYPE = rObj[0].ToString();
					DEFAULTVALUE = rObj[1].ToString();
					DESCRIPTION = rObj[2].ToString();
					DISPLAYNAME = rObj[3].ToString();
					PARAMNAME = rObj[4].ToString();
					REPORTTEMPLATEID = rObj[5].ToString();
					RTEMPPARAMSID = rObj[6].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return bReturn;
		}

		/// <summary>
		/// Counts rows matching the raw condition; returns -1 if the query throws or returns no
		/// record.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM s_rtempparams";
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
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// A missing key makes the call return false with no statement sent.
			if (RTEMPPARAMSID != null && RTEMPPARAMSID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM s_rtempparams WHERE rtempparamsid=@id", new IDataParameter[]{CreateParameter("@id", RTEMPPARAMSID)});
					bReturn = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return bReturn;
		}

		/// <summary>
		/// A null or empty condition sends DELETE with no WHERE, which empties the table.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn = false;
			try
			{
				string strSQL = "DELETE FROM s_rtempparams";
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
			// A key that is null or only whitespace makes Update act as Insert and take a new key.
			if (RTEMPPARAMSID == null || RTEMPPARAMSID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Each non-null property adds one SET item and one parameter; null properties leave
			// their columns untouched. For example, DEFAULTVALUE "0" plus DESCRIPTION "x" yield
			// SET defaultvalue=@defaultvalue,description=@description.
			if (DATATYPE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "datatype=@datatype";
				parameters.Add(CreateParameter("@datatype", DATATYPE));
			}
			if (DEFAULTVALUE != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "defaultvalue=@defaultvalue";
				parameters.Add(CreateParameter("@defaultvalue", DEFAULTVALUE));
			}
			if (DESCRIPTION != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "description=@description";
				parameters.Add(CreateParameter("@description", DESCRIPTION));
			}
			if (DISPLAYNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "displayname=@displayname";
				parameters.Add(CreateParameter("@displayname", DISPLAYNAME));
			}
			if (PARAMNAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "paramname=@paramname";
				parameters.Add(CreateParameter("@paramname", PARAMNAME));
			}
			if (REPORTTEMPLATEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "reporttemplateid=@reporttemplateid";
				parameters.Add(CreateParameter("@reporttemplateid", REPORTTEMPLATEID));
			}
			// If every property was null, true is returned and no statement is sent.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter follows all SET parameters in the list.
			parameters.Add(CreateParameter("@id", RTEMPPARAMSID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_rtempparams SET " + strSQL + " WHERE rtempparamsid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Whatever RTEMPPARAMSID held before is replaced here by NewID, so a preset key
				// must be given through NewID, not through the property.
				RTEMPPARAMSID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				if (DATATYPE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "datatype";
					strValues += (strValues.Length == 0 ? "" : ",") + "@datatype";
					parameters.Add(CreateParameter("@datatype", DATATYPE));
				}
				if (DEFAULTVALUE != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "defaultvalue";
					strValues += (strValues.Length == 0 ? "" : ",") + "@defaultvalue";
					parameters.Add(CreateParameter("@defaultvalue", DEFAULTVALUE));
				}
				if (DESCRIPTION != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "description";
					strValues += (strValues.Length == 0 ? "" : ",") + "@description";
					parameters.Add(CreateParameter("@description", DESCRIPTION));
				}
				if (DISPLAYNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "displayname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@displayname";
					parameters.Add(CreateParameter("@displayname", DISPLAYNAME));
				}
				if (PARAMNAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "paramname";
					strValues += (strValues.Length == 0 ? "" : ",") + "@paramname";
					parameters.Add(CreateParameter("@paramname", PARAMNAME));
				}
				if (REPORTTEMPLATEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "reporttemplateid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@reporttemplateid";
					parameters.Add(CreateParameter("@reporttemplateid", REPORTTEMPLATEID));
				}
				if (RTEMPPARAMSID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "rtempparamsid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@rtempparamsid";
					parameters.Add(CreateParameter("@rtempparamsid", RTEMPPARAMSID));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_rtempparams(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Columns missing from the view's table are skipped. When updating, the key is
				// also skipped, because it appears only in the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "rtempparamsid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// A value that is empty or only whitespace is sent as NULL; for example, a
				// defaultvalue of " " is stored as DBNull.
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
			// Without its own catch, SaveRow lets a failing statement reach the caller's rollback.
			// An update is issued only if some non-key column matched.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO s_rtempparams(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["rtempparamsid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE s_rtempparams SET " + strColumns + " WHERE rtempparamsid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		/// <summary>
		/// Runs three passes in one transaction: modified rows become UPDATEs, added rows INSERTs,
		/// and removed rows DELETEs. On an exception from SaveRow the transaction is rolled back
		/// and the row states are kept, so the view can be submitted again.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Setting RowStateFilter narrows dv to rows in one state before each loop.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull key prints as an empty string, so null keys also match here. The
					// key taken from NewID is stored in the row so the view keeps it after saving.
					if (dv[i]["rtempparamsid"].ToString().Trim().Length == 0)
					{
						dv[i]["rtempparamsid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// With the Deleted filter active, the row view exposes original values, which
					// still hold the removed row's key.
					IDValue = dv[i]["rtempparamsid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges follows the commit and resets row states, so the same changes are
				// not sent again on a later call.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Whether the batch succeeded or failed, the view is switched back to showing current
			// rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		/// <summary>
		/// Every row that dv currently shows is inserted, whatever its row state; rows with a null
		/// or blank key get one from NewID first. All inserts share one transaction, and the view's
		/// filter is not changed.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["rtempparamsid"] == DBNull.Value || dv[i]["rtempparamsid"].ToString().Trim().Length == 0)
					{
						dv[i]["rtempparamsid"] = NewID;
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
