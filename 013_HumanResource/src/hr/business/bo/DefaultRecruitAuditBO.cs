/*
 * Holds one t_recruitaudit record as string properties and reads and writes it with SQL built by
 * concatenating strings, run through DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and
 * Delete act on the record whose key is RECRUITAUDITID, and Update falls back to Insert when that
 * key is blank. UpdateRows and InsertRows take a DataView, keep only the columns present in both
 * the view and RecruitAuditEnColumn.Columns, and run every statement in one transaction. Errors
 * are caught and passed through ProcessException to the cb handlers, so callers get false, null or
 * -1 rather than an exception. NewID hands out a preset key once before asking the database for
 * one.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using rennenex.business;
using rennenex.business.bo;
using rennenex.db;
using rennenex.util;
using rennenex.business.common;
using hr.business.bi;

namespace hr.business.bo 
{
	public class DefaultRecruitAuditBO : DefaultRecruitAuditBI
	{
		private string recruitauditid;
		private string recruitid;
		private string deptid;
		private string positionname;
		private string interview;
		private string testing;
		private string evaluation;
		private string tryoutlength;
		private string tryoutsalary;
		private string salary;
		private string startdate;
		private string dormitory;
		private string others;
		private string status;
		private string description;
		private string interviewman;
		private string testman;
		private string mainman;

		/// <summary>
		/// One-shot key override: the NewID getter returns it once, then clears it.
		/// </summary>
		private string newid=null;
		/// <summary>
		/// Handler list behind FireBusinessError; the constructor adds OnFireBusinessError, so the
		/// list starts non-empty.
		/// </summary>
		private BusinessErrorEventHandler cb;
		public event BusinessErrorEventHandler FireBusinessError
		{
			// Synchronized on an instance accessor locks on this object while the handler list
			// changes.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cb+=value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cb-=value;
			}
		}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless the caller turns this
		/// off.
		/// </summary>
		private bool bChinese=true;
		public DefaultRecruitAuditBO () : base(){	
			cb+=new BusinessErrorEventHandler(OnFireBusinessError);
		}
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Invokes every subscribed handler with the error message and the operation
			// description.
			cb(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// The default handler logs only the error message; the operation text is dropped.
			Log.AddLog(e.ErrMsg);
		}
		public string RECRUITAUDITID
		{
			set
			{
				this.recruitauditid=value;
			}
			get
			{
				return this.recruitauditid;
			}
		}
		public string RECRUITID
		{
			set
			{
				this.recruitid=value;
			}
			get
			{
				return this.recruitid;
			}
		}
		public string DEPTID
		{
			set
			{
				this.deptid=value;
			}
			get
			{
				return this.deptid;
			}
		}
		public string POSITIONNAME
		{
			set
			{
				this.positionname=value;
			}
			get
			{
				return this.positionname;
			}
		}
		public string INTERVIEW
		{
			set
			{
				this.interview=value;
			}
			get
			{
				return this.interview;
			}
		}
		public string TESTING
		{
			set
			{
				this.testing=value;
			}
			get
			{
				return this.testing;
			}
		}
		public string EVALUATION
		{
			set
			{
				this.evaluation=value;
			}
			get
			{
				return this.evaluation;
			}
		}
		public string TRYOUTLENGTH
		{
			set
			{
				this.tryoutlength=value;
			}
			get
			{
				return this.tryoutlength;
			}
		}
		public string TRYOUTSALARY
		{
			set
			{
				this.tryoutsalary=value;
			}
			get
			{
				return this.tryoutsalary;
			}
		}
		public string SALARY
		{
			set
			{
				this.salary=value;
			}
			get
			{
				return this.salary;
			}
		}
		public string STARTDATE
		{
			set
			{
				this.startdate=value;
			}
			get
			{
				return this.startdate;
			}
		}
		public string DORMITORY
		{
			set
			{
				this.dormitory=value;
			}
			get
			{
				return this.dormitory;
			}
		}
		public string OTHERS
		{
			set
			{
				this.others=value;
			}
			get
			{
				return this.others;
			}
		}
		public string STATUS
		{
			set
			{
				this.status=value;
			}
			get
			{
				return this.status;
			}
		}
		public string DESCRIPTION
		{
			set
			{
				this.description=value;
			}
			get
			{
				return this.description;
			}
		}
		public string INTERVIEWMAN
		{
			set
			{
				this.interviewman=value;
			}
			get
			{
				return this.interviewman;
			}
		}
		public string TESTMAN
		{
			set
			{
				this.testman=value;
			}
			get
			{
				return this.testman;
			}
		}
		public string MAINMAN
		{
			set
			{
				this.mainman=value;
			}
			get
			{
				return this.mainman;
			}
		}
		public bool IsShowChineseColumnName
		{
			set
			{
				this.bChinese=value;
			}
			get
			{
				return bChinese;
			}
		}
		public string IDValue
		{
			// Alias for RECRUITAUDITID; UpdateRows sets the key through it before calling Delete.
			get{return RECRUITAUDITID;}
			set{RECRUITAUDITID=value;}
		}
		public virtual string NewID
		{
			get
			{
				// Example: after NewID = "A1", the first read returns "A1" and the next read asks
				// the database for a new key for t_recruitaudit.
				if (newid!=null)
				{
					string result=newid;
					newid=null;
					return result;
				}
				return DBAccessFactory.GetDBAccess().GetNewId("t_recruitaudit");
			}
			set
			{
				newid=value;
			}
		}
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql="SELECT recruitauditid,recruitid,deptid,positionname,interview,testing,evaluation,tryoutlength,tryoutsalary,salary,startdate,dormitory,others,status,description,interviewman,testman,mainman FROM t_recruitaudit";
				// strWhere is added verbatim after WHERE; a null or empty condition returns the
				// whole table.
				if (strWhere!=null && strWhere.Length!=0)
				{
					strSql+=" WHERE "+strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_recruitaudit");
				// Only Caption changes, and ColumnName stays English, so lookups by
				// RecruitAuditEnColumn names keep working. On any error, dv is null or partly
				// captioned and the caught error is reported.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns[RecruitAuditEnColumn.RECRUITAUDITID].Caption="考评记录编号";
					dv.Table.Columns[RecruitAuditEnColumn.RECRUITID].Caption="简历编号";
					dv.Table.Columns[RecruitAuditEnColumn.DEPTID].Caption="部门编号";
					dv.Table.Columns[RecruitAuditEnColumn.POSITIONNAME].Caption="职务名称";
					dv.Table.Columns[RecruitAuditEnColumn.INTERVIEW].Caption="面试评语（分）";
					dv.Table.Columns[RecruitAuditEnColumn.TESTING].Caption="笔试评语（分）";
					dv.Table.Columns[RecruitAuditEnColumn.EVALUATION].Caption="主考人意见";
					dv.Table.Columns[RecruitAuditEnColumn.TRYOUTLENGTH].Caption="试用期";
					dv.Table.Columns[RecruitAuditEnColumn.TRYOUTSALARY].Caption="试用期薪资";
					dv.Table.Columns[RecruitAuditEnColumn.SALARY].Caption="正式薪资";
					dv.Table.Columns[RecruitAuditEnColumn.STARTDATE].Caption="预计报到日期";
					dv.Table.Columns[RecruitAuditEnColumn.DORMITORY].Caption="住宿";
					dv.Table.Columns[RecruitAuditEnColumn.OTHERS].Caption="其它";
					dv.Table.Columns[RecruitAuditEnColumn.STATUS].Caption="当前状态";
					dv.Table.Columns[RecruitAuditEnColumn.DESCRIPTION].Caption="备注";
					dv.Table.Columns[RecruitAuditEnColumn.INTERVIEWMAN].Caption="面试人签名";
					dv.Table.Columns[RecruitAuditEnColumn.TESTMAN].Caption="笔试人签名";
					dv.Table.Columns[RecruitAuditEnColumn.MAINMAN].Caption="主考人签名";
				}
			}
			catch (Exception ex)
			{
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		/// <summary>
		/// 检索
		/// </summary>
		public virtual bool Retrieve()
		{
			// Looks up the row for the current RECRUITAUDITID and overwrites all 18 properties
			// from it. objs indexes 0 to 17 follow the SELECT list order. With no matching row it
			// returns false and leaves the properties as they were.
			bool bResult=false;
			try
			{
				string strSql="SELECT recruitauditid,recruitid,deptid,positionname,interview,testing,evaluation,tryoutlength,tryoutsalary,salary,startdate,dormitory,others,status,description,interviewman,testman,mainman FROM t_recruitaudit WHERE recruitauditid='"+StringConvert.ToSqlString(RECRUITAUDITID)+"'";
				object[] objs=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objs!=null)
				{
					RECRUITAUDITID=objs[0].ToString();
					RECRUITID=objs[1].ToString();
					DEPTID=objs[2].ToString();
					POSITIONNAME=objs[3].ToString();
					INTERVIEW=objs[4].ToString();
					TESTING=objs[5].ToString();
					EVALUATION=objs[6].ToString();
					TRYOUTLENGTH=objs[7].ToString();
					TRYOUTSALARY=objs[8].ToString();
					SALARY=objs[9].ToString();
					STARTDATE=objs[10].ToString();
					DORMITORY=objs[11].ToString();
					OTHERS=objs[12].ToString();
					STATUS=objs[13].ToString();
					DESCRIPTION=objs[14].ToString();
					INTERVIEWMAN=objs[15].ToString();
					TESTMAN=objs[16].ToString();
					MAINMAN=objs[17].ToString();
					bResult=true;
				}				
			}
			catch(Exception ex)
			{
				ProcessException("检索单条记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// 根据条件统计记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			// Returns -1 when the query yields no row or fails, which sets errors apart from a
			// real count of zero.
			try
			{
				string strSql="SELECT COUNT(*) FROM t_recruitaudit";
				if (strWhere!=null && strWhere.Length!=0)
					strSql+=" WHERE "+strWhere;
				object[] objs=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (objs!=null)
				{
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return -1;
		}
		/// <summary>
		/// 删除
		/// </summary>
		public virtual bool Delete()
		{
			bool bResult=false;
			// A null or empty key returns false without touching the database; otherwise true
			// means the DELETE ran, whether or not a row matched.
			if (RECRUITAUDITID!=null && RECRUITAUDITID.Length!=0)
			{
				try
				{
					string strSql="DELETE FROM t_recruitaudit WHERE recruitauditid='"+StringConvert.ToSqlString(RECRUITAUDITID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bResult=true;
				}
				catch(Exception ex)
				{
					ProcessException("删除记录失败",ex.Message);
				}
			}
			return bResult;
		}
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult=false;
			try
			{
				// With a null or empty strWhere this deletes every row in t_recruitaudit.
				string strSql="DELETE FROM t_recruitaudit";
				if (strWhere!=null && strWhere.Length!=0)
					strSql+=" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult=true;
			}
			catch (Exception ex)
			{
				ProcessException("根据条件删除记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// 更新
		/// </summary>
		public virtual bool Update()
		{
			bool bResult=false;
			// A null or whitespace key turns the call into Insert, which assigns a fresh key.
			// Otherwise a null property is left out of SET and its stored value is kept, while an
			// empty string is written as ''.
			if (RECRUITAUDITID!=null && RECRUITAUDITID.Trim().Length!=0)
			{
				string strSql="UPDATE t_recruitaudit SET ";
				// Always true here; writing the key onto itself gives SET a first item, so every
				// later column can start with a comma.
				if (RECRUITAUDITID!=null && RECRUITAUDITID.Trim().Length!=0)
				{
					strSql+="recruitauditid='"+StringConvert.ToSqlString(RECRUITAUDITID)+"'";
				}
				if (RECRUITID!=null)
				{
					strSql+=",";
					strSql+="recruitid='"+StringConvert.ToSqlString(RECRUITID)+"'";
				}
				if (DEPTID!=null)
				{
					strSql+=",";
					strSql+="deptid='"+StringConvert.ToSqlString(DEPTID)+"'";
				}
				if (POSITIONNAME!=null)
				{
					strSql+=",";
					strSql+="positionname='"+StringConvert.ToSqlString(POSITIONNAME)+"'";
				}
				if (INTERVIEW!=null)
				{
					strSql+=",";
					strSql+="interview='"+StringConvert.ToSqlString(INTERVIEW)+"'";
				}
				if (TESTING!=null)
				{
					strSql+=",";
					strSql+="testing='"+StringConvert.ToSqlString(TESTING)+"'";
				}
				if (EVALUATION!=null)
				{
					strSql+=",";
					strSql+="evaluation='"+StringConvert.ToSqlString(EVALUATION)+"'";
				}
				// For this column and the two salary columns, blank text is skipped as well as
				// null, so Update cannot clear them.
				if (TRYOUTLENGTH!=null && TRYOUTLENGTH.Trim().Length!=0)
				{
					strSql+=",";
					strSql+="tryoutlength='"+StringConvert.ToSqlString(TRYOUTLENGTH)+"'";
				}
				if (TRYOUTSALARY!=null && TRYOUTSALARY.Trim().Length!=0)
				{
					strSql+=",";
					strSql+="tryoutsalary='"+StringConvert.ToSqlString(TRYOUTSALARY)+"'";
				}
				if (SALARY!=null && SALARY.Trim().Length!=0)
				{
					strSql+=",";
					strSql+="salary='"+StringConvert.ToSqlString(SALARY)+"'";
				}
				if (STARTDATE!=null)
				{
					strSql+=",";
					strSql+="startdate='"+StringConvert.ToSqlString(STARTDATE)+"'";
				}
				if (DORMITORY!=null)
				{
					strSql+=",";
					strSql+="dormitory='"+StringConvert.ToSqlString(DORMITORY)+"'";
				}
				if (OTHERS!=null)
				{
					strSql+=",";
					strSql+="others='"+StringConvert.ToSqlString(OTHERS)+"'";
				}
				if (STATUS!=null)
				{
					strSql+=",";
					strSql+="status='"+StringConvert.ToSqlString(STATUS)+"'";
				}
				if (DESCRIPTION!=null)
				{
					strSql+=",";
					strSql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if (INTERVIEWMAN!=null)
				{
					strSql+=",";
					strSql+="interviewman='"+StringConvert.ToSqlString(INTERVIEWMAN)+"'";
				}
				if (TESTMAN!=null)
				{
					strSql+=",";
					strSql+="testman='"+StringConvert.ToSqlString(TESTMAN)+"'";
				}
				if (MAINMAN!=null)
				{
					strSql+=",";
					strSql+="mainman='"+StringConvert.ToSqlString(MAINMAN)+"'";
				}
				// Example: with only RECRUITAUDITID = "7" and STATUS = "1" set, the statement is
				// UPDATE t_recruitaudit SET recruitauditid='7',status='1' WHERE
				// recruitauditid='7'.
				strSql+=" WHERE recruitauditid='"+StringConvert.ToSqlString(RECRUITAUDITID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bResult=true;
				}
				catch(Exception ex)
				{
					ProcessException("更新记录失败",ex.Message);
				}
			}
			else
			{
				bResult=Insert();
			}
			return bResult;
		}
		/// <summary>
		/// 更新多条记录
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			// Runs three passes inside one transaction: modified rows are updated, added rows
			// inserted and deleted rows removed. Any exception rolls back all three and is
			// reported, and the filter is reset at the end either way.
			bool bResult=false;
			try
			{
				// View columns not named in RecruitAuditEnColumn.Columns are ignored. The view
				// must still contain recruitauditid, because the passes read it directly.
				ArrayList arrColumn=new ArrayList();
				for (int i=0;i<RecruitAuditEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecruitAuditEnColumn.Columns[i]]!=null)
					{
						arrColumn.Add(RecruitAuditEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Shows the current values of edited rows; an edited row whose key is blank is
				// skipped.
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				for (int j=0;j<dv.Count;j++)
				{
					if (dv[j][RecruitAuditEnColumn.RECRUITAUDITID].ToString().Trim().Length!=0)
					{
						string strSql="UPDATE t_recruitaudit SET ";
						for (int i=0;i<arrColumn.Count;i++)
						{
							if (i>0)
							{
								strSql+=",";
							}
							// Example: a value of "  " is written as null, and " abc " is written
							// as 'abc', because the value is trimmed here.
							if (dv[j][arrColumn[i].ToString()].ToString().Trim().Length==0)
							{
								strSql+=arrColumn[i]+"=null";
							}
							else
							{
								strSql+=arrColumn[i]+"='"+StringConvert.ToSqlString(dv[j][arrColumn[i].ToString()].ToString().Trim())+"'";
							}
						}
						// Matches on the key value as it currently stands in the row.
						strSql+=" WHERE recruitauditid='"+StringConvert.ToSqlString(dv[j][RecruitAuditEnColumn.RECRUITAUDITID].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				// Added rows; here a value is tested for blankness after trimming but written
				// untrimmed.
				dv.RowStateFilter=DataViewRowState.Added;
				for (int j=0;j<dv.Count;j++)
				{
					string strSql="INSERT INTO t_recruitaudit (";
					for (int i=0;i<arrColumn.Count;i++)
					{
						if (i>0)
						{
							strSql+=",";
						}
						strSql+=arrColumn[i];
					}
					strSql+=") VALUES (";
					// A blank key gets a NewID value written into the row before its values are
					// read, so the same key goes into the INSERT and stays in the view.
					if (dv[j][RecruitAuditEnColumn.RECRUITAUDITID].ToString().Length==0)
					dv[j][RecruitAuditEnColumn.RECRUITAUDITID]=NewID;
					for (int i=0;i<arrColumn.Count;i++)
					{
						if (i>0)
						{
							strSql+=",";
						}
						if (dv[j][arrColumn[i].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[j][arrColumn[i].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				// A deleted row shown through this filter exposes its original values, so the key
				// is still readable.
				dv.RowStateFilter=DataViewRowState.Deleted;
				for (int j=0;j<dv.Count;j++)
				{
					IDValue=dv[j][RecruitAuditEnColumn.RECRUITAUDITID].ToString();
					// Delete reports its own failure and returns false; throwing here also rolls
					// the transaction back and reports a second time.
					if(!Delete()) throw new Exception("删除记录失败");
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bResult=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",ex.Message);
			}
			// Restores the default view of current rows for the caller.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return bResult;
		}
		/// <summary>
		/// 插入
		/// </summary>
		public virtual bool Insert()
		{
			bool bResult=false;
			// Any key the caller put in RECRUITAUDITID is replaced; to choose the key, assign
			// NewID before calling.
			RECRUITAUDITID=NewID;
			string strSql="INSERT INTO t_recruitaudit(";
			string strSqlValues=") VALUES (";
			if (RECRUITAUDITID!=null && RECRUITAUDITID.Trim().Length!=0)
			{
				strSql+="recruitauditid";
				strSqlValues+="'"+StringConvert.ToSqlString(RECRUITAUDITID)+"'";
			}
			// The key is the first column, so each following column starts with a comma; a null
			// property is left out and the database decides that column's value.
			if (RECRUITID!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="recruitid";
				strSqlValues+="'"+StringConvert.ToSqlString(RECRUITID)+"'";
			}
			if (DEPTID!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="deptid";
				strSqlValues+="'"+StringConvert.ToSqlString(DEPTID)+"'";
			}
			if (POSITIONNAME!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="positionname";
				strSqlValues+="'"+StringConvert.ToSqlString(POSITIONNAME)+"'";
			}
			if (INTERVIEW!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="interview";
				strSqlValues+="'"+StringConvert.ToSqlString(INTERVIEW)+"'";
			}
			if (TESTING!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="testing";
				strSqlValues+="'"+StringConvert.ToSqlString(TESTING)+"'";
			}
			if (EVALUATION!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="evaluation";
				strSqlValues+="'"+StringConvert.ToSqlString(EVALUATION)+"'";
			}
			if (TRYOUTLENGTH!=null && TRYOUTLENGTH.Trim().Length!=0)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="tryoutlength";
				strSqlValues+="'"+StringConvert.ToSqlString(TRYOUTLENGTH)+"'";
			}
			if (TRYOUTSALARY!=null && TRYOUTSALARY.Trim().Length!=0)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="tryoutsalary";
				strSqlValues+="'"+StringConvert.ToSqlString(TRYOUTSALARY)+"'";
			}
			if (SALARY!=null && SALARY.Trim().Length!=0)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="salary";
				strSqlValues+="'"+StringConvert.ToSqlString(SALARY)+"'";
			}
			if (STARTDATE!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="startdate";
				strSqlValues+="'"+StringConvert.ToSqlString(STARTDATE)+"'";
			}
			if (DORMITORY!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="dormitory";
				strSqlValues+="'"+StringConvert.ToSqlString(DORMITORY)+"'";
			}
			if (OTHERS!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="others";
				strSqlValues+="'"+StringConvert.ToSqlString(OTHERS)+"'";
			}
			if (STATUS!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="status";
				strSqlValues+="'"+StringConvert.ToSqlString(STATUS)+"'";
			}
			if (DESCRIPTION!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="description";
				strSqlValues+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if (INTERVIEWMAN!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="interviewman";
				strSqlValues+="'"+StringConvert.ToSqlString(INTERVIEWMAN)+"'";
			}
			if (TESTMAN!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="testman";
				strSqlValues+="'"+StringConvert.ToSqlString(TESTMAN)+"'";
			}
			if (MAINMAN!=null)
			{
				strSql+=",";
				strSqlValues+=",";
				strSql+="mainman";
				strSqlValues+="'"+StringConvert.ToSqlString(MAINMAN)+"'";
			}
			// Joins the column list and the value list into one INSERT statement.
			strSql+=strSqlValues+")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bResult=true;
			}
			catch(Exception ex)
			{
				ProcessException("插入记录失败",ex.Message);
			}
			return bResult;
		}
		/// <summary>
		/// 插入多条记录
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			// Inserts every row the view currently shows, whatever its row state, in one
			// transaction, and rolls all of them back if any insert fails. Unlike UpdateRows, it
			// leaves the view's RowStateFilter as it was.
			bool bResult=false;
			try
			{
				ArrayList arrColumn=new ArrayList();
				for (int i=0;i<RecruitAuditEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[RecruitAuditEnColumn.Columns[i]]!=null)
					{
						arrColumn.Add(RecruitAuditEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int j=0;j<dv.Count;j++)
				{
					string strSql="INSERT INTO t_recruitaudit (";
					for (int i=0;i<arrColumn.Count;i++)
					{
						if (i>0)
						{
							strSql+=",";
						}
						strSql+=arrColumn[i];
					}
					strSql+=") VALUES (";
					// A database null converts to an empty string, so the length test also catches
					// missing keys.
					if (dv[j][RecruitAuditEnColumn.RECRUITAUDITID]==null || dv[j][RecruitAuditEnColumn.RECRUITAUDITID].ToString().Length==0)
					dv[j][RecruitAuditEnColumn.RECRUITAUDITID]=NewID;
					for (int i=0;i<arrColumn.Count;i++)
					{
						if (i>0)
						{
							strSql+=",";
						}
						// Blank after trimming becomes SQL null; any other value is quoted without
						// trimming.
						if (dv[j][arrColumn[i].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[j][arrColumn[i].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bResult=true;
			}
			catch (Exception ex)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",ex.Message);
			}
			return bResult;
		}
	}
}
