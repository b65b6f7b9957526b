/*
 * Reads and writes rows of the t_resumedetail table, whose columns are resumedetailid, fieldname,
 * websitename, startword and endword. Single-row methods build SQL text from the five string
 * properties, quote values with StringConvert.ToSqlString, and run it through
 * DBAccessFactory.GetDBAccess(). The batch methods walk a DataView and run one statement per row
 * inside a transaction. Failures are caught and passed to ProcessException, which raises
 * BusinessError; the handler attached in the constructor writes the message to Log, and the method
 * returns false, -1 or null instead of throwing. NewID hands out a one-time preset id before
 * falling back to an id generated by the database.
 */
using humanresource;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using rennenex.business;
using rennenex.business.common;
using System.Data;
using rennenex.db;
using humanresource.business.bi;
using rennenex.util;

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultResumeDetailBO 简历内容 
	/// </summary>
	public class DefaultResumeDetailBO : DefaultResumeDetailBI
	{	
		/// <summary>
		/// This is the key used in every WHERE clause; both RESUMEDETAILID and IDValue read and
		/// write this field.
		/// </summary>
		private string resumedetailid;
		private string fieldname;
		private string websitename;
		private string startword;
		private string endword;
		/// <summary>
		/// Holds an id to be handed out once by NewID; it is null when no id has been preset.
		/// </summary>
		private string newid;
		private event BusinessErrorEventHandler BusinessError;
		/// <summary>
		/// Outside code subscribes through this wrapper. The Synchronized attribute serializes add
		/// and remove calls on this instance.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				BusinessError += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				BusinessError -= value;
			}
		}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets the Chinese captions unless a caller turns
		/// this off.
		/// </summary>
		private bool bChinese = true;

		public DefaultResumeDetailBO()
		{
			// Keeps BusinessError non-null when ProcessException invokes it, so errors are logged
			// even when no outside subscriber is attached.
			this.BusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		#region "定义功能及属性"

		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// Handlers run synchronously on the calling thread before the failing method returns
			// its failure value.
			this.BusinessError( this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo) );
		}
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
            // Only the error message is logged; the operation description in the event args is not
            // written by this handler.
            Log.AddLog(e.ErrMsg);
		}	

		public string RESUMEDETAILID
		{
			get
			{
				return resumedetailid;
			}
			set
			{
				resumedetailid=value;
			}
		}
		public string FIELDNAME
		{
			get
			{
				return fieldname;
			}
			set
			{
				fieldname=value;
			}
		}
		public string WEBSITENAME
		{
			get
			{
				return websitename;
			}
			set
			{
				websitename=value;
			}
		}
		public string STARTWORD
		{
			get
			{
				return startword;
			}
			set
			{
				startword=value;
			}
		}
		public string ENDWORD
		{
			get
			{
				return endword;
			}
			set
			{
				endword=value;
			}
		}
		public bool IsShowChineseColumnName
		{
			get
			{
				 return bChinese;
			}
			set
			{
				bChinese =value;
			}
		}

		/// <summary>
		/// Alias of RESUMEDETAILID. UpdateRows sets it before calling Delete for each removed row.
		/// </summary>
		public string IDValue
		{
			get
			{
				return resumedetailid;
			}
			set
			{
				resumedetailid=value;
			}
		}

		public virtual string NewID
		{
			get
			{
				// A preset value is returned once and then cleared. For example, after setting
				// NewID to "A", the first read returns "A" and the second read asks the database
				// for a fresh id for t_resumedetail.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_resumedetail");
				else {
					string tmp = newid;
					newid = null;
					return tmp;
				}
			}
			
			set
			{
				newid = value;
			}
		}

		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql = "SELECT resumedetailid,fieldname,websitename,startword,endword FROM t_resumedetail";
				// strWhere is appended verbatim after WHERE, so callers must supply a complete SQL
				// condition. A null or empty condition selects every row.
				if(strWhere!=null && strWhere.Length!=0)
				{
					strSql += " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_resumedetail");	
				// Only captions change; column names stay English, so code that indexes columns by
				// name keeps working.
				if (IsShowChineseColumnName) {
					dv.Table.Columns["resumedetailid"].Caption = "简历编号";
					dv.Table.Columns["fieldname"].Caption = "字段名称";
					dv.Table.Columns["websitename"].Caption = "人才网名称";
					dv.Table.Columns["startword"].Caption = "开始文本";
					dv.Table.Columns["endword"].Caption = "结束文本";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			// dv is still null here if the query failed, after the error has been raised.
			return dv;
		}

		public virtual bool Retrieve()
		{
			bool bFinish = false;
			try
			{
				string strSql = "SELECT resumedetailid,fieldname,websitename,startword,endword FROM t_resumedetail WHERE resumedetailid='" + StringConvert.ToSqlString(RESUMEDETAILID) + "'";
				// A null result leaves the properties unchanged and returns false. DBNull values
				// become empty strings through ToString.
				object[] dt = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				if (dt!=null) 
				{
					RESUMEDETAILID = dt[0].ToString();
					FIELDNAME = dt[1].ToString();
					WEBSITENAME = dt[2].ToString();
					STARTWORD = dt[3].ToString();
					ENDWORD = dt[4].ToString();
					bFinish = true;
				}				
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);
			}
			return bFinish;
		}

		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_resumedetail";
				if(strWhere!=null && strWhere.Length!=0)
					strSql += " WHERE " + strWhere;
				// A count of 0 is a valid result; -1 at the end signals a failed query or a null
				// record.
				object[] ia = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if (ia != null)
                {
					return System.Convert.ToInt32(ia[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件查询记录数失败",e.Message);
			}
			return -1;
		}

		public virtual bool Delete()
		{
			bool bFinish = false;
			// With an empty id nothing runs: no error is raised and the method returns false.
			if(this.RESUMEDETAILID!=null && this.RESUMEDETAILID.Length!=0)
			{
				try
				{
					string strSql = "DELETE FROM t_resumedetail WHERE resumedetailid='" + StringConvert.ToSqlString(RESUMEDETAILID) + "'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bFinish = true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败",e.Message);
				}
			}
			return bFinish;
		}
		
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bFinish = false;
			try
			{ 
				// With no condition this removes every row in t_resumedetail.
				string strSql = "DELETE FROM t_resumedetail";
				if(strWhere!=null && strWhere.Length!=0)
					strSql += " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bFinish = true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败",e.Message);
			}
			return bFinish;
		}

		public virtual bool Update()
		{
			bool bFinish = false;
			// An empty id sends the call to Insert, which assigns a fresh id from NewID instead of
			// updating a row.
			if(this.RESUMEDETAILID!=null && this.RESUMEDETAILID.Trim().Length!=0)
			{
				string strSql = "UPDATE t_resumedetail SET ";
				if(RESUMEDETAILID!=null)
				{
					if(RESUMEDETAILID.Trim().Length!=0)
					{
						// The id is always the first assignment, because the outer check
						// guarantees it is non-empty. That is why each later field can safely
						// prepend a comma. A null property leaves that column unchanged, while an
						// empty string writes ''.
						strSql += "resumedetailid='"+StringConvert.ToSqlString(RESUMEDETAILID)+"'";
					}
				}
				if (null!=FIELDNAME)
				{
					strSql += ",";			
					strSql = strSql + "fieldname='"+StringConvert.ToSqlString(FIELDNAME)+"'";
				}
				if (null!=WEBSITENAME)
				{
					strSql += ",";			
					strSql = strSql + "websitename='"+StringConvert.ToSqlString(WEBSITENAME)+"'";
				}
				if (null!=STARTWORD)
				{
					strSql += ",";			
					strSql = strSql + "startword='"+StringConvert.ToSqlString(STARTWORD)+"'";
				}
				if (null!=ENDWORD)
				{
					strSql += ",";			
					strSql = strSql + "endword='"+StringConvert.ToSqlString(ENDWORD)+"'";
				}
				strSql += " WHERE resumedetailid='"+StringConvert.ToSqlString(RESUMEDETAILID)+"'";

				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					bFinish = true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败",e.Message);
				}
			}
			else 
			{
				bFinish =Insert();
			}
			return bFinish;
		}

		public virtual bool UpdateRows(DataView dv)
		{
			bool bFinish = false;
			try
			{
				ArrayList columns = new ArrayList();
				// Column list for the batch: keys from ResumeDetailEnColumn.Columns that the view
				// contains, minus the key itself. The key goes into the WHERE clause for updates
				// and into the first slot for inserts.
				for (int i=0; i < ResumeDetailEnColumn.Columns.Length; i++) 
				{
					if ((ResumeDetailEnColumn.Columns[i]!="resumedetailid")&&(dv.Table.Columns[ResumeDetailEnColumn.Columns[i]]!=null)) 
					{
						columns.Add(ResumeDetailEnColumn.Columns[i]);
					}
				}
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Modified rows are read with their current values. Rows with an empty id are
				// skipped.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i=0; i < dv.Count; i++) 
				{
					if(dv[i]["resumedetailid"].ToString().Trim().Length!=0)
					{
						string strSql = "UPDATE t_resumedetail SET ";
						for (int j=0; j < columns.Count; j++) 
						{
							if(j>0) 
							{
								strSql += ",";
							}
							// Blank or whitespace values become SQL null; other values are trimmed
							// before quoting. The insert branch below quotes values without
							// trimming.
							if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							{
								strSql += columns[j]+"=null";
							}
							else
							{
								strSql += columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
							}
						}				
						strSql+=" WHERE resumedetailid='"+StringConvert.ToSqlString(dv[i]["resumedetailid"].ToString())+"'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					}
				}
				// For added rows without an id, NewID is written back into the row so the view
				// holds the new key after AcceptChanges.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i=0; i < dv.Count; i++) 
				{
					string strSql ="INSERT INTO t_resumedetail (resumedetailid";
					for(int j=0;j < columns.Count; j++)
					{
						strSql+=",";
						strSql+=columns[j];
					}
					if(dv[i]["resumedetailid"].ToString().Length==0) dv[i]["resumedetailid"] = NewID;
					strSql +=") VALUES ('"+StringConvert.ToSqlString(dv[i]["resumedetailid"].ToString())+"'";
					for(int j=0;j < columns.Count; j++)
					{
						strSql += ",";
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql += "null";
						}
						else
						{
							strSql += "'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
				// Deleted rows are read through their original values. Each one reuses Delete by
				// overwriting this object's id. A false result throws, so the whole batch rolls
				// back and the failure is logged twice: once by Delete and once by the catch
				// below.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i=0; i < dv.Count; i++) 
				{
					this.IDValue = dv[i]["resumedetailid"].ToString();
					if (!this.Delete())
						throw new Exception("删除记录失败");
				}
				// Commit happens before AcceptChanges. On any exception AcceptChanges is skipped,
				// so the view keeps its pending changes for a retry.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bFinish = true;            
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败",e.Message);
			}
			// Restores the default filter on both success and failure, because the loops above
			// left it on Deleted or an earlier state.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bFinish;
		}

        public virtual bool Insert()
		{
			bool bFinish = false;
			// Any id already set is replaced, so to insert with a chosen id, assign NewID before
			// calling Insert. Null properties are left out of the column list.
			this.RESUMEDETAILID   = this.NewID;
			string strSql="INSERT INTO t_resumedetail(";
			string strSql2=") VALUES (";
			if(RESUMEDETAILID!=null && RESUMEDETAILID.Trim().Length!=0)
			{
				strSql+="resumedetailid";
                strSql2 += "'" +StringConvert.ToSqlString(RESUMEDETAILID)+"'" ;
            }
			if (null!=FIELDNAME)
			{
				strSql+=",";
				strSql2+=",";
				strSql+="fieldname";
				strSql2 = strSql2 + "'" + StringConvert.ToSqlString(FIELDNAME) + "'";
			}
			if (null!=WEBSITENAME)
			{
				strSql+=",";
				strSql2+=",";
				strSql+="websitename";
				strSql2 = strSql2 + "'" + StringConvert.ToSqlString(WEBSITENAME) + "'";
			}
			if (null!=STARTWORD)
			{
				strSql+=",";
				strSql2+=",";
				strSql+="startword";
				strSql2 = strSql2 + "'" + StringConvert.ToSqlString(STARTWORD) + "'";
			}
			if (null!=ENDWORD)
			{
				strSql+=",";
				strSql2+=",";
				strSql+="endword";
				strSql2 = strSql2 + "'" + StringConvert.ToSqlString(ENDWORD) + "'";
			}
			strSql=strSql+strSql2+")";			

			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bFinish = true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败",e.Message);
			}
			return bFinish;
		}

		/// <summary>
		/// Inserts every row visible under the view's current filter, whatever its row state, and
		/// includes the key column when the view has it.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bFinish = false;
			try
			{
				ArrayList columns = new ArrayList();
				for (int i=0; i < ResumeDetailEnColumn.Columns.Length; i++) 
				{
					if (dv.Table.Columns[ResumeDetailEnColumn.Columns[i]]!=null) 
					{
						columns.Add(ResumeDetailEnColumn.Columns[i]);
					}
				}
                DBAccessFactory.GetDBAccess().BeginTransaction();
				for (int i=0; i < dv.Count; i++) 
				{
					string strSql ="INSERT INTO t_resumedetail (";
					for (int j=0; j < columns.Count; j++) 
					{
						if(j>0) strSql+=",";
						strSql+= columns[j];
					}
					strSql +=") VALUES (";
					// Rows missing an id get one from NewID, written back into the view before the
					// values are read.
					if(dv[i]["resumedetailid"]==null || dv[i]["resumedetailid"].ToString().Length==0) 
						dv[i]["resumedetailid"] = NewID;
					for(int j=0; j < columns.Count; j++)
					{
						if(j>0) strSql+=",";	
						if(dv[i][columns[j].ToString()].ToString().Trim().Length==0)
						{
							strSql+="null";
						}
						else
						{
                            strSql += "'" + StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString()) + "'";
						}
					}
					strSql+=")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				}
                DBAccessFactory.GetDBAccess().EndTransaction(true);
				// Marks all rows unchanged only after a successful commit.
				dv.Table.AcceptChanges();
				bFinish = true;
			}
			catch(Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败",e.Message);
			}
			return bFinish;
		}
		#endregion
	}
}
