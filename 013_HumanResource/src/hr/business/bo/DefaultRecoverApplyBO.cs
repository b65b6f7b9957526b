/*
 * Maps one row of the t_recoverapply table onto string fields, and reads, counts, inserts, updates
 * and deletes rows of that table through the object returned by DBAccessFactory.GetDBAccess(),
 * building each SQL statement as text. Retrieve, Delete, Update and Insert work from the field
 * values held on the instance, keyed by RECOVERAPPLYID; Update falls back to Insert when that key
 * is blank, and Insert takes its key from NewID. UpdateRows and InsertRows work from a DataView
 * inside one transaction. Each catch block passes the message to ProcessException, which raises
 * FireBusinessError; the constructor subscribes OnFireBusinessError to log it, so these methods
 * report failure through their return value instead of rethrowing.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using hr.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace hr.business.bo
{
	/// <summary>
	/// 商务逻辑BO基类自动生成实现类：DefaultRecoverApplyBO.cs
	/// 文件功能描述：复职申请表商务处理类
	/// </summary>
	public class DefaultRecoverApplyBO : hr.business.bi.DefaultRecoverApplyBI
	{
		#region 变量定义

		/// <summary>
		/// 复职申请编号  属性变量
		/// </summary>
		private string		recoverapplyid;
		/// <summary>
		/// 员工编号  属性变量
		/// </summary>
		private string		employeeid;
		/// <summary>
		/// 复职日期  属性变量
		/// </summary>
		private string		recoverdate;
		/// <summary>
		/// 复职部门编号  属性变量
		/// </summary>
		private string		deptid;
		/// <summary>
		/// 复职部门名称  属性变量
		/// </summary>
		private string		deptname;
		/// <summary>
		/// 复职职务名称  属性变量
		/// </summary>
		private string		positionname;
		/// <summary>
		/// 员工类型  属性变量
		/// </summary>
		private string		employeetype;
		/// <summary>
		/// 工种  属性变量
		/// </summary>
		private string		positiontype;
		/// <summary>
		/// 员工状态  属性变量
		/// </summary>
		private string		employeestatus;
		/// <summary>
		/// 复职原因  属性变量
		/// </summary>
		private string		recovercause;
		/// <summary>
		/// 状态  属性变量
		/// </summary>
		private string		status;
		/// <summary>
		/// 备注  属性变量
		/// </summary>
		private string		description;
		/// <summary>
		/// 新代理标识  属性变量
		/// </summary>
		private string newid;

		/// <summary>
		/// 异常处理事件处理器
		/// </summary>
		private BusinessErrorEventHandler bf;

		#region 商务类异常事件定义
		/// <summary>
		/// 异常事件处理
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError
		{
			// Synchronized on an instance accessor locks on this object, so concurrent add and
			// remove calls cannot lose a change to bf.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { bf+= value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { bf-= value; }
		}
		#endregion

		/// <summary>
		/// 是否显示中文头
		/// </summary>
		private bool bChinese = true;

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public DefaultRecoverApplyBO()
		{
			// ProcessException invokes bf with no null check, so this handler, or another one,
			// must stay attached or every error path would throw NullReferenceException.
			this.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		#endregion

		#region 异常处理函数
		/// <summary>
		/// 商务逻辑异常函数处理
		/// </summary>
		/// <param name="strOperateInfo">操作内容</param>
		/// <param name="strErrMsg">异常错误信息,需要记录到日志文件中</param>
		protected void ProcessException(string strOperateInfo, string strErrMsg) 
		{
			// Handlers run synchronously on the caller's thread; an exception thrown by a handler
			// escapes from the catch block that called this method.
			bf(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo) );
		}

		/// <summary>
		/// 异常处理函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation description carried in the event
			// args is not written here.
			Log.AddLog (e.ErrMsg);
		}
		#endregion
		
		#region 共有属性定义

		/// <summary>
		/// 复职申请编号		/// </summary>
		public string RECOVERAPPLYID
		{
			get{ return recoverapplyid;} 
			set{ recoverapplyid = value;} 
		}

		/// <summary>
		/// 员工编号		/// </summary>
		public string EMPLOYEEID
		{
			get{ return employeeid;} 
			set{ employeeid = value;} 
		}

		/// <summary>
		/// 复职日期		/// </summary>
		public string RECOVERDATE
		{
			get{ return recoverdate;} 
			set{ recoverdate = value;} 
		}

		/// <summary>
		/// 复职部门编号		/// </summary>
		public string DEPTID
		{
			get{ return deptid;} 
			set{ deptid = value;} 
		}

		/// <summary>
		/// 复职部门名称		/// </summary>
		public string DEPTNAME
		{
			get{ return deptname;} 
			set{ deptname = value;} 
		}

		/// <summary>
		/// 复职职务名称		/// </summary>
		public string POSITIONNAME
		{
			get{ return positionname;} 
			set{ positionname = value;} 
		}

		/// <summary>
		/// 员工类型		/// </summary>
		public string EMPLOYEETYPE
		{
			get{ return employeetype;} 
			set{ employeetype = value;} 
		}

		/// <summary>
		/// 工种		/// </summary>
		public string POSITIONTYPE
		{
			get{ return positiontype;} 
			set{ positiontype = value;} 
		}

		/// <summary>
		/// 员工状态		/// </summary>
		public string EMPLOYEESTATUS
		{
			get{ return employeestatus;} 
			set{ employeestatus = value;} 
		}

		/// <summary>
		/// 复职原因		/// </summary>
		public string RECOVERCAUSE
		{
			get{ return recovercause;} 
			set{ recovercause = value;} 
		}

		/// <summary>
		/// 状态		/// </summary>
		public string STATUS
		{
			get{ return status;} 
			set{ status = value;} 
		}

		/// <summary>
		/// 备注		/// </summary>
		public string DESCRIPTION
		{
			get{ return description;} 
			set{ description = value;} 
		}

		/// <summary>
		/// 是否显示中文头
		/// </summary>
		public bool IsShowChineseColumnName
		{
			set{bChinese = value;}
			get{return bChinese;}
		}

		/// <summary>
		/// 与IDValue对应的ID名称
		/// </summary>
		public string IDValue
		{
			// Shares the recoverapplyid field with RECOVERAPPLYID; UpdateRows sets it before
			// calling Delete, so the instance's key changes as a side effect.
			set{recoverapplyid = value;}
			get{return recoverapplyid;}
		}

		/// <summary>
		/// 产生行表示
		/// </summary>
		public virtual String NewID
		{
			set { newid = value;}
			// A value stored through the setter is handed out once and then cleared, e.g. after
			// NewID = "A1" the first read returns "A1" and the next read asks GetNewId for a fresh
			// key for t_recoverapply.
			get
			{
				if(newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_recoverapply");
				else
				{
					String temp = newid;
					newid = null;
					return temp;
				}
			}
		}
		#endregion

		#region 共有方法定义

		/// <summary>
		/// 取得符合条件的记录
		/// </summary>
		/// <returns></returns>
		public virtual DataView QueryByCondition(string strWhere)
		{

			DataView dv = null;
			try
			{
				string strSQL = "SELECT recoverapplyid,employeeid,recoverdate,deptid,deptname,positionname,employeetype,positiontype,employeestatus,recovercause,status,description FROM t_recoverapply"; 				
				// A null or empty strWhere selects the whole table; otherwise the text is appended
				// verbatim after WHERE, so it must be a complete SQL condition.
				if (strWhere != null && strWhere.Length != 0) 
				{
					strSQL = strSQL + " WHERE " + strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"t_recoverapply");   
			
				// Only captions change; column names stay as in the SELECT, so code that indexes
				// the view by name is unaffected.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["recoverapplyid"].Caption = "复职申请编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["recoverdate"].Caption = "复职日期";
					dv.Table.Columns["deptid"].Caption = "复职部门编号";
					dv.Table.Columns["deptname"].Caption = "复职部门名称";
					dv.Table.Columns["positionname"].Caption = "复职职务名称";
					dv.Table.Columns["employeetype"].Caption = "员工类型";
					dv.Table.Columns["positiontype"].Caption = "工种";
					dv.Table.Columns["employeestatus"].Caption = "员工状态";
					dv.Table.Columns["recovercause"].Caption = "复职原因";
					dv.Table.Columns["status"].Caption = "状态";
					dv.Table.Columns["description"].Caption = "备注";
				}
			}
			catch(Exception e)
			{
				// If the query itself threw, dv is still null here; if only the caption step
				// threw, the loaded view is still returned.
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}
		
		/// <summary>
		/// 根据实体对象类检索记录
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool  Retrieve()
		{
			bool bOk = false;
			try
			{
				// Only RECOVERAPPLYID is read; the other fields are overwritten only when a row
				// comes back.
				string strSQL = "SELECT recoverapplyid,employeeid,recoverdate,deptid,deptname,positionname,employeetype,positiontype,employeestatus,recovercause,status,description FROM t_recoverapply WHERE recoverapplyid='" + StringConvert.ToSqlString(RECOVERAPPLYID) + "'";
				object[] objValues = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				// A null result leaves every field unchanged and the method returns false.
				if (objValues != null)
				{
					// Indexes follow the SELECT column order; a database null arrives as DBNull,
					// whose ToString is "", so such fields become empty strings rather than null,
					// and a later Update then writes '' for them.
					RECOVERAPPLYID = objValues[0].ToString();
					EMPLOYEEID = objValues[1].ToString();
					RECOVERDATE = objValues[2].ToString();
					DEPTID = objValues[3].ToString();
					DEPTNAME = objValues[4].ToString();
					POSITIONNAME = objValues[5].ToString();
					EMPLOYEETYPE = objValues[6].ToString();
					POSITIONTYPE = objValues[7].ToString();
					EMPLOYEESTATUS = objValues[8].ToString();
					RECOVERCAUSE = objValues[9].ToString();
					STATUS = objValues[10].ToString();
					DESCRIPTION = objValues[11].ToString();

					bOk = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return bOk;
		}

		/// <summary>
		/// 根据strWhere条件计算表中有多少条记录
		/// </summary>
		/// <returns></returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_recoverapply";
				if (strWhere != null && strWhere.Length != 0)
					strSql = strSql + " WHERE " + strWhere;
				
				object[] objValues = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objValues != null)
				{
					// The count is parsed from its text form; -1 is returned on exception or a
					// null result, so callers can tell failure apart from a count of 0.
					return System.Convert.ToInt32(objValues[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return -1;
		}
		
		/// <summary>
		/// 删除对应记录的操作
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool  Delete()
		{
			bool bOk = false;
			// A null or empty key sends no statement and returns false; the length is not trimmed,
			// so a key of only spaces is still sent.
			if(RECOVERAPPLYID != null && RECOVERAPPLYID.Length != 0)
			{
				try
				{
					string strSQL = "DELETE FROM t_recoverapply WHERE recoverapplyid='" + StringConvert.ToSqlString(RECOVERAPPLYID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
					bOk = true;

				}
				catch(Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bOk;
		}
	
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <returns></returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bOk = false;
			try
			{
				string strSQL = "DELETE FROM t_recoverapply";
				// With no condition the statement removes every row of the table.
				if (strWhere != null && strWhere.Length != 0)
					strSQL = strSQL + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				bOk = true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bOk;
		}

		/// <summary>
		/// 更新商务对象,若商务对象没有对应记录则增加之,若有则更新
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool Update()
		{
			bool bOk = false;
			// A key that is non-blank after trimming takes the UPDATE path; otherwise Insert runs
			// and draws a new key from NewID.
			if(RECOVERAPPLYID != null && RECOVERAPPLYID.Trim().Length != 0)
			{
				string strSql = "UPDATE t_recoverapply SET ";
				// Always true inside the outer test, so the SET list always starts with the key
				// assignment, which is why each later column is prefixed with a comma.
				if(RECOVERAPPLYID != null && RECOVERAPPLYID.Trim().Length != 0)
				{
					strSql = strSql + "recoverapplyid='" + StringConvert.ToSqlString(RECOVERAPPLYID) + "'";
				}
				// A null field is left out and keeps its stored value, while "" is written as '';
				// e.g. key "X" with only EMPLOYEEID = "E1" gives UPDATE t_recoverapply SET
				// recoverapplyid='X',employeeid='E1' WHERE recoverapplyid='X'.
				if(EMPLOYEEID != null)
				{
					strSql += ",";
					strSql = strSql + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
				}
				if(RECOVERDATE != null)
				{
					strSql += ",";
					strSql = strSql + "recoverdate='" + StringConvert.ToSqlString(RECOVERDATE) + "'";
				}
				if(DEPTID != null)
				{
					strSql += ",";
					strSql = strSql + "deptid='" + StringConvert.ToSqlString(DEPTID) + "'";
				}
				if(DEPTNAME != null)
				{
					strSql += ",";
					strSql = strSql + "deptname='" + StringConvert.ToSqlString(DEPTNAME) + "'";
				}
				if(POSITIONNAME != null)
				{
					strSql += ",";
					strSql = strSql + "positionname='" + StringConvert.ToSqlString(POSITIONNAME) + "'";
				}
				if(EMPLOYEETYPE != null)
				{
					strSql += ",";
					strSql = strSql + "employeetype='" + StringConvert.ToSqlString(EMPLOYEETYPE) + "'";
				}
				if(POSITIONTYPE != null)
				{
					strSql += ",";
					strSql = strSql + "positiontype='" + StringConvert.ToSqlString(POSITIONTYPE) + "'";
				}
				if(EMPLOYEESTATUS != null)
				{
					strSql += ",";
					strSql = strSql + "employeestatus='" + StringConvert.ToSqlString(EMPLOYEESTATUS) + "'";
				}
				if(RECOVERCAUSE != null)
				{
					strSql += ",";
					strSql = strSql + "recovercause='" + StringConvert.ToSqlString(RECOVERCAUSE) + "'";
				}
				if(STATUS != null)
				{
					strSql += ",";
					strSql = strSql + "status='" + StringConvert.ToSqlString(STATUS) + "'";
				}
				if(DESCRIPTION != null)
				{
					strSql += ",";
					strSql = strSql + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}
				strSql = strSql + " WHERE recoverapplyid='" + StringConvert.ToSqlString(RECOVERAPPLYID) + "'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// bOk records only that ExecNonQuery did not throw; the number of rows
					// affected is not examined here.
					bOk = true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败", e.Message);
				}	
			}
			else
			{
				bOk = Insert();
			}
			return bOk;
		}
		
		/// <summary>
		/// 批量更新多条记录
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool UpdateRows(DataView dv)
		{			
			bool bOk = false;
			try
			{
				// The column list is the subset of RecoverApplyEnColumn.Columns that the view's
				// table actually has, kept in RecoverApplyEnColumn order; the DataColumnCollection
				// name indexer returns null for an absent column.
				ArrayList alColumns = new ArrayList();
				for(int i=0;i<RecoverApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecoverApplyEnColumn.Columns[i]] != null)
					{
						alColumns.Add(RecoverApplyEnColumn.Columns[i]);
					}
				}
				// Everything from here on runs in one transaction; any exception reaches the catch
				// block, which ends it with false.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// ModifiedCurrent exposes only edited rows, with their current values.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					// Edited rows whose key is blank after trimming are skipped, since they would
					// give no WHERE match.
					if(dv[i]["recoverapplyid"].ToString().Trim().Length != 0)
					{
						strSql = "UPDATE t_recoverapply SET ";
						for(int j=0; j<alColumns.Count;j++)
						{
							if (j>0)
							{
								strSql += ",";
							}
							// A blank or whitespace-only value is written as SQL null, e.g. "  "
							// gives deptname=null; other values are trimmed before quoting.
							if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
							{
								strSql = strSql + alColumns[j] + "=null";
							}
							else
							{
								strSql = strSql + alColumns[j] + "='" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString().Trim()) + "'";
							}
						}
						strSql = strSql + " WHERE recoverapplyid='" + StringConvert.ToSqlString(dv[i]["recoverapplyid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				// Added rows follow; a row with an empty key gets one from NewID, and the new key
				// is stored back into the row.
				dv.RowStateFilter = DataViewRowState.Added;

				for(int i=0;i<dv.Count;i++)
				{
					strSql = "INSERT INTO t_recoverapply (";
					for(int j=0; j<alColumns.Count;j++)
					{
						if (j>0)
						{
							strSql += ",";
						}
						strSql = strSql + alColumns[j];
					}
					strSql += ") VALUES (";
					if (dv[i]["recoverapplyid"].ToString().Length == 0)
						dv[i]["recoverapplyid"] = NewID;
					for(int j=0; j<alColumns.Count;j++)
					{
						if (j>0)
						{
							strSql += ",";
						}
						if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							// Unlike the UPDATE branch, non-blank values are quoted without
							// trimming.
							strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				// Rows in the Deleted state are read through their original values; Delete catches
				// its own exceptions and returns false, so the explicit throw is what turns a
				// failed delete into a rollback.
				dv.RowStateFilter = DataViewRowState.Deleted;//获得已删除的记录
				for(int i=0;i<dv.Count;i++)
				{	
					IDValue = dv[i]["recoverapplyid"].ToString();
					if (!Delete())
						throw new Exception("删除记录失败");
				}
				
				// The commit comes before AcceptChanges, so row states are cleared only once the
				// database has accepted every statement; afterwards deleted rows are gone from the
				// table and a repeat call sends nothing.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bOk = true;
			}
			catch(Exception e)
			{
				// The rollback leaves the view's row states untouched, so the same pending changes
				// can be submitted again.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}

			// The filter is restored on success and on failure alike, so the caller sees all
			// current rows again.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bOk ;
		}
		
		/// <summary>
		/// 插入数据表一条记录
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool Insert()
		{
			bool bOk = false;
			// Any key set beforehand is replaced: with no value stored through NewID's setter, the
			// key comes fresh from GetNewId; to insert a chosen key, assign it to NewID first.
			RECOVERAPPLYID = NewID;
			string strSql = "INSERT INTO t_recoverapply(";
			string strSql_VALUES = ") VALUES (";
			if(RECOVERAPPLYID != null && RECOVERAPPLYID.Trim().Length != 0)
			{
				strSql = strSql + "recoverapplyid";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(RECOVERAPPLYID) + "'";
			}
			// A null field is left out of both lists, so the column gets the table's default; ""
			// is inserted as ''.
			if(EMPLOYEEID != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "employeeid";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
			}
			if(RECOVERDATE != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "recoverdate";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(RECOVERDATE) + "'";
			}
			if(DEPTID != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "deptid";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(DEPTID) + "'";
			}
			if(DEPTNAME != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "deptname";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(DEPTNAME) + "'";
			}
			if(POSITIONNAME != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "positionname";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(POSITIONNAME) + "'";
			}
			if(EMPLOYEETYPE != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "employeetype";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(EMPLOYEETYPE) + "'";
			}
			if(POSITIONTYPE != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "positiontype";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(POSITIONTYPE) + "'";
			}
			if(EMPLOYEESTATUS != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "employeestatus";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(EMPLOYEESTATUS) + "'";
			}
			if(RECOVERCAUSE != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "recovercause";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(RECOVERCAUSE) + "'";
			}
			if(STATUS != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "status";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(STATUS) + "'";
			}
			if(DESCRIPTION != null)
			{
				strSql = strSql + ",";
				strSql_VALUES = strSql_VALUES + ",";
				strSql = strSql + "description";
				strSql_VALUES = strSql_VALUES + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
			}
			strSql = strSql + strSql_VALUES + ")";	
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bOk = true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bOk;
		}
		
		/// <summary>
		/// 批量新增数据到表中
		/// </summary>
		/// <returns>表明是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bOk = false;
			try
			{
				// Unlike UpdateRows, every row visible under the view's current RowStateFilter is
				// inserted, not only rows in the Added state.
				ArrayList alColumns = new ArrayList();
				for(int i=0;i<RecoverApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecoverApplyEnColumn.Columns[i]] != null)
					{
						alColumns.Add(RecoverApplyEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();

				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					strSql = "INSERT INTO t_recoverapply (";
					for(int j=0; j<alColumns.Count;j++)
					{
						if (j>0)
						{
							strSql += ",";
						}
						strSql = strSql + alColumns[j];
					}
					strSql += ") VALUES (";
					// A database null in the key reads as DBNull, whose ToString is empty, so such
					// rows also receive a key from NewID.
					if(dv[i]["recoverapplyid"]==null || dv[i]["recoverapplyid"].ToString().Length == 0)
						dv[i]["recoverapplyid"] = NewID;
					for(int j=0; j<alColumns.Count;j++)
					{
						if (j>0)
						{
							strSql += ",";
						}
						if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
						{
							strSql += "null";
						}
						else
						{
							// Non-blank values are quoted without trimming; blank or
							// whitespace-only values become SQL null in the branch above.
							strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit; unlike UpdateRows, this method leaves
				// the view's RowStateFilter as it found it.
				dv.Table.AcceptChanges();
				bOk = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bOk;
		}

		#endregion
	}
}
