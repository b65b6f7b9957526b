/*
 * Maps one row of t_recruitauditdetail to five string properties and back, composing SQL strings
 * that run through DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete act on the
 * current property values, keyed by RECRUITAUDITDETAILID. UpdateRows and InsertRows replay a
 * DataView inside a single BeginTransaction/EndTransaction pair. Failures caught in the try blocks
 * go to ProcessException, which raises FireBusinessError; its default handler logs the message,
 * and the method returns false, null or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business.common;
using hr.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace hr.business.bo
{
	/// <summary>
	/// The data methods and NewID are virtual, so a subclass can change how rows are read, written
	/// or keyed.
	/// </summary>
	public class DefaultRecruitAuditDetailBO: DefaultRecruitAuditDetailBI, BusinessInterface, BaseBI
	{
        /// <summary>
        /// Each field mirrors one column. In Insert and Update a null value means that column is
        /// omitted; RECRUITAUDITID is omitted when blank as well.
        /// </summary>
        private string recruitauditdetailid;
        private string itemname;
        private string performance;
        private string description;
        private string recruitauditid;
        
		/// <summary>
		/// Pending key set through NewID; it is consumed on the next read of NewID.
		/// </summary>
		private string newid;
        /// <summary>
        /// Carries every caught database failure out of this object; the constructor attaches the
        /// logging handler.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
		public DefaultRecruitAuditDetailBO()
		{
			// The handler is attached at construction, so FireBusinessError has a subscriber by
			// the time any data method can fail.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// Builds BusinessErrorEventArgs with the exception text first and the operation
		/// description second, then raises the event. Control returns here afterwards, and the
		/// caller returns its failure value.
		/// </summary>
		protected void ProcessException(string strOperateInfo,
			string strErrMsg)
		{
			FireBusinessError( this,
				 new BusinessErrorEventArgs(strErrMsg,strOperateInfo) );
		}
		/// <summary>
		/// Logs ErrMsg only; the operation description stays in the event args for any other
		/// subscriber.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
        public string RECRUITAUDITDETAILID
        {
            get { return recruitauditdetailid; }
            set { recruitauditdetailid = value; }
        }
        public string ITEMNAME
        {
            get { return itemname; }
            set { itemname = value; }
        }
        public string PERFORMANCE
        {
            get { return performance; }
            set { performance = value; }
        }
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }
        public string RECRUITAUDITID
        {
            get { return recruitauditid; }
            set { recruitauditid = value; }
        }

        /// <summary>
        /// 是否显示中文字段名
        /// </summary>
        private bool bChinese=true;
        /// <summary>
        /// Checked by QueryByCondition each time it runs; true by default, so captions are applied
        /// unless switched off beforehand.
        /// </summary>
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }

        /// <summary>
        /// Alias for RECRUITAUDITDETAILID. UpdateRows writes each deleted row's key here before
        /// calling Delete, so the property ends up holding the last one.
        /// </summary>
        public string IDValue
        {
            get
            {
                return this.recruitauditdetailid;
            }
            set
            {
                recruitauditdetailid = value;
            }
        }

		/// <summary>
		/// Gives out a preset key once, otherwise a fresh key from
		/// GetNewId("t_recruitauditdetail"). Example: set NewID = "D1", read it twice, and the
		/// first read yields "D1" while the second requests a new key. Insert reads it
		/// unconditionally, so a preset key meant for Insert must be set just before that call.
		/// </summary>
		public virtual string NewID
        {
            get
            {
                if(newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_recruitauditdetail");
		        else
		        {
                    // The preset value is saved before newid is reset, so the next read goes back
                    // to the database.
                    string s = newid;
			        newid = null;
			        return s;
		        }
            }
            set
            {
                newid = value;
            }

        }

        /// <summary>
        /// Selects all five columns from t_recruitauditdetail, appending strWhere verbatim after
        /// WHERE when it is non-empty, so it must already be valid SQL, such as
        /// recruitauditid='A1'. A failed query yields null.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            try
            {
                string strSQL = "SELECT recruitauditdetailid,itemname,performance,description,recruitauditid FROM t_recruitauditdetail";
                if(strWhere != null && strWhere.Length != 0) {
                    strSQL += " WHERE " + strWhere;
                }
                dv = DBAccessFactory.GetDBAccess().QueryDataView( strSQL, "t_recruitauditdetail" );
                // Only the display captions are replaced; column names stay as in the database,
                // which is what UpdateRows and InsertRows match against.
                if(IsShowChineseColumnName) {
                    dv.Table.Columns["recruitauditdetailid"].Caption = "考评明细编号";
                    dv.Table.Columns["itemname"].Caption = "评分项目";
                    dv.Table.Columns["performance"].Caption = "成绩";
                    dv.Table.Columns["description"].Caption = "备注";
                    dv.Table.Columns["recruitauditid"].Caption = "考评记录编号";
                }
            }
            catch(Exception e)
            {
                // The method returns the still-null dv after reporting the error.
                ProcessException("检索数据集失败", e.Message);
            }
            return dv;
        }
        /// <summary>
        /// Fetches the row keyed by RECRUITAUDITDETAILID and copies its columns into the
        /// properties. It returns false, with the properties untouched, when nothing matches or the
        /// query fails.
        /// </summary>
        public virtual bool Retrieve()
        {
            bool bSucceed = false;
            try
            {
                string strSQL = "SELECT recruitauditdetailid,itemname,performance,description,recruitauditid FROM t_recruitauditdetail WHERE recruitauditdetailid='" + StringConvert.ToSqlString(RECRUITAUDITDETAILID) + "'";
                object[] objval = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                // Positions 0 to 4 match the SELECT list; a DBNull value turns into an empty
                // string, not null, after ToString.
                if(objval != null){
                    RECRUITAUDITDETAILID = objval[0].ToString();
                    ITEMNAME = objval[1].ToString();
                    PERFORMANCE = objval[2].ToString();
                    DESCRIPTION = objval[3].ToString();
                    RECRUITAUDITID = objval[4].ToString();
                    bSucceed = true;
                }
            }
            catch(Exception e)
            {
                ProcessException("检索单条记录失败", e.Message);
            }
            return bSucceed;
        }
        /// <summary>
        /// Runs COUNT(*) with an optional condition. It returns -1 when no record comes back or an
        /// exception is caught, which keeps failure apart from a legitimate 0.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSQL = "SELECT COUNT(*) FROM t_recruitauditdetail";
                if(strWhere != null && strWhere.Length != 0) 
		            strSQL = strSQL + " WHERE " + strWhere;
                object[] objval = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if( objval != null ){
                    return Convert.ToInt32(objval[0].ToString());;
                }
            }
            catch(Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return -1;
        }
        /// <summary>
        /// Removes the row whose key is RECRUITAUDITDETAILID. A null or empty key returns false
        /// with no statement issued; otherwise success means only that the DELETE ran without
        /// throwing.
        /// </summary>
        public virtual bool Delete()
        {
            bool flag = false;
            if(RECRUITAUDITDETAILID != null && RECRUITAUDITDETAILID.Length != 0)
            {
                try
                {
                    string strSQL = "DELETE FROM t_recruitauditdetail WHERE recruitauditdetailid='" + StringConvert.ToSqlString(RECRUITAUDITDETAILID) + "'";
                    DBAccessFactory.GetDBAccess().ExecNonQuery( strSQL );
                    flag = true;
                }
                catch(Exception e)
                {
                    ProcessException("删除记录失败", e.Message);
                }
            }
            return flag;
        }
        /// <summary>
        /// Removes the rows matching strWhere; if the condition is null or empty the DELETE has no
        /// WHERE clause and empties the whole table.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool flag = false;
            try
            {
                string strSQL = "DELETE FROM t_recruitauditdetail";
                if(strWhere != null && strWhere.Length != 0) 
                    strSQL = strSQL + " WHERE " + strWhere;
                DBAccessFactory.GetDBAccess().ExecNonQuery( strSQL );
                flag = true;
            }
            catch(Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// Updates the row keyed by RECRUITAUDITDETAILID, or inserts a new one when that key is
        /// blank. Example: RECRUITAUDITDETAILID="D3", PERFORMANCE="90" and the rest null produces
        /// UPDATE t_recruitauditdetail SET recruitauditdetailid='D3',performance='90' WHERE
        /// recruitauditdetailid='D3', each value passed through ToSqlString.
        /// </summary>
        public virtual bool Update()
        {
            bool isUpdate=false;
            if(RECRUITAUDITDETAILID!=null && RECRUITAUDITDETAILID.Trim().Length>0)
            {
                string strSQL="UPDATE t_recruitauditdetail SET ";
                // The outer test guarantees this branch runs, so the key always opens the SET list
                // and the following clauses can each begin with a comma.
                if(RECRUITAUDITDETAILID != null && RECRUITAUDITDETAILID.Trim().Length>0)
                {
                    strSQL = strSQL + "recruitauditdetailid='" + StringConvert.ToSqlString(RECRUITAUDITDETAILID) + "'";
                }
                if(ITEMNAME != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "itemname='" + StringConvert.ToSqlString(ITEMNAME) + "'";
                }
                if(PERFORMANCE != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "performance='" + StringConvert.ToSqlString(PERFORMANCE) + "'";
                }
                if(DESCRIPTION != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }
                // A blank RECRUITAUDITID is not written, so an update never replaces the link with
                // an empty string; null ITEMNAME, PERFORMANCE or DESCRIPTION are skipped, but
                // empty ones are written as ''.
                if(RECRUITAUDITID != null && RECRUITAUDITID.Trim().Length>0)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "recruitauditid='" + StringConvert.ToSqlString(RECRUITAUDITID) + "'";
                }
                strSQL +=" WHERE recruitauditdetailid='" + StringConvert.ToSqlString(RECRUITAUDITDETAILID) + "'";

                try
                {
                    DBAccessFactory.GetDBAccess().ExecNonQuery( strSQL );
                    isUpdate = true;
                }
                catch(Exception e)
                {
                    ProcessException("更新记录失败" ,  e.Message);
                }
            }
            else
            {
                // Insert draws the key from NewID and stores it in RECRUITAUDITDETAILID, so
                // callers can read the new key after this returns true.
                isUpdate = this.Insert();
            }
            return isUpdate;
        }

        /// <summary>
        /// Pushes a DataView's edits to t_recruitauditdetail in one transaction: updates for
        /// modified rows, then inserts for added rows, then deletes for removed rows. Any exception
        /// in that sequence ends the transaction with false and makes the method return false.
        /// </summary>
        public virtual bool UpdateRows(DataView dv)
        {
            bool isUpdate = false;
            try
            {
                ArrayList alColumnNames = new ArrayList();
                // The written columns are the names in RecruitAuditDetailEnColumn.Columns that the
                // view's table actually has; a missing name returns null from the column
                // collection and is skipped.
                for (int i = 0; i < RecruitAuditDetailEnColumn.Columns.Length; i++)
                {
                    if (dv.Table.Columns[RecruitAuditDetailEnColumn.Columns[i]] != null)
                    {
                        alColumnNames.Add(RecruitAuditDetailEnColumn.Columns[i]);
                    }
                }
                // All statements issued from here to EndTransaction(true) share this transaction.
                DBAccessFactory.GetDBAccess().BeginTransaction();
                // Setting RowStateFilter narrows dv to edited rows, so dv.Count and dv[i] cover
                // just those rows in this loop.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Edited rows with no key are ignored, since an UPDATE could not target them.
                    if (dv[i]["recruitauditdetailid"].ToString().Trim().Length > 0)
                    {
                        strSQL = @"UPDATE t_recruitauditdetail SET ";
                        for (int j = 0; j < alColumnNames.Count; j++)
                        {
                            if (j > 0)
                            {
                                strSQL += ",";
                            }
                            // A cell that is empty after trimming is written as null; otherwise
                            // the trimmed text is quoted. Example: "  " becomes null and " B "
                            // becomes 'B'.
                            if (dv[i][alColumnNames[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSQL += alColumnNames[j] + "=null";
                            }
                            else
                            {
                                strSQL += @alColumnNames[j] + "='" + StringConvert.ToSqlString(dv[i][alColumnNames[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSQL += " WHERE recruitauditdetailid='" + StringConvert.ToSqlString(dv[i]["recruitauditdetailid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    }
                }
                // New rows are handled after the updates. Their values are checked for blankness
                // but inserted untrimmed.
                dv.RowStateFilter = DataViewRowState.Added;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_recruitauditdetail (";
                    for (int j = 0; j < alColumnNames.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        strSQL += alColumnNames[j];
                    }
                    strSQL += ") VALUES (";
                    // A row without a key receives one from NewID, stored back into the row before
                    // its values are read, so the caller's DataView also gets the key.
                    if (dv[i]["recruitauditdetailid"].ToString().Length == 0) dv[i]["recruitauditdetailid"] = NewID;
                    for (int j = 0; j < alColumnNames.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL = strSQL + ",";
                        }
                        if (dv[i][alColumnNames[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSQL += "null";
                        }
                        else
                        {
                            strSQL = strSQL + @"'" + StringConvert.ToSqlString(dv[i][alColumnNames[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSQL += ")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                }
                // The Deleted filter shows removed rows through their original values, which is
                // how their keys are still available.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Delete reads the key from this object, so the row's key is copied into
                    // IDValue first.
                    IDValue = dv[i]["recruitauditdetailid"].ToString();
                    // A false result is turned into an exception so the catch block rolls the
                    // batch back.
                    if (!Delete())
                    {
                        throw new Exception("删除记录失败");
                    }
                }
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                isUpdate = true;
            }
            catch (Exception e)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", e.Message);
            }
            // The filter is restored on every path, so the caller's view is left showing current
            // rows. No row changes are accepted here, so the same view passed again would send the
            // same statements.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return isUpdate;
        }
        /// <summary>
        /// Inserts the current properties as a new row, after first replacing RECRUITAUDITDETAILID
        /// with NewID. It returns true when the INSERT runs and false when it throws.
        /// </summary>
        public virtual bool Insert()
        {
            bool isInsert = false;
            // This assignment overrides any key already in the property; only a value set through
            // NewID beforehand decides the key.
            this.RECRUITAUDITDETAILID=this.NewID;
            string strColumnNames = @"INSERT INTO t_recruitauditdetail(";
            string strValues = ") VALUES (";

            //生成SQL语句
            if(RECRUITAUDITDETAILID != null && RECRUITAUDITDETAILID.Trim().Length > 0) {
                // The key column opens both lists, and every later column adds a comma to each
                // list before its name and value.
                strColumnNames += "recruitauditdetailid";
                strValues = strValues + "'" + StringConvert.ToSqlString(RECRUITAUDITDETAILID) + "'";
            }
            if(ITEMNAME != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "itemname";
                strValues = strValues + "'" + StringConvert.ToSqlString(ITEMNAME) + "'";
            }
            if(PERFORMANCE != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "performance";
                strValues = strValues + "'" + StringConvert.ToSqlString(PERFORMANCE) + "'";
            }
            if(DESCRIPTION != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "description";
                strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }
            // Like Update, Insert leaves RECRUITAUDITID out when it is blank, not only when it is
            // null.
            if(RECRUITAUDITID != null && RECRUITAUDITID.Trim().Length > 0) {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "recruitauditid";
                strValues = strValues + "'" + StringConvert.ToSqlString(RECRUITAUDITID) + "'";
            }
            string strSQL = strColumnNames+strValues+")";

            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery( strSQL );;
                isInsert = true;
            }
            catch(Exception e)
            {
                ProcessException("插入记录失败" , e.Message);
            }
            return isInsert;
        }
        /// <summary>
        /// Inserts each row currently visible in dv, regardless of row state, inside one
        /// transaction. Any exception rolls the batch back with EndTransaction(false) and yields
        /// false.
        /// </summary>
        public virtual bool InsertRows(DataView dv)
        {
            bool isInsert = false;
            try
            {
                ArrayList alColumnNames = new ArrayList();
                // The column list is computed once per call from
                // RecruitAuditDetailEnColumn.Columns, limited to columns present in the view.
                for(int i=0; i < RecruitAuditDetailEnColumn.Columns.Length; i++)
                {
                    if(dv.Table.Columns[RecruitAuditDetailEnColumn.Columns[i]] != null)
                    {
                        alColumnNames.Add(RecruitAuditDetailEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSQL;
                // The column list is the same for every row; only the values differ between
                // statements.
                for(int i=0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_recruitauditdetail (";
                    for(int j = 0; j < alColumnNames.Count; j++)
                    {
                        if(j > 0) {
                            strSQL += ",";
                        }
                        strSQL += alColumnNames[j];
                    }
                    strSQL += ") VALUES (";
                    // DBNull in the key cell converts to an empty string, so the length check also
                    // catches it, and the new key is written into the row before the values are
                    // read.
                    if(dv[i]["recruitauditdetailid"] == null || dv[i]["recruitauditdetailid"].ToString().Length == 0) dv[i]["recruitauditdetailid"] = NewID;
                    for(int j = 0; j < alColumnNames.Count; j++)
                    {
                        if(j > 0){
                            strSQL = strSQL + ",";
                        }
                        // Blank cells become SQL null, and other cells are quoted without
                        // trimming, so surrounding spaces are stored as entered.
                        if(dv[i][alColumnNames[j].ToString()].ToString().Trim().Length == 0) {
                            strSQL +=  "null";
                        }
                        else {
                            strSQL = strSQL + @"'" + StringConvert.ToSqlString(dv[i][alColumnNames[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSQL+=")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery( strSQL );;
                }
                // Reached only after every row's INSERT has run without an exception.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                isInsert = true;
            }
            catch(Exception e)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", e.Message);
            }
            return isInsert;
        }
    }
}
