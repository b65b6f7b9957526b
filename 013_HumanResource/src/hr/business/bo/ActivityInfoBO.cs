/*
 * Maps rows of t_activityinfo, which hold an activity id and two manager-access values, onto a
 * business object with one string property per column. It builds SQL text for querying, fetching
 * one row, counting, deleting, updating and inserting. It also saves a DataView's changes in batch
 * inside a transaction. Failures go through ProcessException, which raises FireBusinessError; the
 * constructor subscribes OnFireBusinessError, so each reported error is logged. Methods then
 * return false, -1 or null instead of throwing. NewID allows a one-shot preset key. The derived
 * ActivityInfoBO adds lookup by activity id.
 */
namespace hr.business.bo
{
	using System;
	using System.Runtime.CompilerServices;	
	using System.Collections;
	using System.Data;
	using rennenex.db;
	using rennenex.util;
	using rennenex.business;
	using rennenex.business.common;
	using hr.business.bi;

	public class DefaultActivityInfoBO : hr.business.bi.DefaultActivityInfoBI
	{
		/// <summary>
		/// 业务接口事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		
		/// <summary>
		/// 显示中文列名
		/// </summary>
		private bool bChinese=true;

		/// <summary>
		/// Column values are kept as text. Null means not set, which makes Insert and Update leave
		/// that column out.
		/// </summary>
		private string activityinfoid;
		private string activityid;
		private string canaccessbymanager;
		private string canaccessbyparentmanager;
		/// <summary>
		/// 构造函数
		/// </summary>
		public DefaultActivityInfoBO()
		{
			//注册事件处理函数
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		
		/// <summary>
		/// 错误处理函数
		/// </summary>
		/// <param name="strOperateInfo">操作提示</param>
		/// <param name="strErrMsg">错误信息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// 如果有事件,则触发事件
			if(FireBusinessError!=null)
				FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		
		/// <summary>
		/// 错误事件响应函数.
		/// </summary>
		/// <param name="sender">触发对象</param>
		/// <param name="e">触发参数</param>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			//写入日志
			Log.AddLog(e.ErrMsg);
		}
		
		/// <summary>
		/// 记录号
		/// </summary>
		public string ACTIVITYINFOID
		{
			get {return activityinfoid;}
			set {activityinfoid=value;}
		}
		
		/// <summary>
		/// 动作编号
		/// </summary>
		public string ACTIVITYID
		{
			get {return activityid;}
			set {activityid=value;}
		}
		
		/// <summary>
		/// 主管权限
		/// </summary>
		public string CANACCESSBYMANAGER
		{
			get {return canaccessbymanager;}
			set {canaccessbymanager=value;}
		}
		
		/// <summary>
		/// 上级主管权限
		/// </summary>
		public string CANACCESSBYPARENTMANAGER
		{
			get {return canaccessbyparentmanager;}
			set {canaccessbyparentmanager=value;}
		}

		/// <summary>
		/// 属性：显示中文列名
		/// </summary>
		public bool IsShowChineseColumnName
		{
			set{bChinese=value;}
			get{return bChinese;}
		}
		
		/// <summary>
		/// 返回主键标识.
		/// </summary>
		public string IDValue
		{
			// Shares its backing field with ACTIVITYINFOID; UpdateRows sets the key through it
			// before calling Delete.
			get{ return activityinfoid;}
			set {activityinfoid=value;}
		}
		
		/// <summary>
		/// Preset key handed out once by NewID and then cleared.
		/// </summary>
		private string newid=null;
		/// <summary>
		/// 自动生成记录号
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no preset, each read asks the database layer for a fresh key. A preset
				// value is returned once and cleared, so setting NewID to X makes only the next
				// Insert use X.
				if( newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_activityinfo");
				else
				{
					string strReturn=newid;
					newid=null;
					return strReturn;
				}
			}
			set{ newid=value; }
		}
		
		/// <summary>
		/// 带条件检索数据集.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>动作信息多条记录数据集</returns>		
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string sqlStatement="SELECT activityinfoid,activityid,canaccessbymanager,canaccessbyparentmanager FROM t_activityinfo";
				if(strWhere!=null && strWhere.Length!=0)
				{
					sqlStatement+=" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess(null).QueryDataView(sqlStatement,"t_activityinfo");
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["activityinfoid"].Caption="动作信息编号";
					dv.Table.Columns["activityid"].Caption="动作编号";
					dv.Table.Columns["canaccessbymanager"].Caption="主管权限";
					dv.Table.Columns["canaccessbyparentmanager"].Caption="上级主管权限";
				}
			}
			catch(Exception ex)
			{
				// Any exception, including one raised while setting captions, leaves dv null, so
				// callers receive null.
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		
		/// <summary>
		/// 检索单条记录.
		/// </summary>
		/// <returns>操作是否成功</returns>	
		public virtual bool Retrieve()
		{
			bool bReturn=false;
			try
			{
				// Keyed by the current ACTIVITYINFOID; quotes are escaped through StringConvert.
				string sqlStatement="SELECT activityinfoid,activityid,canaccessbymanager,canaccessbyparentmanager FROM t_activityinfo WHERE activityinfoid='"+StringConvert.ToSqlString(ACTIVITYINFOID)+"'";
				object[] oValue=DBAccessFactory.GetDBAccess(null).QueryOneRecord(sqlStatement);
				// When no row is found the properties keep their previous values and false is
				// returned.
				if(oValue!=null)
				{
					// Database nulls convert to empty strings here, not to null.
					ACTIVITYINFOID = oValue[0].ToString();
					ACTIVITYID = oValue[1].ToString();
					CANACCESSBYMANAGER = oValue[2].ToString();
					CANACCESSBYPARENTMANAGER = oValue[3].ToString();
					bReturn = true;
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bReturn;
		}
		
		/// <summary>
		/// 符合条件的记录数.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>符合条件的记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			// Returns -1 when the query fails or yields no record.
			try
			{
				string strSQL="SELECT COUNT(*) FROM t_activityinfo";
				if(strWhere!=null && strWhere.Length!=0)
					strSQL+=" WHERE "+strWhere;
				object[] oValue=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
				if(oValue!=null)
				{
					return Convert.ToInt32(oValue[0].ToString());//返回符合条件的记录数
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		
		/// <summary>
		/// 删除记录.
		/// </summary>
		/// <returns>操作是否成功</returns>
		public virtual bool Delete()
		{
			bool bReturn=false;
			// Without a key the method does nothing and returns false.
			if(ACTIVITYINFOID!=null&&ACTIVITYINFOID.Length!=0)
			{
				try
				{
					string strSQL="DELETE FROM t_activityinfo WHERE activityinfoid='"+StringConvert.ToSqlString(ACTIVITYINFOID)+"'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					bReturn=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bReturn;
		}
		
		/// <summary>
		/// 根据条件删除记录.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>操作是否成功</returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bReturn=false;
			try
			{
				string strSQL="DELETE FROM t_activityinfo";
				// A null or empty condition leaves the WHERE off, so every row of t_activityinfo
				// is deleted.
				if(strWhere!=null && strWhere.Length!=0)
					strSQL+=" WHERE "+strWhere;
				
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				bReturn=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bReturn;
		}
		
		/// <summary>
		/// 更新记录.
		/// </summary>
		/// <returns>操作是否成功</returns>	
		public virtual bool Update()
		{
			bool bReturn=false;
			// A blank key turns the call into Insert, which assigns a new key.
			if(ACTIVITYINFOID!=null&&ACTIVITYINFOID.Trim().Length!=0)
			{
				string strSQL="UPDATE t_activityinfo SET ";
				if(ACTIVITYINFOID!=null&&ACTIVITYINFOID.Trim().Length!=0)
				{
					// The key is always set to itself first, so each later clause can start with a
					// comma.
					strSQL+="activityinfoid='"+StringConvert.ToSqlString(ACTIVITYINFOID)+"'";
				}
				if(ACTIVITYID!=null&&ACTIVITYID.Trim().Length!=0)
				{
					strSQL+=",";
					strSQL+="activityid='"+StringConvert.ToSqlString(ACTIVITYID)+"'";
				}
				// The access values are written even when empty, unlike ACTIVITYID, which is
				// skipped when blank.
				if(CANACCESSBYMANAGER!=null)
				{
					strSQL+=",";
					strSQL+="canaccessbymanager='"+StringConvert.ToSqlString(CANACCESSBYMANAGER)+"'";
				}
				if(CANACCESSBYPARENTMANAGER!=null)
				{
					strSQL+=",";
					strSQL+="canaccessbyparentmanager='"+StringConvert.ToSqlString(CANACCESSBYPARENTMANAGER)+"'";
				}
			
				strSQL=strSQL+" WHERE activityinfoid='"+StringConvert.ToSqlString(ACTIVITYINFOID)+"'";
				
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					bReturn=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}			
			}
			else //新增记录
			{
				bReturn=Insert();
			}
			return bReturn;		
		}
		
		/// <summary>
		/// 更新多条记录.
		/// </summary>
		/// <param name="dv">多条记录数据集</param>
		/// <returns>操作是否成功</returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				//update
				ArrayList columns=new ArrayList();
				// Uses only the known columns that the view actually has, in ActivityInfoEnColumn
				// order; the same list drives both the UPDATE and INSERT statements.
				for(int m=0;m<ActivityInfoEnColumn.Columns.Length;m++)
				{
					if(dv.Table.Columns[ActivityInfoEnColumn.Columns[m]]!=null)
					{
						columns.Add(ActivityInfoEnColumn.Columns[m]);
					}
				}
				
				//处理事务
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				
				// Modified rows are sent first, then added rows, then deleted rows, all in one
				// transaction.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSQL;
				for(int n=0;n<dv.Count;n++)
				{
					// Modified rows with a blank key are skipped.
					if(dv[n]["activityinfoid"].ToString().Trim().Length!=0)
					{ 
						strSQL="UPDATE t_activityinfo SET ";
						for(int m=0;m<columns.Count;m++)
						{
							if(m>0)
							{
								strSQL+=",";
							}
							
							// Blank or whitespace values become SQL null; others are trimmed, so "
							// a " is stored as 'a'.
							if(dv[n][columns[m].ToString()].ToString().Trim().Length==0)
							{
								strSQL+=columns[m]+"=null";
							}
							else
							{
								strSQL+=columns[m]+"='"+StringConvert.ToSqlString(dv[n][columns[m].ToString()].ToString().Trim())+"'";
							}
						}
						strSQL+=" WHERE activityinfoid='"+StringConvert.ToSqlString(dv[n]["activityinfoid"].ToString())+"'";
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
					}
				}
				
				//insert
				dv.RowStateFilter=DataViewRowState.Added;
				for(int n=0;n<dv.Count;n++)
				{
					strSQL="INSERT INTO t_activityinfo (";
					for(int m=0;m<columns.Count;m++)
					{
						if(m>0)
						{
							strSQL+=",";
						}
						strSQL+=columns[m];
					}
					
					strSQL+=") VALUES (";
					// A missing key is generated before the VALUES list is built. The row keeps
					// its Added state.
					if(dv[n]["activityinfoid"].ToString().Length==0)
						dv[n]["activityinfoid"]=NewID;
					for(int m=0;m<columns.Count;m++)
					{
						if(m>0)
						{
							strSQL+=",";
						}
						
						if(dv[n][columns[m].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							// Unlike the update branch, inserted values are not trimmed.
							strSQL+="'"+StringConvert.ToSqlString(dv[n][columns[m].ToString()].ToString())+"'";
						}
					}
					
					strSQL+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				}
				
				//delete
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int n=0;n<dv.Count;n++)
				{
					IDValue = dv[n]["activityinfoid"].ToString();
					// Delete catches its own errors and returns false, so throwing here is what
					// sends the batch to the rollback path.
					if(!Delete())
						throw new Exception("删除记录失败");
				}
				
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				
				bReturn=true;
			}
			catch(Exception ex)
			{
				// Rolls back every statement in the batch, not just the failing one.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// The filter is reset on both paths. Row states are not changed here.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bReturn;
		}
		
		/// <summary>
		/// 增加记录.
		/// </summary>
		/// <returns>操作是否成功</returns>
		public virtual bool Insert()
		{
			bool bReturn=false;
			// Always replaces any key set earlier, unless that key was preset through NewID.
			ACTIVITYINFOID = NewID;
			
			string strSQL="INSERT INTO t_activityinfo(";
			string strValue=") VALUES (";
			// The key column comes first so that each later column can be prefixed with a comma.
			if(ACTIVITYINFOID!=null&&ACTIVITYINFOID.Trim().Length!=0)
			{
				strSQL+="activityinfoid";
				strValue+="'"+StringConvert.ToSqlString(ACTIVITYINFOID)+"'";	
			}
			if(ACTIVITYID!=null&&ACTIVITYID.Trim().Length!=0)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="activityid";
				strValue+="'"+StringConvert.ToSqlString(ACTIVITYID)+"'";
				
			}
			if(CANACCESSBYMANAGER!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="canaccessbymanager";
				strValue+="'"+StringConvert.ToSqlString(CANACCESSBYMANAGER)+"'";
			}
			if(CANACCESSBYPARENTMANAGER!=null)
			{
				strSQL+=",";
				strValue+=",";
				strSQL+="canaccessbyparentmanager";
				strValue+="'"+StringConvert.ToSqlString(CANACCESSBYPARENTMANAGER)+"'";
			}
			strSQL=strSQL+strValue+")";
			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				bReturn=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bReturn;
		}
		
		/// <summary>
		/// 增加多条记录.
		/// </summary>
		/// <param name="dv">多条记录数据集</param>
		/// <returns>操作是否成功</returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bReturn=false;
			try
			{
				// Same column selection as UpdateRows.
				ArrayList columns=new ArrayList();
				for(int m=0;m<ActivityInfoEnColumn.Columns.Length;m++)
				{
					if(dv.Table.Columns[ActivityInfoEnColumn.Columns[m]]!=null)
					{
						columns.Add(ActivityInfoEnColumn.Columns[m]);
					}
				}
				
				//处理事务
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				string strSQL;
				// Inserts every row visible under the view's current filter, whatever its row
				// state.
				for(int n=0;n<dv.Count;n++)
				{
					strSQL="INSERT INTO t_activityinfo (";
					for(int m=0;m<columns.Count;m++)
					{
						if(m>0)
						{
							strSQL+=",";
						}
						strSQL+=columns[m];
					}
					
					strSQL+=") VALUES (";

					// A null or empty key is filled from NewID and written back into the row, so
					// the caller sees the assigned key.
					if(dv[n]["activityinfoid"]==null||dv[n]["activityinfoid"].ToString().Length==0)
						dv[n]["activityinfoid"]=NewID;
					for(int m=0;m<columns.Count;m++)
					{
						if(m>0)
						{
							strSQL+=",";
						}
						
						if(dv[n][columns[m].ToString()].ToString().Trim().Length==0)
						{
							strSQL+="null";
						}
						else
						{
							strSQL+="'"+StringConvert.ToSqlString(dv[n][columns[m].ToString()].ToString())+"'";
						}
					}
					
					strSQL+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSQL);
				}
				
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				bReturn=true;
			}
			catch(Exception ex)
			{
				// Any failure rolls back all inserts made in this call.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bReturn;
		}
	}


	public class ActivityInfoBO:DefaultActivityInfoBO,ActivityInfoBI
	{
		/// <summary>
		/// 带动作编号检索单条记录.
		/// </summary>
		/// <param name="activityid">动作编号</param>
		/// <returns>操作是否成功</returns>	
		public bool RetrieveByActivityID(string activityid)
		{
			bool bReturn=false;
			try
			{
				// Looks up by activity id instead of the record key; a quote in activityid is
				// escaped.
				string strSQL="SELECT activityinfoid,activityid,canaccessbymanager,canaccessbyparentmanager FROM t_activityinfo WHERE activityid='"+StringConvert.ToSqlString(activityid)+"'";
				object[] oValue=DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSQL);
				if(oValue!=null)
				{
					// Overwrites all four properties, including the key, so a following Update or
					// Delete targets the row just found.
					ACTIVITYINFOID=oValue[0].ToString();
					ACTIVITYID=oValue[1].ToString();
					CANACCESSBYMANAGER=oValue[2].ToString();
					CANACCESSBYPARENTMANAGER=oValue[3].ToString();
					bReturn = true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bReturn;
		}
	}
}
