/*
 * Maps one row of the t_trainingplan table onto string properties, and reads and writes it with
 * SQL text built by string concatenation, sending every statement through
 * DBAccessFactory.GetDBAccess(null). To work with a single record, set TRAININGPLANID and call
 * Retrieve to load it, then call Update to save it; Update becomes Insert when the id is blank. A
 * null property means the column is left out of the statement. The row-set methods work on a
 * DataView instead: QueryByCondition takes a caller-written WHERE fragment, while UpdateRows and
 * InsertRows use the view's row states. Database errors inside the try blocks go through
 * ProcessException to the FireBusinessError event, which logs them by default, and the method then
 * reports failure through its return value instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using rennenex.util;
using rennenex.db;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	/// One instance holds one plan at a time in the string fields below. The row-set methods also
	/// touch that state: NewID clears a stored id, and UpdateRows sets IDValue before each Delete.
	/// </summary>
	public class DefaultTrainingPlanBO : humanresource.business.bi.DefaultTrainingPlanBI
	{    //训练计划
		/////////////////////////////////////////////////
        //根据SQL语句拼成的相应的字段
		private string trainingplanid = null;	//训练ID
		private string startdate = null;	//开始日期
		private string enddate = null;	//结束日期
		private string starttime = null;	//开始时间
		private string endtime = null;	//结束时间
		private string coursename = null;	//课程名称
		private string trainingtype = null;	//培训类型
		private string trainingmode = null;	//培训方式
		private string trainingorg = null;	//培训机构
		private string teacher = null;	//教师
		private string trainingplace = null;	//培训场地
		private string purpose = null;	//训练目的
		private string traningfees = null;	//费用
		private string description = null;	//说明
		private string planstatus = null;	//计划状态
		private string auditor = null;	//审核人
		private string auditdate = null;	//审核日期
		private string isstay = null;	//是否服务
		private string staydate = null;	//服务期限
		/// <summary>
		/// A one-shot id that the NewID getter hands out before it falls back to asking the
		/// database.
		/// </summary>
		private string newid = null;	//新ID

		/// <summary>
		/// The constructor subscribes OnFireBusinessError, so this event always has at least that
		/// handler when ProcessException raises it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

        //初始化事件类
		public DefaultTrainingPlanBO()
		{
			// Without this subscription FireBusinessError would be null, and raising it in
			// ProcessException would throw a NullReferenceException.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		
		//异常处理
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The arguments are passed message first, then operation text, which is the reverse of
			// this method's parameter order.
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

        //错误事件处理（实现RennenexWeb的error事件）
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/////////////////////////////////////////////////
		//定义的属性
		public string TRAININGPLANID
		{
			set
			{
				trainingplanid = value;
			}

			get
			{
				return trainingplanid;
			}
		}
		public string STARTDATE
		{
			set
			{
				startdate = value;
			}

			get
			{
				return startdate;
			}
		}
		public string ENDDATE
		{
			set
			{
				enddate = value;
			}

			get
			{
				return enddate;
			}
		}
		public string STARTTIME
		{
			set
			{
				starttime = value;
			}

			get
			{
				return starttime;
			}
		}
		public string ENDTIME
		{
			set
			{
				endtime = value;
			}

			get
			{
				return endtime;
			}
		}
		public string COURSENAME
		{
			set
			{
				coursename = value;
			}

			get
			{
				return coursename;
			}
		}
		public string TRAININGTYPE
		{
			set
			{
				trainingtype = value;
			}

			get
			{
				return trainingtype;
			}
		}
		public string TRAININGMODE
		{
			set
			{
				trainingmode = value;
			}

			get
			{
				return trainingmode;
			}
		}
		public string TRAININGORG
		{
			set
			{
				trainingorg = value;
			}

			get
			{
				return trainingorg;
			}
		}
		public string TEACHER
		{
			set
			{
				teacher = value;
			}

			get
			{
				return teacher;
			}
		}
		public string TRAININGPLACE
		{
			set
			{
				trainingplace = value;
			}

			get
			{
				return trainingplace;
			}
		}
		public string PURPOSE
		{
			set
			{
				purpose = value;
			}

			get
			{
				return purpose;
			}
		}
		public string TRANINGFEES
		{
			set
			{
				traningfees = value;
			}

			get
			{
				return traningfees;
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
		public string PLANSTATUS
		{
			set
			{
				planstatus = value;
			}

			get
			{
				return planstatus;
			}
		}
		public string AUDITOR
		{
			set
			{
				auditor = value;
			}

			get
			{
				return auditor;
			}
		}
		public string AUDITDATE
		{
			set
			{
				auditdate = value;
			}

			get
			{
				return auditdate;
			}
		}
		public string ISSTAY
		{
			set
			{
				isstay = value;
			}

			get
			{
				return isstay;
			}
		}
		public string STAYDATE
		{
			set
            {
                staydate = value;
            }
            get
            {
                return staydate;
            }
        }

        /// <summary>
        /// Defaults to true, so QueryByCondition sets Chinese column captions unless a caller turns
        /// this off.
        /// </summary>
        private bool bChinese=true;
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
		/// Another name for TRAININGPLANID over the same field. UpdateRows sets it before each
		/// Delete call.
		/// </summary>
		public string IDValue
		{
			set
			{
				trainingplanid = value;
			}
			get
			{
				return trainingplanid;
			}
		}
		/// <summary>
		/// Reading this either returns and clears a value stored through the setter, or asks the
		/// database for a fresh t_trainingplan id. For example, after NewID="P9" the first read
		/// returns "P9" and the next read calls GetNewId. Each read without a stored value goes to
		/// the database again, so read it once and keep the result.
		/// </summary>
		public virtual string NewID
		{
			get
			{
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_trainingplan");
				else
				{
					string strNewID=newid;
					newid=null;
					return strNewID;
				}
			}
			
			set
			{
				newid = value;
			}
		}


		/// <summary>
		/// strWhere is appended unchanged after WHERE, so it must be a complete SQL condition with
		/// its own quoting. A null or empty strWhere returns every row. The captions only label the
		/// columns; column names stay the English database names. The result is null if the query
		/// throws. If only setting a caption fails, the loaded view is still returned.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
		    DataView dvTable=null;
		    try
		    {
				string sql="SELECT trainingplanid,startdate,enddate,starttime,endtime,coursename,trainingtype,trainingmode,trainingorg,teacher,trainingplace,purpose,traningfees,description,planstatus,auditor,auditdate,isstay,staydate FROM t_trainingplan";
		        if (strWhere!=null&&strWhere.Length>0)
		        {
		            sql+=" WHERE "+strWhere;
		        }
		        dvTable=DBAccessFactory.GetDBAccess(null).QueryDataView(sql,"t_trainingplan");
			    if(IsShowChineseColumnName)
			    {
				dvTable.Table.Columns["trainingplanid"].Caption="培训计划编号";
				dvTable.Table.Columns["startdate"].Caption="开始日期";
				dvTable.Table.Columns["enddate"].Caption="结束日期";
				dvTable.Table.Columns["starttime"].Caption="开始时间";
				dvTable.Table.Columns["endtime"].Caption="结束时间";
				dvTable.Table.Columns["coursename"].Caption="课程名称";
				dvTable.Table.Columns["trainingtype"].Caption="培训类型";
				dvTable.Table.Columns["trainingmode"].Caption="培训形式";
				dvTable.Table.Columns["trainingorg"].Caption="培训机构";
				dvTable.Table.Columns["teacher"].Caption="培训导师";
				dvTable.Table.Columns["trainingplace"].Caption="培训地址";
				dvTable.Table.Columns["purpose"].Caption="培训目的";
				dvTable.Table.Columns["traningfees"].Caption="培训费用";
				dvTable.Table.Columns["description"].Caption="备注";
				dvTable.Table.Columns["planstatus"].Caption="状态";
				dvTable.Table.Columns["auditor"].Caption="审核人";
				dvTable.Table.Columns["auditdate"].Caption="审核日期";
				dvTable.Table.Columns["isstay"].Caption="是否服务";
				dvTable.Table.Columns["staydate"].Caption="服务期限";
	                }
		    
		    }catch(Exception e)
		    {
		        ProcessException("检索数据集失败",e.Message);
		    }
		    return dvTable;
		}

		/// <summary>
		/// Loads the row whose key equals TRAININGPLANID into all nineteen properties, reading
		/// record[0] to record[18] in the order of the SELECT list. Returns false, with the
		/// properties untouched, when no row matches or the query throws. Values become strings
		/// through ToString, so a DBNull value becomes an empty string rather than null, and a
		/// later Update writes it back as ''.
		/// </summary>
		public virtual bool Retrieve()
		{
		    bool bRetrieveSuccess=false;
		    try
		    {
				string sql="SELECT trainingplanid,startdate,enddate,starttime,endtime,coursename,trainingtype,trainingmode,trainingorg,teacher,trainingplace,purpose,traningfees,description,planstatus,auditor,auditdate,isstay,staydate FROM t_trainingplan WHERE trainingplanid='"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
		        object[] record=DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
		        if(record!=null)
		        {
							TRAININGPLANID=record[0].ToString();
						    STARTDATE=record[1].ToString();
						    ENDDATE=record[2].ToString();
						    STARTTIME=record[3].ToString();
						    ENDTIME=record[4].ToString();
						    COURSENAME=record[5].ToString();
						    TRAININGTYPE=record[6].ToString();
						    TRAININGMODE=record[7].ToString();
						    TRAININGORG=record[8].ToString();
						    TEACHER=record[9].ToString();
						    TRAININGPLACE=record[10].ToString();
						    PURPOSE=record[11].ToString();
						    TRANINGFEES=record[12].ToString();
						    DESCRIPTION=record[13].ToString();
						    PLANSTATUS=record[14].ToString();
						    AUDITOR=record[15].ToString();
						    AUDITDATE=record[16].ToString();
						    ISSTAY=record[17].ToString();
						    STAYDATE=record[18].ToString();
		            bRetrieveSuccess=true;
		        }
		    }catch(Exception e)
		    {
		        ProcessException("检索单条记录失败",e.Message);
		    }
		    
		    return bRetrieveSuccess;
		}
		/// <summary>
		/// Takes the same raw WHERE fragment as QueryByCondition and returns the first column of
		/// the single result row. -1 means the query failed or returned no record, so callers must
		/// test for it before treating the value as a count.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
		    try
		    {
		        string sql="SELECT COUNT(*) FROM t_trainingplan";
		        if(strWhere!=null && strWhere.Length>0) sql+=" WHERE "+strWhere;
		        object[] record=DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
		        if(record!=null)
		        {
		            return System.Convert.ToInt32(record[0].ToString());
		        }
		    }catch(Exception e)
		    {
		        ProcessException("根据条件删除记录失败",e.Message);
		    }
		    return -1;
		}
        /// <summary>
        /// Does nothing and returns false when TRAININGPLANID is null or empty. A true result means
        /// the DELETE ran, not that a row with that key existed.
        /// </summary>
        public virtual bool Delete()
		{
		    bool bDeleteSuccess=false;
		    if(TRAININGPLANID!=null&&TRAININGPLANID.Length>0)
		    {
		        try
		        {
		            string sql="DELETE FROM t_trainingplan WHERE trainingplanid='"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
		            DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
		            bDeleteSuccess=true;
		        }catch(Exception e)
		        {
		            ProcessException("删除记录失败",e.Message);
		        }
		    }
		    return bDeleteSuccess;
		}
		/// <summary>
		/// A null or empty strWhere produces a DELETE with no WHERE clause, which removes every row
		/// in t_trainingplan.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
		    bool bDeleteSuccess=false;
		    try
		    {
				string sql="DELETE FROM t_trainingplan";
		        if(strWhere!=null&&strWhere.Length>0)
                    sql+=" WHERE "+strWhere;
		        DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
		        bDeleteSuccess=true;
		    }catch(Exception e)
		    {
		        ProcessException("根据条件删除记录失败",e.Message);
		    }
		    return bDeleteSuccess;
		}

		/// <summary>
		/// A null, empty or whitespace-only TRAININGPLANID sends the call to Insert, which assigns
		/// a new id; otherwise the row with that key is updated. Only non-null properties are
		/// written. A null property leaves its column unchanged, while an empty string overwrites
		/// the column with ''.
		/// </summary>
		public virtual bool Update()
		{
		    bool bUpdateSuccess=false;
		    if(TRAININGPLANID!=null&&TRAININGPLANID.Trim().Length>0)
		    {
			string sql="UPDATE t_trainingplan SET ";
			// This is always true here because the outer test already passed, so the id is always
			// the first SET item and every later item can start with a comma. For example, id
			// "T01" with only COURSENAME "Safety" set gives UPDATE t_trainingplan SET
			// trainingplanid='T01',coursename='Safety' WHERE trainingplanid='T01'.
			if(TRAININGPLANID!=null&&TRAININGPLANID.Trim().Length>0)
			{
			    sql+="trainingplanid='"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
			}
			if(STARTDATE!=null)
			{
			    sql+=",";
			    sql+="startdate='"+StringConvert.ToSqlString(STARTDATE)+"'";
			}
			if(ENDDATE!=null)
			{
			    sql+=",";
			    sql+="enddate='"+StringConvert.ToSqlString(ENDDATE)+"'";
			}
			if(STARTTIME!=null)
			{
			    sql+=",";
			    sql+="starttime='"+StringConvert.ToSqlString(STARTTIME)+"'";
			}
			if(ENDTIME!=null)
			{
			    sql+=",";
			    sql+="endtime='"+StringConvert.ToSqlString(ENDTIME)+"'";
			}
			if(COURSENAME!=null)
			{
			    sql+=",";
			    sql+="coursename='"+StringConvert.ToSqlString(COURSENAME)+"'";
			}
			if(TRAININGTYPE!=null)
			{
			    sql+=",";
			    sql+="trainingtype='"+StringConvert.ToSqlString(TRAININGTYPE)+"'";
			}
			if(TRAININGMODE!=null)
			{
			    sql+=",";
			    sql+="trainingmode='"+StringConvert.ToSqlString(TRAININGMODE)+"'";
			}
			if(TRAININGORG!=null)
			{
			    sql+=",";
			    sql+="trainingorg='"+StringConvert.ToSqlString(TRAININGORG)+"'";
			}
			if(TEACHER!=null)
			{
			    sql+=",";
			    sql+="teacher='"+StringConvert.ToSqlString(TEACHER)+"'";
			}
			if(TRAININGPLACE!=null)
			{
			    sql+=",";
			    sql+="trainingplace='"+StringConvert.ToSqlString(TRAININGPLACE)+"'";
			}
			if(PURPOSE!=null)
			{
			    sql+=",";
			    sql+="purpose='"+StringConvert.ToSqlString(PURPOSE)+"'";
			}
			// Unlike the other columns, fees must be non-blank to be written, so an empty fee
			// never overwrites the stored one.
			if(TRANINGFEES!=null&&TRANINGFEES.Trim().Length>0)
			{
			    sql+=",";
			    sql+="traningfees='"+StringConvert.ToSqlString(TRANINGFEES)+"'";
			}
			if(DESCRIPTION!=null)
			{
			    sql+=",";
			    sql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(PLANSTATUS!=null)
			{
			    sql+=",";
			    sql+="planstatus='"+StringConvert.ToSqlString(PLANSTATUS)+"'";
			}
			if(AUDITOR!=null)
			{
			    sql+=",";
			    sql+="auditor='"+StringConvert.ToSqlString(AUDITOR)+"'";
			}
			if(AUDITDATE!=null)
			{
			    sql+=",";
			    sql+="auditdate='"+StringConvert.ToSqlString(AUDITDATE)+"'";
			}
			if(ISSTAY!=null)
			{
			    sql+=",";
			    sql+="isstay='"+StringConvert.ToSqlString(ISSTAY)+"'";
			}
			if(STAYDATE!=null)
			{
			    sql+=",";
			    sql+="staydate='"+StringConvert.ToSqlString(STAYDATE)+"'";
			}
			sql+=" WHERE trainingplanid='"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
			try
			{
			    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
			    bUpdateSuccess=true;
			}catch(Exception e)
			{
			    ProcessException("更新记录失败",e.Message);
			}
		    }
		    else
		    {
			// Insert replaces TRAININGPLANID with a new id, so after this call the property holds
			// the key of the newly inserted row.
			bUpdateSuccess=Insert();
		    }
		    return bUpdateSuccess;
		}

		/// <summary>
		/// Writes a DataView's pending changes back in one transaction: modified rows as UPDATEs,
		/// then added rows as INSERTs, then deleted rows through Delete, and finally AcceptChanges
		/// on the table. Any exception rolls the transaction back and returns false, and the
		/// table's changes are then left pending.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
		    bool bUpdateSuccess=false;
		    try
		    {
			ArrayList column=new ArrayList();
			// The column list keeps only those names from TrainingPlanEnColumn.Columns that exist
			// in the view's table. Every statement therefore has the same shape, and columns the
			// view lacks are never touched.
			for(int i=0;i<TrainingPlanEnColumn.Columns.Length;i++)
			{
			    if(dv.Table.Columns[TrainingPlanEnColumn.Columns[i]]!=null)
			    {
				column.Add(TrainingPlanEnColumn.Columns[i]);
			    }
			}
		 
			DBAccessFactory.GetDBAccess(null).BeginTransaction();
			//更新
			dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
		        for(int i=0;i<dv.Count;i++)
		        {
					// Edited rows with a blank key are skipped rather than sent as an UPDATE with
					// an empty WHERE value.
					if(dv[i]["trainingplanid"].ToString().Trim().Length>0)
					{
						string sql="UPDATE t_trainingplan SET ";
						for(int j=0;j<column.Count;j++)
						{
						    if(j>0)
						    {
							sql+=",";
						    }
						    // Blank or whitespace-only cells are written as SQL null, and
						    // non-blank values are trimmed before quoting.
						    if(dv[i][column[j].ToString()].ToString().Trim().Length==0)
						    {
							sql+=column[j]+"=null";
						    }
						    else
						    {
						    	sql+=column[j]+"='"+StringConvert.ToSqlString(dv[i][column[j].ToString()].ToString().Trim())+"'";
						    }
						}
						sql+=" WHERE trainingplanid='"+StringConvert.ToSqlString(dv[i]["trainingplanid"].ToString())+"'";
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
					}
	            }
			//新增
			dv.RowStateFilter=DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					string sql="INSERT INTO t_trainingplan (";
					for(int j=0;j<column.Count;j++)
					{
						if(j>0)
						{
						    sql+=",";
						}
						sql+=column[j];
					}
					sql+=") VALUES (";
					// An added row without a key gets one from NewID. The key is written into the
					// row itself, so the row keeps it after AcceptChanges.
					if(dv[i]["trainingplanid"].ToString().Length==0)
						dv[i]["trainingplanid"]=NewID;
					for(int j=0;j<column.Count;j++)
					{
						if(j>0)
						{
                             sql+=",";
						}
						// As in the update loop, blank cells become null, but here non-blank
						// values are inserted untrimmed.
						if(dv[i][column[j].ToString()].ToString().Trim().Length==0)
						{
						    sql+="null";
						}
						else
						{
						    sql+="'"+StringConvert.ToSqlString(dv[i][column[j].ToString()].ToString())+"'";
						}
					}
					sql+=")";
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);	
				}

			//删除
			dv.RowStateFilter=DataViewRowState.Deleted;
				// Under the Deleted filter a DataRowView shows the row's original values, which is
				// how the key of a removed row can still be read. As a side effect, IDValue, and
				// so TRAININGPLANID, ends up holding the last deleted key.
				for(int i=0;i<dv.Count;i++)
				{
			               IDValue=dv[i]["trainingplanid"].ToString();
				       // Delete catches its own errors and returns false; throwing here turns that
				       // result into a rollback of the whole batch.
				       if(!Delete())
				           throw new Exception("删除记录失败");
				}			
			DBAccessFactory.GetDBAccess(null).EndTransaction(true);
		        // Clearing the row states after the commit keeps the same changes from being sent
		        // again on the next call.
		        dv.Table.AcceptChanges();
		        bUpdateSuccess=true;
		    }catch(Exception e)
		    {
		        DBAccessFactory.GetDBAccess(null).EndTransaction(false);
		        ProcessException("更新多条记录失败",e.Message);
		    }
		    // This runs on both success and failure, so the caller's view shows current rows
		    // again.
		    dv.RowStateFilter=DataViewRowState.CurrentRows;
		    return bUpdateSuccess;
		}
		
		/// <summary>
		/// Always assigns TRAININGPLANID from NewID first, so an id set on the object is replaced
		/// unless it was stored through NewID's setter; the new key stays in TRAININGPLANID
		/// afterwards. Column names and values are built as two parallel strings and joined at the
		/// end. As in Update, null properties and blank fees are left out. An exception from NewID
		/// happens before the try block, so it is not caught here.
		/// </summary>
		public virtual bool Insert()
		{
		    bool bInsertSuccess=false;
		    TRAININGPLANID=NewID;
		    string sql="INSERT INTO t_trainingplan(";
		    string strValues=") VALUES (";
		    // The id goes first with no comma, so every later column can begin with one and a
		    // field that is left out never leaves a stray separator. For example, id "P9" with
		    // only COURSENAME "Safety" set gives INSERT INTO
		    // t_trainingplan(trainingplanid,coursename) VALUES ('P9','Safety').
		    if(TRAININGPLANID!=null&&TRAININGPLANID.Trim().Length>0)
		    {
			sql+="trainingplanid";
			strValues+="'"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
		    }
		    if(STARTDATE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="startdate";
			strValues+="'"+StringConvert.ToSqlString(STARTDATE)+"'";
		    }
		    if(ENDDATE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="enddate";
			strValues+="'"+StringConvert.ToSqlString(ENDDATE)+"'";
		    }
		    if(STARTTIME!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="starttime";
			strValues+="'"+StringConvert.ToSqlString(STARTTIME)+"'";
		    }
		    if(ENDTIME!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="endtime";
			strValues+="'"+StringConvert.ToSqlString(ENDTIME)+"'";
		    }
		    if(COURSENAME!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="coursename";
			strValues+="'"+StringConvert.ToSqlString(COURSENAME)+"'";
		    }
		    if(TRAININGTYPE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="trainingtype";
			strValues+="'"+StringConvert.ToSqlString(TRAININGTYPE)+"'";
		    }
		    if(TRAININGMODE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="trainingmode";
			strValues+="'"+StringConvert.ToSqlString(TRAININGMODE)+"'";
		    }
		    if(TRAININGORG!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="trainingorg";
			strValues+="'"+StringConvert.ToSqlString(TRAININGORG)+"'";
		    }
		    if(TEACHER!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="teacher";
			strValues+="'"+StringConvert.ToSqlString(TEACHER)+"'";
		    }
		    if(TRAININGPLACE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="trainingplace";
			strValues+="'"+StringConvert.ToSqlString(TRAININGPLACE)+"'";
		    }
		    if(PURPOSE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="purpose";
			strValues+="'"+StringConvert.ToSqlString(PURPOSE)+"'";
		    }
		    if(TRANINGFEES!=null&&TRANINGFEES.Trim().Length>0)
		    {
			sql+=",";
			strValues+=",";
			sql+="traningfees";
			strValues+="'"+StringConvert.ToSqlString(TRANINGFEES)+"'";
		    }
		    if(DESCRIPTION!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="description";
			strValues+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
		    }
		    if(PLANSTATUS!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="planstatus";
			strValues+="'"+StringConvert.ToSqlString(PLANSTATUS)+"'";
		    }
		    if(AUDITOR!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="auditor";
			strValues+="'"+StringConvert.ToSqlString(AUDITOR)+"'";
		    }
		    if(AUDITDATE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="auditdate";
			strValues+="'"+StringConvert.ToSqlString(AUDITDATE)+"'";
		    }
		    if(ISSTAY!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="isstay";
			strValues+="'"+StringConvert.ToSqlString(ISSTAY)+"'";
		    }
		    if(STAYDATE!=null)
		    {
			sql+=",";
			strValues+=",";
			sql+="staydate";
			strValues+="'"+StringConvert.ToSqlString(STAYDATE)+"'";
		    }
		    sql+=strValues+")";

		    try
		    {
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);
		        bInsertSuccess=true;
		    }catch(Exception e)
		    {
		        ProcessException("插入记录失败",e.Message);
		    }
		    return bInsertSuccess;
		}
		/// <summary>
		/// Inserts every row the view currently shows under its existing RowStateFilter, in one
		/// transaction, without checking for existing keys. Blank cells become null, and rows
		/// without a key get one from NewID. On success AcceptChanges runs on the whole table; on
		/// failure the transaction is rolled back and false is returned. Unlike UpdateRows, this
		/// method does not reset the filter.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
		    bool bInsertSuccess=false;
		    try
		    {
			ArrayList column=new ArrayList();
			for(int i=0;i<TrainingPlanEnColumn.Columns.Length;i++)
			{
			    if(dv.Table.Columns[TrainingPlanEnColumn.Columns[i]]!=null)
			    {
				column.Add(TrainingPlanEnColumn.Columns[i]);
			    }
			}
		 
			DBAccessFactory.GetDBAccess(null).BeginTransaction();
			//新增
			for(int i=0;i<dv.Count;i++)
				{
					string sql="INSERT INTO t_trainingplan (";
					for(int j=0;j<column.Count;j++)
					{
						if(j>0)
						{
                            sql+=",";
						}
						sql+=column[j];
					}
					sql+=") VALUES (";
					// A cell holding database null contains DBNull, whose string form is empty, so
					// the Length test is what catches a missing key.
					if(dv[i]["trainingplanid"]==null || dv[i]["trainingplanid"].ToString().Length==0)
						dv[i]["trainingplanid"]=NewID;
					for(int j=0;j<column.Count;j++)
					{
						if(j>0)
						{
                            sql+=",";
						}
						if(dv[i][column[j].ToString()].ToString().Trim().Length==0)
						{
						    sql+="null";
						}
						else
						{
						    sql+="'"+StringConvert.ToSqlString(dv[i][column[j].ToString()].ToString())+"'";
						}
					}
					sql+=")";
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(sql);			
                	}			
			// The commit is reached only after every row's INSERT has run. The first failing row
			// skips it and goes to the rollback in the catch.
			DBAccessFactory.GetDBAccess(null).EndTransaction(true);
		        dv.Table.AcceptChanges();
		        bInsertSuccess=true;
		    }catch(Exception e)
		    {
		        DBAccessFactory.GetDBAccess(null).EndTransaction(false);
		        ProcessException("新增多条记录失败",e.Message);
		    }
		    return bInsertSuccess;
		}
	}
}
