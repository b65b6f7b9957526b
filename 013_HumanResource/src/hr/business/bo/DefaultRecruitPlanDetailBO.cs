/*
 * Maps rows of table t_recruitplandetail to a business object whose string properties hold one
 * record: detail id, plan id, department position id, position name, and current, additional and
 * reserve counts. Each method builds SQL text, runs it through DBAccessFactory.GetDBAccess(), and
 * reports failures by raising FireBusinessError, which the constructor routes to Log.
 * Single-record methods key on RECRUITPLANDETAILID. UpdateRows picks UPDATE, INSERT or DELETE from
 * each DataView row's state inside one transaction. New ids come from the virtual NewID property.
 */
using System;
using System.Data;
using System.Collections;
using hr.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.business.common;
using rennenex.util;


namespace hr.business.bo
{
	
	public class DefaultRecruitPlanDetailBO : DefaultRecruitPlanDetailBI
	{
		//成员变量
		private string recruitplandetailid;
		private string recruitplanid;
		private string deptpositionid;
		private string positionname;
		private string currentcount;
		private string changecount;
		private string savecount;

		/// <summary>
		/// Holds an id given through the NewID setter; the next read of NewID returns it once and
		/// sets this field back to null.
		/// </summary>
		private string newid=null;
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// True by default, so QueryByCondition puts Chinese captions on the columns unless a
		/// caller sets it false.
		/// </summary>
		private bool bChinese=true;
		public DefaultRecruitPlanDetailBO()
		{
			// Subscribing here gives the event a handler before any method can call
			// ProcessException.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// 异常处理
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The event args get the error message first and the operation text second, the
			// reverse of this method's parameter order.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		/// <summary>
		/// 业务逻辑事件处理程序
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			// Only the error message reaches the log; the operation text is dropped.
			Log.AddLog(e.ErrMsg);
		}

		//成员属性
		public string RECRUITPLANDETAILID
		{
			get{return recruitplandetailid;}
			set{recruitplandetailid=value;}
		}
			
		public string RECRUITPLANID
		{
			get{return recruitplanid;}
			set{recruitplanid=value;}
		}
			
		public string DEPTPOSITIONID
		{
			get{return deptpositionid;}
			set{deptpositionid=value;}
		}
			
		public string POSITIONNAME
		{
			get{return positionname;}
			set{positionname=value;}
		}
			
		public string CURRENTCOUNT
		{
			get{return currentcount;}
			set{currentcount=value;}
		}
			
		public string CHANGECOUNT
		{
			get{return changecount;}
			set{changecount=value;}
		}
			
		public string SAVECOUNT
		{
			get{return savecount;}
			set{savecount=value;}
		}

		public bool IsShowChineseColumnName
		{
			get{return this.bChinese;}
			set{this.bChinese=value;}
		}
		/// <summary>
		/// Reads and writes the same field as RECRUITPLANDETAILID; UpdateRows sets it before
		/// reusing Delete for each deleted row.
		/// </summary>
		public string IDValue
		{
			get{return this.recruitplandetailid;}
			set{this.recruitplandetailid=value;}
		}
		/// <summary>
		/// Insert, UpdateRows and InsertRows all read ids through this property, so an override in
		/// a subclass changes the id source for all three.
		/// </summary>
		public virtual string NewID
		{
			// A preset value is used once and cleared; without one, the database supplies a new id
			// for t_recruitplandetail. Set "X" and then read twice to get "X" followed by a fresh
			// database id.
			get{if(this.newid!=null) {string ret=this.newid;this.newid=null;return ret;} else{ return  DBAccessFactory.GetDBAccess().GetNewId("t_recruitplandetail");}}
			set{this.newid=value;}
		}
		/// <summary>
		/// 根据条件检索数据表
		/// </summary>
		/// <param name="strWhere">where后面的SQL语句</param>
		/// <returns>检索后产生的数据集</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null when the query or the caption step throws, so callers must check for
			// null.
			DataView dv=null;
			try
			{
				string strSql="SELECT recruitplandetailid,recruitplanid,deptpositionid,positionname,currentcount,changecount,savecount FROM t_recruitplandetail";
				// strWhere is the text after WHERE. For example, "recruitplanid='P1'" gives
				// "SELECT ... FROM t_recruitplandetail WHERE recruitplanid='P1'", and null or
				// empty returns all rows.
				if(strWhere!=null && strWhere.Length!=0)
				{
					strSql=strSql+" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_recruitplandetail");
				// Captions affect display only; the English column names stay in place for the
				// lookups done by the batch methods.
				if(this.IsShowChineseColumnName)
				{
					dv.Table.Columns["recruitplandetailid"].Caption="招聘计划明细编号";
					dv.Table.Columns["recruitplanid"].Caption="年度用人计划编号";
					dv.Table.Columns["deptpositionid"].Caption="部门职务编号";
					dv.Table.Columns["positionname"].Caption="职务名称";
					dv.Table.Columns["currentcount"].Caption="当前人数";
					dv.Table.Columns["changecount"].Caption="增补人数";
					dv.Table.Columns["savecount"].Caption="储备人数";
				}
			}
			catch(Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		/// <summary>
		/// Loads the row whose id equals RECRUITPLANDETAILID into all seven properties and returns
		/// true. If no row is found or an error occurs, it returns false and the properties are
		/// untouched.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool retVal=false;
			try
			{
				string strSql="SELECT recruitplandetailid,recruitplanid,deptpositionid,positionname,currentcount,changecount,savecount FROM t_recruitplandetail WHERE recruitplandetailid='"+StringConvert.ToSqlString(this.RECRUITPLANDETAILID)+"'";
				object[] rec=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(rec!=null)
				{
					RECRUITPLANDETAILID=rec[0].ToString();
					RECRUITPLANID=rec[1].ToString();
					DEPTPOSITIONID=rec[2].ToString();
					POSITIONNAME=rec[3].ToString();
					CURRENTCOUNT=rec[4].ToString();
					CHANGECOUNT=rec[5].ToString();
					SAVECOUNT=rec[6].ToString();
					retVal=true;
				}

			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// Returns the count of matching rows, or -1 when nothing comes back or the query throws.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql="SELECT COUNT(*) FROM t_recruitplandetail";
				if(strWhere!=null && strWhere.Length!=0) strSql=strSql+" WHERE "+strWhere;
				object[] rec=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(rec!=null)
				{
					return Convert.ToInt32((rec[0].ToString()));
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}

		/// <summary>
		/// 根据主键删除表中的数据。
		/// </summary>
		public virtual bool Delete()
		{
			bool retVal=false;
			// A null or empty id makes this return false with no SQL and no error event. A
			// whitespace-only id is not caught, because Trim is not applied.
			if(this.RECRUITPLANDETAILID!=null && this.RECRUITPLANDETAILID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM t_recruitplandetail WHERE recruitplandetailid='"+StringConvert.ToSqlString(this.RECRUITPLANDETAILID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					retVal=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return retVal;
		}
		/// <summary>
		/// 根据条件删除表中的数据。
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			// A null or empty condition leaves out WHERE, so every detail row in the table is
			// deleted.
			bool retVal=false;
			try
			{
				string strSql="DELETE FROM t_recruitplandetail";
				if(strWhere!=null && strWhere.Length!=0) strSql=strSql+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				retVal=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// 根据主键来更新表中的记录
		/// </summary>
		public virtual bool Update()
		{
			bool retVal=false;
			// A null or whitespace id sends the call to Insert, which gives the record a new id.
			if(this.RECRUITPLANDETAILID!=null && this.RECRUITPLANDETAILID.Trim().Length!=0)
			{
				string strSql="UPDATE t_recruitplandetail SET ";
					if(this.RECRUITPLANDETAILID!=null && this.RECRUITPLANDETAILID.Trim().Length>0)
					{
						// The id is set to itself first, so each later column can be added with a
						// leading comma.
						strSql=strSql+"recruitplandetailid='"+StringConvert.ToSqlString(this.RECRUITPLANDETAILID)+"'";
					}
					if(this.RECRUITPLANID!=null && this.RECRUITPLANID.Trim().Length!=0)
					{
						strSql=strSql+","+"recruitplanid='"+StringConvert.ToSqlString(this.RECRUITPLANID)+"'";
					}
					// deptpositionid and positionname are written whenever they are not null, so
					// an empty string is stored as ''. The plan id and the three counts are left
					// out when blank and keep their stored values.
					if(this.DEPTPOSITIONID!=null)
					{
						strSql=strSql+","+"deptpositionid='"+StringConvert.ToSqlString(this.DEPTPOSITIONID)+"'";
					}
					if(this.POSITIONNAME!=null)
					{
						strSql=strSql+","+"positionname='"+StringConvert.ToSqlString(this.POSITIONNAME)+"'";
					}
					// Counts are sent as quoted strings. For example, CURRENTCOUNT "5" adds
					// ,currentcount='5'.
					if(this.CURRENTCOUNT!=null && this.CURRENTCOUNT.Trim().Length!=0)
					{
						strSql=strSql+","+"currentcount='"+StringConvert.ToSqlString(this.CURRENTCOUNT)+"'";
					}
					if(this.CHANGECOUNT!=null && this.CHANGECOUNT.Trim().Length!=0)
					{
						strSql=strSql+","+"changecount='"+StringConvert.ToSqlString(this.CHANGECOUNT)+"'";
					}
					if(this.SAVECOUNT!=null && this.SAVECOUNT.Trim().Length!=0)
					{
						strSql=strSql+","+"savecount='"+StringConvert.ToSqlString(this.SAVECOUNT)+"'";
					}
				strSql=strSql+" WHERE recruitplandetailid='"+StringConvert.ToSqlString(this.RECRUITPLANDETAILID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					retVal=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				retVal=this.Insert();
			}
			return retVal;
		}
		/// <summary>
		/// 批量更新数据源中的数据到数据库中。
		/// </summary>
		/// <param name="dv">检索后产生的数据集，该数据集有两个版本：</param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool retVal=false;
			try
			{
				// Keeps only the RecruitPlanDetailEnColumn names that exist in the view's table;
				// every generated statement writes exactly these columns in this order.
				ArrayList ar=new ArrayList();
				for(int i=0;i<RecruitPlanDetailEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[RecruitPlanDetailEnColumn.Columns[i]]!=null)
					{
						ar.Add(RecruitPlanDetailEnColumn.Columns[i]);
					}
				}
				// One transaction covers the modify, add and delete passes, so they commit
				// together or roll back in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//保存已修改的记录
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				// This pass covers edited rows that have a non-blank id; edited rows with a blank
				// id are skipped.
				for(int i=0;i<dv.Count;i++)
				{
					if(dv[i]["recruitplandetailid"].ToString().Trim().Length>0)
					{
						strSql="UPDATE t_recruitplandetail SET ";
						for(int j=0;j<ar.Count;j++)
						{
							if(j>0)
							{
								strSql+=",";
							}
							// A blank cell becomes column=null and other values are trimmed. For
							// example, savecount " 2 " is written as savecount='2', and an empty
							// changecount as changecount=null.
							if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
							{
								strSql+=ar[j]+"=null";
							}
							else
							{
								strSql+=ar[j]+"='"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString().Trim())+"'";
							}
						}
						strSql+=" WHERE recruitplandetailid='"+StringConvert.ToSqlString(dv[i]["recruitplandetailid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				//保存新添加的记录
				dv.RowStateFilter=DataViewRowState.Added;
				// This pass covers added rows. A blank cell still becomes null, but other values
				// go in untrimmed.
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_recruitplandetail (";
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=ar[j];
					}
					strSql+=") VALUES (";
					// A missing id is taken from NewID and stored back in the row before the
					// VALUES list is built, so the id column gets the new value.
					if(dv[i]["recruitplandetailid"].ToString().Length==0) dv[i]["recruitplandetailid"]=this.NewID;
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				//删除被标识为删除的记录
				dv.RowStateFilter=DataViewRowState.Deleted;
				// This pass covers deleted rows, deleting each by its id through Delete. A false
				// result throws, which sends control to the rollback.
				for(int i=0;i<dv.Count;i++)
				{
					this.IDValue=dv[i]["recruitplandetailid"].ToString();
					if(!this.Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retVal=true;
			}
			catch(Exception ex)
			{
				// Rolls back everything done in this call before reporting the failure.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			//恢复缺省视图
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			// The filter is back to CurrentRows here after both success and failure, so the
			// caller's view shows current rows again.
			return retVal;
		}
		/// <summary>
		/// 向表中插入一条新的记录。
		/// </summary>
		public virtual bool Insert()
		{
			bool retVal=false;
			// Any earlier id is overwritten by NewID; to insert with a chosen id, set NewID before
			// calling.
			this.RECRUITPLANDETAILID=this.NewID;
			
			string strSqlLeft="INSERT INTO t_recruitplandetail(";
			string strSqlRight=") VALUES (";
			if(this.RECRUITPLANDETAILID!=null && this.RECRUITPLANDETAILID.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+"recruitplandetailid";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.RECRUITPLANDETAILID)+"'";
			}
			if(this.RECRUITPLANID!=null && this.RECRUITPLANID.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"recruitplanid";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.RECRUITPLANID)+"'";
			}
			// The same rules as in Update: the department position id and the position name are
			// included when not null, even if empty.
			if(this.DEPTPOSITIONID!=null)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"deptpositionid";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.DEPTPOSITIONID)+"'";
			}
			if(this.POSITIONNAME!=null)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"positionname";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.POSITIONNAME)+"'";
			}
			// Blank counts are left out of the column list and the values list.
			if(this.CURRENTCOUNT!=null && this.CURRENTCOUNT.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"currentcount";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.CURRENTCOUNT)+"'";
			}
			if(this.CHANGECOUNT!=null && this.CHANGECOUNT.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"changecount";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.CHANGECOUNT)+"'";
			}
			if(this.SAVECOUNT!=null && this.SAVECOUNT.Trim().Length!=0)
			{
				strSqlLeft=strSqlLeft+",";
				strSqlRight=strSqlRight+",";
				strSqlLeft=strSqlLeft+"savecount";
				strSqlRight=strSqlRight+"'"+StringConvert.ToSqlString(this.SAVECOUNT)+"'";
			}
			// Example: plan id "P1", position name "", and only CURRENTCOUNT "3" among the counts
			// give INSERT INTO
			// t_recruitplandetail(recruitplandetailid,recruitplanid,positionname,currentcount)
			// VALUES ('<id>','P1','','3').
			string strSql=strSqlLeft+strSqlRight+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				retVal=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return retVal;
		}
		/// <summary>
		/// 批量更新数据并保存到数据库中。
		/// </summary>
		/// <param name="dv">检索后产生的数据集</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{
			// Inserts every row the view currently shows, whatever its row state, inside one
			// transaction that is rolled back if any insert throws.
			bool retVal=false;
			try
			{
				ArrayList ar=new ArrayList();
				for(int i=0;i<RecruitPlanDetailEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[RecruitPlanDetailEnColumn.Columns[i]]!=null)
					{
						ar.Add(RecruitPlanDetailEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				//保存新添加的记录
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_recruitplandetail (";
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=ar[j];
					}
					strSql+=") VALUES (";
					// Checks for a null cell as well as an empty one before taking a fresh id from
					// NewID.
					if(dv[i]["recruitplandetailid"]==null || dv[i]["recruitplandetailid"].ToString().Length==0) dv[i]["recruitplandetailid"]=this.NewID;
					for(int j=0;j<ar.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][ar[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql=strSql+"'"+StringConvert.ToSqlString(dv[i][ar[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				retVal=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return retVal;
		}
	}
	
	
	
	/// <summary>
	/// Adds nothing to the default class, so its queries have no ordering of their own.
	/// </summary>
	public class RecruitPlanDetailBO : DefaultRecruitPlanDetailBO, RecruitPlanDetailBI
	{
		public RecruitPlanDetailBO()
		{
		}
	}
}
