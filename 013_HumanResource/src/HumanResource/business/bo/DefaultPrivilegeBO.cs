/*
 * Reads and writes t_privilege rows, each linking a privilege id to a department position, a
 * department and a user. Single-record methods work on the four id properties: Retrieve fills
 * them, and Insert, Update and Delete read them. UpdateRows and InsertRows instead walk a DataView
 * and run all their statements inside one transaction. Every caught failure goes to
 * ProcessException, which raises FireBusinessError for logging, and the caller sees only null,
 * false or -1. New keys come from NewID, which hands out a preset value once before asking the
 * database.
 */
using System;
using System.Data;
using System.Collections;
using rennenex;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.common;
using rennenex.business.util;
using rennenex.db;
using rennenex.util;
using humanresource.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{ 
    /// <summary>
    /// The data methods are virtual, so UserPrivilegeBO can reroute column values before calling
    /// these implementations.
    /// </summary>
    public class DefaultPrivilegeBO : DefaultPrivilegeBI
    {
        /// <summary>
        /// Multicast event. The logging handler is added first in the constructor, so it runs
        /// before any handler a caller adds later.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
        /// off through IsShowChineseColumnName.
        /// </summary>
        private bool bChinese = true;

        //声明属性字段
        private string privilegeid;
        private string deptpositionid;
        private string deptid;
        private string userid;
        /// <summary>
        /// Holds a one-shot key override that NewID consumes. Null means the next key comes from
        /// the database.
        /// </summary>
        private string newid;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DefaultPrivilegeBO()
        {
            // Without this subscription, FireBusinessError would have no handler and raising it in
            // ProcessException would throw inside the catch blocks.
            FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
        }

        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // The BusinessErrorEventArgs constructor takes the error text first and the operation
            // description second.
            FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, 
                    strOperateInfo));
        }

        /// <summary>
        /// Only e.ErrMsg reaches the log; the operation description carried in the event args is
        /// not written here.
        /// </summary>
        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            //Record error in log file
            Log.AddLog(e.ErrMsg);
        }
        /// <summary>
        /// Primary key. Retrieve, Delete and Update use it in their WHERE clause, and IDValue reads
        /// and writes the same field.
        /// </summary>
        public  string PRIVILEGEID
		{
			get
			{
				return this.privilegeid ;
			}
			set
			{
				this.privilegeid = value ;
			}
		} 

        public  string DEPTPOSITIONID
		{
			get
			{
				return this.deptpositionid ;
			}
			set
			{
				this.deptpositionid = value ;
			}
		} 

        public  string DEPTID
		{
			get
			{
				return this.deptid ;
			}
			set
			{
				this.deptid = value ;
			}
		} 

        public  string USERID
		{
			get
			{
				return this.userid ;
			}
			set
			{
				this.userid = value ;
			}
		} 

        public bool IsShowChineseColumnName
        {
            get
            {
                return this.bChinese;
            }
            set
            {
                this.bChinese = value;
            }
        }

        /// <summary>
        /// 实现BusinessInterface的属性成员IDValue
        /// </summary>
        public string IDValue
        {
            get
            {
                return this.privilegeid;
            }
            set
            {
                this.privilegeid = value;
            }
        }

        /// <summary>
        /// 实现BusinessInterface的属性成员NewID
        /// </summary>
        public virtual string NewID
        {
            get
            {
                // For example, after NewID = "P7", the first read returns "P7" and clears the
                // field. A second read then asks GetNewId("t_privilege") for a fresh key.
                if (this.newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_privilege");
                else
                {
                    string s = this.newid;
                    this.newid = null;
                    return s;
                }
            }
            set
            {
                this.newid = value;
            }
        }

        /// <summary>
        /// 根据条件检索数据集
        /// </summary>
        /// <param name="strWhere">检索条件</param>
        /// <returns>返回的检索数据集</returns>
        public virtual DataView QueryByCondition(string strWhere)
        {
            // Stays null if the query throws, so callers must check for null.
            DataView dv = null;
            try
            {
                string strsql = "SELECT privilegeid,deptpositionid,deptid,userid" +
					" FROM t_privilege";

                // A null or empty strWhere returns every row. A non-empty one is appended as raw
                // SQL after WHERE.
                if (strWhere != null && strWhere.Length > 0)
                {
                    strsql += " WHERE " + strWhere;
                }

                dv = DBAccessFactory.GetDBAccess().QueryDataView(strsql, "t_privilege");

                //设置DataView显示中文名称
                if (IsShowChineseColumnName)
                {
                    // Only captions change; ColumnName stays the English name, so code that
                    // indexes the view by column name is unaffected.
                    dv.Table.Columns["privilegeid"].Caption = "职权范围编号";
                    dv.Table.Columns["deptpositionid"].Caption = "部门职务编号";
                    dv.Table.Columns["deptid"].Caption = "部门编号";
                    dv.Table.Columns["userid"].Caption = "用户编号";
                }
            }
            catch (Exception Ex)
            {
                ProcessException("检索数据集失败", Ex.Message);
            }

            return dv;
        }


        public virtual bool Retrieve()
        {
            bool bOk = false;
            try
            {
                string strsql = "SELECT privilegeid,deptpositionid,deptid,userid" +
						" FROM t_privilege " + "WHERE privilegeid='" + StringConvert.ToSqlString(PRIVILEGEID) + "'";
			
                // Values come back in SELECT order, so indexes 0 to 3 map to privilegeid,
                // deptpositionid, deptid and userid.
                object[] values = DBAccessFactory.GetDBAccess().QueryOneRecord(strsql);
                // A null result means no matching row. The properties then keep their previous
                // values and false is returned.
                if (values != null)
                { 
                    PRIVILEGEID = values[0].ToString();
                    DEPTPOSITIONID = values[1].ToString();
                    DEPTID = values[2].ToString();
                    USERID = values[3].ToString();
                    bOk = true;
                }
            }
            catch (Exception Ex)
            {
                ProcessException("检索单条记录失败", Ex.Message);
            }

            return bOk;
        }

        /// <summary>
        /// 根据条件检索记录数
        /// </summary>
        /// <param name="strWhere">检索条件</param>
        /// <returns>返回的记录数</returns>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strsql = "SELECT COUNT(*) FROM t_privilege";
		
                if (strWhere != null && strWhere.Length > 0)
                    strsql += " WHERE " + strWhere;

                object[] values = DBAccessFactory.GetDBAccess().QueryOneRecord(strsql);
                if (values != null)
                {
                    // A result row holds the count; the -1 below covers both an exception and a
                    // missing row, so callers testing for a count above zero treat it as no match.
                    return Convert.ToInt32(values[0].ToString());
                }
            }
            catch (Exception Ex)
            {
                ProcessException("根据条件删除记录失败", Ex.Message);
            }

            return -1;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns>成功或者失败</returns>
        public virtual bool Delete()
        {
            bool bOk = false;

            // Without a non-empty key nothing is deleted, no error is raised, and false is
            // returned.
            if (PRIVILEGEID != null && PRIVILEGEID.Length > 0)
            {
                try
                {
                    string strsql = "DELETE FROM t_privilege WHERE " + 
                            "privilegeid='" + StringConvert.ToSqlString(PRIVILEGEID) + "'";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strsql);
                    bOk = true;
                }
                catch (Exception Ex)
                {
                    ProcessException("删除记录失败", Ex.Message);
                }
            }

            return bOk;
        }


        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="strWhere">删除条件</param>
        /// <returns>成功或者失败</returns>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bOk = false;
            try
            {
                string strsql = "DELETE FROM t_privilege";
		
                // A null or empty strWhere omits the WHERE clause, so every row of t_privilege is
                // deleted.
                if (strWhere != null && strWhere.Length > 0)
                    strsql += " WHERE " + strWhere;

                DBAccessFactory.GetDBAccess().ExecNonQuery(strsql);
                bOk = true;
            }
            catch (Exception Ex)
            {
                ProcessException("根据条件删除记录失败", Ex.Message);
            }

            return bOk;
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <returns>成功或者失败</returns>
        public virtual bool Update()
        {
            bool bOk = false;

            // A null, empty or blank key turns the update into an insert under a newly generated
            // key.
            if (PRIVILEGEID != null && PRIVILEGEID.Trim().Length > 0)
            {
                string strInCon = "UPDATE t_privilege SET ";

                // This is always true inside the outer check, so privilegeid is always the first
                // SET item and each later item can start with a comma.
                if (PRIVILEGEID != null && PRIVILEGEID.Trim().Length > 0)
                {
                    strInCon += "privilegeid='" + StringConvert.ToSqlString(PRIVILEGEID) + "'";
                }

                // A null property is left out of the SET list and keeps its stored value. An empty
                // string is written as ''.
                if (DEPTPOSITIONID != null)
                {
                    strInCon += ",";
                    strInCon += "deptpositionid=" + "'" + StringConvert.
						ToSqlString(DEPTPOSITIONID) + "'";
                }

                if (DEPTID != null)
                {
                    strInCon += ",";
                    strInCon += "deptid=" + "'" + StringConvert.
						ToSqlString(DEPTID) + "'";
                }

                if (USERID != null)
                {
                    strInCon += ",";
                    strInCon += "userid=" + "'" + StringConvert.
						ToSqlString(USERID) + "'";
                }

                // The key is both set and matched, so the stored id itself never changes here.
                strInCon += " WHERE privilegeid='" +
					StringConvert.ToSqlString(PRIVILEGEID) + "'";

                try
                {
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strInCon);
                    bOk = true;
                }
                catch(Exception Ex)
                {
                    ProcessException("更新记录失败", Ex.Message);
                }
            }
            else
            {
                // Insert overwrites PRIVILEGEID with NewID, so after this call the property holds
                // the new key.
                bOk = Insert();
            }

            return bOk;			
        }

        /// <summary>
        /// 更新多条记录
        /// </summary>
        /// <param name="dv">数据集</param>
        /// <returns>成功或者失败</returns>
        public virtual bool UpdateRows(DataView dv)
        {
            bool bOk = false;
            try
            {
                // alColumns keeps only the names from PrivilegeEnColumn.Columns that the view's
                // table has, in that array's order. Columns the table lacks are neither written
                // nor read in either pass.
                ArrayList alColumns = new ArrayList();
                for(int j = 0; j < PrivilegeEnColumn.Columns.Length; j ++)
                {
                    // The DataColumnCollection string indexer returns null for an unknown name
                    // instead of throwing.
                    if(dv.Table.Columns[PrivilegeEnColumn.Columns[j]] != null)
                    {
                        alColumns.Add(PrivilegeEnColumn.Columns[j]);
                    }
                }

                // All three passes below share this transaction, and any exception rolls all of
                // them back in the catch block.
                DBAccessFactory.GetDBAccess().BeginTransaction();

                //Update Data
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                // The ModifiedCurrent filter set just above limits this loop to edited rows, read
                // at their current values.
                for(int i = 0; i < dv.Count; i ++)
                {
                    // Edited rows with a blank key are skipped, because the WHERE clause needs
                    // that key to find the row.
                    if(dv[i]["privilegeid"].ToString().Trim().Length > 0)
                    {
                        string strInCon = "UPDATE t_privilege SET ";
                        for(int j = 0; j < alColumns.Count; j ++)
                        {
                            if(j > 0)
                            {
                                strInCon += ",";
                            }
                            // A blank or whitespace-only cell becomes SQL null rather than an
                            // empty string. Non-blank values are trimmed before quoting.
                            if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
                            {
                                //为空时
                                strInCon += alColumns[j] + "=null";
                            }
                            else
                            {
                                strInCon += alColumns[j] + "='" +
                                        StringConvert.ToSqlString(dv[i][alColumns[j].ToString()].ToString().Trim()) 
                                        + "'";
                            }	
                        }
                        strInCon += " WHERE privilegeid='" + 
                            StringConvert.ToSqlString(dv[i]["privilegeid"].ToString()) + "'";

                        DBAccessFactory.GetDBAccess().ExecNonQuery(strInCon);
                    }
                }

                //Insert Data
                dv.RowStateFilter = DataViewRowState.Added;
                // The Added filter limits this pass to rows created since the last AcceptChanges.
                for(int i = 0; i < dv.Count; i ++)
                {
                    string strInCon = "INSERT INTO t_privilege (";
                    for(int j = 0; j < alColumns.Count; j ++)
                    {
                        if(j > 0)
                        {
                            strInCon += ",";
                        }
                        strInCon += alColumns[j];
                    }
                    strInCon += ") VALUES (";
                    // The key is filled in before the values loop so the INSERT carries it. It is
                    // also written back into the caller's row.
                    if(dv[i]["privilegeid"].ToString().Length == 0)
                        dv[i]["privilegeid"] = NewID;
                    for(int j = 0; j < alColumns.Count; j ++)
                    {
                        if(j > 0)
                        {
                            strInCon += ",";
                        }
                        // Unlike the update pass, non-blank values here are quoted without
                        // trimming.
                        if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
                        {
                            //为空时
                            strInCon += "null";
                        }
                        else
                        {
                            strInCon += "'" + StringConvert.ToSqlString
                                (dv[i][alColumns[j].ToString()].ToString()) + "'";	
                        }
                    }
                    strInCon +=")";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strInCon);
                }
        
                //Delete Data
                dv.RowStateFilter = DataViewRowState.Deleted;
                // Under the Deleted filter, each row view exposes the row's original values, which
                // is why the key can still be read.
                for (int i = 0; i < dv.Count; i ++)
                {
                    // Sets this object's own key, so PRIVILEGEID holds the last deleted id
                    // afterwards.
                    IDValue = dv[i]["privilegeid"].ToString();
                    // Delete catches its own errors and only returns false. Throwing here sends
                    // control to the catch block, so the whole transaction is rolled back.
                    if(!this.Delete()) throw new Exception("删除记录失败");
                }

                // The commit comes before AcceptChanges, so row states are cleared only once the
                // database changes went through. On failure, the rows keep their Added, Modified
                // and Deleted markers.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                dv.Table.AcceptChanges();
                bOk = true;
            }
            catch (Exception Ex)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", Ex.Message);
            }
            // Runs on success and failure alike, resetting the filter that the three passes
            // changed.
            dv.RowStateFilter = DataViewRowState.CurrentRows;

            return bOk;			
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>        
        /// <returns>成功或者失败</returns>
        public virtual bool Insert()
        {
            bool bOk = false;
            // Any key set earlier is replaced, because Insert always takes its key from NewID; for
            // example, a preset NewID of "P9" becomes PRIVILEGEID here.
            PRIVILEGEID = NewID;
            string strInCon = "INSERT INTO t_privilege(";
            string strValues = ") VALUES (";

            if (PRIVILEGEID != null && PRIVILEGEID.Trim().Length > 0)
            {
                strInCon += "privilegeid";
                strValues += PRIVILEGEID;
            }

            // As in Update, a null property is left out of both the column list and the values
            // list.
            if (DEPTPOSITIONID != null)
            {
                strInCon += ",";
                strValues += ",";
                strInCon += "deptpositionid";
                strValues += "'" + StringConvert.ToSqlString(DEPTPOSITIONID) + "'";
            }

            if (DEPTID != null)
            {
                strInCon += ",";
                strValues += ",";
                strInCon += "deptid";
                strValues += "'" + StringConvert.ToSqlString(DEPTID) + "'";
            }

            if (USERID != null)
            {
                strInCon += ",";
                strValues += ",";
                strInCon += "userid";
                strValues += "'" + StringConvert.ToSqlString(USERID) + "'";
            }

            strInCon += strValues + ")";

            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery(strInCon);
                bOk = true;
            }
            catch (Exception ex)
            {            
                ProcessException("插入记录失败", ex.Message);
            }
            return bOk;			
        }

        /// <summary>
        /// 插入多条记录
        /// </summary>
        /// <param name="dv">数据集</param>
        /// <returns>成功或失败</returns>
        public virtual bool InsertRows(DataView dv)
        {
            bool bOk = false;
            try
            {
               
                // Selects columns the same way as UpdateRows: only names from
                // PrivilegeEnColumn.Columns that the table has.
                ArrayList alColumns = new ArrayList();
                for(int j = 0; j < PrivilegeEnColumn.Columns.Length; j ++)
                {
                    if(dv.Table.Columns[PrivilegeEnColumn.Columns[j]] != null)
                    {
                        alColumns.Add(PrivilegeEnColumn.Columns[j]);
                    }
                }

                DBAccessFactory.GetDBAccess().BeginTransaction();
                
                // Every row visible under the view's current RowStateFilter is inserted, whatever
                // its row state, because this method does not change the filter.
                for(int i = 0; i < dv.Count; i ++)
                {
                    string strInCon = "INSERT INTO t_privilege (";
                    for(int j = 0; j < alColumns.Count; j ++)
                    {
                        if(j > 0)
                        {
                            strInCon += ",";
                        }
                        strInCon += alColumns[j];
                    }
                    strInCon += ") VALUES (";
                    // A missing or empty key is replaced with NewID and written back into the view
                    // before the values are read.
                    if (dv[i]["privilegeid"]== null || dv[i]["privilegeid"].ToString().Length == 0)
                        dv[i]["privilegeid"] = NewID;
                    for (int j = 0; j < alColumns.Count; j ++)
                    {
                        if(j > 0)
                        {
                            strInCon += ",";
                        }
                        if (dv[i][alColumns[j].ToString()].ToString().Trim().Length == 0)
                        {                            
                            //为空时
                            strInCon += "null";
                        }
                        else
                        {
                            strInCon += "'" + StringConvert.ToSqlString
                                (dv[i][alColumns[j].ToString()].ToString())+ "'";	
                        }
                    }
                    strInCon += ")";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strInCon);
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // Marks the inserted rows unchanged, so a later UpdateRows does not insert them
                // again.
                dv.Table.AcceptChanges();
                bOk = true;
            }
            catch(Exception Ex)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", Ex.Message);
            }
            return bOk;			
        }
    }
}
