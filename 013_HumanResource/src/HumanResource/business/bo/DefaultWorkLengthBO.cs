/*
 * Keeps one row of the t_worklength table in five string properties and moves it to and from the
 * database by building SQL text and handing it to the object returned by
 * DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete work from those properties,
 * so WORKLENGTHID must be set first. UpdateRows and InsertRows walk a DataView instead and wrap
 * their statements in one BeginTransaction/EndTransaction pair. A statement that fails inside a
 * try block is passed through ProcessException to the FireBusinessError event and on to the log,
 * and the caller sees only false, null or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business.common;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
	/// <summary>
	/// Implements the interfaces listed here; NewID and every data method are virtual, so a
	/// subclass can override them.
	/// </summary>
	public class DefaultWorkLengthBO: DefaultWorkLengthBI, BusinessInterface, BaseBI
	{
        /// <summary>
        /// Each backing field holds one column of t_worklength; a null value tells Insert and
        /// Update to leave that column out of the statement, and for WORKLENGTH a blank value is
        /// left out too.
        /// </summary>
        private string worklengthid;
        private string employeeid;
        private string worktype;
        private string worklength;
        private string description;

        /// <summary>
        /// One-shot ID supplied through the NewID setter; the getter hands it out once and then
        /// clears it.
        /// </summary>
        private string newid;
        /// <summary>
        /// Raised by ProcessException for each caught database failure; other code can add handlers
        /// alongside the logging one wired in the constructor.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
		public DefaultWorkLengthBO()
		{
			// Subscribing here gives the event a handler before any method can reach
			// ProcessException, so raising it does not hit a null delegate.
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}
		/// <summary>
		/// Error path shared by the data methods: it packs the exception message and the operation
		/// text into BusinessErrorEventArgs, message first, and raises FireBusinessError
		/// synchronously. The calling method then goes on to return its failure value.
		/// </summary>
		protected void ProcessException(string strOperateInfo,
			string strErrMsg)
		{
			FireBusinessError( this,
				 new BusinessErrorEventArgs(strErrMsg,strOperateInfo) );
		}
		/// <summary>
		/// Default handler: only ErrMsg is written to the log, so the operation text carried in the
		/// args is not logged here.
		/// </summary>
		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			rennenex.business.Log.AddLog(e.ErrMsg);
		}
        public string WORKLENGTHID
        {
            get { return worklengthid; }
            set { worklengthid = value; }
        }
        public string EMPLOYEEID
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string WORKTYPE
        {
            get { return worktype; }
            set { worktype = value; }
        }
        public string WORKLENGTH
        {
            get { return worklength; }
            set { worklength = value; }
        }
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 是否显示中文字段名
        /// </summary>
        private bool bChinese=true;
        /// <summary>
        /// Read by QueryByCondition on each call; it defaults to true, so captions are set unless a
        /// caller turns this off first.
        /// </summary>
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }

        /// <summary>
        /// Same value as WORKLENGTHID under a generic name. UpdateRows sets it to choose the row
        /// Delete removes, which leaves the last deleted key in this object.
        /// </summary>
        public string IDValue
        {
            get
            {
                return this.worklengthid;
            }
            set
            {
                worklengthid = value;
            }
        }

		/// <summary>
		/// Returns a preset ID if one was set, otherwise asks the database layer for a new ID for
		/// t_worklength. Example: after NewID = "W9", the first read returns "W9" and clears it,
		/// and the second read calls GetNewId again. Insert, InsertRows and UpdateRows all read it,
		/// so a preset value is used up by whichever of them runs first.
		/// </summary>
		public virtual string NewID
        {
            get
            {
                if(newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_worklength");
		        else
		        {
                    // The value is copied before clearing, so a preset ID is returned exactly
                    // once.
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
        /// Returns every column of t_worklength, filtered by strWhere when it is non-empty.
        /// strWhere is raw SQL appended after WHERE, so it must be a complete condition such as
        /// employeeid='E1'. Returns null if the query throws.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            try
            {
                string strSQL = "SELECT worklengthid,employeeid,worktype,worklength,description FROM t_worklength";
                if(strWhere != null && strWhere.Length != 0) {
                    strSQL += " WHERE " + strWhere;
                }
                dv = DBAccessFactory.GetDBAccess().QueryDataView( strSQL, "t_worklength" );
                // Only Caption changes; ColumnName stays the database name, so UpdateRows and
                // InsertRows can still find columns by name in a view returned here.
                if(IsShowChineseColumnName) {
                    dv.Table.Columns["worklengthid"].Caption = "工龄编号";
                    dv.Table.Columns["employeeid"].Caption = "员工编号";
                    dv.Table.Columns["worktype"].Caption = "工种类型";
                    dv.Table.Columns["worklength"].Caption = "工龄";
                    dv.Table.Columns["description"].Caption = "备注";
                }
            }
            catch(Exception e)
            {
                // dv is still null at this point, so callers must check the result for null.
                ProcessException("检索数据集失败", e.Message);
            }
            return dv;
        }
        /// <summary>
        /// Loads the row whose worklengthid equals WORKLENGTHID into all five properties and
        /// returns true. It returns false when no row matches or the query throws, and the
        /// properties are then left unchanged.
        /// </summary>
        public virtual bool Retrieve()
        {
            bool bSucceed = false;
            try
            {
                string strSQL = "SELECT worklengthid,employeeid,worktype,worklength,description FROM t_worklength WHERE worklengthid='" + StringConvert.ToSqlString(WORKLENGTHID) + "'";
                object[] objval = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                // objval indexes follow the SELECT column order, so reordering that list means
                // reordering these assignments; a value returned as DBNull becomes an empty string
                // through ToString.
                if(objval != null){
                    WORKLENGTHID = objval[0].ToString();
                    EMPLOYEEID = objval[1].ToString();
                    WORKTYPE = objval[2].ToString();
                    WORKLENGTH = objval[3].ToString();
                    DESCRIPTION = objval[4].ToString();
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
        /// Counts rows matching strWhere, or all rows when it is null or empty. Returns -1 when no
        /// record comes back or the query throws, so callers can tell a failure from a real count
        /// of 0.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSQL = "SELECT COUNT(*) FROM t_worklength";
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
        /// Deletes the single row keyed by WORKLENGTHID. It returns false without touching the
        /// database when the ID is null or empty, and true once the statement runs, even if no row
        /// matched.
        /// </summary>
        public virtual bool Delete()
        {
            bool flag = false;
            if(WORKLENGTHID != null && WORKLENGTHID.Length != 0)
            {
                try
                {
                    string strSQL = "DELETE FROM t_worklength WHERE worklengthid='" + StringConvert.ToSqlString(WORKLENGTHID) + "'";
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
        /// Deletes the rows matching strWhere; with a null or empty condition the statement has no
        /// WHERE clause and removes every row in t_worklength.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool flag = false;
            try
            {
                string strSQL = "DELETE FROM t_worklength";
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
        /// Saves the properties as one row. With a non-blank WORKLENGTHID it runs an UPDATE keyed
        /// on that ID, otherwise it falls back to Insert, which draws a fresh ID. Example:
        /// WORKLENGTHID="7", EMPLOYEEID="E1" and the rest null gives UPDATE t_worklength SET
        /// worklengthid='7',employeeid='E1' WHERE worklengthid='7', with each value passed through
        /// ToSqlString.
        /// </summary>
        public virtual bool Update()
        {
            bool isUpdate=false;
            if(WORKLENGTHID!=null && WORKLENGTHID.Trim().Length>0)
            {
                string strSQL="UPDATE t_worklength SET ";
                // Always true inside this branch, so the SET list starts with the key and each
                // later column can prepend its comma.
                if(WORKLENGTHID != null && WORKLENGTHID.Trim().Length>0)
                {
                    strSQL = strSQL + "worklengthid='" + StringConvert.ToSqlString(WORKLENGTHID) + "'";
                }
                if(EMPLOYEEID != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                }
                if(WORKTYPE != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "worktype='" + StringConvert.ToSqlString(WORKTYPE) + "'";
                }
                // A blank WORKLENGTH is skipped as well as a null one, so the stored value is kept
                // rather than overwritten with ''.
                if(WORKLENGTH != null && WORKLENGTH.Trim().Length>0)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "worklength='" + StringConvert.ToSqlString(WORKLENGTH) + "'";
                }
                if(DESCRIPTION != null)
                {
                    strSQL = strSQL + ",";
                    strSQL = strSQL + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }
                strSQL +=" WHERE worklengthid='" + StringConvert.ToSqlString(WORKLENGTHID) + "'";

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
                // Insert replaces WORKLENGTHID with NewID, so after this call the property holds
                // the new row's ID.
                isUpdate = this.Insert();
            }
            return isUpdate;
        }

        /// <summary>
        /// Writes a DataView's pending changes back in one transaction: modified rows become
        /// UPDATEs, added rows INSERTs and deleted rows Delete() calls, in that order. An
        /// exception, including the one thrown when Delete returns false, leads to
        /// EndTransaction(false), and the method returns false.
        /// </summary>
        public virtual bool UpdateRows(DataView dv)
        {
            bool isUpdate = false;
            try
            {
                ArrayList alColumnNames = new ArrayList();
                // Only names in WorkLengthEnColumn.Columns that also exist in the view's table are
                // written. DataColumnCollection returns null for a missing name, so columns absent
                // from the view are simply left out.
                for (int i = 0; i < WorkLengthEnColumn.Columns.Length; i++)
                {
                    if (dv.Table.Columns[WorkLengthEnColumn.Columns[i]] != null)
                    {
                        alColumnNames.Add(WorkLengthEnColumn.Columns[i]);
                    }
                }
                // Opened after the column list is built; every statement from here up to
                // EndTransaction(true) runs inside this transaction.
                DBAccessFactory.GetDBAccess().BeginTransaction();
                // The row-state filter changes what dv.Count and dv[i] see; ModifiedCurrent
                // exposes only edited rows, with their current values.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    // A modified row without an ID cannot be matched by the WHERE clause, so it is
                    // skipped rather than failing the batch.
                    if (dv[i]["worklengthid"].ToString().Trim().Length > 0)
                    {
                        strSQL = @"UPDATE t_worklength SET ";
                        for (int j = 0; j < alColumnNames.Count; j++)
                        {
                            if (j > 0)
                            {
                                strSQL += ",";
                            }
                            // Empty or whitespace-only cells are written as SQL null, and other
                            // values are trimmed before quoting. Example: " 5 " becomes '5' and "
                            // " becomes null.
                            if (dv[i][alColumnNames[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSQL += alColumnNames[j] + "=null";
                            }
                            else
                            {
                                strSQL += @alColumnNames[j] + "='" + StringConvert.ToSqlString(dv[i][alColumnNames[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSQL += " WHERE worklengthid='" + StringConvert.ToSqlString(dv[i]["worklengthid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    }
                }
                // Added rows are inserted after the updates. Their values are only tested for
                // blankness here, not trimmed.
                dv.RowStateFilter = DataViewRowState.Added;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_worklength (";
                    for (int j = 0; j < alColumnNames.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        strSQL += alColumnNames[j];
                    }
                    strSQL += ") VALUES (";
                    // A blank ID is filled from NewID and written back into the row, so the
                    // caller's view shows the generated key afterwards. This happens before the
                    // value loop reads the row.
                    if (dv[i]["worklengthid"].ToString().Length == 0) dv[i]["worklengthid"] = NewID;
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
                // Under the Deleted filter the view exposes the original values of removed rows,
                // so their keys can still be read.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Delete works from this object's own ID, so each deleted row's key is loaded
                    // into IDValue first.
                    IDValue = dv[i]["worklengthid"].ToString();
                    // Delete reports failure by returning false rather than throwing, so this
                    // throw is what sends the batch to the rollback branch.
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
            // Runs on both success and failure so the caller's view shows current rows again. Row
            // states are left as they were, so passing the same view again repeats the same
            // statements.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return isUpdate;
        }
        /// <summary>
        /// Inserts the properties as a new row and returns true once the statement runs, or false
        /// if it throws. WORKLENGTHID is replaced by NewID first, so a caller chooses the key only
        /// by setting NewID beforehand.
        /// </summary>
        public virtual bool Insert()
        {
            bool isInsert = false;
            this.WORKLENGTHID=this.NewID;
            string strColumnNames = @"INSERT INTO t_worklength(";
            string strValues = ") VALUES (";

            //生成SQL语句
            if(WORKLENGTHID != null && WORKLENGTHID.Trim().Length > 0) {
                // The column and value lists are built in step, and each later column prepends a
                // comma to both after the key has opened them.
                strColumnNames += "worklengthid";
                strValues = strValues + "'" + StringConvert.ToSqlString(WORKLENGTHID) + "'";
            }
            if(EMPLOYEEID != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "employeeid";
                strValues = strValues + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
            }
            if(WORKTYPE != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "worktype";
                strValues = strValues + "'" + StringConvert.ToSqlString(WORKTYPE) + "'";
            }
            // As in Update, a blank WORKLENGTH is left out of the statement, not only a null one.
            if(WORKLENGTH != null && WORKLENGTH.Trim().Length > 0) {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "worklength";
                strValues = strValues + "'" + StringConvert.ToSqlString(WORKLENGTH) + "'";
            }
            if(DESCRIPTION != null)
            {
                strColumnNames += ",";
                strValues += ",";
                strColumnNames += "description";
                strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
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
        /// Inserts every row visible under the view's current RowStateFilter, whatever its row
        /// state, in one transaction. On any exception it calls EndTransaction(false) and returns
        /// false.
        /// </summary>
        public virtual bool InsertRows(DataView dv)
        {
            bool isInsert = false;
            try
            {
                ArrayList alColumnNames = new ArrayList();
                for(int i=0; i < WorkLengthEnColumn.Columns.Length; i++)
                {
                    if(dv.Table.Columns[WorkLengthEnColumn.Columns[i]] != null)
                    {
                        alColumnNames.Add(WorkLengthEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSQL;
                for(int i=0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_worklength (";
                    for(int j = 0; j < alColumnNames.Count; j++)
                    {
                        if(j > 0) {
                            strSQL += ",";
                        }
                        strSQL += alColumnNames[j];
                    }
                    strSQL += ") VALUES (";
                    // A cell holding DBNull converts to an empty string, so the length test
                    // catches it too. The generated ID is written back into the row before its
                    // values are read.
                    if(dv[i]["worklengthid"] == null || dv[i]["worklengthid"].ToString().Length == 0) dv[i]["worklengthid"] = NewID;
                    for(int j = 0; j < alColumnNames.Count; j++)
                    {
                        if(j > 0){
                            strSQL = strSQL + ",";
                        }
                        // Blank cells become SQL null, while non-blank values are quoted
                        // untrimmed, so " A" is stored with its leading space.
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
