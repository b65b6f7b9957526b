/*
 * Reads and writes rows of the t_deptchange table, either one record at a time through twelve
 * string properties or in batches through a DataView. Each method builds SQL text and hands it to
 * the database access object from DBAccessFactory. The single-record methods key on DEPTCHANGEID:
 * Retrieve fills the properties, Update writes the non-null ones or falls back to Insert when no
 * id is set, and Insert takes a fresh id from NewID. UpdateRows and InsertRows run their
 * statements in one transaction and accept the DataTable's changes only after commit. Caught
 * database failures go through ProcessException to the FireBusinessError event and the log, so
 * callers see a false, null or -1 result.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.CompilerServices;

using rennenex.business;
using rennenex.business.common;

using rennenex.db;
using rennenex.util;

using humanresource.business.bi;

namespace humanresource.business.bo
{
     /**
	 * 
	 * 类名称：t_deptchange
	 * 创建日期：2007-5-27 19:52:42
	 * 类描述：类“t_deptchange”的默认实现
	 * 主要的函数有：
	 * 		public virtual System.Data.DataView QueryByCondition(string strWhere)
	 * 		public virtual bool Retrieve()
	 * 		public virtual bool Insert()
	 * 		public virtual bool Update()
	 * 		public virtual bool Delete()
	 *      public virtual int GetCountByCondition(string strWhere)
	 * 		public virtual bool DeleteByCondition(string strWhere)
	 * 		public virtual bool UpdateRows(DataView dv)
     *      public virtual bool InsertRows(DataView dv)
	 */ 
	public class DefaultDeptChangeBO : DefaultDeptChangeBI
	{
		#region 部件内部存储变量

		/// <summary>
		/// Each field backs the same-named upper-case property and one t_deptchange column. Insert
		/// and Update skip any field left null, so null means "not set" rather than empty.
		/// _operator carries an underscore because operator is a C# keyword.
		/// </summary>
		private string deptchangeid;
		private string changedate;
		private string changetype;
		private string _operator;
		private string deptid;
		private string deptname;
		private string parentdeptid;
		private string manager;
		private string parentmanager;
		private string telephone;
		private string description;
		private string status;

		#endregion


		#region 事件处理函数 此下内容不需要修改

		/// <summary>
		/// The constructor attaches OnFireBusinessError, so the event starts with a handler and
		/// ProcessException can raise it without a null check. Handlers added by callers run
		/// alongside the log write.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		
		public DefaultDeptChangeBO()
		{
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// Every catch block in this class ends up here. It wraps the message and the operation
		/// description in BusinessErrorEventArgs and raises FireBusinessError.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		/// <summary>
		/// This default handler writes only e.ErrMsg to Log, so the operation description carried
		/// in the args is not logged.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		#endregion


		#region 类定义的属性
		
        public string DEPTCHANGEID
		{
			set
			{
				this.deptchangeid = value;
			}
			get
			{
				return this.deptchangeid;
			}
		}
        public string CHANGEDATE
		{
			set
			{
				this.changedate = value;
			}
			get
			{
				return this.changedate;
			}
		}
        public string CHANGETYPE
		{
			set
			{
				this.changetype = value;
			}
			get
			{
				return this.changetype;
			}
		}
        public string OPERATOR
		{
			set
			{
				this._operator = value;
			}
			get
			{
				return this._operator;
			}
		}
        public string DEPTID
		{
			set
			{
				this.deptid = value;
			}
			get
			{
				return this.deptid;
			}
		}
        public string DEPTNAME
		{
			set
			{
				this.deptname = value;
			}
			get
			{
				return this.deptname;
			}
		}
        public string PARENTDEPTID
		{
			set
			{
				this.parentdeptid = value;
			}
			get
			{
				return this.parentdeptid;
			}
		}
        public string MANAGER
		{
			set
			{
				this.manager = value;
			}
			get
			{
				return this.manager;
			}
		}
        public string PARENTMANAGER
		{
			set
			{
				this.parentmanager = value;
			}
			get
			{
				return this.parentmanager;
			}
		}
        public string TELEPHONE
		{
			set
			{
				this.telephone = value;
			}
			get
			{
				return this.telephone;
			}
		}
        public string DESCRIPTION
		{
			set
			{
				this.description = value;
			}
			get
			{
				return this.description;
			}
		}
        public string STATUS
		{
			set
			{
				this.status = value;
			}
			get
			{
				return this.status;
			}
		}

		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
		/// off. Column names stay the database names either way.
		/// </summary>
		private bool bChinese = true;
		/// <summary>
		/// 设置或取得一个值，该值表明数据集字段是否用中文列名进行显示
		/// </summary>
		public bool IsShowChineseColumnName
		{
			set{this.bChinese = value;}
			get{return bChinese;}
		}
        #endregion

		#region InterfaceDataAccessBusiness 成员

		/// <summary>
		/// Alias of DEPTCHANGEID. UpdateRows sets it before each Delete call, so after a batch with
		/// deletions the object's id holds the last deleted row's id.
		/// </summary>
		public string IDValue
		{
			set
			{
                this.deptchangeid = value;
			}
			get
			{
				return this.deptchangeid;
			}
		}

		string newid;
		/// <summary>
		/// One-shot override: a value set here is returned by the next get and then cleared, and
		/// later gets go back to asking the database for a new t_deptchange id. Example: after
		/// NewID = "A", the first read gives "A" and the second calls GetNewId.
		/// </summary>
		public virtual string NewID
		{
			set
			{
				newid = value;
			}
			get
			{
				if(newid==null)
					return DBAccessFactory.GetDBAccess(null).GetNewId("t_deptchange");
				string strValue = newid;
				newid = null;
				return strValue;
			}
		}

		/// <summary>
		/// Returns all twelve columns of t_deptchange, with strWhere placed as SQL text after
		/// WHERE; a null or empty condition returns every row. If the query throws, the result is
		/// null.
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
            DataView dvResult = null;
            try
            {
                //构造sql查询语句
                string sqlQuery = "SELECT deptchangeid,changedate,changetype,operator,deptid,deptname,parentdeptid,manager,parentmanager,telephone,description,status FROM t_deptchange";
                if (strWhere != null && strWhere.Length > 0)
                {
                    sqlQuery += " WHERE " + strWhere;
                }
                //访问数据库
                dvResult = DBAccessFactory.GetDBAccess(null).QueryDataView(sqlQuery, "t_deptchange");

                //判断是否采用英文列名作为显示，缺省采用中文列名
                if(IsShowChineseColumnName)
                {
                    // Only captions change; column names stay as they are, so code that indexes by
                    // name keeps working. A missing column makes Columns[...] null and throws
                    // here. The catch logs it, and the already-filled view is still returned
                    // without the remaining captions.
                    dvResult.Table.Columns["deptchangeid"].Caption = "部门异动编号";
                    dvResult.Table.Columns["changedate"].Caption = "异动日期";
                    dvResult.Table.Columns["changetype"].Caption = "异动类型";
                    dvResult.Table.Columns["operator"].Caption = "操作员";
                    dvResult.Table.Columns["deptid"].Caption = "部门编号";
                    dvResult.Table.Columns["deptname"].Caption = "部门名称";
                    dvResult.Table.Columns["parentdeptid"].Caption = "上级部门编号";
                    dvResult.Table.Columns["manager"].Caption = "部门主管";
                    dvResult.Table.Columns["parentmanager"].Caption = "上级部门主管";
                    dvResult.Table.Columns["telephone"].Caption = "电话";
                    dvResult.Table.Columns["description"].Caption = "备注";
                    dvResult.Table.Columns["status"].Caption = "状态";
                }
            }
            catch(Exception except)
            {
                ProcessException("检索数据集失败",except.Message);
            }
            return dvResult;
        }

		/// <summary>
		/// Loads the record whose id equals DEPTCHANGEID into all twelve properties. If no row
		/// matches or the query fails, it returns false and leaves the properties unchanged.
		/// </summary>
		public virtual bool Retrieve()
		{
            bool bResult = false;
            try
            {
                //构造sql查询语句
                string sqlQuery = "SELECT deptchangeid,changedate,changetype,operator,deptid,deptname,parentdeptid,manager,parentmanager,telephone,description,status FROM t_deptchange WHERE deptchangeid='" + StringConvert.ToSqlString(DEPTCHANGEID) + "'";

                //访问数据库
                object[] objData = DBAccessFactory.GetDBAccess(null).QueryOneRecord(sqlQuery);

                // The indexes 0 to 11 follow the SELECT list above and must stay in step with it.
                // Each property set here holds a ToString result rather than null, so a following
                // Update writes all twelve columns back.
                if(objData!=null)
                {
                    DEPTCHANGEID = objData[0].ToString();
                    CHANGEDATE = objData[1].ToString();
                    CHANGETYPE = objData[2].ToString();
                    OPERATOR = objData[3].ToString();
                    DEPTID = objData[4].ToString();
                    DEPTNAME = objData[5].ToString();
                    PARENTDEPTID = objData[6].ToString();
                    MANAGER = objData[7].ToString();
                    PARENTMANAGER = objData[8].ToString();
                    TELEPHONE = objData[9].ToString();
                    DESCRIPTION = objData[10].ToString();
                    STATUS = objData[11].ToString();
                    bResult = true;
                }
            }
            catch(Exception except)
            {
                ProcessException("检索单条记录失败",except.Message);
            }
            return bResult;
        }

		/// <summary>
		/// Returns the row count for strWhere, where a null or empty condition counts all rows. The
		/// count is read through ToString and Convert.ToInt32. It returns -1 when the query fails
		/// or yields no record.
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
                //构造sql查询语句
                string sqlQuery = "SELECT COUNT(*) FROM t_deptchange";
                if (strWhere != null && strWhere.Length > 0)
                    sqlQuery += " WHERE " + strWhere;

                //访问数据库
                object[] objData = DBAccessFactory.GetDBAccess(null).QueryOneRecord(sqlQuery);

                if(objData!=null)
                {
                    return Convert.ToInt32(objData[0].ToString());
                }
			}
			catch(Exception except)
			{
				ProcessException("根据条件删除记录失败",except.Message);
			}
			return -1;
		}

		/// <summary>
		/// Deletes the row whose id is DEPTCHANGEID; a null or empty id does nothing and returns
		/// false. True means the statement ran, even if no row matched. Unlike Update, the id is
		/// not trimmed before this check.
		/// </summary>
		public virtual bool Delete()
		{
			bool bResult = false;
            if (DEPTCHANGEID != null && DEPTCHANGEID.Length > 0)
            {
                try
                {
                    //构造sql删除语句
                    string sqlQuery = "DELETE FROM t_deptchange WHERE deptchangeid='" + StringConvert.ToSqlString(DEPTCHANGEID) + "'";

                    //访问数据库
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlQuery);
                    bResult = true;

                }
                catch(Exception except)
                {
                    ProcessException("删除记录失败",except.Message);
                }
            }
            return bResult;
		}

		/// <summary>
		/// Deletes the rows matching strWhere. With a null or empty condition the statement has no
		/// WHERE and removes every row of t_deptchange.
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bResult = false;
			try
			{
                //构造sql删除语句
                string sqlQuery = "DELETE FROM t_deptchange";
                if (strWhere != null && strWhere.Length > 0)
                    sqlQuery += " WHERE " + strWhere;

                //访问数据库
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlQuery);
                bResult = true;

			}
			catch(Exception except)
			{
				ProcessException("根据条件删除记录失败",except.Message);
			}
			return bResult;
		}

		/// <summary>
		/// With a non-blank id, this writes back DEPTCHANGEID plus each property that is not null.
		/// A null property leaves its column unchanged, while an empty string blanks it. With a
		/// blank id it calls Insert, which assigns the id. Example: with id "7" and only DEPTNAME =
		/// "Sales" set, the statement is UPDATE t_deptchange SET deptchangeid='7',deptname='Sales'
		/// WHERE deptchangeid='7'.
		/// </summary>
		public virtual bool Update()
		{
            bool bResult = false;
            if (DEPTCHANGEID != null && DEPTCHANGEID.Trim().Length > 0)
            {
                //构造sql更新语句               
                string sqlUpdate = "UPDATE t_deptchange SET ";
                if(DEPTCHANGEID!=null && DEPTCHANGEID.Trim().Length>0)
                {
                    // deptchangeid always opens the SET list in this branch, which lets each later
                    // column start with a comma.
                    sqlUpdate += "deptchangeid='" + StringConvert.ToSqlString(DEPTCHANGEID) + "'";
                }
                if(CHANGEDATE!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "changedate='" + StringConvert.ToSqlString(CHANGEDATE) + "'";
                }
                if(CHANGETYPE!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "changetype='" + StringConvert.ToSqlString(CHANGETYPE) + "'";
                }
                if(OPERATOR!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "operator='" + StringConvert.ToSqlString(OPERATOR) + "'";
                }
                if(DEPTID!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "deptid='" + StringConvert.ToSqlString(DEPTID) + "'";
                }
                if(DEPTNAME!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "deptname='" + StringConvert.ToSqlString(DEPTNAME) + "'";
                }
                if(PARENTDEPTID!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "parentdeptid='" + StringConvert.ToSqlString(PARENTDEPTID) + "'";
                }
                if(MANAGER!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "manager='" + StringConvert.ToSqlString(MANAGER) + "'";
                }
                if(PARENTMANAGER!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "parentmanager='" + StringConvert.ToSqlString(PARENTMANAGER) + "'";
                }
                if(TELEPHONE!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "telephone='" + StringConvert.ToSqlString(TELEPHONE) + "'";
                }
                if(DESCRIPTION!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }
                if(STATUS!=null)
                {
                    sqlUpdate += ",";                    
                    sqlUpdate += "status='" + StringConvert.ToSqlString(STATUS) + "'";
                }
                sqlUpdate += " WHERE deptchangeid='" + StringConvert.ToSqlString(DEPTCHANGEID) + "'";
                try
                {
                    //访问数据库
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlUpdate);
                    bResult = true;
                }
                catch (Exception except)
                {
                    ProcessException("更新记录失败",except.Message);
                }
            }
            else
            {
                bResult = Insert();
            }
            return bResult;
        }

		/// <summary>
		/// Writes a DataView's pending edits to t_deptchange in one transaction. Modified rows
		/// become UPDATEs, added rows become INSERTs, and deleted rows go through Delete. Only
		/// columns found both in DeptChangeEnColumn.Columns and in the view's table are written, in
		/// the order of the former. The view's RowStateFilter changes while this runs and is set to
		/// CurrentRows on exit, whatever it was before.
		/// </summary>
		public virtual bool UpdateRows(DataView dv)
		{
            bool bResult = false;
            try
            {
                ArrayList colDVColumns = new ArrayList();
                for(int i=0;i<DeptChangeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[DeptChangeEnColumn.Columns[i]]!=null)
                    {
                        colDVColumns.Add(DeptChangeEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess(null).BeginTransaction();
                //处理修改的数据          
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                for(int i=0;i<dv.Count;i++)
                {                   
                    if(dv[i]["deptchangeid"].ToString().Trim().Length>0)
                    {
                        string sqlUpdate = "UPDATE t_deptchange SET ";
                        for (int j=0;j<colDVColumns.Count;j++)
                        {
                            if(j>0)
                            {
                                sqlUpdate += ",";
                            }
                            // Cells that are blank after Trim are written as SQL null and the
                            // others as trimmed, quoted text. Every listed column is overwritten,
                            // not only the edited ones.
                            if(dv[i][colDVColumns[j].ToString()].ToString().Trim().Length==0)
                            {
                                sqlUpdate += colDVColumns[j] + "=null";
                            }
                            else
                            {
                                sqlUpdate += colDVColumns[j] + "='" + StringConvert.ToSqlString(dv[i][colDVColumns[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        // The WHERE uses the row's current id, so a row whose id cell was itself
                        // edited is matched by its new value.
                        sqlUpdate += " WHERE deptchangeid='" + StringConvert.ToSqlString(dv[i]["deptchangeid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlUpdate);                        
                    }
                }
                //处理新增的数据
                dv.RowStateFilter = DataViewRowState.Added;
                for (int i = 0; i < dv.Count; i++)
                {
                    string sqlInsert = "INSERT INTO t_deptchange (";
                    for (int j=0;j<colDVColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            sqlInsert += ",";
                        }
                        sqlInsert += colDVColumns[j];
                    }
                    sqlInsert += ") VALUES (";

                    // A row without an id gets one from NewID before its values are written. The
                    // id is stored in the DataRow too, so the caller sees it afterwards.
                    if (dv[i]["deptchangeid"].ToString().Length == 0)
                        dv[i]["deptchangeid"] = NewID;

                    for (int j = 0; j < colDVColumns.Count; j++)
                    {
                        if (j > 0)
                        {
                            sqlInsert += ",";
                        }
                        if (dv[i][colDVColumns[j].ToString()].ToString().Trim().Length == 0)
                        {
                            sqlInsert += "null";
                        }
                        else
                        {
                            // Unlike the UPDATE path, non-blank values are inserted without
                            // trimming.
                            sqlInsert += "'" + StringConvert.ToSqlString(dv[i][colDVColumns[j].ToString()].ToString()) + "'";
                        }

                    }                   
                    sqlInsert += ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlInsert);                    
                }
                //处理删除的数据
                dv.RowStateFilter = DataViewRowState.Deleted;
                for(int i=0;i<dv.Count;i++)
                {
                    IDValue = dv[i]["deptchangeid"].ToString();
                    if(!this.Delete()) throw new Exception("删除记录失败");
                }
                // AcceptChanges comes only after commit. On failure the rows keep their Added,
                // Modified and Deleted states, and the same view can be submitted again.
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);                
                dv.Table.AcceptChanges();
                bResult = true;
            }
            catch (Exception except)
            {
                // Rolls back every statement of the batch. The exception is then logged and the
                // method returns false.
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("更新多条记录失败",except.Message);
            }
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return bResult;
        }

        /// <summary>
        /// Always takes a new id from NewID, replacing any DEPTCHANGEID already set, then inserts
        /// that id plus each non-null property; a value set on NewID beforehand is used once.
        /// Example: with new id "12", CHANGETYPE "in" and the rest null, the statement is INSERT
        /// INTO t_deptchange(deptchangeid,changetype) VALUES ('12','in').
        /// </summary>
        public virtual bool Insert()
        {
			bool bResult = false;
			DEPTCHANGEID = NewID;
            //构造sql插入语句
            string sqlInsert = "INSERT INTO t_deptchange(";
            string sqlValue = ") VALUES (";

            // Every later column is prefixed with a comma, so the statement is well formed only
            // when this id clause comes first.
            if (DEPTCHANGEID != null && DEPTCHANGEID.Trim().Length > 0)
            {
                sqlInsert += "deptchangeid";
                sqlValue += "'" + StringConvert.ToSqlString(DEPTCHANGEID) + "'";
            }
            if(CHANGEDATE!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "changedate";                    
                sqlValue += "'" + StringConvert.ToSqlString(CHANGEDATE) + "'";
            }
            if(CHANGETYPE!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "changetype";                    
                sqlValue += "'" + StringConvert.ToSqlString(CHANGETYPE) + "'";
            }
            if(OPERATOR!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "operator";                    
                sqlValue += "'" + StringConvert.ToSqlString(OPERATOR) + "'";
            }
            if(DEPTID!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "deptid";                    
                sqlValue += "'" + StringConvert.ToSqlString(DEPTID) + "'";
            }
            if(DEPTNAME!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "deptname";                    
                sqlValue += "'" + StringConvert.ToSqlString(DEPTNAME) + "'";
            }
            if(PARENTDEPTID!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "parentdeptid";                    
                sqlValue += "'" + StringConvert.ToSqlString(PARENTDEPTID) + "'";
            }
            if(MANAGER!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "manager";                    
                sqlValue += "'" + StringConvert.ToSqlString(MANAGER) + "'";
            }
            if(PARENTMANAGER!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "parentmanager";                    
                sqlValue += "'" + StringConvert.ToSqlString(PARENTMANAGER) + "'";
            }
            if(TELEPHONE!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "telephone";                    
                sqlValue += "'" + StringConvert.ToSqlString(TELEPHONE) + "'";
            }
            if(DESCRIPTION!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "description";                    
                sqlValue += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }
            if(STATUS!=null)
            {
                sqlInsert += ",";
                sqlValue += ",";
                sqlInsert += "status";                    
                sqlValue += "'" + StringConvert.ToSqlString(STATUS) + "'";
            }
            sqlInsert += sqlValue + ")";
            try
            {
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlInsert);
                bResult = true;
            }
            catch (Exception except)
            {
                ProcessException("插入记录失败",except.Message);
            }
            return bResult;
        }

		/// <summary>
		/// Inserts each row visible through the view's current RowStateFilter as a new record,
		/// whatever its row state, all in one transaction. Columns are chosen as in UpdateRows:
		/// those in DeptChangeEnColumn.Columns that the table also has. Unlike UpdateRows, this
		/// leaves the filter as it was.
		/// </summary>
		public virtual bool InsertRows(DataView dv)
		{
            bool bResult = false;
            try
            {
                ArrayList colDVColumns = new ArrayList();
                for(int i=0;i<DeptChangeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[DeptChangeEnColumn.Columns[i]]!=null)
                    {
                        colDVColumns.Add(DeptChangeEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess(null).BeginTransaction();                
                for(int i=0;i<dv.Count;i++)
                {
                    string sqlInsert = "INSERT INTO t_deptchange (";
                    for (int j=0;j<colDVColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            sqlInsert += ",";
                        }
                        sqlInsert += colDVColumns[j];
                    }
                    sqlInsert += ") VALUES (";

                    // A row with an empty id gets one from NewID, and the generated id is stored
                    // back into the row.
                    if (dv[i]["deptchangeid"] == null || dv[i]["deptchangeid"].ToString().Length == 0)
                        dv[i]["deptchangeid"] = NewID;

                    for (int j = 0; j < colDVColumns.Count; j++)
                    {
                        if (j > 0)
                        {
                            sqlInsert += ",";
                        }
                        // A cell that is blank after Trim becomes SQL null; other values are
                        // quoted without trimming.
                        if (dv[i][colDVColumns[j].ToString()].ToString().Trim().Length == 0)
                        {
                            sqlInsert += "null";
                        }
                        else
                        {
                            sqlInsert += "'" + StringConvert.ToSqlString(dv[i][colDVColumns[j].ToString()].ToString()) + "'";
                        }

                    }
                    sqlInsert += ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(sqlInsert);
                }
                // Commit comes first, then AcceptChanges. On failure the rollback leaves the rows'
                // states untouched.
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);
                dv.Table.AcceptChanges();
                bResult = true;
            }
            catch (Exception except)
            {
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("新增多条记录失败",except.Message);
            }
            return bResult;
        }

		#endregion
    }
}
