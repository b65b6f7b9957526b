/*
 * Reads and writes the t_rewardtype table through DBAccessFactory.GetDBAccess(), holding one
 * record's four columns in fields and building the SQL text by concatenation. The single-record
 * methods Retrieve, Delete, Update and Insert key on REWARDTYPEID; Update falls back to Insert
 * when the id is blank, and Insert always takes its id from NewID. UpdateRows and InsertRows push
 * a whole DataView inside one transaction, calling AcceptChanges only after the commit. Each
 * method catches its own exceptions and passes them to ProcessException, which raises
 * FireBusinessError (logged by a handler the constructor adds). The method then returns false,
 * null or -1.
 */
using System;
using System.Collections;
using System.Data;

using rennenex.db;
using rennenex.util;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// Description for the BO class of businessentity RewardType
	/// </summary>
	public class DefaultRewardTypeBO: DefaultRewardTypeBI
	{
		/// <summary>
		/// A null backing field means the value is not set, and Update and Insert then leave that
		/// column out of the SQL entirely.
		/// </summary>
		private string rewardtypeid;
		private string rewardtype;
		private string rewarditems;
		private string description;
		/// <summary>
		/// This holds a one-shot id set through NewID's setter; the next NewID read returns it and
		/// clears it.
		/// </summary>
		private string newid=null;

		/// <summary>
		/// This is the delegate behind FireBusinessError. The constructor puts the logging handler
		/// into it, so ProcessException finds it non-null unless that handler is removed.
		/// </summary>
		private BusinessErrorEventHandler el=null;
		/// <summary>
		/// 业务异常事件 
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError 
		{
			add{el+=value;}
			remove{el-=value;}
		}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese=true;

		public DefaultRewardTypeBO()
		{
			// Every instance logs its own business errors, whatever other subscribers are
			// attached.
			el+=new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// 产生异常
		/// </summary>
		/// <param name="strOperateInfo">操作信息</param>
		/// <param name="strErrMsg">错误消息</param>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// All subscribers run synchronously here; the calling method then continues and
			// returns its failure value.
			this.el(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// 响应业务异常,记录日志
		/// </summary>
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		#region Columns Property

		/// <summary>
		/// 编号
		/// </summary>
		public string REWARDTYPEID
		{
			get{return rewardtypeid;}
			set{rewardtypeid=value;}
		}


		/// <summary>
		/// 奖罚类型
		/// </summary>
		public string REWARDTYPE
		{
			get{return rewardtype;}
			set{rewardtype=value;}
		}


		/// <summary>
		/// 奖罚项目
		/// </summary>
		public string REWARDITEMS
		{
			get{return rewarditems;}
			set{rewarditems=value;}
		}


		/// <summary>
		/// 描述
		/// </summary>
		public string DESCRIPTION
		{
			get{return description;}
			set{description=value;}
		}

		#endregion

		#region CommonBO interface

		/// <summary>
		/// 是否显示列的中文名称
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get
			{
				return this.bChinese;
			}set
			 {
			 	this.bChinese=value;
			 }
		}

		/// <summary>
		/// 字段ID值
		/// </summary>
		public string IDValue
		{
			// This shares the field with REWARDTYPEID; UpdateRows sets it before each call to
			// Delete.
			get{return rewardtypeid;}
			set
			{
				rewardtypeid=value;
			}
		}
		/// <summary>
		/// 最新产生的ID
		/// </summary>
		public virtual string NewID
		{
			get
			{
				// With no preset id, every read makes a fresh request to the database layer for a
				// t_rewardtype id.
				if(newid==null) 
					return DBAccessFactory.GetDBAccess().GetNewId("t_rewardtype");
				else
				{
					// A preset id is handed out only once; it is cleared so the next read goes
					// back to the database.
					string tmp=newid;
					newid=null;
					return tmp;
				}

			}
			set
			{
				newid=value;
			}
		}
		
		/// <summary>
		/// 根据条件查询RewardType
		/// </summary>
		/// <param name="strWhere">where子句</param>
		/// <returns>包含结果集的DataView数据表</returns>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql="SELECT rewardtypeid,rewardtype,rewarditems,description FROM t_rewardtype";
				// A null or empty strWhere selects the whole table; any other text is appended
				// unchanged after WHERE.
				if(strWhere!=null&&strWhere.Length>0)
				{
					strSql +=" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql , "t_rewardtype");
				// Only the display captions change here; column names stay lowercase, as
				// UpdateRows and InsertRows expect.
				if(this.IsShowChineseColumnName)	//显示中文
				{
					dv.Table.Columns["rewardtypeid"].Caption="编号";
					dv.Table.Columns["rewardtype"].Caption="奖罚类型";
					dv.Table.Columns["rewarditems"].Caption="奖罚项目";
					dv.Table.Columns["description"].Caption="描述";	
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			// This is null when the query itself failed.
			return dv;
		}
	
		/// <summary>
		/// 根据ID值检索RewardType
		/// </summary>
		/// <returns></returns>
		public virtual bool Retrieve()
		{
			bool bRet=false;
			try
			{
				
				// Looks the record up by REWARDTYPEID; on a hit, all four properties are
				// overwritten in select order.
				string strSql="SELECT rewardtypeid,rewardtype,rewarditems,description FROM t_rewardtype WHERE rewardtypeid='"+ StringConvert.ToSqlString(this.REWARDTYPEID) + "'";
				object [] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// A null result leaves the properties untouched and returns false.
				if(objs!=null)
				{
					// A database NULL arrives as DBNull, whose ToString gives an empty string. The
					// property then holds an empty string rather than null, and a later Update
					// writes it back as an empty quoted value.
					this.REWARDTYPEID=objs[0].ToString();
					this.REWARDTYPE=objs[1].ToString();
					this.REWARDITEMS=objs[2].ToString();
					this.DESCRIPTION=objs[3].ToString();
					bRet=true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bRet;
		}
		
		/// <summary>
		/// 根据条件返回源数据表中指定记录数
		/// </summary>
		/// <param name="strWhere">where子句</param>
		/// <returns>指定条件下记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			// -1 marks a failure, so it can be told apart from a real count of 0.
			int iRet=-1;
			try
			{
				string strSql="SELECT COUNT(*) FROM t_rewardtype";
				if(strWhere!=null&&strWhere.Length>0)
					strSql+=" WHERE "+strWhere;
				object [] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(objs!=null)
				{
					// For example, a count of 3 comes back as objs[0] and is converted through its
					// string form to 3.
					iRet=Convert.ToInt32(objs[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			return iRet;
		}

		/// <summary>
		/// 根据ID值删除RewardType
		/// </summary>
		/// <returns></returns>
		public virtual bool Delete()
		{
			bool bRet=false;
			// A null or empty id skips the statement and returns false without raising an error.
			if(this.REWARDTYPEID!=null&&this.REWARDTYPEID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM t_rewardtype WHERE rewardtypeid='"+ StringConvert.ToSqlString(this.REWARDTYPEID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bRet=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bRet;
		}

		/// <summary>
		/// 根据条件删除RewardType
		/// </summary>
		/// <param name="strWhere">where子句</param>
		/// <returns></returns>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet=false;
			try
			{
				// With no condition, this removes every row of t_rewardtype.
				string strSql="DELETE FROM t_rewardtype";
				if(strWhere!=null&&strWhere.Length>0)
					strSql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 更新RewardType
		/// </summary>
		/// <returns></returns>
		public virtual bool Update()
		{
			bool bRet=false;	//返回值
			// A null or whitespace-only id is treated as a new record, and Insert assigns the id.
			if(this.REWARDTYPEID == null || this.REWARDTYPEID.Trim().Length == 0)
			{
				//如果主键为空，则作插入操作
				bRet=this.Insert();
				return bRet;
			}

			string strSql="UPDATE t_rewardtype SET ";
			// The id is written first so that each later column can be prefixed with a comma.
			if(this.REWARDTYPEID != null && this.REWARDTYPEID.Trim().Length != 0)
			{
				strSql += "rewardtypeid='" + StringConvert.ToSqlString(this.REWARDTYPEID) + "'" ; 
			}

			// A null property is omitted and keeps its stored value; an empty string is written as
			// an empty quoted value.
			if(this.REWARDTYPE != null)
			{
				strSql+=",";
				strSql += "rewardtype='" + StringConvert.ToSqlString(this.REWARDTYPE) + "'" ; 
			}

			if(this.REWARDITEMS != null)
			{
				strSql+=",";
				strSql += "rewarditems='" + StringConvert.ToSqlString(this.REWARDITEMS) + "'" ; 
			}

			if(this.DESCRIPTION != null)
			{
				strSql+=",";
				strSql += "description='" + StringConvert.ToSqlString(this.DESCRIPTION) + "'" ; 
			}

			// For example, id 5 with type A and the other fields null gives UPDATE t_rewardtype
			// SET rewardtypeid='5',rewardtype='A' WHERE rewardtypeid='5', apart from any change
			// ToSqlString makes.
			strSql=strSql + " WHERE rewardtypeid='" + StringConvert.ToSqlString(this.REWARDTYPEID) + "'";
					
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{
				ProcessException("更新记录失败",e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 更新多条记录RewardType
		/// </summary>
		/// <param name="dv">RewardType数据视图,包括记录增、删、改的信息</param>
		/// <returns></returns>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet=false;	//返回值
			try
			{
				// al collects the non-key columns from RewardTypeEnColumn.Columns that the view's
				// table actually has; both the SET lists and the INSERT lists are built from it.
				ArrayList al=new ArrayList();
				for(int i=0;i<RewardTypeEnColumn.Columns.Length;i++)
				{
					if(RewardTypeEnColumn.Columns[i]!="rewardtypeid" && dv.Table.Columns[RewardTypeEnColumn.Columns[i]]!=null)
					{
						al.Add(RewardTypeEnColumn.Columns[i]);
					}
				}
				// All three passes below run inside this one transaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// The first pass covers rows that were edited since the last AcceptChanges.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0;i<dv.Count;i++) //更新
				{
					// A modified row with a blank id is skipped rather than treated as an error.
					if(dv[i]["rewardtypeid"].ToString().Trim().Length==0)
					{
						continue;
					}
					strSql="UPDATE t_rewardtype SET ";
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						// Blank or whitespace-only values become SQL null; other values are
						// trimmed before quoting.
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+=al[j]+"=null";
						}
						else
						{
							strSql+=al[j]+"='"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString().Trim())+"'";
						}
					}
					strSql+=" WHERE rewardtypeid='"+StringConvert.ToSqlString(dv[i]["rewardtypeid"].ToString())+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				// The second pass covers new rows, and ids are fetched only when at least one row
				// was added, one id per row.
				dv.RowStateFilter=DataViewRowState.Added;
				if(dv.Count>0)
				{
					string[] ids=DBAccessFactory.GetDBAccess().GetNewIds("t_rewardtype",dv.Count);
					for(int i=0;i<dv.Count;i++) //增加
					{
						strSql="INSERT INTO t_rewardtype (rewardtypeid";
						for(int j=0;j<al.Count;j++)
						{
							strSql+=",";
							strSql+=al[j] ;
						}
						// A row that already has an id keeps it, and its reserved id is left
						// unused. For example, with two added rows where only the first is blank,
						// ids[0] is used and ids[1] is not.
						if(dv[i]["rewardtypeid"].ToString().Length==0) dv[i]["rewardtypeid"]=ids[i];
						strSql+=") VALUES ('"+StringConvert.ToSqlString(dv[i]["rewardtypeid"].ToString())+"'";
						for(int j=0;j<al.Count;j++)
						{
							strSql+=",";
							if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
							{
								strSql+="null";
							}
							else
							{
								// Unlike the update pass, non-blank values here are quoted without
								// trimming.
								strSql+="'"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString())+"'";
							}
						}
						strSql+=")";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				// The third pass covers deleted rows. A deleted row read through a view filtered
				// on DataViewRowState.Deleted exposes its original values, so the id can still be
				// read.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++) //删除
				{
					// Delete keys on IDValue, so this overwrites the current record's id on every
					// iteration.
					this.IDValue=dv[i]["rewardtypeid"].ToString();
					// Delete catches its own errors and returns false, so a false result is raised
					// here to roll back the transaction.
					if(!this.Delete()) throw new Exception("删除记录失败");
				}
				// The commit comes before AcceptChanges, so the DataTable is marked unchanged only
				// after every statement has succeeded.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception e)
			{
				// A failure in any pass rolls back, and because AcceptChanges was skipped the row
				// states remain for another attempt.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// This restores the default filter on both paths, since the passes above changed it.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 插入RewardType
		/// </summary>
		/// <returns></returns>
		public virtual bool Insert()
		{
			bool bRet=false;
			// REWARDTYPEID is always replaced here, so an id set directly is discarded; only a
			// value given through NewID's setter survives.
			this.REWARDTYPEID=NewID;
			
			string strSql="INSERT INTO t_rewardtype(";
			string strSqlTemp=") VALUES (";
			if(this.REWARDTYPEID != null && this.REWARDTYPEID.Trim().Length != 0)
			{
				strSql += "rewardtypeid";
				strSqlTemp += "'" + StringConvert.ToSqlString(this.REWARDTYPEID) + "'";
			}

			// A null property is left out, so this statement supplies no value for that column.
			if(this.REWARDTYPE != null)
			{
				strSql += ",";
				strSqlTemp+=",";
				strSql += "rewardtype";
				strSqlTemp+="'" + StringConvert.ToSqlString(this.REWARDTYPE) + "'";
			}

			if(this.REWARDITEMS != null)
			{
				strSql += ",";
				strSqlTemp+=",";
				strSql += "rewarditems";
				strSqlTemp+="'" + StringConvert.ToSqlString(this.REWARDITEMS) + "'";
			}

			if(this.DESCRIPTION != null)
			{
				strSql += ",";
				strSqlTemp+=",";
				strSql += "description";
				strSqlTemp+="'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
			}

			// For example, with only REWARDTYPE set to A, this yields INSERT INTO
			// t_rewardtype(rewardtypeid,rewardtype) VALUES (id,'A'), where id is the NewID value
			// in quotes.
			strSql=strSql + strSqlTemp + ")";

			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bRet;
		}
		
		/// <summary>
		/// 插入多条记录RewardType
		/// </summary>
		/// <param name="dv">RewardType数据视图,包括记录增、删、改的信息</param>
		/// <returns></returns>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet=false;
			// A null or empty view returns false without raising an error.
			if(dv==null||dv.Count==0)
			{
				return false;
			}
			try
			{
				ArrayList al=new ArrayList();
				// Ids are reserved for every row before the transaction starts, even for rows that
				// already carry an id.
				string[] ids=DBAccessFactory.GetDBAccess().GetNewIds("t_rewardtype",dv.Count);
				for(int i=0;i<RewardTypeEnColumn.Columns.Length;i++)
				{
					// Unlike UpdateRows, the key column is included here, so a filled-in id is
					// inserted through the same value loop.
					if(dv.Table.Columns[RewardTypeEnColumn.Columns[i]]!=null)
					{
						al.Add(RewardTypeEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_rewardtype (";
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						strSql+=al[j];
					}
					strSql+=") VALUES (";
					// Empty ids are filled from ids[i] before the value loop reads the row, so the
					// assigned id is the one inserted.
					if(dv[i]["rewardtypeid"]==null || dv[i]["rewardtypeid"].ToString().Length==0) dv[i]["rewardtypeid"]=ids[i];
					for(int j=0;j<al.Count;j++)
					{
						if(j>0)
						{
							strSql+=",";
						}
						if(dv[i][al[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[i][al[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after the commit has succeeded.
				dv.Table.AcceptChanges();
				bRet=true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bRet;
		}

		#endregion
	}
}
