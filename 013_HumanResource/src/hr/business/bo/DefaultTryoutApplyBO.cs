/*
 * Maps rows of table t_tryoutapply to and from one in-memory record held as strings, and writes
 * whole DataViews of rows back to the table. Retrieve, Update, Insert and Delete build SQL text
 * from the property values, quoting each value through StringConvert.ToSqlString, and run it on
 * the connection from DBAccessFactory.GetDBAccess(null). Update hands off to Insert when the key
 * is empty, and Insert takes its key from NewID. UpdateRows and InsertRows run all their
 * statements inside one transaction, and UpdateRows reuses Delete by setting IDValue for each
 * removed row. Every catch block routes the error through ProcessException to the log, so callers
 * see only a false, -1 or null result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using rennenex.util;
using rennenex.db;
using rennenex.business;
using hr.business.bi;
using rennenex.business.common;


namespace hr.business.bo
{
	/// <summary>
	/// 与数据库相关的操作。
	/// 对应表t_tryoutapply的数据库业务对象类。
	/// </summary>
	public class DefaultTryoutApplyBO: DefaultTryoutApplyBI
	{
		/// <summary>
		/// Record key shared by TRYOUTAPPLYID and IDValue; Retrieve, Update and Delete all use it
		/// in their WHERE clause.
		/// </summary>
		private string tryoutapplyid;
		private string emprecruitid;
		private string deptpositionid;
		/// <summary>
		/// Salary values are kept as strings; Update and Insert skip them when they are blank or
		/// whitespace, while most other columns are written whenever they are non-null, even as an
		/// empty string.
		/// </summary>
		private string basesalary;
		private string basesalaryfactor;
		private string positionpay;
		private string positionpayfactor;
		private string startdate;
		private string enddate;
		private string status;
		private string description;
		private string isneedbed;
		/// <summary>
		/// Preset key that NewID hands out once and then clears; after that, NewID asks the
		/// database for a key.
		/// </summary>
		private string newid;
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese=true;
		public event BusinessErrorEventHandler FireBusinessError;

		public DefaultTryoutApplyBO()
		{
			// Subscribing here gives the event a handler before ProcessException raises it;
			// raising an event with no subscribers would throw a NullReferenceException.
			FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Every catch block in this class reports through here, passing the operation text and the
		/// exception message.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}
	
		/// <summary>
		/// Only the error message is logged; the operation text carried in e is not written.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 试用申请编号
		/// </summary>
		public string TRYOUTAPPLYID
		{
			get
			{
				return this.tryoutapplyid;
			}
			set 
			{
				this.tryoutapplyid=value;
			}
		}

		/// <summary>
		/// 简历编号
		/// </summary>
		public string EMPRECRUITID
		{
			get
			{
				return this.emprecruitid;
			}
			set 
			{
				this.emprecruitid=value;
			}
		}

		/// <summary>
		/// 部门职务编号
		/// </summary>
		public string DEPTPOSITIONID
		{
			get
			{
				return this.deptpositionid;
			}
			set 
			{
				this.deptpositionid=value;
			}
		}

		/// <summary>
		/// 基本工资
		/// </summary>
		public string BASESALARY
		{
			get
			{
				return this.basesalary;
			}
			set 
			{
				this.basesalary=value;
			}
		}

		/// <summary>
		/// 效益系数
		/// </summary>
		public string BASESALARYFACTOR
		{
			get
			{
				return this.basesalaryfactor;
			}
			set 
			{
				this.basesalaryfactor=value;
			}
		}

		/// <summary>
		/// 岗位工资
		/// </summary>
		public string POSITIONPAY
		{
			get
			{
				return this.positionpay;
			}
			set 
			{
				this.positionpay=value;
			}
		}

		/// <summary>
		/// 职务工资系数
		/// </summary>
		public string POSITIONPAYFACTOR
		{
			get
			{
				return this.positionpayfactor;
			}
			set 
			{
				this.positionpayfactor=value;
			}
		}

		/// <summary>
		/// 开始日期
		/// </summary>
		public string STARTDATE
		{
			get
			{
				return this.startdate;
			}
			set 
			{
				this.startdate=value;
			}
		}

		/// <summary>
		/// 结束日期
		/// </summary>
		public string ENDDATE
		{
			get
			{
				return this.enddate;
			}
			set 
			{
				this.enddate=value;
			}
		}

		/// <summary>
		/// 状态
		/// </summary>
		public string STATUS
		{
			get
			{
				return this.status;
			}
			set 
			{
				this.status=value;
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string DESCRIPTION
		{
			get
			{
				return this.description;
			}
			set 
			{
				this.description=value;
			}
		}

		/// <summary>
		/// 是否住宿
		/// </summary>
		public string ISNEEDBED
		{
			get
			{
				return this.isneedbed;
			}
			set 
			{
				this.isneedbed=value;
			}
		}

		/// <summary>
		/// 是否显示中文字段名
		/// </summary>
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
		/// A second name for the same key field as TRYOUTAPPLYID; UpdateRows sets it before calling
		/// Delete so Delete targets that row.
		/// </summary>
		public string IDValue
		{
			get
			{
				return tryoutapplyid;
			}
			set
			{
				tryoutapplyid=value;
			}
		}


		public virtual string NewID
		{
			get
			{
				// With no preset key, each read makes a new GetNewId call for the table. Reading
				// the property twice therefore asks the database twice.
				if (newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_tryoutapply");
				else
				{
					string newidstr=newid;
					// Clearing the field before returning makes a preset key single-use. For
					// example, after NewID="K1" the first read returns "K1" and the second read
					// asks the database.
					newid=null;
					return newidstr;
				}
			}
			set
			{
				newid=value;
			}
		}

	
	
		/// <summary> 
		/// 根据条件检索记录集。
		/// </summary> 
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so a null result means failure.
			DataView dtView=null;
			try
			{
				string strSql="SELECT tryoutapplyid,emprecruitid,deptpositionid,basesalary,basesalaryfactor,"+
					"positionpay,positionpayfactor,startdate,enddate,status,description,isneedbed FROM t_tryoutapply";
				// strWhere is appended as given, without quoting, so it must already be valid
				// condition text. A null or empty strWhere selects every row.
				if(strWhere!=null && strWhere.Length>0)
				{
					strSql=strSql+" WHERE "+strWhere;
				}
				dtView=DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"t_tryoutapply");
			    // Only Caption changes; the column names stay English, and UpdateRows and
			    // InsertRows match on those names.
			    if (IsShowChineseColumnName)
			    {
			    dtView.Table.Columns["tryoutapplyid"].Caption="试用申请编号";
			    dtView.Table.Columns["emprecruitid"].Caption="简历编号";
			    dtView.Table.Columns["deptpositionid"].Caption="部门职务编号";
			    dtView.Table.Columns["basesalary"].Caption="基本工资";
			    dtView.Table.Columns["basesalaryfactor"].Caption="效益系数";
			    dtView.Table.Columns["positionpay"].Caption="岗位工资";
			    dtView.Table.Columns["positionpayfactor"].Caption="职务工资系数";
			    dtView.Table.Columns["startdate"].Caption="开始日期";
			    dtView.Table.Columns["enddate"].Caption="结束日期";
			    dtView.Table.Columns["status"].Caption="状态";
			    dtView.Table.Columns["description"].Caption="备注";
			    dtView.Table.Columns["isneedbed"].Caption="是否住宿";
			    }
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return dtView;
			
		}

		/// <summary> 
		/// 根据记录集写入有关信息到对象中。
		/// </summary> 
		public virtual bool Retrieve()
		{
			bool b=false;
			try
			{
				string strWhere=" WHERE tryoutapplyid='"+StringConvert.ToSqlString(TRYOUTAPPLYID)+"'";
				string strSql="SELECT tryoutapplyid,emprecruitid,deptpositionid,basesalary,basesalaryfactor,"+
					"positionpay,positionpayfactor,startdate,enddate,status,description,isneedbed FROM t_tryoutapply"+strWhere;
	
				// QueryOneRecord returns the fields in SELECT order, so indices 0 to 11 below
				// follow the column list above. A null result leaves every property unchanged and
				// returns false.
				object[] oRecordFields= DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(oRecordFields!=null)
				{
					// Each value goes through ToString; if the data layer returns DBNull for a
					// NULL column, the property becomes an empty string, and a later Update writes
					// that back for columns that are checked only for null.
					TRYOUTAPPLYID=oRecordFields[0].ToString();
					EMPRECRUITID=oRecordFields[1].ToString();
					DEPTPOSITIONID=oRecordFields[2].ToString();
					BASESALARY=oRecordFields[3].ToString();
					BASESALARYFACTOR=oRecordFields[4].ToString();
					POSITIONPAY=oRecordFields[5].ToString();
					POSITIONPAYFACTOR=oRecordFields[6].ToString();
					STARTDATE=oRecordFields[7].ToString();
					ENDDATE=oRecordFields[8].ToString();
					STATUS=oRecordFields[9].ToString();
					DESCRIPTION=oRecordFields[10].ToString();
					ISNEEDBED=oRecordFields[11].ToString();
					b=true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return b;
		}

		/// <summary> 
		/// Gets record count by specific condition.
		/// </summary> 
		public virtual int GetCountByCondition(string strWhere)
		{			
			// -1 signals either no result or an exception, which keeps it distinct from a real
			// count of 0.
			try
			{
				string strSql="SELECT COUNT(*) FROM t_tryoutapply";
				if(strWhere!=null && strWhere.Length>0)
					strSql=strSql+" WHERE "+strWhere;
				object[] oRecordFields= DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(oRecordFields!=null)
				{
					// The count is converted via its string form; for example, "5" becomes 5.
					return Convert.ToInt32(oRecordFields[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return -1;
		}

		/// <summary> 
		/// 删除当前记录。
		/// </summary> 
		public virtual bool Delete()
		{
			bool b=false;
			// With a null or empty key, nothing runs and the result is false. A true result means
			// the statement executed, even if no row matched.
			if(TRYOUTAPPLYID!=null && TRYOUTAPPLYID.Length>0)
			{
				try
				{
					string strSql="DELETE FROM t_tryoutapply WHERE tryoutapplyid='"+StringConvert.ToSqlString(TRYOUTAPPLYID)+"'";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					b=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return b;
		}

		/// <summary> 
		/// Delete by condition a group records to corresponding tables. It'll delete corresponding table rows too.
		/// </summary> 
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool b=false;
			try
			{
				// A null or empty strWhere leaves the statement without a WHERE clause, so every
				// row of the table is deleted.
				string strSql="DELETE FROM t_tryoutapply";
				if(strWhere!=null && strWhere.Length>0)
					strSql=strSql+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				b=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return b;
		}

		/// <summary> 
		/// 更新记录到数据库中，编号为空时插入。
		/// </summary> 
		public virtual bool Update()
		{
			bool b=false;
			// A whitespace-only key counts as empty here, so that case falls through to Insert and
			// gets a new key.
			if(TRYOUTAPPLYID!=null && TRYOUTAPPLYID.Trim().Length>0)
			{
				string strSql="UPDATE t_tryoutapply SET ";
				if(TRYOUTAPPLYID!=null && TRYOUTAPPLYID.Trim().Length>0)
				{
					// The key column is always first in the SET list, so each later column can
					// safely start with a comma.
					strSql+="tryoutapplyid='"+StringConvert.ToSqlString(TRYOUTAPPLYID)+"'";
				}
				if(EMPRECRUITID!=null)
				{
					strSql+=",";
					strSql+="emprecruitid='"+StringConvert.ToSqlString(EMPRECRUITID)+"'";
				}
				if(DEPTPOSITIONID!=null)
				{
					strSql+=",";
					strSql+="deptpositionid='"+StringConvert.ToSqlString(DEPTPOSITIONID)+"'";
				}
				// A blank salary or factor is left out, so the stored value stays unchanged;
				// columns checked only for null are set to '' when empty.
				if(BASESALARY!=null && BASESALARY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="basesalary='"+StringConvert.ToSqlString(BASESALARY)+"'";
				}
				if(BASESALARYFACTOR!=null && BASESALARYFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="basesalaryfactor='"+StringConvert.ToSqlString(BASESALARYFACTOR)+"'";
				}
				if(POSITIONPAY!=null && POSITIONPAY.Trim().Length>0)
				{
					strSql+=",";
					strSql+="positionpay='"+StringConvert.ToSqlString(POSITIONPAY)+"'";
				}
				if(POSITIONPAYFACTOR!=null && POSITIONPAYFACTOR.Trim().Length>0)
				{
					strSql+=",";
					strSql+="positionpayfactor='"+StringConvert.ToSqlString(POSITIONPAYFACTOR)+"'";
				}
				if(STARTDATE!=null)
				{
					strSql+=",";
					strSql+="startdate='"+StringConvert.ToSqlString(STARTDATE)+"'";
				}
				if(ENDDATE!=null)
				{
					strSql+=",";
					strSql+="enddate='"+StringConvert.ToSqlString(ENDDATE)+"'";
				}
				if(STATUS!=null)
				{
					strSql+=",";
					strSql+="status='"+StringConvert.ToSqlString(STATUS)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSql+=",";
					strSql+="description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				if(ISNEEDBED!=null)
				{
					strSql+=",";
					strSql+="isneedbed='"+StringConvert.ToSqlString(ISNEEDBED)+"'";
				}
				// The WHERE clause uses the same key that SET assigns, so the key value itself
				// never changes.
				strSql+=" WHERE tryoutapplyid='"+StringConvert.ToSqlString(TRYOUTAPPLYID)+"'";
				try
				{
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					b=true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else
			{
				b=Insert();
			}
			return b;
		}

		/// <summary> 
		/// 更新多条记录到数据库中。
		/// </summary> 
		public virtual bool UpdateRows(DataView dv)
		{
			bool b=false;
			try
			{
				// Collects the names from TryoutApplyEnColumn.Columns that exist in the view's
				// table, keeping their order; the generated statements touch only these columns.
				ArrayList olFieldlist=new ArrayList();
				for(int i=0;i<TryoutApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[TryoutApplyEnColumn.Columns[i]]!=null)
					{
						olFieldlist.Add(TryoutApplyEnColumn.Columns[i]);
					}				
				}
				// From here on, any exception reaches the catch block, which ends the transaction
				// with false so that earlier statements in this call are not committed.
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				//Update the rows which has been modified
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
                    // Edited rows with a blank key are skipped; they are neither updated nor
                    // inserted.
                    if (dv[i]["tryoutapplyid"].ToString().Trim().Length>0)
                    {
						strSql="UPDATE t_tryoutapply SET ";
						for(int j=0;j<olFieldlist.Count;j++)
						{
							if(j>0)
							{
								strSql+=",";
							}
							// A blank or whitespace value becomes SQL null; other values are
							// trimmed before quoting. For example, " 3000 " is written as '3000'.
							if(dv[i][olFieldlist[j].ToString()].ToString().Trim().Length==0)
							{
								strSql+=olFieldlist[j]+"=null";
							}
							else
							{
								strSql+=olFieldlist[j]+"='"+StringConvert.ToSqlString(dv[i][olFieldlist[j].ToString()].ToString().Trim())+"'";
							}
						}
                        // Uses the current key value, so if the key cell itself was edited, the
                        // UPDATE targets the new key.
                        strSql=strSql+" WHERE tryoutapplyid='"+StringConvert.ToSqlString(dv[i]["tryoutapplyid"].ToString())+"'";
						DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    }
				}
				//Insert the rows which has been inserted
				dv.RowStateFilter=DataViewRowState.Added;
				for (int i=0;i<dv.Count;i++)
				{
					strSql="INSERT INTO t_tryoutapply (";
					for (int j=0;j<olFieldlist.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						strSql+=olFieldlist[j];
					}
					strSql+=") VALUES (";
                    // An empty key gets NewID before the VALUES list is built, so the generated
                    // key is stored in the row and written by the INSERT.
                    if (dv[i]["tryoutapplyid"].ToString().Length==0)
                        dv[i]["tryoutapplyid"]=NewID;
					for (int j=0;j<olFieldlist.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						if(dv[i][olFieldlist[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							// Unlike the update path, the value is quoted untrimmed; only the
							// blank test uses Trim.
							strSql+="'"+StringConvert.ToSqlString(dv[i][olFieldlist[j].ToString()].ToString()) + "'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				//Delete the rows which has been deleted
				dv.RowStateFilter=DataViewRowState.Deleted;
				for(int i=0;i<dv.Count;i++)
				{
                    IDValue=dv[i]["tryoutapplyid"].ToString();
					// Delete returns false without running SQL when the key is empty, and that
					// case is tolerated. A non-empty key that fails to delete aborts the whole
					// batch; Delete has already logged its own error by then.
					if(!Delete() && IDValue.Length>0)
						throw new Exception("删除记录失败");
				}
				// Commits first and then clears the row states. If the commit or any statement
				// fails, AcceptChanges is not reached, so the changes stay pending and the call
				// can be retried.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				dv.Table.AcceptChanges();
				b=true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// Restores the default filter whether or not the save succeeded, so the caller sees
			// all current rows again.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return b;
		}

		/// <summary>
		/// 插入
		/// </summary>>
		public virtual bool Insert()
		{
			bool b=false;
			// Any key set beforehand is replaced; a caller can choose the key only by presetting
			// it through the NewID setter.
			TRYOUTAPPLYID=NewID;
			string strSql="INSERT INTO t_tryoutapply(";
			string strValues=") VALUES (";
			// The key column leads the column list, so each later column can start with a comma.
			if(TRYOUTAPPLYID!=null && TRYOUTAPPLYID.Trim().Length>0)
			{
				strSql+="tryoutapplyid";
				strValues+="'"+StringConvert.ToSqlString(TRYOUTAPPLYID)+"'";
			}
			if(EMPRECRUITID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="emprecruitid";
				strValues+="'"+StringConvert.ToSqlString(EMPRECRUITID)+"'";
			}
			if(DEPTPOSITIONID!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="deptpositionid";
				strValues+="'"+StringConvert.ToSqlString(DEPTPOSITIONID)+"'";
			}
			if(BASESALARY!=null && BASESALARY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="basesalary";
				strValues+="'"+StringConvert.ToSqlString(BASESALARY)+"'";
			}
			if(BASESALARYFACTOR!=null && BASESALARYFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="basesalaryfactor";
				strValues+="'"+StringConvert.ToSqlString(BASESALARYFACTOR)+"'";
			}
			if(POSITIONPAY!=null && POSITIONPAY.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="positionpay";
				strValues+="'"+StringConvert.ToSqlString(POSITIONPAY)+"'";
			}
			if(POSITIONPAYFACTOR!=null && POSITIONPAYFACTOR.Trim().Length>0)
			{
				strSql+=",";
				strValues+=",";
				strSql+="positionpayfactor";
				strValues+="'"+StringConvert.ToSqlString(POSITIONPAYFACTOR)+"'";
			}
			if(STARTDATE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="startdate";
				strValues+="'"+StringConvert.ToSqlString(STARTDATE)+"'";
			}
			if(ENDDATE!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="enddate";
				strValues+="'"+StringConvert.ToSqlString(ENDDATE)+"'";
			}
			if(STATUS!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="status";
				strValues+="'"+StringConvert.ToSqlString(STATUS)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="description";
				strValues+="'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			if(ISNEEDBED!=null)
			{
				strSql+=",";
				strValues+=",";
				strSql+="isneedbed";
				strValues+="'"+StringConvert.ToSqlString(ISNEEDBED)+"'";
			}
			// Joins the two lists into one statement; for example, "INSERT INTO
			// t_tryoutapply(tryoutapplyid,status) VALUES ('K','1')".
			strSql+=strValues+")";
			try
			{
				DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				b=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return b;
		}

		/// <summary> 
		/// Insert a group records to corresponding tables.
		/// </summary> 
		public virtual bool InsertRows(DataView dv)
		{
			bool b=false;
			try
			{
				ArrayList olFieldlist=new ArrayList();
				for(int i=0;i<TryoutApplyEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[TryoutApplyEnColumn.Columns[i]]!=null)
					{
						olFieldlist.Add(TryoutApplyEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess(null).BeginTransaction();
				// Inserts every row visible under the view's current RowStateFilter, whatever each
				// row's state.
				for (int i=0;i<dv.Count;i++)
				{
					string strSql="INSERT INTO t_tryoutapply (";
					for (int j=0;j<olFieldlist.Count;j++)
					{
						if (j>0)
						{
						    strSql+=",";
						}

						strSql+=olFieldlist[j];
					}
					strSql+=") VALUES (";
					// A null or empty key gets a generated one, which is also stored back into the
					// row.
					if (dv[i]["tryoutapplyid"]==null || dv[i]["tryoutapplyid"].ToString().Length==0)
						dv[i]["tryoutapplyid"]=NewID;

					for (int j=0;j<olFieldlist.Count;j++)
					{
						if (j>0)
						{
							strSql+=",";
						}
						if(dv[i][olFieldlist[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
							strSql+="'"+StringConvert.ToSqlString(dv[i][olFieldlist[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				}
				// AcceptChanges runs only after a successful commit, so the row states record that
				// the rows are saved.
				DBAccessFactory.GetDBAccess(null).EndTransaction(true);
				dv.Table.AcceptChanges();
				b=true;
			}
			catch (Exception e)
			{
				// Ends the transaction with false; unlike UpdateRows, this method leaves the
				// view's RowStateFilter as it was.
				DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return b;
		}
	}
}
