/*
 * Maps rows of table t_trainingplan_employee, which pair a training plan id with an employee id,
 * onto an object with three string properties, and builds SQL text to query, count, insert, update
 * and delete them through the accessor from DBAccessFactory.GetDBAccess(). The single-record
 * methods work on the property values: Retrieve fills them from the row whose key equals
 * TRAININGPLAN_EMPLOYEEID, Update writes them back or falls back to Insert when the key is blank,
 * and Delete removes by key. UpdateRows and InsertRows take a DataView and write only the columns
 * that appear both in Trainingplan_employeeEnColumn.Columns and in the view's table, inside one
 * transaction. Failures are caught rather than rethrown: each catch passes the message to
 * ProcessException, which raises FireBusinessError, and the method returns false, null or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo 
{
	//子类自动生成器(2004-4-7 10:24:51)   

	/// <summary>
	/// DefaultTrainingplan_employeeBO 的摘要说明
	/// Table: t_trainingplan_employee -> Class: Trainingplan_employeeEnColumn
	/// </summary>
	public class DefaultTrainingplan_employeeBO : humanresource.business.bi.DefaultTrainingplan_employeeBI, rennenex.business.BusinessInterface, rennenex.business.common.BaseBI
	{
		#region Fields
		/// <summary>
		/// Key of the current record; IDValue reads and writes this same field.
		/// </summary>
		private string trainingplan_employeeid;
		private string trainingplanid;
		private string employeeid;
		/// <summary>
		/// One-shot key set through NewID's setter and cleared by the next read of NewID.
		/// </summary>
		private string newid;
		/// <summary>
		/// Raised only by ProcessException; callers can attach their own handlers next to the
		/// logging handler that the constructor adds.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
        #endregion

        #region Constructors
        public DefaultTrainingplan_employeeBO()
        {
            // Subscribing here means the event has at least one handler, so the raise in
            // ProcessException has a delegate to call and every error reaches Log.AddLog.
            FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Shared error path for every catch block: packs the exception message and the operation
        /// description into BusinessErrorEventArgs and raises FireBusinessError.
        /// </summary>
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        /// <summary>
        /// Default handler; it logs only e.ErrMsg, so the operation description is not written to
        /// the log.
        /// </summary>
        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            Log.AddLog(e.ErrMsg);
        }

        #endregion

        #region Property Get/Set
        public string TRAININGPLAN_EMPLOYEEID
		{
			get{return trainingplan_employeeid;}
			set{trainingplan_employeeid=value;}
		}

		public string TRAININGPLANID
		{
			get{return trainingplanid;}
			set{trainingplanid=value;}
		}

		public string EMPLOYEEID
		{
			get{return employeeid;}
			set{employeeid=value;}
		}


        /// <summary>
        /// Starts as true, so QueryByCondition sets display captions unless a caller turns this off
        /// first.
        /// </summary>
        private bool bChinese = true;
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }

        #endregion
        #region 用于存储过程调用 应用程序不需要处理
        /// <summary>
        /// Second name for the key; UpdateRows sets it before each Delete call so Delete removes
        /// that row.
        /// </summary>
        public string IDValue
        {
            set { trainingplan_employeeid = value; }
            get { return trainingplan_employeeid; }
        }
        public virtual string NewID
        {
            get
            {
                // With nothing preset, each read asks the accessor for a new id for this table.
                // Example: after NewID = "A", the first read returns "A" and the second read
                // returns a generated id.
                if (newid == null) return DBAccessFactory.GetDBAccess().GetNewId("t_trainingplan_employee");
                string strId = newid;
                // Clearing the field makes a preset key single-use, so a later insert does not
                // reuse it.
                newid = null;
                return strId;
            }
            set{newid=value;}

        }
        #endregion
        #region Functions
        /// <summary>
        /// 利用Where字符串查询
        /// </summary>
        /// <param name="strWhere">Where字符串</param>
        /// <returns>DataView</returns>
        public  virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv=null;
            try
            {
                string strSQL="SELECT trainingplan_employeeid,trainingplanid,employeeid" + " FROM t_trainingplan_employee";
				// strWhere is appended as raw SQL after WHERE, so the caller must pass valid
				// condition text; null or empty selects every row. Example: "employeeid='E1'"
				// gives "... FROM t_trainingplan_employee WHERE employeeid='E1'".
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL=strSQL + " WHERE " +strWhere;
				}
                dv = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_trainingplan_employee");
                // Only the Caption values change; column names stay the database names that
                // UpdateRows and InsertRows look up.
                if(IsShowChineseColumnName)
                {
					dv.Table.Columns["trainingplan_employeeid"].Caption="培训计划员工编号";
					dv.Table.Columns["trainingplanid"].Caption="培训计划编号";
					dv.Table.Columns["employeeid"].Caption="员工编号";
				}
            }
            catch(Exception exp )
            {
                // If the query itself fails, dv is still null when returned, so callers must check
                // for null.
                ProcessException("检索数据集失败", exp.Message);
            }
            return dv;
        }
        /// <summary>
        /// 检索Trainingplan_employee表一条记录，直接存储在TRAININGPLAN_EMPLOYEEID也所有属性变量中.
        /// </summary>
        /// <returns>bool型，返回是否得到记录</returns>
        public virtual bool Retrieve()
        {
            bool blnReturn=false;
            try
            {
                // The key is passed through StringConvert.ToSqlString before being placed inside
                // the quotes.
                string strSQL="SELECT trainingplan_employeeid,trainingplanid,employeeid" + " FROM t_trainingplan_employee" + " WHERE trainingplan_employeeid='" + StringConvert.ToSqlString(TRAININGPLAN_EMPLOYEEID) + "'";
                object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                // A null result means no matching row; the properties keep their old values and
                // false is returned.
                if (obj!= null)
                {
                    // Values are read by position, so these indexes must follow the order of the
                    // SELECT list.
                    TRAININGPLAN_EMPLOYEEID = obj[0].ToString();
                    TRAININGPLANID = obj[1].ToString();
                    EMPLOYEEID = obj[2].ToString();
                    blnReturn = true;
                }
            }
            catch(Exception exp)
            {
                ProcessException("检索单条记录失败", exp.Message);
            }
            return blnReturn;
        }

        /// <summary>
        /// 按条件统计记录数
        /// </summary>
        /// <param name="strWhere">Where字符串</param>
        /// <returns>int型，返回记录数</returns>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
                string sSQL = "SELECT COUNT(*) FROM t_trainingplan_employee";
				if(strWhere!=null && strWhere.Length>0)
					sSQL =sSQL +  " WHERE " +strWhere;
				object[] obj=DBAccessFactory.GetDBAccess().QueryOneRecord(sSQL);	
				if (obj!= null)
				{
					// COUNT(*) yields a single value, converted to int from its string form.
					return Convert.ToInt32(obj[0].ToString());
				}
			}
			catch(Exception exp)
			{
				ProcessException("根据条件删除记录失败", exp.Message);
			}
			// -1 is returned when the query fails or yields no record, which keeps it apart from a
			// real count of 0.
			return -1;
		}
        /// <summary>
        /// 删除当前实体类代表的Trainingplan_employee表相应记录
        /// </summary>
        /// <returns>bool型，返回是否删除成功</returns>
        public virtual bool Delete()
        {
            bool ret=false;
            // A null or empty key returns false without running SQL or raising an error; this
            // check uses Length without Trim, unlike Update.
            if(TRAININGPLAN_EMPLOYEEID!=null&&TRAININGPLAN_EMPLOYEEID.Length>0)
            {
                try
                {
                    string strSQL="DELETE FROM t_trainingplan_employee" + " WHERE trainingplan_employeeid='" + StringConvert.ToSqlString(TRAININGPLAN_EMPLOYEEID) + "'";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                    // Success only means the statement ran; the affected row count is not checked,
                    // so a missing key still returns true.
                    ret=true;
                }
                catch(Exception exp)
                {
                    ProcessException("删除记录失败", exp.Message);
                }
            }
            return ret;
        }
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool ret=false;
			try
			{
                string strSQL = "DELETE FROM t_trainingplan_employee";
				// With a null or empty strWhere there is no WHERE clause and every row of the
				// table is deleted.
				if(strWhere!=null&&strWhere.Length>0)
				strSQL=strSQL+" WHERE "+strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
				ret=true;
			}
			catch(Exception exp)
			{
				ProcessException("根据条件删除记录失败", exp.Message);
			}
			return ret;
		}
		

	
        /// <summary>
        /// 更新当前实体类对应的Trainingplan_employee表相应记录
        /// </summary>
        /// <returns>bool型，返回是否更新成功</returns>
        public virtual bool Update()
        {
            bool ret=false;
            // A non-blank key leads to an UPDATE by key; a null or whitespace-only key leads to
            // Insert, which assigns a new key.
            if(TRAININGPLAN_EMPLOYEEID!=null&&TRAININGPLAN_EMPLOYEEID.Trim().Length>0)
            {
                string strSQL="UPDATE t_trainingplan_employee SET ";
                
                // The key column always opens the SET list, so each later column can start with a
                // comma.
                if(TRAININGPLAN_EMPLOYEEID!=null&&TRAININGPLAN_EMPLOYEEID.Trim().Length>0)
                {
                    strSQL += "trainingplan_employeeid='" + StringConvert.ToSqlString(TRAININGPLAN_EMPLOYEEID) + "'";
                }
                // A blank trainingplanid is left out of SET and keeps its stored value, while
                // employeeid is left out only when null, so an empty string is written as ''.
                if(TRAININGPLANID!=null&&TRAININGPLANID.Trim().Length>0)
                {
                    strSQL+=",";
                    strSQL += "trainingplanid='" + StringConvert.ToSqlString(TRAININGPLANID) + "'";
                }
                if(EMPLOYEEID!=null)
                {
                    strSQL+=",";
                    strSQL += "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID)+"'";
                }
                
                strSQL += " WHERE trainingplan_employeeid='" + StringConvert.ToSqlString(TRAININGPLAN_EMPLOYEEID) + "'";

                try
                {
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                    ret=true;
                }
                catch(Exception exp)
                {
                    ProcessException("更新记录失败", exp.Message);
                }
            }
            else            
            {
                // Insert replaces TRAININGPLAN_EMPLOYEEID with NewID, so after a successful insert
                // the object holds the new key.
                ret=Insert();
            }
            return ret;
        }
        /// <summary>
        /// 更新多条记录
        /// </summary>
        /// <param name="dv">准备保存的数据集</param>
        /// <returns>bool</returns>
        public virtual bool UpdateRows(DataView dv)
        {
            bool ret=false;
            try
            {
                ArrayList arrayColumn = new ArrayList();
                // Builds the column list once; columns of the view that are not in the known list
                // are ignored, and known columns missing from the view are not written.
                for(int i=0;i<Trainingplan_employeeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[Trainingplan_employeeEnColumn.Columns[i]]!=null)
                    {
                        arrayColumn.Add(Trainingplan_employeeEnColumn.Columns[i]);
                    }
                }
        
                // The transaction starts before any statement, so all updates, inserts and deletes
                // commit together at 347 or roll back at 353.
                DBAccessFactory.GetDBAccess().BeginTransaction();
                // Setting RowStateFilter changes which rows dv[i] indexes; modified rows come
                // first, and any modified row with an empty key is skipped.
                dv.RowStateFilter=DataViewRowState.ModifiedCurrent; 
                string strSQL; 
                for (int i=0;i<dv.Count;i++)
                { 
                    if(dv[i]["trainingplan_employeeid"].ToString().Trim().Length>0)
                    {
                        strSQL="UPDATE t_trainingplan_employee SET ";
                        for(int j=0;j<arrayColumn.Count;j++)
                        {
                            if (j>0)
                            {
                                strSQL += ",";
                            }
                            // A blank cell is written as SQL null rather than an empty string;
                            // non-blank values are trimmed before quoting.
                            if(dv[i][arrayColumn[j].ToString()].ToString().Trim().Length==0)
                            {
                                strSQL +=arrayColumn[j]+ "=null";
                            }
                            else
                            {
                                strSQL +=arrayColumn[j]+ "='"+ StringConvert.ToSqlString(dv[i][arrayColumn[j].ToString()].ToString().Trim())+ "'";
                            }
                        }
                        strSQL +=" WHERE trainingplan_employeeid='"+ StringConvert.ToSqlString(dv[i]["trainingplan_employeeid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    }
                }
                // Rows added to the view are inserted next, with the same column list.
                dv.RowStateFilter=DataViewRowState.Added;
                for (int i=0;i<dv.Count;i++)
                {
                    strSQL="INSERT INTO t_trainingplan_employee (";
                    for(int j=0;j<arrayColumn.Count;j++)
                    {
                        if (j>0)
                        {
                            strSQL += ",";
                        }
                        strSQL +=arrayColumn[j];
                    }
                    strSQL +=") VALUES (";
                    // A row without a key gets one from NewID, and it is written back into the row
                    // so the caller sees the generated key.
                    if (dv[i]["trainingplan_employeeid"].ToString().Length==0) dv[i]["trainingplan_employeeid"]=NewID;
                    for(int j=0;j<arrayColumn.Count;j++)
                    {
                        if (j>0)
                        {
                            strSQL += ",";
                        }
                        if(dv[i][arrayColumn[j].ToString()].ToString().Trim().Length==0)
                        {
                            strSQL +="null";
                        }
                        else
                        {
                            // Unlike the update loop, insert values are not trimmed, although
                            // blank checks still use the trimmed text.
                            strSQL +="'"+ StringConvert.ToSqlString(dv[i][arrayColumn[j].ToString()].ToString())+ "'";
                        }
                    }
                    strSQL +=")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                }   
                // Rows with the Deleted state are removed last; this view exposes their original
                // values, so the key is still readable.
                dv.RowStateFilter=DataViewRowState.Deleted; 
                for (int i=0;i<dv.Count;i++)
                {
                    IDValue=dv[i]["trainingplan_employeeid"].ToString();
                    // Delete reports failure by returning false, so it is turned into an exception
                    // here to reach the rollback.
                    if (!Delete()) throw new Exception("删除记录失败");
                }
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // Row states are accepted only after the commit, so after a failure the changes
                // stay pending and the same view can be saved again.
                dv.Table.AcceptChanges();
                ret=true;
            }
            catch(Exception exp)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", exp.Message);
            }
            // The filter is reset on both the success and failure paths, so the view shows all
            // current rows again.
            dv.RowStateFilter=DataViewRowState.CurrentRows; 
            return ret;
        }
        /// <summary>
        /// 新增当前实体类对应的Trainingplan_employee表相应记录
        /// </summary>
        /// <returns>bool型，返回是否新增成功</returns>
        public virtual bool Insert()
        {
            bool ret=false;
            // The key is always replaced by NewID, so a key set through TRAININGPLAN_EMPLOYEEID is
            // discarded; to choose it, set NewID first. Example: NewID = "K9", then Insert()
            // writes key "K9".
            TRAININGPLAN_EMPLOYEEID=NewID;
            string strSQL="INSERT INTO t_trainingplan_employee(" ;
            string strValue=") VALUES (";
            if(TRAININGPLAN_EMPLOYEEID!=null&&TRAININGPLAN_EMPLOYEEID.Trim().Length>0)
            {
                strSQL +="trainingplan_employeeid";
                strValue +="'"+StringConvert.ToSqlString(TRAININGPLAN_EMPLOYEEID)+"'";
            }
            if(TRAININGPLANID!=null&&TRAININGPLANID.Trim().Length>0)
            {
                strSQL+=",";
                strValue +=",";
                strSQL +="trainingplanid";
                strValue +="'"+StringConvert.ToSqlString(TRAININGPLANID)+"'";
            }
            // employeeid is included whenever it is non-null, even if empty, while a blank
            // trainingplanid is left out and takes the column's database default.
            if(EMPLOYEEID!=null)
            {
                strSQL+=",";
                strValue +=",";
                strSQL +="employeeid";
                strValue +="'"+StringConvert.ToSqlString(EMPLOYEEID)+"'";
            }
            
            // Joins the column list and the value list into one statement, e.g. "INSERT INTO
            // t_trainingplan_employee(trainingplan_employeeid,employeeid) VALUES ('K9','E1')".
            strSQL +=strValue+")";

            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                ret=true;
            }
            catch(Exception exp)
            {
                ProcessException("插入记录失败", exp.Message);
            }
            return ret;

        }
        /// <summary>
        /// 新增多条记录
        /// </summary>
        /// <param name="dv">准备保存的数据集</param>
        /// <returns>bool</returns>
        public virtual bool InsertRows(DataView dv)
        {
            bool ret=false;
            try
            {
                ArrayList arrayColumn = new ArrayList();
                for(int i=0;i<Trainingplan_employeeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[Trainingplan_employeeEnColumn.Columns[i]]!=null)
                    {
                        arrayColumn.Add(Trainingplan_employeeEnColumn.Columns[i]);
                    }
                }
        
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSQL; 
                // Every row the view currently shows is inserted whatever its row state, so the
                // view's current RowStateFilter decides which rows are written.
                for (int i=0;i<dv.Count;i++)
                {
                    strSQL="INSERT INTO t_trainingplan_employee (";
                    for(int j=0;j<arrayColumn.Count;j++)
                    {
                        if (j>0)
                        {
                            strSQL += ",";
                        }
                        strSQL +=arrayColumn[j];
                    }
                    strSQL +=") VALUES (";
                    // Unlike UpdateRows, a null cell also triggers key generation, and the new key
                    // is stored back into the row.
                    if (dv[i]["trainingplan_employeeid"]==null||dv[i]["trainingplan_employeeid"].ToString().Length==0) dv[i]["trainingplan_employeeid"]=NewID;
                    for(int j=0;j<arrayColumn.Count;j++)
                    {
                        if (j>0)
                        {
                            strSQL += ",";
                        }
                        if(dv[i][arrayColumn[j].ToString()].ToString().Trim().Length==0)
                        {
                            strSQL +="null";
                        }
                        else
                        {
                            strSQL +="'"+ StringConvert.ToSqlString(dv[i][arrayColumn[j].ToString()].ToString())+ "'";
                        }
                    }
                    strSQL +=")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                }   
                // Commits all inserts together; AcceptChanges then marks the rows unchanged.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                dv.Table.AcceptChanges();
                ret=true;
            }
            catch(Exception exp)
            {
                // Any failed insert rolls back the whole batch, and the view's rows keep their
                // pending states.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", exp.Message);
            }
            return ret;
        }
        #endregion
    }
}
