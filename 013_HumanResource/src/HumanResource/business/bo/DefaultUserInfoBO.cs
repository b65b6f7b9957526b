/*
 * Reads and writes rows of t_userinfo, whose four columns userinfoid, userid, employeeid and
 * deptpositionid are mirrored by string properties, with userinfoid as the key. Retrieve, Update,
 * Insert and Delete build SQL from those properties and quote values through
 * StringConvert.ToSqlString, while QueryByCondition, GetCountByCondition and DeleteByCondition
 * append a caller's WHERE text as given. UpdateRows and InsertRows write a whole DataView inside
 * one transaction. Errors are caught and handed to ProcessException, which logs them through the
 * FireBusinessError event, and the method returns false, null or -1 instead of throwing.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using System.Collections;

namespace humanresource.business.bo
{
	///<summary>
	///DefaultUserInfoBO 的摘要说明。
	///此类由XOPC产生
	///负责和t_userinfo表的交互工作。
	///第一部分：构造函数，异常处理部分
	///第二部分：类的属性
	///第三部分：基本 CURD方法
	///</summary>
	public class DefaultUserInfoBO : humanresource.business.bi.DefaultUserInfoBI, BusinessInterface, BaseBI
	{
		/// <summary>
		/// Backing fields for the four t_userinfo columns; userinfoid is the key and is exposed
		/// both as USERINFOID and as IDValue.
		/// </summary>
		private string userinfoid;
		private string userid;
		private string employeeid;
		private string deptpositionid;
		/// <summary>
		/// newid is a one-shot id set through NewID and cleared the first time NewID is read.
		/// </summary>
		private string newid;
		private bool bChinese = true;

		public event BusinessErrorEventHandler FireBusinessError;

		// 第一部分：构造函数，异常处理部分
		public DefaultUserInfoBO()
		{
			// ProcessException raises FireBusinessError directly, so it relies on this
			// subscription; if every handler were removed the event would be null and raising it
			// would throw NullReferenceException.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		// 第二部分：类的属性
		public string USERINFOID
		{
			get { return userinfoid; }
			set { userinfoid = value; }
		}

		public string USERID
		{
			get { return userid; }
			set { userid = value; }
		}

		public string EMPLOYEEID
		{
			get { return employeeid; }
			set { employeeid = value; }
		}

		public string DEPTPOSITIONID
		{
			get { return deptpositionid; }
			set { deptpositionid = value; }
		}

		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		public string IDValue
		{
			get { return userinfoid; }
			set { userinfoid = value; }
		}

		/// <summary>
		/// Example: after NewID = "U7", the first read returns "U7" and clears newid, and the next
		/// read asks the DB access object for a new t_userinfo id.
		/// </summary>
		public string NewID
		{
			get
			{
				if (newid == null)
				{
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_userinfo");
				}
				string id = newid;
				newid = null;
				return id;
			}
			set { newid = value; }
		}

		// 第三部分：基本 CURD方法
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				string sql = "SELECT userinfoid,userid,employeeid,deptpositionid FROM t_userinfo";
				// A null or empty condition selects every row; any other text is appended after
				// WHERE as given.
				if (strWhere != null && strWhere.Length != 0)
				{
					sql = sql + " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess(null).QueryDataView(sql, "t_userinfo");
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["userinfoid"].Caption = "用户信息编号";
					dv.Table.Columns["userid"].Caption = "用户编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败", ex.Message);
			}
			return dv;
		}

		public virtual bool Retrieve()
		{
			bool result = false;
			try
			{
				string sql = "SELECT userinfoid,userid,employeeid,deptpositionid FROM t_userinfo WHERE userinfoid='" + StringConvert.ToSqlString(USERINFOID) + "'";
				object[] record = DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
				// A missing record leaves the properties unchanged and returns false; a found one
				// overwrites all four in SELECT order.
				if (record != null)
				{
					USERINFOID = record[0].ToString();
					USERID = record[1].ToString();
					EMPLOYEEID = record[2].ToString();
					DEPTPOSITIONID = record[3].ToString();
					result = true;
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索单条记录失败", ex.Message);
			}
			return result;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string sql = "SELECT COUNT(*) FROM t_userinfo";
				if (strWhere != null && strWhere.Length != 0)
				{
					sql = sql + " WHERE " + strWhere;
				}
				object[] record = DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
				if (record != null)
				{
					return Convert.ToInt32(record[0].ToString());
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			// -1 marks a failure or an empty result, so callers can tell it apart from a real
			// count of 0.
			return -1;
		}

		public virtual bool Delete()
		{
			bool result = false;
			if (USERINFOID != null && USERINFOID.Length != 0)
			{
				try
				{
					string sql = "DELETE FROM t_userinfo WHERE userinfoid='" + StringConvert.ToSqlString(USERINFOID) + "'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
					result = true;
				}
				catch (Exception ex)
				{
					ProcessException("删除记录失败", ex.Message);
				}
			}
			return result;
		}

		public virtual bool DeleteByCondition(string strWhere)
		{
			bool result = false;
			try
			{
				string sql = "DELETE FROM t_userinfo";
				if (strWhere != null && strWhere.Length != 0)
				{
					sql = sql + " WHERE " + strWhere;
				}
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				result = true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败", ex.Message);
			}
			return result;
		}

		public virtual bool Update()
		{
			bool result = false;
			// A blank key (null or only whitespace) turns the update into Insert, which then takes
			// the key from NewID.
			if (USERINFOID != null && USERINFOID.Trim().Length != 0)
			{
				string sql = "UPDATE t_userinfo SET ";
				// The key is set to itself first so that each optional clause can begin with a
				// comma; null properties are left out and keep their stored values.
				sql = sql + "userinfoid='" + StringConvert.ToSqlString(USERINFOID) + "'";
				if (USERID != null)
				{
					sql += ",";
					sql = sql + "userid='" + StringConvert.ToSqlString(USERID) + "'";
				}
				if (EMPLOYEEID != null)
				{
					sql += ",";
					sql = sql + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
				}
				if (DEPTPOSITIONID != null)
				{
					sql += ",";
					sql = sql + "deptpositionid='" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
				}
				sql = sql + " WHERE userinfoid='" + StringConvert.ToSqlString(USERINFOID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
					result = true;
				}
				catch (Exception ex)
				{
					ProcessException("更新记录失败", ex.Message);
				}
			}
			else
			{
				result = Insert();
			}
			return result;
		}

		/// <summary>
		/// Writes a DataView's pending changes in one transaction, in three passes chosen by
		/// RowStateFilter: modified rows become UPDATEs, added rows become INSERTs, and deleted
		/// rows go through Delete(). Any exception, a failed Delete included, rolls the whole batch
		/// back and returns false.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool result = false;
			try
			{
				ArrayList columns = new ArrayList();
				// Only columns that are listed in UserInfoEnColumn.Columns and also present in the
				// view's table are written, in the array's order.
				for (int i = 0; i < humanresource.business.bi.UserInfoEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[humanresource.business.bi.UserInfoEnColumn.Columns[i]] != null)
					{
						columns.Add(humanresource.business.bi.UserInfoEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();

				string sql;
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int row = 0; row < dv.Count; row++)
				{
					// Modified rows with a blank userinfoid are skipped; the WHERE uses the row's
					// current userinfoid.
					if (dv[row]["userinfoid"].ToString().Trim().Length != 0)
					{
						sql = "UPDATE t_userinfo SET ";
						for (int col = 0; col < columns.Count; col++)
						{
							if (col > 0)
							{
								sql += ",";
							}
							string value = dv[row][columns[col].ToString()].ToString().Trim();
							// Values are trimmed, and an empty result is written as SQL null
							// rather than ''.
							if (value.Length == 0)
							{
								sql = sql + columns[col] + "=null";
							}
							else
							{
								sql = sql + columns[col] + "='" + StringConvert.ToSqlString(value) + "'";
							}
						}
						sql = sql + " WHERE userinfoid='" + StringConvert.ToSqlString(dv[row]["userinfoid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
					}
				}

				dv.RowStateFilter = DataViewRowState.Added;
				for (int row = 0; row < dv.Count; row++)
				{
					sql = "INSERT INTO t_userinfo (";
					for (int col = 0; col < columns.Count; col++)
					{
						if (col > 0)
						{
							sql += ",";
						}
						sql = sql + columns[col];
					}
					sql += ") VALUES (";
					// An added row with no id gets one from NewID, stored back in the row before
					// its values are read.
					if (dv[row]["userinfoid"].ToString().Length == 0)
					{
						dv[row]["userinfoid"] = NewID;
					}
					for (int col = 0; col < columns.Count; col++)
					{
						if (col > 0)
						{
							sql += ",";
						}
						string value = dv[row][columns[col].ToString()].ToString();
						// Here the untrimmed value is written, so "  a " is inserted with its
						// spaces while an UPDATE would store "a"; only all-space values become
						// null.
						if (value.Trim().Length == 0)
						{
							sql += "null";
						}
						else
						{
							sql = sql + "'" + StringConvert.ToSqlString(value) + "'";
						}
					}
					sql += ")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				}

				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int row = 0; row < dv.Count; row++)
				{
					// For a deleted row the view yields the original userinfoid; it is loaded into
					// IDValue, so after the call IDValue holds the last key deleted.
					IDValue = dv[row]["userinfoid"].ToString();
					if (!Delete())
					{
						// Delete catches its own errors and returns false, so this throw is what
						// turns a failed delete into a rollback.
						throw new Exception("删除记录失败");
					}
				}

				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				result = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("更新多条记录失败", ex.Message);
			}
			// Runs on success and on failure alike, so the view shows current rows whatever filter
			// it had before the call.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return result;
		}

		public virtual bool Insert()
		{
			bool result = false;
			// Insert always takes its key from NewID and replaces whatever USERINFOID held; to
			// insert with a chosen key, assign it to NewID first.
			USERINFOID = NewID;
			string fields = "INSERT INTO t_userinfo(";
			string values = ") VALUES (";
			if (USERINFOID != null && USERINFOID.Trim().Length != 0)
			{
				fields += "userinfoid";
				values = values + "'" + StringConvert.ToSqlString(USERINFOID) + "'";
			}
			if (USERID != null)
			{
				fields += ",";
				values += ",";
				fields += "userid";
				values = values + "'" + StringConvert.ToSqlString(USERID) + "'";
			}
			if (EMPLOYEEID != null)
			{
				fields += ",";
				values += ",";
				fields += "employeeid";
				values = values + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if (DEPTPOSITIONID != null)
			{
				fields += ",";
				values += ",";
				fields += "deptpositionid";
				values = values + "'" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
			}
			string sql = fields + values + ")";
			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				result = true;
			}
			catch (Exception ex)
			{
				ProcessException("插入记录失败", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Inserts every row visible under the view's current RowStateFilter, whatever its row
		/// state, in one transaction; unlike UpdateRows it leaves the filter as it is.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool result = false;
			try
			{
				ArrayList columns = new ArrayList();
				for (int i = 0; i < humanresource.business.bi.UserInfoEnColumn.Columns.Length; i++)
				{
					if (dv.Table.Columns[humanresource.business.bi.UserInfoEnColumn.Columns[i]] != null)
					{
						columns.Add(humanresource.business.bi.UserInfoEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				for (int row = 0; row < dv.Count; row++)
				{
					string sql = "INSERT INTO t_userinfo (";
					for (int col = 0; col < columns.Count; col++)
					{
						if (col > 0)
						{
							sql += ",";
						}
						sql = sql + columns[col];
					}
					sql += ") VALUES (";
					// A DataRowView gives DBNull rather than null for a missing value;
					// DBNull.ToString() returns "", so the Length test catches it.
					if (dv[row]["userinfoid"] == null || dv[row]["userinfoid"].ToString().Length == 0)
					{
						dv[row]["userinfoid"] = NewID;
					}
					for (int col = 0; col < columns.Count; col++)
					{
						if (col > 0)
						{
							sql += ",";
						}
						string value = dv[row][columns[col].ToString()].ToString();
						if (value.Trim().Length == 0)
						{
							sql += "null";
						}
						else
						{
							sql = sql + "'" + StringConvert.ToSqlString(value) + "'";
						}
					}
					sql += ")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
				}
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				result = true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败", ex.Message);
			}
			return result;
		}
	}
}
