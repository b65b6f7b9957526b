/*
 * Reads and writes rows of table t_leaveapply. One instance holds one row's twelve columns as
 * string properties: Retrieve loads them by LEAVEAPPLYID, Update and Insert write them back, and
 * Delete removes the row, each by building SQL text. UpdateRows and InsertRows apply a whole
 * DataView inside one transaction. Failures do not throw: they go through ProcessException to
 * FireBusinessError, which the constructor wires to the log, and the method returns false, null or
 * -1. NewID yields an id preset through its setter once, and otherwise asks the database for a
 * fresh one.
 */
using System;
using System.Data;
using rennenex.business;
using hr.business.bi;
using rennenex.db;
using rennenex.util;
using System.Collections;


namespace hr.business.bo
{
	/// <summary>
	/// 类DefaultLeaveApplyBO 集成DefaultLeaveApplyBI的实现。
	/// </summary>
	public class DefaultLeaveApplyBO : hr.business.bi.DefaultLeaveApplyBI
	{
		/// <summary>
		/// The backing fields start as null, and null means "not set": Update and Insert leave out
		/// every column whose property is null, while an empty string is written as ''.
		/// </summary>
		private string leaveapplyid;//离职申请编号  
		private string employeeid;//员工编号  
		private string startdate;//入司日期  
		private string enddate;//合同到期日  
		private string leavetype;//离职种类  
		private string leavedate;//离职日期  
		private string leavecause;//离职原因  
		private string leavedesc;//离职说明  
		private string employeesay;//离职人员建议  
		private string companysay;//公司建议  
		private string status;//当前状态  
		private string description;//备注  
		/// <summary>
		/// A one-shot id for NewID to return. It is cleared the first time it is read.
		/// </summary>
		private string newid;//记录当前的ID号

		/// <summary>定义系统错误通知事件
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;


		/// <summary>
		/// Defaults to true, so QueryByCondition replaces column captions unless a caller turns it
		/// off.
		/// </summary>
		private bool bChinese=true;  //显示中文字段名


		/// <summary>
		/// 构造方法
		/// </summary>
		public DefaultLeaveApplyBO()
		{
			// Subscribing here means FireBusinessError always has at least this handler when
			// ProcessException raises it. Callers may add their own handlers.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>处理系统级别的错误事件
		/// </summary>
		/// <param name="strOperateInfo">操作信息</param>
		/// <param name="strErrMsg">错误信息</param>
		protected  void ProcessException(string strOperateInfo,string strErrMsg)
		{

			// Packs the message and the operation text into the event args, then raises the event.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}


		/// <summary>给上层应用提供处理错误的事件例程
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">事件参数</param>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation text carried in the args is not.
			Log.AddLog(e.ErrMsg);
		}
	
		public string LEAVEAPPLYID
		{
			get{return leaveapplyid;}
			set{leaveapplyid=value;}
		}

		public string EMPLOYEEID
		{
			get{return employeeid;}
			set{employeeid=value;}
		}

		public string STARTDATE
		{
			get{return startdate;}
			set{startdate=value;}
		}

		public string ENDDATE
		{
			get{return enddate;}
			set{enddate=value;}
		}

		public string LEAVETYPE
		{
			get{return leavetype;}
			set{leavetype=value;}
		}

		public string LEAVEDATE
		{
			get{return leavedate;}
			set{leavedate=value;}
		}

		public string LEAVECAUSE
		{
			get{return leavecause;}
			set{leavecause=value;}
		}

		public string LEAVEDESC
		{
			get{return leavedesc;}
			set{leavedesc=value;}
		}

		public string EMPLOYEESAY
		{
			get{return employeesay;}
			set{employeesay=value;}
		}

		public string COMPANYSAY
		{
			get{return companysay;}
			set{companysay=value;}
		}

		public string STATUS
		{
			get{return status;}
			set{status=value;}
		}

		public string DESCRIPTION
		{
			get{return description;}
			set{description=value;}
		}

		public bool IsShowChineseColumnName
		{
			get{return bChinese;}
			set{bChinese=value;}
		}
	
		//实现接口方法
		public string IDValue
		{
			get{
				return leaveapplyid;
			}
			set{
				leaveapplyid=value;
			}
		}

		public virtual string NewID
		{
			get{
				// With no preset id, a new id is fetched for t_leaveapply on every read. A preset
				// id is returned once and then cleared. Example: after NewID = "A1", the first
				// read gives "A1" and the second read goes to the database.
				if(newid==null) return DBAccessFactory.GetDBAccess().GetNewId("t_leaveapply");
				else
				{
					string strRtn=newid;
					newid=null;
					return strRtn;
				}
			}
			set
			{
				newid=value;
			}
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dvRtn = null;
			try
			{
				string sql = "SELECT leaveapplyid,employeeid,startdate,enddate,leavetype,leavedate,leavecause,leavedesc,employeesay,companysay,status,description FROM t_leaveapply";
				// strWhere is appended verbatim after WHERE, so the caller passes bare condition
				// text without the keyword. A null or empty value selects every row.
				if(strWhere != null && strWhere.Length>0)
				{
					sql +=" WHERE "+strWhere;
				}
				dvRtn = DBAccessFactory.GetDBAccess().QueryDataView(sql,"t_leaveapply");
				// Only display captions change; the column names that other code indexes by stay
				// in English.
				if(IsShowChineseColumnName)
				{
					dvRtn.Table.Columns["leaveapplyid"].Caption="离职申请编号";
					dvRtn.Table.Columns["employeeid"].Caption="员工编号";
					dvRtn.Table.Columns["startdate"].Caption="入司日期";
					dvRtn.Table.Columns["enddate"].Caption="合同到期日";
					dvRtn.Table.Columns["leavetype"].Caption="离职种类";
					dvRtn.Table.Columns["leavedate"].Caption="离职日期";
					dvRtn.Table.Columns["leavecause"].Caption="离职原因";
					dvRtn.Table.Columns["leavedesc"].Caption="离职说明";
					dvRtn.Table.Columns["employeesay"].Caption="离职人员建议";
					dvRtn.Table.Columns["companysay"].Caption="公司建议";
					dvRtn.Table.Columns["status"].Caption="当前状态";
					dvRtn.Table.Columns["description"].Caption="备注";
				}
			}
			catch(Exception ex) 
			{
				// On any failure the method returns null.
				ProcessException("检索数据集失败",ex.Message);
			}
			return dvRtn;
		}

		public virtual bool Retrieve()
		{			
			bool bRtn=false;
			try
			{
				// The SELECT order fixes the indexes s[0]..s[11] used below, so the two lists must
				// change together.
				string sql="SELECT leaveapplyid,employeeid,startdate,enddate,leavetype,leavedate,leavecause,leavedesc,employeesay,companysay,status,description FROM t_leaveapply WHERE leaveapplyid='"+StringConvert.ToSqlString(LEAVEAPPLYID)+"'";
				object[] s = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				// A null result means no matching row: the properties keep their old values and
				// the method returns false.
				if(s!=null)
				{
					// Each value is stored through ToString, so a field read as DBNull becomes an
					// empty string, not null. A later Update then writes every column.
					LEAVEAPPLYID=s[0].ToString();
					EMPLOYEEID=s[1].ToString();
					STARTDATE=s[2].ToString();
					ENDDATE=s[3].ToString();
					LEAVETYPE=s[4].ToString();
					LEAVEDATE=s[5].ToString();
					LEAVECAUSE=s[6].ToString();
					LEAVEDESC=s[7].ToString();
					EMPLOYEESAY=s[8].ToString();
					COMPANYSAY=s[9].ToString();
					STATUS=s[10].ToString();
					DESCRIPTION=s[11].ToString();
					bRtn=true;
				}
			}
			catch(Exception ex) 
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bRtn;
		}
		
		public virtual int GetCountByCondition(string strWhere)
		{		
			try
			{
				string sql="SELECT COUNT(*) FROM t_leaveapply";
				if(strWhere != null && strWhere.Length>0)
					sql +=" WHERE "+strWhere;					

				object[] s = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(s!=null)
				{
					// The count is parsed from the first column. The method returns -1 when no
					// record comes back or the query fails, which a caller can tell apart from a
					// real count of 0.
					return Convert.ToInt32(s[0].ToString());					
				}
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		
		public virtual bool Delete()
		{
			bool bRtn=false;
			
			// A null or empty id skips the statement and returns false without raising the error
			// event.
			if(LEAVEAPPLYID!= null && LEAVEAPPLYID.Length>0)
			{
				try
				{
					string sql="DELETE FROM t_leaveapply WHERE leaveapplyid='"+StringConvert.ToSqlString(LEAVEAPPLYID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					// Returns true once the statement runs, whether or not any row matched.
					bRtn=true;
				}
				catch(Exception ex) 
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return bRtn;
		}
		
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRtn=false;			
			try
			{
				string sql="DELETE FROM t_leaveapply";
				// With a null or empty strWhere the statement has no WHERE and removes every row
				// of the table.
				if(strWhere != null && strWhere.Length >0)
					sql+=	" WHERE "+strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				bRtn=true;
			}
			catch(Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bRtn;
		}
		
		public virtual bool Update()
		{
			bool bRtn=false;
			// A blank or whitespace-only id sends the call to Insert, which assigns a new id.
			if(LEAVEAPPLYID != null && LEAVEAPPLYID.Trim().Length>0)
			{
				string sql = "UPDATE t_leaveapply SET ";
				
				// This test always passes inside the outer branch. Putting the id first gives the
				// SET list a head, so each later column can start with a comma.
				if(LEAVEAPPLYID != null && LEAVEAPPLYID.Trim().Length>0)
				{				
					sql+="leaveapplyid='"+StringConvert.ToSqlString(LEAVEAPPLYID)+"'";
				}
				
				// A null property leaves its column untouched in the database.
				if(EMPLOYEEID != null)
				{
					sql+=",";
					sql+="employeeid='"+ StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				
				if(STARTDATE != null)
				{
					sql+=",";
					sql+="startdate='"+ StringConvert.ToSqlString(STARTDATE)+"'";
				}
				
				if(ENDDATE != null)
				{
					sql+=",";
					sql+="enddate='"+ StringConvert.ToSqlString(ENDDATE)+"'";
				}
				
				if(LEAVETYPE != null)
				{
					sql+=",";
					sql+="leavetype='"+ StringConvert.ToSqlString(LEAVETYPE)+"'";
				}
				
				if(LEAVEDATE != null)
				{
					sql+=",";
					sql+="leavedate='"+ StringConvert.ToSqlString(LEAVEDATE)+"'";
				}
				
				if(LEAVECAUSE != null)
				{
					sql+=",";
					sql+="leavecause='"+ StringConvert.ToSqlString(LEAVECAUSE)+"'";
				}
				
				if(LEAVEDESC != null)
				{
					sql+=",";
					sql+="leavedesc='"+ StringConvert.ToSqlString(LEAVEDESC)+"'";
				}
				
				if(EMPLOYEESAY != null)
				{
					sql+=",";
					sql+="employeesay='"+ StringConvert.ToSqlString(EMPLOYEESAY)+"'";
				}
				
				if(COMPANYSAY != null)
				{
					sql+=",";
					sql+="companysay='"+ StringConvert.ToSqlString(COMPANYSAY)+"'";
				}
				
				if(STATUS != null)
				{
					sql+=",";
					sql+="status='"+ StringConvert.ToSqlString(STATUS)+"'";
				}
				
				if(DESCRIPTION != null)
				{
					sql+=",";
					sql+="description='"+ StringConvert.ToSqlString(DESCRIPTION)+"'";
				}

				// The row is matched by the same id that the SET list rewrites, so the key value
				// itself does not change.
				sql +=" WHERE leaveapplyid='"+StringConvert.ToSqlString(LEAVEAPPLYID)+"'"; 
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					bRtn=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
					
				}					
			}
			else
			{bRtn=Insert();}
			
			return bRtn;
		}
		
		/// <summary>
		/// Applies the view's pending changes in three passes, all in one transaction: modified
		/// rows as UPDATEs, added rows as INSERTs, deleted rows through Delete. Any exception rolls
		/// the whole batch back and returns false.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRtn=false;
			
			try
			{	
				ArrayList cols=new ArrayList();
				int i=0;
				// cols keeps only the names from LeaveApplyEnColumn.Columns that exist in the
				// view's table, in that list's order. The DataColumnCollection indexer returns
				// null for an absent name.
				for(;i<LeaveApplyEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[LeaveApplyEnColumn.Columns[i]]!=null)
					{	cols.Add(LeaveApplyEnColumn.Columns[i]);}
				}
			

				DBAccessFactory.GetDBAccess().BeginTransaction();									
				// The filter makes the view show only edited rows, with their current values.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string sql;									
				for(i=0;i<dv.Count;i++)
				{
					// Modified rows whose id is blank are skipped.
					if(dv[i]["leaveapplyid"].ToString().Trim().Length>0)
					{
						sql = "UPDATE t_leaveapply SET ";
						for(int j=0;j<cols.Count;j++)
						{
							if(j>0)
							{
								sql+=",";	
							}
							
							// A blank or whitespace-only value is written as SQL null. Any other
							// value is trimmed and quoted.
							if(dv[i][cols[j].ToString()].ToString().Trim().Length==0) 
							{
								sql+=cols[j]+"=null";
							}
							else
							{
								sql+=cols[j]+"='"+ StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString().Trim())+"'";
							}
						}
						sql+=" WHERE leaveapplyid='"+StringConvert.ToSqlString(dv[i]["leaveapplyid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					}
				}

				// Switches to newly added rows. Assigning an id below keeps a row in the Added
				// state.
				dv.RowStateFilter=DataViewRowState.Added;
				for(i=0;i<dv.Count;i++)
				{
					sql = "INSERT INTO t_leaveapply (";
					for(int j=0;j<cols.Count;j++)
					{
						if(j>0)
						{
							sql+=",";
						}
						
						sql+=cols[j];
					}
					sql +=") VALUES (";
					// The id is assigned to the row before the values are built, so it is included
					// whenever leaveapplyid is among cols. The caller's view also sees the
					// generated id.
					if(dv[i]["leaveapplyid"].ToString().Length==0)dv[i]["leaveapplyid"]=this.NewID;
					for(int j=0;j<cols.Count;j++)
					{
						if(j>0)
						{	
							sql+=",";
						}

						if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{	
							sql+="null";
						}
						else
						{
							// Unlike the UPDATE pass, the value written here is not trimmed; only
							// the blank test trims.
							sql+="'"+StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString())+"'";
						}						
					}
					sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}


				// With the Deleted filter, the row views return the rows' original values, which
				// is why the id of a removed row can still be read.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(i=0;i<dv.Count;i++)
				{
					// Reuses this instance's own Delete, so LEAVEAPPLYID is left holding the last
					// deleted id. Delete reports its own error and returns false, so the throw is
					// what aborts the batch and triggers the rollback.
					this.IDValue=dv[i]["leaveapplyid"].ToString();
					if(!this.Delete()) throw new Exception("删除记录失败");
				}

				// Commits only after all three passes succeed.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRtn=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}			
			// Runs on both success and failure, so the caller's view shows all current rows again.
			// AcceptChanges is not called, so the row states stay as they were.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bRtn;
		}
		
		public virtual bool Insert()
		{
			bool bRtn=false;
			// Any id set on LEAVEAPPLYID beforehand is replaced. To choose the id, set NewID
			// first; for example, NewID = "A1" followed by Insert writes a row with id "A1".
			this.LEAVEAPPLYID=this.NewID;
			string fld="INSERT INTO t_leaveapply(";
			string val=") VALUES (";

			if(LEAVEAPPLYID != null && LEAVEAPPLYID.Trim().Length>0)
			{
				fld += "leaveapplyid";
				val += "'"+StringConvert.ToSqlString(LEAVEAPPLYID)+"'";
			}
			
			if(EMPLOYEEID != null)
			{
				fld+= ",";
				val+= ",";
				fld+="employeeid";
				val+="'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}
			
			if(STARTDATE != null)
			{
				fld+= ",";
				val+= ",";
				fld+="startdate";
				val+="'"+StringConvert.ToSqlString(STARTDATE)+"'";
			}
			
			if(ENDDATE != null)
			{
				fld+= ",";
				val+= ",";
				fld+="enddate";
				val+="'"+StringConvert.ToSqlString(ENDDATE)+"'";
			}
			
			if(LEAVETYPE != null)
			{
				fld+= ",";
				val+= ",";
				fld+="leavetype";
				val+="'"+StringConvert.ToSqlString(LEAVETYPE)+"'";
			}
			
			if(LEAVEDATE != null)
			{
				fld+= ",";
				val+= ",";
				fld+="leavedate";
				val+="'"+StringConvert.ToSqlString(LEAVEDATE)+"'";
			}
			
			if(LEAVECAUSE != null)
			{
				fld+= ",";
				val+= ",";
				fld+="leavecause";
				val+="'"+StringConvert.ToSqlString(LEAVECAUSE)+"'";
			}
			
			if(LEAVEDESC != null)
			{
				fld+= ",";
				val+= ",";
				fld+="leavedesc";
				val+="'"+StringConvert.ToSqlString(LEAVEDESC)+"'";
			}
			
			if(EMPLOYEESAY != null)
			{
				fld+= ",";
				val+= ",";
				fld+="employeesay";
				val+="'"+StringConvert.ToSqlString(EMPLOYEESAY)+"'";
			}
			
			if(COMPANYSAY != null)
			{
				fld+= ",";
				val+= ",";
				fld+="companysay";
				val+="'"+StringConvert.ToSqlString(COMPANYSAY)+"'";
			}
			
			if(STATUS != null)
			{
				fld+= ",";
				val+= ",";
				fld+="status";
				val+="'"+StringConvert.ToSqlString(STATUS)+"'";
			}
			
			if(DESCRIPTION != null)
			{
				fld+= ",";
				val+= ",";
				fld+="description";
				val+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}

			// Joins the column list and the value list into one statement.
			fld += val+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(fld);
				bRtn=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bRtn;
		}
		
		/// <summary>
		/// Inserts every row the view currently exposes, whatever its RowStateFilter, in one
		/// transaction. Columns are chosen and blank values become null as in UpdateRows.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRtn=false;
			
			try
			{	
				ArrayList cols=new ArrayList();
				int i=0;
				for(;i<LeaveApplyEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[LeaveApplyEnColumn.Columns[i]]!=null)
					{	cols.Add(LeaveApplyEnColumn.Columns[i]);}
				}			
				DBAccessFactory.GetDBAccess().BeginTransaction();
				string sql;									
				for(i=0;i<dv.Count;i++)
				{
					sql = "INSERT INTO t_leaveapply (";
					for(int j=0;j<cols.Count;j++)
					{
						if(j>0)
						{
							sql+=",";	
						}
						
						sql+=cols[j];
					}
					sql +=") VALUES (";
					// Fills a missing id from NewID before the values are built, and writes it
					// back into the caller's row.
					if(dv[i]["leaveapplyid"]==null||dv[i]["leaveapplyid"].ToString().Length==0)dv[i]["leaveapplyid"]=this.NewID;
					for(int j=0;j<cols.Count;j++)
					{
						if(j>0)
						{	
							sql+=",";
						}

						if(dv[i][cols[j].ToString()].ToString().Trim().Length==0)
						{	
							sql+="null";
						}
						else
						{
							sql+="'"+StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString())+"'";
						}						
					}
					sql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
				}
				// Commits after every row is inserted. Any exception instead rolls everything
				// back.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bRtn=true;
			}
			catch(Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}	
			return bRtn;		
		}

	}
}
