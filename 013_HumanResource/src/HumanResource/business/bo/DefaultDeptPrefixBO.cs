/*
 * Reads and writes rows of the t_deptprefix table, where each department id has a prefix, digit,
 * first number and remarks. Retrieve, Insert, Update and Delete work on the five string
 * properties. The DataView methods apply a grid's inserts, edits and deletions inside one database
 * transaction. Every database call goes through DBAccessFactory.GetDBAccess(null), using SQL built
 * by string concatenation. Failures are caught rather than thrown: each method reports them
 * through ProcessException, which raises FireBusinessError (logged by the constructor's handler),
 * and then returns false, null or -1.
 */
using System;
using System.Data ;

namespace humanresource.business.bo
{
	public class DefaultDeptPrefixBO : humanresource.business.bi.DefaultDeptPrefixBI
	{
		/// <summary>
		/// Subscribing here gives dt a logging handler, so the direct call in ProcessException has
		/// a target to invoke.
		/// </summary>
		public DefaultDeptPrefixBO()
		{
			 FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.OnFireBusinessError) ;
		}
		/// <summary>
		/// Raises FireBusinessError with the error text and a description of the failed operation;
		/// the caller carries on and returns its failure value afterwards.
		/// </summary>
		protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			dt(this, new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}
		protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
		/// <summary>
		/// All column values are held as strings, including digit and firstnumber; null means "not
		/// set" and leaves that column out of Insert and Update.
		/// </summary>
		private string deptid ;
		private string prefix ;
		private string digit ;
		private string firstnumber ;
		private string remarks ;
		public string DEPTID
		{
			set
			{
				this.deptid = value ;
			}
			get
			{
				return this.deptid ;
			}
		}
		public string PREFIX
		{
			set
			{
				this.prefix = value ;
			}
			get
			{
				return this.prefix ;
			}
		}
		public string DIGIT
		{
			set
			{
				this.digit = value ;
			}
			get
			{
				return this.digit ;
			}
		}
		public string FIRSTNUMBER
		{
			set
			{
				this.firstnumber = value ;
			}
			get
			{
				return this.firstnumber ;
			}
		}
		public string REMARKS
		{
			set
			{
				this.remarks = value ;
			}
			get
			{
				return this.remarks ;
			}
		}
		/// <summary>
		/// Defaults to true, so QueryByCondition sets display captions unless a caller turns this
		/// off.
		/// </summary>
		private bool bChinese = true;
		public bool IsShowChineseColumnName
		{
			set
			{
				this.bChinese = value;
			}
			get
			{
				return this.bChinese;
			}
		}
		/// <summary>
		/// Backing delegate for FireBusinessError; the add and remove accessors are synchronized so
		/// concurrent subscription changes don't lose handlers.
		/// </summary>
		private rennenex.business.BusinessErrorEventHandler dt;
		public event rennenex.business.BusinessErrorEventHandler FireBusinessError {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { dt += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { dt -= value; }
		}
    	/// <summary>
    	/// Second name for the same deptid field as DEPTID; UpdateRows sets it before calling
    	/// Delete.
    	/// </summary>
    	public string IDValue
    	{
    	    get
    	    {
    	        return this.deptid;
    	    }
    	    set
    	    {
    	        this.deptid = value;
    	    }
    	}
        
        private string newid;
		/// <summary>
		/// A value set here is handed out once and then cleared, so the next read asks the database
		/// for a fresh id for t_deptprefix. Example: after NewID = "X", the first read returns "X"
		/// and the second returns a generated id.
		/// </summary>
		public string NewID
		{
			get
			{
				if(this.newid != null)
				{
					string strID = this.newid;
					this.newid = null;
					return strID;
				}
				return rennenex.db.DBAccessFactory.GetDBAccess(null).GetNewId("t_deptprefix");
			}
			set
			{
				this.newid = value;
			}
		}
		/// <summary>
		/// strWhere is appended verbatim after WHERE, and a null or empty condition returns every
		/// row. Returns null if the query fails.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strSql = "SELECT deptid,prefix,digit,firstnumber,remarks FROM t_deptprefix";
				if(strWhere!=null && strWhere.Length!=0)
				{
					strSql = strSql + " WHERE " + strWhere;
				}
				dv=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryDataView(strSql, "t_deptprefix");
				// Only the display captions change; the column names stay the lower-case names
				// that the other methods index by.
				if(IsShowChineseColumnName)
				{
     				dv.Table.Columns["deptid"].Caption ="部门编号";
					dv.Table.Columns["prefix"].Caption ="前缀";
					dv.Table.Columns["digit"].Caption ="位数";
					dv.Table.Columns["firstnumber"].Caption ="起始编号";
					dv.Table.Columns["remarks"].Caption ="描述";
				}
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return(dv);
		}
		/// <summary>
		/// Looks up the row whose deptid equals DEPTID and copies its five columns into the
		/// properties. When no row matches, it returns false and leaves the properties untouched.
		/// ToString turns a DBNull column into an empty string.
		/// </summary>
		public virtual bool Retrieve()
		{
			bool blRetrieve=false;
			try
			{
     			string strSql = "SELECT deptid,prefix,digit,firstnumber,remarks FROM t_deptprefix WHERE deptid='"+ rennenex.util.StringConvert.ToSqlString(this.DEPTID)+"'";
				object[] objValues=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(objValues!=null)
				{
					this.DEPTID=objValues[0].ToString();
					this.PREFIX=objValues[1].ToString();
					this.DIGIT=objValues[2].ToString();
					this.FIRSTNUMBER=objValues[3].ToString();
					this.REMARKS=objValues[4].ToString();
					blRetrieve=true;
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return(blRetrieve);
		}
		/// <summary>
		/// Returns -1 when the query fails or yields no record, so callers can tell that apart from
		/// a real count of 0.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSql = "SELECT COUNT(*) FROM t_deptprefix";
				if(strWhere!=null && strWhere.Length!=0)
					strSql = strSql + " WHERE " + strWhere;
				object[] objValues=rennenex.db.DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(objValues!=null)
				{
					return Convert.ToInt32(objValues[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return -1;
		}
		/// <summary>
		/// A null or empty DEPTID returns false without touching the database; database errors are
		/// reported and also return false, which UpdateRows relies on.
		/// </summary>
		public virtual bool Delete()
		{
			bool blDelete=false;
			if(this.DEPTID!=null && this.DEPTID.Length!=0)
			{
				try
				{
					string strSql = "DELETE FROM t_deptprefix WHERE deptid='"+ rennenex.util.StringConvert.ToSqlString(this.DEPTID)+"'";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
					blDelete=true;
				}
				catch(Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return(blDelete);
		}
		/// <summary>
		/// A null or empty condition produces a bare DELETE that removes every row of t_deptprefix.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool blDeleteByCondition=false;
			try
			{
				string strSql = "DELETE FROM t_deptprefix";
				if(strWhere!=null && strWhere.Length!=0)
					strSql = strSql + " WHERE " + strWhere;
				rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
				blDeleteByCondition=true;
			}
			catch(Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return(blDeleteByCondition);
		}
		/// <summary>
		/// A DEPTID that is null or only spaces falls through to Insert, which assigns a new id.
		/// Otherwise the SET list starts with deptid itself, so each later column can be prefixed
		/// with a comma. Null properties are left out and keep their stored value, while an empty
		/// string is written as ''.
		/// </summary>
		public virtual bool Update()
		{
			bool blUpdate=false;
			if(this.DEPTID!=null && this.DEPTID.Trim().Length!=0)
			{
     			string strUpdate = "UPDATE t_deptprefix SET " ;
				if(this.DEPTID!=null)
				{
					strUpdate = strUpdate + "deptid='" + rennenex.util.StringConvert.ToSqlString(this.DEPTID) + "'";
				}
				if(this.PREFIX!=null)
				{
					strUpdate +=  "," ;
					strUpdate = strUpdate + "prefix='" + rennenex.util.StringConvert.ToSqlString(this.PREFIX) + "'";
				}
				if(this.DIGIT!=null)
				{
					strUpdate +=  "," ;
					strUpdate = strUpdate + "digit='" + rennenex.util.StringConvert.ToSqlString(this.DIGIT) + "'";
				}
				if(this.FIRSTNUMBER!=null)
				{
					strUpdate +=  "," ;
					strUpdate = strUpdate + "firstnumber='" + rennenex.util.StringConvert.ToSqlString(this.FIRSTNUMBER) + "'";
				}
				if(this.REMARKS!=null)
				{
					strUpdate +=  "," ;
					strUpdate = strUpdate + "remarks='" + rennenex.util.StringConvert.ToSqlString(this.REMARKS) + "'";
				}

				strUpdate = strUpdate + " WHERE deptid='"+ rennenex.util.StringConvert.ToSqlString(this.DEPTID) +"'";
				try
				{
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
					blUpdate=true;
				}
				catch(Exception e)
				{
					ProcessException("更新记录失败", e.Message);
				}
			}
			else
			{
				blUpdate = this.Insert();
			}
			return(blUpdate);
		}
		/// <summary>
		/// The column list is the subset of DeptPrefixEnColumn.Columns present in the view's table,
		/// kept in that array's order; InsertRows builds it the same way.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool blUpdate=false;
			try
			{
				System.Collections.ArrayList arrColumn = new System.Collections.ArrayList();
				int i=0;
				for(; i<humanresource.business.bi.DeptPrefixEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[humanresource.business.bi.DeptPrefixEnColumn.Columns[i]]!=null)
					{
						arrColumn.Add(humanresource.business.bi.DeptPrefixEnColumn.Columns[i]);
					}
				}
				// The edit, add and delete passes share this transaction, so any exception in them
				// rolls all three back through EndTransaction(false).
				rennenex.db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
				dv.RowStateFilter=DataViewRowState.ModifiedCurrent;
				string strUpdate;
				for(i=0; i<dv.Count; i++)
				{
					// Only edited rows with a non-blank deptid are written. Cell values are
					// trimmed, and blank cells become SQL null rather than ''. Example: deptid D1
					// with a blank prefix gives SET deptid='D1',prefix=null WHERE deptid='D1'.
					if(dv[i]["deptid"].ToString().Trim().Length!=0)
					{
						strUpdate="UPDATE t_deptprefix SET ";
						for(int j=0; j<arrColumn.Count; j++ )
						{
							if(j>0)
							{
								strUpdate += ",";
							}
							//如果输入空，则更新为空
							if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0)
							{
								strUpdate = strUpdate + arrColumn[j] + "=null";
							}
							else
							{
								strUpdate = strUpdate + arrColumn[j] + "='" + rennenex.util.StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString().Trim()) + "'";
							}
						}
						strUpdate = strUpdate + " WHERE deptid='"+ rennenex.util.StringConvert.ToSqlString(dv[i]["deptid"].ToString()) +"'";
						rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
					}
				}

				//更新客户端新加的行
				dv.RowStateFilter=DataViewRowState.Added;
				for(i=0; i<dv.Count; i++ )
				{
					strUpdate="INSERT INTO t_deptprefix (";
					for(int j=0; j<arrColumn.Count; j++)
					{
						if(j>0)
						{
							strUpdate += ",";
						}
						strUpdate = strUpdate + arrColumn[j];
					}
					strUpdate += ") VALUES (";
                    // A missing deptid is filled from NewID and written back into the row, so the
                    // view ends up holding the id that was inserted.
                    if (dv[i]["deptid"].ToString().Length == 0) dv[i]["deptid"] = this.NewID;
                    for (int j=0; j<arrColumn.Count; j++)
					{
						if(j>0)
						{
							strUpdate += ",";
						}
						if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0)
						{
							strUpdate += "null";
						}
						else
						{
							strUpdate = strUpdate + "'" + rennenex.util.StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString()) + "'";
						}
					}
					strUpdate += ")";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
				}

				//删除客户端删除的行
				dv.RowStateFilter=DataViewRowState.Deleted;
				// Under the Deleted filter each DataRowView reads the row's original values, which
				// is how a removed row's deptid is still available here.
				for(i=0; i<dv.Count; i++)
				{
					this.IDValue=dv[i]["deptid"].ToString();
					// Delete catches its own errors and returns false, so this throw is what turns
					// a failed delete into a rollback.
					if(!this.Delete())
					{
						throw new Exception("删除记录失败");
					}
				}
				
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);				
				blUpdate=true;
			}
			catch(Exception e)
			{
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);				
				ProcessException("更新多条记录失败", e.Message);
			}
			// Runs after both success and failure, restoring the view to current rows after the
			// passes above changed its filter.
			dv.RowStateFilter=DataViewRowState.CurrentRows;
			return(blUpdate);
		}
		/// <summary>
		/// The id always comes from NewID, replacing any DEPTID already set, and columns whose
		/// property is null are left out. Example: PREFIX "A" with DIGIT, FIRSTNUMBER and REMARKS
		/// null builds INSERT INTO t_deptprefix(deptid,prefix) VALUES ('&lt;new id&gt;','A').
		/// </summary>
		public virtual bool Insert()
		{
			bool blInsert=false;
			this.DEPTID = this.NewID;
			string strInsert="INSERT INTO t_deptprefix(";
			string strValues=") VALUES (";
			if(this.DEPTID!=null)
			{
				strInsert += "deptid";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(this.DEPTID) + "'";
			}
			if(this.PREFIX!=null)
			{
				strInsert += "," ;
				strValues += "," ;
				strInsert += "prefix";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(this.PREFIX) + "'";
			}
			if(this.DIGIT!=null)
			{
				strInsert += "," ;
				strValues += "," ;
				strInsert += "digit";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(this.DIGIT) + "'";
			}
			if(this.FIRSTNUMBER!=null)
			{
				strInsert += "," ;
				strValues += "," ;
				strInsert += "firstnumber";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(this.FIRSTNUMBER) + "'";
			}
			if(this.REMARKS!=null)
			{
				strInsert += "," ;
				strValues += "," ;
				strInsert += "remarks";
				strValues = strValues + "'" + rennenex.util.StringConvert.ToSqlString(this.REMARKS) + "'";
			}
			//组合INSERT语句
			strInsert=strInsert + strValues + ")";

			try
			{
				rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strInsert);
				blInsert=true;
			}
			catch(Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return(blInsert);
		}
		/// <summary>
		/// Inserts every row the view currently exposes under whatever RowStateFilter the caller
		/// set, all in one transaction. Blank cells are written as null, and a missing deptid is
		/// taken from NewID.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool blInsert=false;
			try
			{
				System.Collections.ArrayList arrColumn = new System.Collections.ArrayList();
				int i=0;
				for(; i<humanresource.business.bi.DeptPrefixEnColumn.Columns.Length; i++)
				{
					if(dv.Table.Columns[humanresource.business.bi.DeptPrefixEnColumn.Columns[i]]!=null)
					{
						arrColumn.Add(humanresource.business.bi.DeptPrefixEnColumn.Columns[i]);
					}
				}
				rennenex.db.DBAccessFactory.GetDBAccess(null).BeginTransaction();
				string strUpdate;
				for(i=0; i<dv.Count; i++ )
				{
					strUpdate="INSERT INTO t_deptprefix (";
					for(int j=0; j<arrColumn.Count; j++)
					{
						if(j>0)
						{
							strUpdate += ",";
						}
						strUpdate = strUpdate + arrColumn[j];
					}
					strUpdate += ") VALUES (";
					if (dv[i]["deptid"]==null || dv[i]["deptid"].ToString().Length==0) dv[i]["deptid"] = this.NewID;
					for (int j=0; j<arrColumn.Count; j++)
					{
						if(j>0)
						{
							strUpdate += ",";
						}
						if(dv[i][arrColumn[j].ToString()].ToString().Trim().Length==0)
						{
							strUpdate += "null";
						}
						else
						{
							strUpdate = strUpdate + "'" + rennenex.util.StringConvert.ToSqlString(dv[i][arrColumn[j].ToString()].ToString()) + "'";
						}
					}
					strUpdate += ")";
					rennenex.db.DBAccessFactory.GetDBAccess(null).ExecNonQuery(strUpdate);
				}
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(true);		
				blInsert=true;
			}
			catch(Exception e)
			{
				rennenex.db.DBAccessFactory.GetDBAccess(null).EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return(blInsert);
		}
	}
}
