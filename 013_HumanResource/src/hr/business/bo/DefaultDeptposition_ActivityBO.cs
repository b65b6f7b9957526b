/*
 * Reads and writes rows of t_deptposition_activity, which links a department position to an
 * activity, using SQL strings built by hand and run by the access object from DBAccessFactory.
 * Single-row methods work on the instance's three id properties, while UpdateRows and InsertRows
 * push a DataView's changes in one transaction. New keys come from NewID, which hands out a preset
 * id once before using the database generator. Failures are caught, logged through
 * ProcessException and reported as false, null or -1 rather than thrown.
 */
namespace hr.business.bo 
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using rennenex.business;
	using rennenex.business.common;
	using rennenex.util;
	using rennenex.db;
	using System.Collections;
	using hr.business.bi;
	/// <summary>
	/// Holds one row's values; callers set DEPTPOSITION_ACITIVITYID before Retrieve, Update or
	/// Delete, since all three key on it.
	/// </summary>
	public class DefaultDeptposition_ActivityBO:DefaultDeptposition_ActivityBI
	{		
		#region 成员变量
		private string deptposition_acitivityid;
		private string deptpositionid;
		private string activityid;
		/// <summary>
		/// One-shot id that the NewID setter stores and the next NewID read consumes.
		/// </summary>
		private string newid;

		#endregion	

		#region 触发错误事件
		public event BusinessErrorEventHandler FireBusinessError;
		private bool bChinese=true;
		#endregion

		#region 构造函数
		public DefaultDeptposition_ActivityBO()
		{
			// Subscribing here gives the event a handler, so ProcessException can raise it without
			// a null reference; the handler only writes the message to the log.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		#endregion

		#region 加入错误处理
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		#endregion

		#region 成员属性
		public string DEPTPOSITION_ACITIVITYID
		{
			get {return deptposition_acitivityid;}
			set { deptposition_acitivityid=value;}
		}
		public string DEPTPOSITIONID
		{
			get {return deptpositionid;}
			set { deptpositionid=value;}
		}
		public string ACTIVITYID
		{
			get {return activityid;}
			set { activityid=value;}
		}
		public bool IsShowChineseColumnName
		{
			get {return bChinese;}
			set {bChinese=value;}
		}
		/// <summary>
		/// Second name for the key field; UpdateRows sets it before each Delete call, which leaves
		/// the last deleted id in the object.
		/// </summary>
		public string IDValue
		{
			get{return deptposition_acitivityid;}
			set{deptposition_acitivityid=value;}
		}
		public virtual string NewID
		{
			get 
			{
				// Example: after NewID="A", the first read returns A and clears newid, so the
				// second read asks GetNewId for a fresh key of the table.
				if(newid==null)
				  return DBAccessFactory.GetDBAccess().GetNewId("t_deptposition_activity");
				else
				{
					string rid=newid;
					newid=null;
					return rid;
				}
			}
			set {newid=value;}
		}
		#endregion

		#region 检索方法
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strQuery="SELECT deptposition_acitivityid,deptpositionid,activityid FROM t_deptposition_activity";
				// A null or empty condition drops the WHERE clause and returns every row; the text
				// is appended as raw SQL, so callers quote values themselves, as
				// CanActivityAccessByPosition does with ToSqlString.
				if(strWhere!=null &&strWhere.Length!=0)
				{
					strQuery=strQuery+" WHERE " +strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strQuery,"t_deptposition_activity");
				// Only captions change; column names stay English, so code that indexes by name
				// still works.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["deptposition_acitivityid"].Caption="职务动作编号";
					dv.Table.Columns["deptpositionid"].Caption="部门职务编号";
					dv.Table.Columns["activityid"].Caption="动作编号";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			// Null when the query threw, so callers must check before using the view.
			return dv;
		}
		public virtual bool Retrieve()
		{
			bool flag=false;
			try
			{
				string strQuery="SELECT deptposition_acitivityid,deptpositionid,activityid FROM t_deptposition_activity WHERE deptposition_acitivityid='" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITION_ACITIVITYID) + "'";
				Object[]os=DBAccessFactory.GetDBAccess().QueryOneRecord(strQuery);
				// No matching row leaves the properties untouched and returns false; a match
				// overwrites all three from columns 0 to 2 in SELECT order.
				if(os!=null)
				{
					DEPTPOSITION_ACITIVITYID=os[0].ToString();
					DEPTPOSITIONID=os[1].ToString();
					ACTIVITYID=os[2].ToString();
					flag=true;
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return flag;
		}
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strQuery="SELECT COUNT(*) FROM t_deptposition_activity";
				if(strWhere!=null &&strWhere.Length!=0)
					strQuery=strQuery+" WHERE " +strWhere;
				Object[]os=DBAccessFactory.GetDBAccess().QueryOneRecord(strQuery);
				if(os!= null)
				{
					// The COUNT value is read through ToString; the -1 below stands for a failed
					// or empty query, which callers must not mistake for zero rows.
					return Convert.ToInt32(os[0].ToString());
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		#endregion

		#region 删除方法
		public virtual bool Delete()
		{
			bool flag=false;
			// A null or empty key skips the statement and returns false; true only means the
			// DELETE ran without error, even if no row matched.
			if(DEPTPOSITION_ACITIVITYID!=null && DEPTPOSITION_ACITIVITYID.Length!=0)
			{
				try
				{
					string strQuery="DELETE FROM t_deptposition_activity WHERE deptposition_acitivityid='" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITION_ACITIVITYID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
					flag=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}

			return flag;
		}
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool flag=false;

			try
			{
				string strQuery="DELETE FROM t_deptposition_activity";
				// With no condition every row of the table is deleted.
				if(strWhere!=null && strWhere.Length!=0)
					strQuery=strQuery+" WHERE " +strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
				flag=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return flag;
		}
		#endregion

		#region 更新方法
		public virtual bool Update()
		{
			bool flag=false;
			if(DEPTPOSITION_ACITIVITYID!= null&& DEPTPOSITION_ACITIVITYID.Trim().Length!=0)
			{
				string strQuery="UPDATE t_deptposition_activity SET ";
				// The key always opens the SET list by assigning itself, so each later field can
				// start with a comma.
				if(DEPTPOSITION_ACITIVITYID!=null && DEPTPOSITION_ACITIVITYID.Trim().Length !=0)
				{
					strQuery=strQuery+"deptposition_acitivityid='" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITION_ACITIVITYID) + "'";
				}
				// An empty deptposition id is written as an empty string, while a blank activity
				// id below is left out and keeps its stored value.
				if(DEPTPOSITIONID!=null)
				{
					strQuery+=",";
					strQuery=strQuery+ "deptpositionid='" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITIONID)+"'" ;
				}
				if(ACTIVITYID != null && ACTIVITYID.Trim().Length!=0)
				{
					strQuery+=",";
					strQuery=strQuery+"activityid='" + rennenex.util.StringConvert.ToSqlString(ACTIVITYID) + "'" ;
				}
				strQuery=strQuery + " WHERE deptposition_acitivityid='" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITION_ACITIVITYID) + "'";

				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
					flag=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				// A blank key means the row is new, so Update falls back to Insert, which takes a
				// key from NewID.
				flag=Insert();
			}
			return flag;
		}
		public virtual bool UpdateRows(DataView dv)
		{
			bool flag=false;
			try
			{
				//根据数据集的字段,构造
				ArrayList fields=new ArrayList();
				// Only the known columns that the view's table actually has go into the
				// statements, in the order of Deptposition_ActivityEnColumn.Columns.
				for(int i=0;i<Deptposition_ActivityEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[Deptposition_ActivityEnColumn.Columns[i]] !=null)
					{
						fields.Add(Deptposition_ActivityEnColumn.Columns[i]);
					}
				}
				// Updates, inserts and deletes share this transaction, and any exception rolls all
				// of them back in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				//更新
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strQuery;
				for(int i=0;i<dv.Count;i++)
				{
					
					// Modified rows with a blank key are skipped rather than updated.
					if(dv[i]["deptposition_acitivityid"].ToString().Trim().Length!= 0)
					{
						strQuery="UPDATE t_deptposition_activity SET ";
						for(int j=0;j<fields.Count;j++)
						{
							if(j>0)
							{
								strQuery+=",";
							}
							// A value that is empty after trimming is written as SQL null; other
							// values are trimmed before quoting.
							if(dv[i][fields[j].ToString()].ToString().Trim().Length==0)
							{
								strQuery=strQuery + fields[j] + "=null" ;
							}
							else
							{
								strQuery=strQuery +fields[j] + "=" + "'" + rennenex.util.StringConvert.ToSqlString(dv[i][fields[j].ToString()].ToString().Trim())+ "'" ;
							}
						}
						strQuery=strQuery + " WHERE deptposition_acitivityid='" + rennenex.util.StringConvert.ToSqlString(dv[i]["deptposition_acitivityid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
					}
				}

				//新增
				dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					strQuery="INSERT INTO t_deptposition_activity (";
					for(int j=0;j<fields.Count;j++)
					{
						if(j>0)
						{
							strQuery+=",";
						}
						strQuery+=fields[j];
					}
					strQuery+=") VALUES (";
					// The key is filled in after the column list is built but before the values
					// loop, so the generated id goes into VALUES.
					if(dv[i]["deptposition_acitivityid"].ToString().Length==0)
					  dv[i]["deptposition_acitivityid"]=NewID;
					for(int j=0;j<fields.Count;j++)
					{
						if(j>0)
						{
							strQuery+=",";
						}
						if(dv[i][fields[j].ToString()].ToString().Trim().Length==0)
						{
							strQuery+="null" ;
						}
						else
						{
							// Unlike the update path, inserted values are quoted untrimmed; only
							// the blank test trims.
							strQuery=strQuery + "'" + rennenex.util.StringConvert.ToSqlString(dv[i][fields[j].ToString()].ToString())+"'";
						}
					}
					strQuery+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
				}

				//删除
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
					// Deleted rows are read through their original values; a false result from
					// Delete is turned into an exception so the whole transaction rolls back.
					IDValue=dv[i]["deptposition_acitivityid"].ToString();
					if(!Delete())
						throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				flag=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			//使DataView对象无删除行
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return flag;
		}
		#endregion

		#region 插入方法
		public virtual bool Insert()
		{
			bool flag=false;
			// Any key set beforehand is replaced by NewID, so a chosen key must be supplied
			// through the NewID setter instead.
			DEPTPOSITION_ACITIVITYID=NewID;
			string strQuery="INSERT INTO t_deptposition_activity(";
			string strClause=") VALUES (";
			if(DEPTPOSITION_ACITIVITYID!=null && DEPTPOSITION_ACITIVITYID.Trim().Length !=0)
			{
				strQuery+="deptposition_acitivityid";
				strClause=strClause+ "'" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITION_ACITIVITYID) + "'";
			}
			// DEPTPOSITIONID is inserted even when empty, while a blank ACTIVITYID is left out of
			// the column list.
			if(DEPTPOSITIONID!=null)
			{
				strQuery+=",";
				strClause+=",";
				strQuery+="deptpositionid";
				strClause=strClause+ "'" + rennenex.util.StringConvert.ToSqlString(DEPTPOSITIONID)+ "'" ;
			}
			if(ACTIVITYID != null && ACTIVITYID.Trim().Length!=0)
			{
				strQuery+=",";
				strClause+=",";
				strQuery+="activityid";
				strClause=strClause+ "'" + rennenex.util.StringConvert.ToSqlString(ACTIVITYID) + "'" ;
			}
			strQuery=strQuery + strClause + ")";

			try
			{	
				DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
				flag=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return flag;
		}
		public virtual bool InsertRows(DataView dv)
		{
			bool flag=false;
			try
			{
				//根据数据集的字段,构造
				ArrayList fields=new ArrayList();
				for(int i=0;i<Deptposition_ActivityEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[Deptposition_ActivityEnColumn.Columns[i]] !=null)
					{
						fields.Add(Deptposition_ActivityEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strQuery;
				// Every row visible under the view's current filter is inserted, whatever its row
				// state, because the filter is not changed here.
				for(int i=0;i<dv.Count;i++)
				{
					strQuery="INSERT INTO t_deptposition_activity (";
					for(int j=0;j<fields.Count;j++)
					{
						if(j>0)
						{
							strQuery+=",";
						}
						strQuery+=fields[j];
					}
					strQuery+=") VALUES (";
					// A missing or empty key gets a fresh id from NewID, which is written back
					// into the view row.
					if(dv[i]["deptposition_acitivityid"]==null ||dv[i]["deptposition_acitivityid"].ToString().Length==0)
					  dv[i]["deptposition_acitivityid"]=NewID;
					for(int j=0;j<fields.Count;j++)
					{
						if(j>0)
						{
							strQuery+=",";
						}
						if(dv[i][fields[j].ToString()].ToString().Trim().Length==0)
						{
							strQuery+="null" ;
						}
						else
						{
							strQuery=strQuery + "'" + rennenex.util.StringConvert.ToSqlString(dv[i][fields[j].ToString()].ToString())+"'";
						}
					}
					strQuery+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strQuery);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				flag=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return flag;
		}
		#endregion
	}
}
