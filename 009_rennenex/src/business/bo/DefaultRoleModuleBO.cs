/*
 * Reads and writes rows of u_rolemodule, which pairs a roleid with a moduleid under a rolemoduleid
 * key. The single-record methods work on the object's own ROLEMODULEID, ROLEID and MODULEID
 * properties. UpdateRows and InsertRows take a DataView, write its pending rows inside one
 * transaction and then accept the changes. Every database call goes through
 * DBAccessFactory.GetDBAccess(). Caught exceptions are passed to ProcessException and become a
 * false, null or -1 result, and the constructor hooks a handler that writes them to Log. New keys
 * come from NewID, which hands out a caller-set id once and otherwise asks the access layer for a
 * fresh one for this table.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.business.bi;
using rennenex.db;

namespace rennenex.business.bo
{
	/// <summary>
	/// DefaultRoleModuleBO：角色的模块权限（表 u_rolemodule）的增删改查。
	/// </summary>
	public class DefaultRoleModuleBO : DefaultRoleModuleBI
	{
		/// <summary>
		/// Current record. A null property means "not set" and is left out of Insert and Update.
		/// Retrieve fills all three with strings, and a database NULL becomes an empty string
		/// rather than null.
		/// </summary>
		private string rolemoduleid;
		private string roleid;
		private string moduleid;

		/// <summary>
		/// One-shot key for the next insert; the NewID getter clears it after it is read once.
		/// </summary>
		private string newid = null;
		private bool bChinese = true;
		/// <summary>
		/// Table name, also passed to QueryDataView and GetNewId.
		/// </summary>
		protected const string STRTABLE = "u_rolemodule";
		/// <summary>
		/// Column names in SELECT order. SaveRow walks this array and builds its parameter names
		/// from each index.
		/// </summary>
		protected static readonly string[] Columns = {"rolemoduleid","roleid","moduleid"};

		public DefaultRoleModuleBO()
		{
			// Subscribed here so that an error report reaches the log even when no caller
			// subscribes.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		private BusinessErrorEventHandler m_BusinessErrorEventHandler;
		/// <summary>
		/// Custom accessors keep the delegate in a private field, so ProcessException can invoke it
		/// directly.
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

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Raises the event synchronously with the message and the operation label. Every
			// caught exception in this class is reported through here.
			m_BusinessErrorEventHandler(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.OperateInfo + "：" + e.ErrMsg);
		}

		/// <summary>
		/// Builds a provider parameter through the shared access object. A C# null is sent as
		/// DBNull.Value, so the column is written as SQL NULL.
		/// </summary>
		protected static IDataParameter CreateParameter(string strName, object value)
		{
			IDataParameter p = DBAccessFactory.GetDBAccess().CreateParameter(0);
			p.ParameterName = strName;
			p.Value = value == null ? DBNull.Value : value;
			return p;
		}

		public string ROLEMODULEID
		{
			set
			{
				rolemoduleid = value;
			}
			get
			{
				return rolemoduleid;
			}
		}

		public string ROLEID
		{
			set
			{
				roleid = value;
			}
			get
			{
				return roleid;
			}
		}

		public string MODULEID
		{
			set
			{
				moduleid = value;
			}
			get
			{
				return moduleid;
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
		/// Alias of ROLEMODULEID, used by UpdateRows to point Delete at each deleted row.
		/// </summary>
		public string IDValue
		{
			set
			{
				rolemoduleid = value;
			}
			get
			{
				return rolemoduleid;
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
				// Gives the preset key once and then clears it. For example, after NewID = "A",
				// the first read returns "A" and the next read asks GetNewId("u_rolemodule").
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
			if (dv.Table.Columns["rolemoduleid"] != null) dv.Table.Columns["rolemoduleid"].Caption = "角色模块编号";
			if (dv.Table.Columns["roleid"] != null) dv.Table.Columns["roleid"].Caption = "角色编号";
			if (dv.Table.Columns["moduleid"] != null) dv.Table.Columns["moduleid"].Caption = "模块编号";
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView rDv = null;
			try
			{
				string strSQL = "SELECT rolemoduleid,roleid,moduleid FROM u_rolemodule";
				// A null or empty condition selects the whole table; otherwise the text is
				// appended after WHERE exactly as given.
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				rDv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, STRTABLE);
				// Sets captions on the returned table's columns only; column names stay unchanged.
				if (IsShowChineseColumnName)
				{
					SetChineseCaption(rDv);
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			// Null when the query threw.
			return rDv;
		}

		public virtual bool Retrieve()
		{
			bool bReturn = false;
			try
			{
				string strSQL = "SELECT rolemoduleid,roleid,moduleid FROM u_rolemodule WHERE rolemoduleid=@id";
				// Looks up by the current ROLEMODULEID. The object's fields are overwritten only
				// when a row comes back.
				object[] rObj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL, new IDataParameter[]{CreateParameter("@id", ROLEMODULEID)});
				if (rObj != null)
				{
					// Indices follow the column order of the SELECT above.
					ROLEMODULEID = rObj[0].ToString();
					ROLEID = rObj[1].ToString();
					MODULEID = rObj[2].ToString();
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
				string strSQL = "SELECT COUNT(*) FROM u_rolemodule";
				if (strWhere != null && strWhere.Length != 0)
				{
					strSQL += " WHERE " + strWhere;
				}
				// The condition is part of the SQL text, so no parameters are passed.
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
			// -1 means the query failed or returned no row, which keeps it apart from a real count
			// of 0.
			return -1;
		}

		public virtual bool Delete()
		{
			bool bReturn = false;
			// With no key, nothing is sent and false is returned. Unlike Update, this check lets a
			// whitespace-only key through.
			if (ROLEMODULEID != null && ROLEMODULEID.Length != 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM u_rolemodule WHERE rolemoduleid=@id", new IDataParameter[]{CreateParameter("@id", ROLEMODULEID)});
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
				string strSQL = "DELETE FROM u_rolemodule";
				// An empty condition gives a DELETE with no WHERE, which removes every row of the
				// table.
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
			// A blank or whitespace key makes Update act as Insert, which takes its key from
			// NewID.
			if (ROLEMODULEID == null || ROLEMODULEID.Trim().Length == 0)
			{
				return Insert();
			}
			bool bReturn = false;
			string strSQL = "";
			ArrayList parameters = new ArrayList();
			// Only non-null properties become SET items. For example, ROLEID = "r1" with MODULEID
			// null gives UPDATE u_rolemodule SET roleid=@roleid WHERE rolemoduleid=@id, and
			// moduleid is left as it was.
			if (ROLEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "roleid=@roleid";
				parameters.Add(CreateParameter("@roleid", ROLEID));
			}
			if (MODULEID != null)
			{
				strSQL += (strSQL.Length == 0 ? "" : ",") + "moduleid=@moduleid";
				parameters.Add(CreateParameter("@moduleid", MODULEID));
			}
			// With nothing to change, no statement runs and the call counts as a success.
			if (strSQL.Length == 0)
			{
				return true;
			}
			// The key parameter goes last, after the SET parameters it follows in the SQL.
			parameters.Add(CreateParameter("@id", ROLEMODULEID));
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_rolemodule SET " + strSQL + " WHERE rolemoduleid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Overwrites any key already in ROLEMODULEID, so a value placed there beforehand
				// is not used.
				ROLEMODULEID = NewID;
				string strColumns = "";
				string strValues = "";
				ArrayList parameters = new ArrayList();
				// Null properties are left out of the column list, so the database supplies
				// whatever default it has for them.
				if (ROLEMODULEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "rolemoduleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@rolemoduleid";
					parameters.Add(CreateParameter("@rolemoduleid", ROLEMODULEID));
				}
				if (ROLEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "roleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@roleid";
					parameters.Add(CreateParameter("@roleid", ROLEID));
				}
				if (MODULEID != null)
				{
					strColumns += (strColumns.Length == 0 ? "" : ",") + "moduleid";
					strValues += (strValues.Length == 0 ? "" : ",") + "@moduleid";
					parameters.Add(CreateParameter("@moduleid", MODULEID));
				}
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_rolemodule(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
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
				// Skips columns missing from the view's table. On update it also skips the key,
				// which is used only in the WHERE clause.
				if (row.DataView.Table.Columns[Columns[i]] == null || (!bInsert && Columns[i] == "rolemoduleid"))
				{
					continue;
				}
				object value = row[Columns[i]];
				// Blank or whitespace-only cell values are stored as NULL.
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
				// Parameter names carry the index into Columns. For example, moduleid is always
				// @p2, even when roleid was skipped.
				parameters.Add(CreateParameter("@p" + i, value));
			}
			// There is no try block here, so an exception reaches the calling method, whose catch
			// rolls back the transaction.
			if (bInsert)
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery("INSERT INTO u_rolemodule(" + strColumns + ") VALUES(" + strValues + ")", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
			else if (strColumns.Length != 0)
			{
				// An update with no writable columns runs nothing. Otherwise the key comes from
				// the row's current value.
				parameters.Add(CreateParameter("@id", row["rolemoduleid"]));
				DBAccessFactory.GetDBAccess().ExecNonQuery("UPDATE u_rolemodule SET " + strColumns + " WHERE rolemoduleid=@id", (IDataParameter[])parameters.ToArray(typeof(IDataParameter)));
			}
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				// All three passes share one transaction, which is committed only if none of them
				// throws.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Modified rows are updated in place, matched by their current rolemoduleid.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; i++)
				{
					SaveRow(dv[i], false);
				}
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; i++)
				{
					// A DBNull key prints as an empty string, so it is replaced too, and a preset
					// NewID goes to the first such row only. Setting a value leaves the row Added,
					// so it stays in the view and i remains valid.
					if (dv[i]["rolemoduleid"].ToString().Trim().Length == 0)
					{
						dv[i]["rolemoduleid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; i++)
				{
					// Under the Deleted filter the row view gives the original values. Because
					// IDValue is overwritten, ROLEMODULEID holds the last deleted key afterwards.
					IDValue = dv[i]["rolemoduleid"].ToString();
					Delete();
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Runs only after the commit and clears every row state, so the same changes are
				// not sent twice. After a rollback the states stay pending.
				dv.Table.AcceptChanges();
				bReturn = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs on success and failure alike, restoring the view to its current rows.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bReturn;
		}

		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn = false;
			try
			{
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Inserts every row visible under the view's existing filter, whatever its row
				// state.
				for (int i = 0; i < dv.Count; i++)
				{
					if (dv[i]["rolemoduleid"] == DBNull.Value || dv[i]["rolemoduleid"].ToString().Trim().Length == 0)
					{
						dv[i]["rolemoduleid"] = NewID;
					}
					SaveRow(dv[i], true);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marks the rows unchanged only after the commit; on failure they keep their
				// states.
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
