/*
 * Maps work-experience records to their table. String properties mirror the columns, and Retrieve,
 * Delete, Update and Insert build SQL from them, keyed by the record id. QueryByCondition,
 * GetCountByCondition and DeleteByCondition take a raw where clause, while UpdateRows and
 * InsertRows write a DataView's rows inside one transaction. Every database call goes through
 * DBAccessFactory.GetDBAccess(). Errors are caught and passed to ProcessException, which raises
 * FireBusinessError, and the constructor's handler logs them. Callers therefore get false, -1 or
 * null instead of an exception.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;
	
	using rennenex.db;
	using rennenex.util;
	using rennenex.business;
	using rennenex.business.bo;
	using rennenex.business.common;
	using humanresource.business.bi;

	public class DefaultWorkExperienceBO : DefaultWorkExperienceBI
	{
		private string workexperienceid;
		private string employeeid;
		private string startdate;
		private string enddate;
		private string position;
		private string company;
		private string reason;
		private string description;

		/// <summary>
		/// One-shot override for the next id: a value set through NewID is handed out once by the
		/// getter and then cleared.
		/// </summary>
		private string newid; // 当没有设置NewID时，使用系统的机制产生NewID。

		public event BusinessErrorEventHandler FireBusinessError;
		
		public DefaultWorkExperienceBO() 
		{
			// Registered in the constructor, so every raised business error is logged before any
			// handler added later runs.
			this.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		protected void ProcessException(string strOperateInfo,  string strErrMsg)
		{
			// BusinessErrorEventArgs takes the message first and the operation text second, the
			// reverse of this method's parameters.
			FireBusinessError(this,  new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}

		#region Properties

		public string WORKEXPERIENCEID
		{
			get{return workexperienceid;}
			set{workexperienceid=value;}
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

		public string POSITION
		{
			get{return position;}
			set{position=value;}
		}

		public string COMPANY
		{
			get{return company;}
			set{company=value;}
		}

		public string REASON
		{
			get{return reason;}
			set{reason=value;}
		}

		public string DESCRIPTION
		{
			get{return description;}
			set{description=value;}
		}

		private bool bChinese = true; // 是否显示中文的列名。默认为显示中文
		public bool IsShowChineseColumnName
		{
			get{return bChinese;}
			set{bChinese = value;}
		}

		/// <summary>
		/// Alias of WORKEXPERIENCEID. UpdateRows sets it before calling Delete.
		/// </summary>
		public string IDValue
		{
			get{return workexperienceid;}
			set{workexperienceid = value;}
		}

		public string NewID
		{
			get
			{
				// For example, after NewID = "W9" the first read returns "W9" and clears it, and
				// the next read asks the database for a fresh id for the table.
				if(newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId(WorkExperienceEnColumn.tabName);
				else
				{
					string s = newid;
					newid = null;
					return s;
				}
			}
			set{newid = value;}
		}
		#endregion 

		//根据Where子句返回数据集。如果strWhere为空或者strWhere.Length==0,则返回全部记录。
		public virtual DataView QueryByCondition(string strWhere)
		{
			// Stays null if the query throws, so callers must check for null.
			DataView dv = null;
			try
			{
				string strSql = "SELECT "+WorkExperienceEnColumn.workexperienceid
					+ ","+WorkExperienceEnColumn.employeeid
					+ ","+WorkExperienceEnColumn.startdate
					+ ","+WorkExperienceEnColumn.enddate
					+ ","+WorkExperienceEnColumn.position
					+ ","+WorkExperienceEnColumn.company
					+ ","+WorkExperienceEnColumn.reason
					+ ","+WorkExperienceEnColumn.description+" FROM " + WorkExperienceEnColumn.tabName;

				// A null or empty clause selects every row; any other clause is appended verbatim,
				// so values in it must already be escaped.
				if(strWhere!=null&&strWhere.Length>0)
				{
					strSql += " WHERE " + strWhere;
				}

				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,WorkExperienceEnColumn.tabName);

				// Only Caption changes; column names stay English, so indexing by the column
				// constants keeps working.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns[WorkExperienceEnColumn.workexperienceid].Caption = "工作经历编号";
					dv.Table.Columns[WorkExperienceEnColumn.employeeid].Caption = "员工编号";
					dv.Table.Columns[WorkExperienceEnColumn.startdate].Caption = "开始时间";
					dv.Table.Columns[WorkExperienceEnColumn.enddate].Caption = "离职时间";
					dv.Table.Columns[WorkExperienceEnColumn.position].Caption = "职务";
					dv.Table.Columns[WorkExperienceEnColumn.company].Caption = "工作单位";
					dv.Table.Columns[WorkExperienceEnColumn.reason].Caption = "离职原因";
					dv.Table.Columns[WorkExperienceEnColumn.description].Caption = "工作内容";
				}
			}
			catch(Exception bie)
			{
				ProcessException("检索数据集失败",bie.Message);
			}
			return dv;
		}

		//为实体类的属性赋值。从数据库中检索。
		
		public virtual bool Retrieve()
		{
			bool retValue = false;	// 记录是否找到的变量。

			try
			{
				// The selected column order fixes the indices 0 to 7 read into the properties
				// below.
				string strSql = "SELECT "+WorkExperienceEnColumn.workexperienceid
					+ ","+WorkExperienceEnColumn.employeeid
					+ ","+WorkExperienceEnColumn.startdate
					+ ","+WorkExperienceEnColumn.enddate
					+ ","+WorkExperienceEnColumn.position
					+ ","+WorkExperienceEnColumn.company
					+ ","+WorkExperienceEnColumn.reason
					+ ","+WorkExperienceEnColumn.description+" FROM t_workexperience WHERE workexperienceid='"+StringConvert.ToSqlString(WORKEXPERIENCEID)+"'";

				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// No matching row leaves every property unchanged and returns false without
				// raising an error.
				if(objs != null) // 如果找到
				{
					// DBNull prints as an empty string, so database nulls arrive here as "".
					WORKEXPERIENCEID = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					STARTDATE = objs[2].ToString();
					ENDDATE = objs[3].ToString();
					POSITION = objs[4].ToString();
					COMPANY = objs[5].ToString();
					REASON = objs[6].ToString();
					DESCRIPTION = objs[7].ToString();

					retValue = true;
				}
			}
			catch(Exception bie)
			{
				ProcessException("检索单条记录失败",bie.Message);
			}
			return retValue;
		}
		
		// 根据条件返回记录数
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_workexperience";

				if(strWhere!=null&&strWhere.Length>0) strSql += " WHERE " + strWhere;

				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if(objs != null) 
				{
					// The single row's first field is the count.
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch(Exception bie)
			{
				ProcessException("根据条件删除记录失败",bie.Message);
			}
			// -1 covers both no result row and a failed query, which sets it apart from a genuine
			// count of 0.
			return -1;
		}
		
		//删除当前对象所对应的数据库记录。
		public virtual bool Delete()
		{
			bool retValue = false;	// 记录删除是否成功的变量。

			// 只有主键值不为空或者不为""时才能执行
			if(WORKEXPERIENCEID!=null && WORKEXPERIENCEID.Length>0)
			{
				try
				{
					string strSql = "DELETE FROM t_workexperience WHERE workexperienceid='"+StringConvert.ToSqlString(WORKEXPERIENCEID)+"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);

					// Reports success once the statement runs, even if no row matched the id.
					retValue = true;
				}
				catch(Exception bie)
				{
					ProcessException("删除记录失败",bie.Message);
				}
			}
			return retValue;
		}
		
		// 根据Where子句删除记录。该方法有潜在的危险性，执行时要特别小心。
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool retValue = false;	// 记录删除是否成功的变量。

			try
			{
				string strSql = "DELETE FROM t_workexperience";

				// With a null or empty clause the statement has no WHERE and removes every row of
				// the table.
				if(strWhere!=null&&strWhere.Length>0)
					strSql += " WHERE " + strWhere;

				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);

				retValue = true;
			}
			catch(Exception bie)
			{
				ProcessException("根据条件删除记录失败",bie.Message);
			}
			return retValue;
		}
		
		// 更新数据库记录。
		public virtual bool Update()
		{
			bool retValue = false;	// 记录更新是否成功的变量。
			// 当主键值不为空或者不为""时才能执行
			if(WORKEXPERIENCEID!=null&&WORKEXPERIENCEID.Trim().Length>0)
			{
				string strSql = "UPDATE t_workexperience SET ";
				// Always true inside this branch; writing the id first lets every later column
				// prepend its comma.
				if(WORKEXPERIENCEID!=null)
				{
					strSql = strSql + "workexperienceid='"+StringConvert.ToSqlString(WORKEXPERIENCEID)+"'";
				}
				// Null properties are left out of SET, so their columns keep their stored values;
				// an empty string is written as ''.
				if(EMPLOYEEID!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "employeeid='"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
				}
				if(STARTDATE!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "startdate='"+StringConvert.ToSqlString(STARTDATE)+"'";
				}
				if(ENDDATE!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "enddate='"+StringConvert.ToSqlString(ENDDATE)+"'";
				}
				if(POSITION!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "position='"+StringConvert.ToSqlString(POSITION)+"'";
				}
				if(COMPANY!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "company='"+StringConvert.ToSqlString(COMPANY)+"'";
				}
				if(REASON!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "reason='"+StringConvert.ToSqlString(REASON)+"'";
				}
				if(DESCRIPTION!=null)
				{
					strSql = strSql + ",";
					strSql = strSql + "description='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
				}
				// Example: id "W1" with only EMPLOYEEID "E1" set gives UPDATE t_workexperience SET
				// workexperienceid='W1',employeeid='E1' WHERE workexperienceid='W1'.
				strSql = strSql + " WHERE workexperienceid='"+StringConvert.ToSqlString(WORKEXPERIENCEID)+"'";
				
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);

					retValue = true;
				}
				catch(Exception bie)
				{
					ProcessException("更新记录失败",bie.Message);
				}
			}
			else
			{
				// A blank id means a new record: Insert assigns a fresh id to WORKEXPERIENCEID and
				// writes the row.
				retValue = Insert();
			}

			return retValue;
		}

		/// <summary>
		/// Writes a DataView's pending edits in one transaction: modified rows become UPDATEs,
		/// added rows become INSERTs, and deleted rows go through Delete. Any failure rolls back
		/// all of them.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool retValue = false;

			try
			{
				// 生成Where子句和updated的列。
				System.Collections.ArrayList aList = new System.Collections.ArrayList();
				// Only columns present both in WorkExperienceEnColumn.Columns and in the view's
				// table are written; extra view columns are ignored.
				for(int i=0;i<WorkExperienceEnColumn.Columns.Length;i++) // 生成Updated的列
				{
					if(dv.Table.Columns[WorkExperienceEnColumn.Columns[i]]!=null)
					{
						aList.Add(WorkExperienceEnColumn.Columns[i]);
					}
				}

				// 更新修改过的行
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// The filter narrows dv.Count and dv[i] to modified rows with their current
				// values; each later pass re-filters the same view.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSql;
				for(int i=0;i<dv.Count;i++)
				{
					// Modified rows with a blank id are skipped silently.
					if(dv[i][WorkExperienceEnColumn.IDColumn].ToString().Trim().Length>0)
					{
						strSql = "UPDATE t_workexperience SET ";
						for(int j=0;j<aList.Count;j++)
						{
							if(j > 0)
							{
								strSql += ",";
							}

							// Blank or whitespace-only cells become SQL null; other values are
							// trimmed, escaped and quoted.
							if(dv[i][aList[j].ToString()].ToString().Trim().Length==0)
							{
								strSql += aList[j] + "=null";
							}
							else
							{
								strSql += aList[j]+"='" + StringConvert.ToSqlString(dv[i][aList[j].ToString()].ToString().Trim()) + "'";
							}
						}
						strSql += " WHERE "+WorkExperienceEnColumn.IDColumn+"='"+StringConvert.ToSqlString(dv[i]["workexperienceid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}

				// 插入新增加的行
				dv.RowStateFilter = DataViewRowState.Added;
				for(int i=0;i<dv.Count;i++)
				{
					strSql = "INSERT INTO t_workexperience (";
					for(int j=0;j<aList.Count;j++)
					{
						if(j > 0)
						{
							strSql += ",";
						}
						strSql += aList[j];
					}
					strSql += ") VALUES (";
					// A new row without an id gets NewID written back into the row first, so the
					// INSERT and the caller's DataView carry the same id.
					if(dv[i][WorkExperienceEnColumn.IDColumn].ToString().Length==0) 
						dv[i][WorkExperienceEnColumn.IDColumn] = NewID;
					for(int j=0;j<aList.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						if(dv[i][aList[j].ToString()].ToString().Trim().Length==0)
						{
							strSql += "null";
						}
						else
						{
							// The blank test trims, but the stored value is quoted untrimmed,
							// unlike the update pass.
							strSql += "'" + StringConvert.ToSqlString(dv[i][aList[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				// 删除已删除的行
				dv.RowStateFilter = DataViewRowState.Deleted;
				// Under the Deleted filter the view exposes the rows' original values, which is
				// how the id of a deleted row can still be read.
				for(int i=0;i<dv.Count;i++)
				{
					// Reuses this object's own id, so after the call WORKEXPERIENCEID holds the
					// last deleted row's id.
					IDValue = dv[i][WorkExperienceEnColumn.IDColumn].ToString();
					// Delete reports failure only by returning false after raising its own error;
					// throwing turns that into the rollback below.
					if(!Delete()) throw new Exception("删除记录失败");
				}
				
				// Commits only after all three passes succeed. AcceptChanges is not called here,
				// so the rows keep their row states.
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				retValue = true;

			}
			catch(Exception bie)
			{
				// Rolls back every statement already run in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",bie.Message);
			}

			// Reset on both success and failure, so the caller gets the normal view of current
			// rows back.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return retValue;
		}

		public virtual bool Insert()
		{
			bool retValue = false;	// 记录更新是否成功的变量。
			// Consumes NewID, either a preset value or a fresh database id, and overwrites any id
			// already held.
			WORKEXPERIENCEID = NewID;	// 得到主键字段的值

			string strSql = "INSERT INTO t_workexperience(";
			string tmpsql = ") VALUES (";
			// Column names go into strSql and values into tmpsql in step, so both lists stay
			// aligned.
			if(WORKEXPERIENCEID!=null)
			{
				strSql = strSql + "workexperienceid";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(WORKEXPERIENCEID)+"'";
			}
			// The leading comma relies on workexperienceid always being first; null properties are
			// left out of both lists.
			if(EMPLOYEEID!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "employeeid";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
			}
			if(STARTDATE!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "startdate";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(STARTDATE)+"'";
			}
			if(ENDDATE!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "enddate";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(ENDDATE)+"'";
			}
			if(POSITION!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "position";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(POSITION)+"'";
			}
			if(COMPANY!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "company";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(COMPANY)+"'";
			}
			if(REASON!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "reason";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(REASON)+"'";
			}
			if(DESCRIPTION!=null)
			{
				strSql = strSql + ",";
				tmpsql = tmpsql + ",";
				strSql = strSql + "description";
				tmpsql = tmpsql + "'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
			}
			// Example: new id "W2" with only COMPANY "C" set gives INSERT INTO
			// t_workexperience(workexperienceid,company) VALUES ('W2','C').
			strSql = strSql + tmpsql + ")";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);

				retValue = true;
			}
			catch(Exception bie)
			{
				ProcessException("插入记录失败",bie.Message);
			}
			return retValue;
		}

		// 从Dataview中插入多行。本方法将会把数据在一个事务中插入数据库。Dataview中的数据行必须和对象所对应的数据库实体
		// 有完全一样的Schema。
		public virtual bool InsertRows(DataView dv)
		{
			bool retValue = false;	// 记录更新是否成功的变量。

			try
			{
				// 生成insert的列。
				System.Collections.ArrayList aList = new System.Collections.ArrayList();
				// Column selection works as in UpdateRows: only columns known to the table list
				// and present in the view are inserted.
				for(int i=0;i<WorkExperienceEnColumn.Columns.Length;i++) 
				{
					if(dv.Table.Columns[WorkExperienceEnColumn.Columns[i]]!=null)
					{
						aList.Add(WorkExperienceEnColumn.Columns[i]);
					}
				}

				DBAccessFactory.GetDBAccess().BeginTransaction();
				string strSql;
				// 插入新增加的行
				for(int i=0;i<dv.Count;i++)
				{
					strSql = "INSERT INTO t_workexperience (";
					for(int j=0;j<aList.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						strSql += aList[j];
					}
					strSql += ") VALUES (";

					// An empty cell is DBNull rather than null, which the length test catches
					// because DBNull prints as "".
					if(dv[i][WorkExperienceEnColumn.IDColumn]==null||dv[i][WorkExperienceEnColumn.IDColumn].ToString().Length==0) 
						dv[i][WorkExperienceEnColumn.IDColumn] = NewID;
					for(int j=0;j<aList.Count;j++)
					{
						if(j>0)
						{
							strSql += ",";
						}
						if(dv[i][aList[j].ToString()].ToString().Trim().Length==0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'" + StringConvert.ToSqlString(dv[i][aList[j].ToString()].ToString()) + "'";
						}
					}
					strSql += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}

				// All rows commit together, and the ids assigned above stay written into the
				// caller's DataView.
				DBAccessFactory.GetDBAccess().EndTransaction(true);

				retValue = true;
			}
			catch(Exception bie)
			{
				// Any failed row rolls back every insert made earlier in this call.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",bie.Message);
			}
			return retValue;
		}
	}
}
