/*
 * Maps one row of the hrdept table onto five string properties and reads and writes that table by
 * building SQL text and passing it to ABusinessParams.BusinessParams.EastRiverDBAccess. Retrieve,
 * Update, Insert and Delete work on the property values, with DEPTID as the key. QueryByCondition,
 * UpdateRows and InsertRows work on a DataView. UpdateRows and InsertRows run inside one
 * transaction and reuse NewID and Delete, so a failed delete rolls back the whole batch. Caught
 * exceptions are not rethrown but raised as a BusinessError event, so callers see only a false, -1
 * or possibly null result.
 */
namespace humanresource.business.bo
{
    using System;
    using System.Collections;
    using System.Data;
    using rennenex.business;
    using rennenex.util;
    using humanresource.business.bi;
    using rennenex.business.bo;
    using rennenex.db;
 
    public class DefaultHRDeptBO:DefaultHRDeptBI
	{
		private string deptid;
		private string deptno;
		private string deptname;
		private string parentdeptid;
		private string remark;
		private string newid = null;
		/// <summary>
		/// Backing delegate for FireBusinessError; ProcessException invokes it directly.
		/// </summary>
		private BusinessErrorEventHandler BusinessError = null;
		/// <summary>
		/// Fires when error has occured
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError
   		{
			add
			{
				BusinessError+=value;
			}
			remove
			{
				BusinessError-=value;
			}
		}

	    /// <summary>
	    /// Defaults to true, so QueryByCondition sets column captions unless a caller turns this
	    /// off.
	    /// </summary>
	    private bool bChinese = true;      
	    
	    public DefaultHRDeptBO()
	    { 
	    	// Subscribing here means every error passed to ProcessException is written to Log,
	    	// besides any handlers added through FireBusinessError, and BusinessError already has
	    	// a handler when it is first raised.
	    	BusinessError+= new BusinessErrorEventHandler(OnFireBusinessError);
	    }
        
	    /// <summary>
	    /// Wraps the message and the operation description in BusinessErrorEventArgs and raises
	    /// BusinessError; each catch block in this class routes through here.
	    /// </summary>
	    protected void ProcessException(string strOperateInfo, string strErrMsg)
		{
			BusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo)); 
		}
	    protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e) 
	    {
			Log.AddLog(e.ErrMsg);
   		}
       
	     #region properties

       	/// <summary>
		/// bind with column deptid
		/// </summary>
		public string DEPTID
		{
		   	get
			{
				return deptid;
			}
			set
			{
		      	deptid = value;
			}
		}
	
       	/// <summary>
		/// bind with column deptno
		/// </summary>
		public string DEPTNO
		{
		   	get
			{
				return deptno;
			}
			set
			{
		      	deptno = value;
			}
		}
	
       	/// <summary>
		/// bind with column deptname
		/// </summary>
		public string DEPTNAME
		{
		   	get
			{
				return deptname;
			}
			set
			{
		      	deptname = value;
			}
		}
	
       	/// <summary>
		/// bind with column parentdeptid
		/// </summary>
		public string PARENTDEPTID
		{
		   	get
			{
				return parentdeptid;
			}
			set
			{
		      	parentdeptid = value;
			}
		}
	
       	/// <summary>
		/// bind with column remark
		/// </summary>
		public string REMARK
		{
		   	get
			{
				return remark;
			}
			set
			{
		      	remark = value;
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
				bChinese = value;
			}
	    }
	    
	    /// <summary>
	    /// Another name for DEPTID: UpdateRows sets it before calling Delete, which reads DEPTID.
	    /// </summary>
	    public string IDValue
	    {
	    	get
	    	{
	    		return deptid;
	    	}
	    	set
	    	{
	    		deptid = value;
	    	}
	    }
	  	/// <summary>
		/// 布置新加入记录的主键，在插入新记录时如果该值为空则调用，用来取一个新的ID用。
		/// </summary>
		public virtual string NewID
		{
		   	// A value set through the setter is handed out once and then cleared, so the next read
		   	// falls back to GetNewId("hrdept"). For example, setting NewID to "X" gives "X" on the
		   	// first read and a database-issued id on the second.
		   	get
			{
				if (newid==null) return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("hrdept");
				
				string tmp = newid;
				newid=null;
				return tmp;
			}
			set
			{
		      	newid = value;
			}
		}
		#endregion 
	   	/// <summary>
		/// 根据条件检索数据库，不带参数。检索表中所有与该业务对象对应的Columns的记录。
		/// (检索该表所有记录)
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;

			try
			{
				// strWhere is appended verbatim after WHERE, so the caller supplies a complete SQL
				// condition; null or empty returns all rows.
				string sql="SELECT DeptID,DeptNo,DeptName,ParentDeptID,Remark FROM hrdept";
				if (strWhere != null && strWhere.Length>0) {
					sql += " WHERE "+strWhere;
				}
				
				dv = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(sql, "hrdept");
				// The captions assigned here equal the column names, so the view's headers do not
				// change.
				if(IsShowChineseColumnName)
				{
					dv.Table.Columns["DeptID"].Caption="DeptID";
					dv.Table.Columns["DeptNo"].Caption="DeptNo";
					dv.Table.Columns["DeptName"].Caption="DeptName";
					dv.Table.Columns["ParentDeptID"].Caption="ParentDeptID";
					dv.Table.Columns["Remark"].Caption="Remark";
				}
				
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			// Null if the query itself fails; the error is reported, not thrown.
			return dv;
		}
 
		/// <summary>
		/// 检索记录主键为Mainkey,返回业务实体类自身对象
		/// （该方法在该对象有且只有一个主键的时候有效）
		/// (返回一条记录)
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRet = false;
			
			try
			{
				// A null DEPTID is searched as an empty string, so no exception is raised before
				// the query.
				string strSQL = "SELECT DeptID,DeptNo,DeptName,ParentDeptID,Remark FROM hrdept WHERE DeptID='"+StringConvert.ToSqlString(DEPTID ?? "")+"'";
				object[] os= ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
				if (os!=null)
				{
					// Indexes follow the SELECT column order: 0 DeptID, 1 DeptNo, 2 DeptName, 3
					// ParentDeptID, 4 Remark.
					DEPTID = os[0].ToString();
					DEPTNO = os[1].ToString();
					DEPTNAME = os[2].ToString();
					PARENTDEPTID = os[3].ToString();
					REMARK = os[4].ToString();
					bRet = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			
			// False when no row matches or the query fails; the properties are left untouched in
			// both cases.
			return bRet;
		}
		
		/// <summary>
		/// 根据条件检索数据库中记录的条数，参数为WHERE(SQL的语句)。
		/// (查询返回记录条数，该记录条数均指数据库中记录的总数)
		/// </summary>
		public virtual int GetCountByCondition(string strWhere) 
		{
		   	try
			{
				string strSQL = "SELECT COUNT(*) FROM hrdept";
				if (strWhere != null && strWhere.Length>0) strSQL +=" WHERE "+strWhere;
				object[] os = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSQL);
				if (os!=null) 
				{
					// COUNT(*) returns one row, so with no matches this returns 0; -1 is left for
					// a missing record or a failed query.
					return Convert.ToInt32(os[0].ToString());
				}
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}			
			return -1;
		}
		
		/// <summary>
		/// 根据当前业务实体类自身对象值删除记录，与当前的对象必须匹配， 
		/// 如果没有更新到记录，也返回false。该方法在该对象有且只有一个主键的时候有效。
		/// (一般操作只删除一条记录)
		/// </summary>
		public virtual bool Delete()
		{
			bool bRet = false;
			
			// With no key nothing is executed and false is returned. When a key is set, true means
			// the statement ran, not that a row existed.
			if (DEPTID!=null && DEPTID.Length>0)
			{
				try
				{
					string strSQL = "DELETE FROM hrdept WHERE DeptID='"+StringConvert.ToSqlString(DEPTID)+"'";
		            ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
		            bRet = true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}	
			return bRet;	
		}
		
		/// <summary>
		/// 根据条件删除记录，参数为WHERE(SQL的语句)。当strWhere为空或长度为0时，会删除所有记录！
		/// (必须根据条件删除记录)
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet = false;
			
		   	try
			{
				string strSQL = "DELETE FROM hrdept";
				// An empty or null strWhere leaves no WHERE clause, so every row of hrdept is
				// deleted.
				if (strWhere != null && strWhere.Length>0) strSQL +=" WHERE "+strWhere;
		        ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
		        bRet = true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bRet;
		}

		/// <summary>
		/// 更新当前记录，与当前的对象必须匹配， 如果当前记录的主键的值没有被找到，则会新增一条记录。
		/// 如果没有更新到记录，也返回false。
		/// (更新一条记录)
		/// </summary>
		public virtual bool Update()
		{
			bool bRet = false;
			// A null or blank key sends the object to Insert instead, which assigns a new id.
			if (DEPTID != null && DEPTID.Trim().Length > 0) {
				string strSQL = "UPDATE hrdept SET ";
				// Only non-null properties are written, so null fields keep their stored values.
				// DeptID always comes first, which lets each later field start with a comma.
				// Example: DEPTID "D1", DEPTNAME "HR" and the others null gives UPDATE hrdept SET
				// DeptID='D1',DeptName='HR' WHERE DeptID='D1'.
				if(DEPTID!=null)
				{
						strSQL+="DeptID='"+StringConvert.ToSqlString(DEPTID)+"'";
				}
				if(DEPTNO!=null)
				{
					strSQL+=",";
						strSQL+="DeptNo='"+StringConvert.ToSqlString(DEPTNO)+"'";
				}
				if(DEPTNAME!=null)
				{
					strSQL+=",";
						strSQL+="DeptName='"+StringConvert.ToSqlString(DEPTNAME)+"'";
				}
				if(PARENTDEPTID!=null)
				{
					strSQL+=",";
						strSQL+="ParentDeptID='"+StringConvert.ToSqlString(PARENTDEPTID)+"'";
				}
				if(REMARK!=null)
				{
					strSQL+=",";
						strSQL+="Remark='"+StringConvert.ToSqlString(REMARK)+"'";
				}
				strSQL += " WHERE DeptID='"+StringConvert.ToSqlString(DEPTID)+"'";

				try
				{
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
					bRet = true;
				}
				catch (Exception e)
				{
					ProcessException("更新记录失败", e.Message);
				}
				
			}
			else {
				//主键没有值，则增加一条记录
				bRet = Insert();
			}
			return bRet;
		}
		

		/// <summary>
		/// 更新当前记录，与当前的对象必须匹配， 如果当前记录的主键的值没有被找到，则会新增一条记录。
		/// (更新多条记录)
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				// Only the HRDeptEnColumn columns that also exist in the view are written, in
				// HRDeptEnColumn order; the same list drives both the UPDATE and the INSERT
				// statements.
				System.Collections.ArrayList columns=new System.Collections.ArrayList();
				for (int i=0; i<HRDeptEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[HRDeptEnColumn.Columns[i]]!=null)
					{
						columns.Add(HRDeptEnColumn.Columns[i]);
					}
				}
				// All three passes below share this transaction; any exception ends it with false,
				// so none of the changes stay.
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				// Modified rows with a non-blank DeptID are updated. A blank or whitespace-only
				// cell is written as SQL null, and other values are trimmed.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				string strSQL;
				
				for (int i = 0; i< dv.Count; i++) {
					if (dv[i]["DeptID"].ToString().Trim().Length > 0) {
						strSQL = "UPDATE hrdept SET ";
						for (int j=0;j<columns.Count;j++)
						{
							if (j>0) {
								strSQL+=",";
							}
							if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
								strSQL+=columns[j]+"=null";
							else
								strSQL+=columns[j]+"='"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString().Trim())+"'";
						}
					
						strSQL +=" WHERE DeptID='"+StringConvert.ToSqlString(dv[i]["DeptID"].ToString())+"'";
						ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
					}
				}
				
				// Added rows are inserted. When the DeptID cell is empty, a value from NewID is
				// taken and written back into the row.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i< dv.Count; i++) {
					strSQL="INSERT INTO hrdept (";
					for (int j=0;j<columns.Count;j++)
					{
						if (j>0) {
							strSQL+=",";
						}	
						strSQL+=columns[j];
					}
					strSQL+=") VALUES (";
					if (dv[i]["DeptID"].ToString()=="") dv[i]["DeptID"]=NewID; 
					for (int j=0;j<columns.Count;j++)
					{
						if (j>0) {
							strSQL+=",";
						}
						if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							strSQL+="null";
						else					
							strSQL+="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
							
					}
					strSQL+=")";
					ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				}

				// Deleted rows are removed one by one through Delete, and a false result is turned
				// into an exception to force the rollback.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i< dv.Count; i++) {
					IDValue = dv[i]["DeptID"].ToString();
					if (!Delete()) throw new Exception("删除记录失败");
				}
	
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				// AcceptChanges runs only after the commit, so on failure the row states remain
				// and the same view can be submitted again.
				dv.Table.AcceptChanges();
				bRet = true;
			}
			catch (Exception e)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// Reset on both paths so the caller's view shows current rows again instead of the
			// last state filter.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bRet;
		}

		/// <summary>
		/// 插入当前记录，, 如果没有插入记录，也返回false。
		/// (插入一条记录)
		/// </summary>
		public virtual bool Insert()
		{
			bool bRet = false;
			
			// Any DEPTID already set is replaced here by NewID, so Insert writes a fresh or preset
			// id rather than the caller's key.
			DEPTID=this.NewID;
			string strSQL = "INSERT INTO hrdept(";
			string strValue = ") VALUES (";
			// Null properties are left out of both the column list and the value list, so those
			// columns get the table's defaults.
			if(DEPTID!=null)
			{
					strSQL+="DeptID";
					strValue+="'"+StringConvert.ToSqlString(DEPTID)+"'";	
			}
			if(DEPTNO!=null)
			{
				strSQL+=",";
				strValue+=",";
					strSQL+="DeptNo";
					strValue+="'"+StringConvert.ToSqlString(DEPTNO)+"'";	
			}
			if(DEPTNAME!=null)
			{
				strSQL+=",";
				strValue+=",";
					strSQL+="DeptName";
					strValue+="'"+StringConvert.ToSqlString(DEPTNAME)+"'";	
			}
			if(PARENTDEPTID!=null)
			{
				strSQL+=",";
				strValue+=",";
					strSQL+="ParentDeptID";
					strValue+="'"+StringConvert.ToSqlString(PARENTDEPTID)+"'";	
			}
			if(REMARK!=null)
			{
				strSQL+=",";
				strValue+=",";
					strSQL+="Remark";
					strValue+="'"+StringConvert.ToSqlString(REMARK)+"'";	
			}
			strSQL=strSQL+strValue+")";
			
			try
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				bRet = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			
			return bRet;
		}
       
	   	/// <summary>
		/// 插入当前记录，, 如果没有插入记录，也返回false。
		/// (插入多条记录)
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
			bool bRet = false;
			try
			{
				// Same column selection as in UpdateRows.
				System.Collections.ArrayList columns=new System.Collections.ArrayList();
				for (int i=0; i<HRDeptEnColumn.Columns.Length;i++)
				{
					if (dv.Table.Columns[HRDeptEnColumn.Columns[i]]!=null)
					{
						columns.Add(HRDeptEnColumn.Columns[i]);
					}
				}
				ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();
				string strSQL;

				// Every row visible in the view is inserted whatever its row state, because no
				// RowStateFilter is set here.
				for (int i = 0; i< dv.Count; i++) {
					strSQL="INSERT INTO hrdept (";
					for (int j=0;j<columns.Count;j++)
					{
						if ( j >0) {
							strSQL+=",";
						}
						strSQL+=columns[j];
					}
					strSQL+=") VALUES (";
					// A DBNull cell becomes an empty string through ToString, so the length test
					// also catches it and gives it a NewID.
					if (dv[i]["DeptID"]==null || dv[i]["DeptID"].ToString().Length==0) dv[i]["DeptID"]=NewID; 
					for (int j=0;j<columns.Count;j++)
					{
						if (j > 0) {
							strSQL+=",";
						}
						// Blank cells go in as SQL null; other values are inserted untrimmed,
						// unlike the UPDATE path in UpdateRows.
						if (dv[i][columns[j].ToString()].ToString().Trim().Length==0)
							strSQL+="null";
						else
							strSQL+="'"+StringConvert.ToSqlString(dv[i][columns[j].ToString()].ToString())+"'";
					}
					strSQL+=")";
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				}
				// The commit and AcceptChanges happen only after all inserts succeed; on failure
				// the transaction is ended with false.
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
				dv.Table.AcceptChanges();
				bRet = true;
			}
			catch (Exception e)
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bRet;
		}
	}
}
