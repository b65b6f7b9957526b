/*
 * Reads and writes rows of u_parentdepts, where each row holds a department id and six parent
 * department names. Single-record work goes through the properties: set DEPTID, then call
 * Retrieve, Update or Delete. Update with a blank id falls through to Insert, which takes the key
 * from NewID. Batch work takes a DataView: UpdateRows saves its modified, added and deleted rows
 * through SaveRow inside one transaction, and InsertRows inserts every visible row. Exceptions are
 * caught and passed to ProcessException, which logs them through the handler the constructor
 * attaches, and the method returns false, null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultParentDeptsBO：部门的各级上级部门（表 u_parentdepts）的增删改查。
	/// </summary>
	public class DefaultParentDeptsBO : DefaultParentDeptsBI
	{
		private string deptid;
		private string parent1name;
		private string parent2name;
		private string parent3name;
		private string parent4name;
		private string parent5name;
		private string parent6name;

		/// <summary>
		/// One-shot key override read by NewID; null means the next key comes from GetNewId.
		/// </summary>
		private string newid = null;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true;
		protected const string STRTABLE = "u_parentdepts";
		protected static readonly string[] Columns = {"deptid","parent1name","parent2name","parent3name","parent4name","parent5name","parent6name"};

		public DefaultParentDeptsBO()
		{
			// Attaching the logging handler here means each error passed to ProcessException is
			// written through Log.AddLog, alongside any handler a caller adds.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Backing delegate for FireBusinessError; the explicit accessors let ProcessException
		/// invoke it directly.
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
			// The arguments go to BusinessErrorEventArgs message first and operation text second,
			// the reverse of this method's parameter order.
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
			// A null value becomes DBNull.Value so that the column is written as SQL NULL.
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string DEPTID
		{
			set
			{
				deptid = value;
			}
			get
			{
				return deptid;
			}
		}

		public string PARENT1NAME
		{
			set
			{
				parent1name = value;
			}
			get
			{
				return parent1name;
			}
		}

		public string PARENT2NAME
		{
			set
			{
				parent2name = value;
			}
			get
			{
				return parent2name;
			}
		}

		public string PARENT3NAME
		{
			set
			{
				parent3name = value;
			}
			get
			{
				return parent3name;
			}
		}

		public string PARENT4NAME
		{
			set
			{
				parent4name = value;
			}
			get
			{
				return parent4name;
			}
		}

		public string PARENT5NAME
		{
			set
			{
				parent5name = value;
			}
			get
			{
				return parent5name;
			}
		}

		public string PARENT6NAME
		{
			set
			{
				parent6name = value;
			}
			get
			{
				return parent6name;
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
		/// Alias for DEPTID over the same field; UpdateRows sets it before each Delete.
		/// </summary>
		public string IDValue
		{
			set
			{
				deptid = value;
			}
			get
			{
				return deptid;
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
				// A value set through the setter is returned once and then cleared, so only the
				// next read uses it. For example, set NewID to "D1" and Insert stores "D1"; a
				// second Insert then draws a fresh id from GetNewId.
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
			// Each column is checked before its caption is set, because an overriding query may
			// leave some of them out.
			if (dv.Table.Columns["deptid"] != null) dv.Table.Columns["deptid"].Caption = "部门编号";
			if (dv.Table.Columns["parent1name"] != null) dv.Table.Columns["parent1name"].Caption = "一级部门";
			if (dv.Table.Columns["parent2name"] != null) dv.Table.Columns["parent2name"].Caption = "二级部门";
			if (dv.Table.Columns["parent3name"] != null) dv.Table.Columns["parent3name"].Caption = "三级部门";
			if (dv.Table.Columns["parent4name"] != null) dv.Table.Columns["parent4name"].Caption = "四级部门";
			if (dv.Table.Columns["parent5name"] != null) dv.Table.Columns["parent5name"].Caption = "五级部门";
			if (dv.Table.Columns["parent6name"] != null) dv.Table.Columns["parent6name"].Caption = "六级部门";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT deptid,parent1name,parent2name,parent3name,parent4name,parent5name,parent6name FROM u_parentdepts";
				// A null or empty condition selects the whole table; otherwise the text is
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
			// Null when the query throws, because the assignment above never completes.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT deptid,parent1name,parent2name,parent3name,parent4name,parent5name,parent6name FROM u_parentdepts WHERE deptid=@id";
				// DEPTID must be set before the call, since it is the only input to the lookup.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", DEPTID)});
				if (rObj != null)
				{
					// Values are copied by position in SELECT order. A NULL column arrives as
					// DBNull, whose ToString is an empty string, so after a hit every property is
					// non-null and a following Update writes all six names.
					DEPTID = rObj[0].ToString();
					PARENT1NAME = rObj[1].ToString();
					PARENT2NAME = rObj[2].ToString();
					PARENT3NAME = rObj[3].ToString();
					PARENT4NAME = rObj[4].ToString();
					PARENT5NAME = rObj[5].ToString();
					PARENT6NAME = rObj[6].ToString();
					bReturn = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			// False both when QueryOneRecord returns null for a missing row and when the query
			// throws.
			return bReturn;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM u_parentdepts";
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
			// -1 covers both a failed query and no result row, so it cannot be confused with a
			// real count of zero.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// Without a key nothing runs and the result is false; unlike in Update, the key is not
			// trimmed here.
			if (DEPTID != null && DEPTID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_parentdepts WHERE deptid=@id", new IDataParameter[]{CreateParameter("@id", DEPTID)});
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
				string strSQL = "DELETE FROM u_parentdepts";
				// A null or empty strWhere leaves the DELETE without a WHERE clause, so every row
				// in the table is removed.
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
			// A blank or whitespace-only key turns this into an insert, and Insert then replaces
			// DEPTID with NewID.
			if (DEPTID == null || DEPTID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only properties that are not null go into SET, so a null leaves the stored column as
			// it is while an empty string overwrites it. With only PARENT2NAME set, the statement
			// is UPDATE u_parentdepts SET parent2name=@parent2name WHERE deptid=@id.
			if (PARENT1NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent1name=@parent1name";
				parameters.Add(CreateParameter("@parent1name", PARENT1NAME));
			}
			if (PARENT2NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent2name=@parent2name";
				parameters.Add(CreateParameter("@parent2name", PARENT2NAME));
			}
			if (PARENT3NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent3name=@parent3name";
				parameters.Add(CreateParameter("@parent3name", PARENT3NAME));
			}
			if (PARENT4NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent4name=@parent4name";
				parameters.Add(CreateParameter("@parent4name", PARENT4NAME));
			}
			if (PARENT5NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent5name=@parent5name";
				parameters.Add(CreateParameter("@parent5name", PARENT5NAME));
			}
			if (PARENT6NAME != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "parent6name=@parent6name";
				parameters.Add(CreateParameter("@parent6name", PARENT6NAME));
			}
			if (strSQL.Length == 0)
			{
				// Nothing to change counts as success, and the database is not touched.
				return true;
			}
			// The key parameter is added last, after all the SET parameters.
			parameters.Add(CreateParameter("@id", DEPTID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_parentdepts SET " + strSQL + " WHERE deptid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Any DEPTID already on the object is overwritten here, so the inserted key always
				// comes from NewID.
				DEPTID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// A column is listed only when its property is not null; null properties are left
				// out of the INSERT, and the table supplies whatever it uses for missing columns.
				if (DEPTID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "deptid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@deptid";
					parameters.Add(CreateParameter("@deptid", DEPTID));
				}
				if (PARENT1NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent1name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent1name";
					parameters.Add(CreateParameter("@parent1name", PARENT1NAME));
				}
				if (PARENT2NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent2name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent2name";
					parameters.Add(CreateParameter("@parent2name", PARENT2NAME));
				}
				if (PARENT3NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent3name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent3name";
					parameters.Add(CreateParameter("@parent3name", PARENT3NAME));
				}
				if (PARENT4NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent4name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent4name";
					parameters.Add(CreateParameter("@parent4name", PARENT4NAME));
				}
				if (PARENT5NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent5name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent5name";
					parameters.Add(CreateParameter("@parent5name", PARENT5NAME));
				}
				if (PARENT6NAME != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "parent6name";
					strValues += (strValues.Length == 0 ? "" : ",") + "@parent6name";
					parameters.Add(CreateParameter("@parent6name", PARENT6NAME));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_parentdepts(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
			// There is no try block here: exceptions go back to UpdateRows or InsertRows, whose
			// catch ends the transaction with false.
			string strColumns = "";
			string strValues = "";
			ArrayList parameters = new ArrayList();
			for (int i = 0; i < Columns.Length; i++)
			{
				// Columns missing from the view's table are skipped. On update, deptid is also
				// left out of SET because it is used in the WHERE clause instead.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "deptid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only text is stored as NULL, so an emptied grid cell clears
				// the column.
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
				// Parameter names follow the index in Columns, not the position in the statement,
				// so gaps are harmless: with only deptid and parent2name present, an insert binds
				// @p0 and @p2.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// An insert always runs, but an update with no settable column issues no statement.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_parentdepts(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				parameters.Add(CreateParameter("@id", row["deptid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_parentdepts SET " + strColumns + " WHERE deptid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// All three passes share one transaction, so an exception in any of them ends the
				// transaction with false for the whole batch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Modified rows are saved first, then added rows, then deleted rows. Each pass
				// switches RowStateFilter, so dv.Count and dv[i] see only rows in that state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// An unset key reads as an empty string because DBNull's ToString is empty.
					// Such a row gets a key from NewID written back into it before it is saved.
					if (dv[i]["deptid"].ToString().Trim().Length == 0)
					{
						dv[i]["deptid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Deleted rows expose their original values through the view, which is where
					// the key is read. Setting IDValue changes this object's DEPTID, so afterwards
					// it holds the last deleted key.
					IDValue = dv[i]["deptid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Row states are reset only after the commit; on failure they stay pending, so the
				// same view can be saved again.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// The filter is restored after both success and failure, so callers see the current
			// rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Every row visible through the view's current filter is inserted whatever its row
				// state, and the filter is neither changed nor restored here.
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull key and a blank key both get a new key from NewID.
					if (dv[i]["deptid"] == DBNull.Value || dv[i]["deptid"].ToString().Trim().Length == 0)
					{
						dv[i]["deptid"] = NewID;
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
