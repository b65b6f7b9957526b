/*
 * Reads and writes rows of the t_parttimejob table. One instance holds the eight columns of a
 * single record as string properties, dates included. Statements are built as SQL text and run
 * through DBAccessFactory.GetDBAccess(). Single-record calls act on the PARTTIMEJOBID currently
 * set, and Update becomes Insert when that id is blank. UpdateRows and InsertRows apply a
 * DataView's rows inside one transaction and accept the table's changes after committing.
 * Exceptions from the database work are caught and passed to ProcessException, which raises
 * FireBusinessError for the logging handler added in the constructor. The method then returns
 * null, false or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.util;
using rennenex.db;
using humanresource.business.bi;

namespace humanresource.business.bo
{
    /// <summary>
    /// Default business object implementation for DefaultParttimejobBO
    /// </summary>
	public class DefaultParttimejobBO : DefaultParttimejobBI
	{
		/// <summary>
		/// One field per t_parttimejob column. The start and end dates are kept as strings and
		/// written back quoted exactly as entered.
		/// </summary>
		private string parttimejobid;//兼职编号
		private string employeeid;//员工编号
		private string deptid;//部门编号
		private string positionname;//兼职职务
		private string startdate;//起任日期
		private string enddate;//终止日期
		private string accountid;//工资帐套
		private string description;//备注

        /// <summary>
        /// One-shot id set through NewID. It is handed out on the next read of NewID and cleared at
        /// the same moment.
        /// </summary>
        private string newid = null;
		///business event
        public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Defaults to true, so QueryByCondition gives the columns Chinese captions unless a caller
        /// switches it off.
        /// </summary>
        private bool bChinese = true;

        /// <summary>
        /// Adding the logging handler here means FireBusinessError has a handler whenever
        /// ProcessException raises it.
        /// </summary>
        public DefaultParttimejobBO()
		{
            FireBusinessError += new rennenex.business.BusinessErrorEventHandler(OnFireBusinessError);
		}

        /// <summary>
        /// Shared by every catch block. It raises FireBusinessError with the exception message and
        /// a description of the failed operation.
        /// </summary>
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            FireBusinessError(this, new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        /// <summary>
        /// Default handler: it logs only the error message from the event args.
        /// </summary>
        protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            rennenex.business.Log.AddLog(e.ErrMsg);
        }

        /// <summary>
        /// 得到编号
        /// </summary>
        public string PARTTIMEJOBID
		{
            set { parttimejobid = value; }
			get { return parttimejobid; }
		}
        /// <summary>
        /// 得到员工编号
        /// </summary>
        public string EMPLOYEEID
		{
            set { employeeid = value; }
			get { return employeeid; }
		}
        /// <summary>
        /// 得到部门编号
        /// </summary>
        public string DEPTID
		{
            set { deptid = value; }
			get { return deptid; }
		}
        /// <summary>
        /// 得到兼职职务
        /// </summary>
        public string POSITIONNAME
		{
            set { positionname = value; }
			get { return positionname; }
		}
        /// <summary>
        /// 得到起任日期
        /// </summary>
        public string STARTDATE
		{
            set { startdate = value; }
			get { return startdate; }
		}
        /// <summary>
        /// 得到终止日期
        /// </summary>
        public string ENDDATE
		{
            set { enddate = value; }
			get { return enddate; }
		}
        /// <summary>
        /// 得到工资帐套
        /// </summary>
        public string ACCOUNTID
		{
            set { accountid = value; }
			get { return accountid; }
		}
        /// <summary>
        /// 得到备注
        /// </summary>
        public string DESCRIPTION
		{
            set { description = value; }
			get { return description; }
		}
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }
        /// <summary>
        /// Same field as PARTTIMEJOBID. UpdateRows sets it for each deleted row, leaving this
        /// object's id on the last deleted row's id.
        /// </summary>
        public string IDValue
        {
            set { parttimejobid = value; }
            get { return parttimejobid; }
        }
        /// <summary>
        /// Virtual, so a subclass can change how ids are produced. Insert, UpdateRows and
        /// InsertRows all get their ids through it. Without a preset it asks
        /// GetNewId("t_parttimejob"). A preset such as "P1" is returned by the first read and then
        /// cleared.
        /// </summary>
        public virtual string NewID
        {
            get
            {
                if (newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_parttimejob");
                else
                {
                    string strTmp = newid;
                    newid = null;
                    return strTmp;
                }
            }
            set
            {
                newid = value;
            }
        }
        /// <summary>
        /// Selects all eight columns and appends strWhere verbatim after WHERE. A null or empty
        /// strWhere returns the whole table. Returns null if the query or the caption step throws.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
		{
			DataView objDataView = null;
            try
            {
                string strSQL = "SELECT parttimejobid,employeeid,deptid,positionname,startdate,enddate,accountid,description FROM t_parttimejob";
                if (strWhere != null && strWhere.Length > 0)
                {
                    strSQL = strSQL + " WHERE " + strWhere;
                }
                objDataView = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_parttimejob");
                // Only Caption changes, so column names stay the English ones used by the batch
                // methods.
                if (IsShowChineseColumnName)
                {
                    objDataView.Table.Columns["parttimejobid"].Caption = "兼职编号";
                    objDataView.Table.Columns["employeeid"].Caption = "员工编号";
                    objDataView.Table.Columns["deptid"].Caption = "部门编号";
                    objDataView.Table.Columns["positionname"].Caption = "兼职职务";
                    objDataView.Table.Columns["startdate"].Caption = "起任日期";
                    objDataView.Table.Columns["enddate"].Caption = "终止日期";
                    objDataView.Table.Columns["accountid"].Caption = "工资帐套";
                    objDataView.Table.Columns["description"].Caption = "备注";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }

			return objDataView;
		}
        /// <summary>
        /// Fills all eight properties from the row whose id equals PARTTIMEJOBID. Returns false
        /// when nothing matches, leaving the properties untouched, or when the query fails.
        /// </summary>
        public virtual bool Retrieve()
		{
			bool bSuccess = false;
            try
            {
                string strSQL = "SELECT parttimejobid,employeeid,deptid,positionname,startdate,enddate,accountid,description FROM t_parttimejob WHERE parttimejobid='" + StringConvert.ToSqlString(PARTTIMEJOBID) + "'";
                object[] row = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if (row != null)
                {
                    // ToString turns a DBNull into an empty string, so a property loaded here is
                    // never null. A later Update then writes that column as ''.
                    PARTTIMEJOBID = row[0].ToString();
                    EMPLOYEEID = row[1].ToString();
                    DEPTID = row[2].ToString();
                    POSITIONNAME = row[3].ToString();
                    STARTDATE = row[4].ToString();
                    ENDDATE = row[5].ToString();
                    ACCOUNTID = row[6].ToString();
                    DESCRIPTION = row[7].ToString();
                    bSuccess = true;
                }

			}
			catch(Exception e)
			{
                ProcessException("检索单条记录失败", e.Message);
			}

			return bSuccess;
		}
        /// <summary>
        /// Count of rows matching the optional condition. Returns -1 on failure or when no row
        /// comes back, which callers must not read as zero.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSQL = "SELECT COUNT(*) FROM t_parttimejob";
                if (strWhere != null && strWhere.Length > 0)
                    strSQL = strSQL + " WHERE " + strWhere;
                object[] arylxx = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if (arylxx != null)
                {
                    return Convert.ToInt32(arylxx[0].ToString());
                }
            }
            catch (Exception e)
            {
                ProcessException("根据条件查询记录数失败", e.Message);
            }
            return -1;
        }
        /// <summary>
        /// Removes the row with the current PARTTIMEJOBID. A null or empty id returns false without
        /// touching the database. True only means the statement ran without error.
        /// </summary>
        public virtual bool Delete()
		{
			bool bSuccess = false;
            if (PARTTIMEJOBID != null && PARTTIMEJOBID.Length > 0)
            {
                try
                {
                    string strSQL = "DELETE FROM t_parttimejob WHERE parttimejobid='" + StringConvert.ToSqlString(PARTTIMEJOBID) + "'";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    bSuccess = true;

                }
                catch (Exception e)
                {
                    ProcessException("删除记录失败", e.Message);
                }
            }


			return bSuccess;
		}
        /// <summary>
        /// A null or empty strWhere leaves off the WHERE clause, so every row in t_parttimejob is
        /// deleted.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bSuccess = false;
            try
            {
                string strSQL = "DELETE FROM t_parttimejob";
                if (strWhere != null && strWhere.Length > 0)
                    strSQL = strSQL + " WHERE " + strWhere;
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                bSuccess = true;
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return bSuccess;
        }
        /// <summary>
        /// A non-blank id produces an UPDATE that sets the id first and then each non-null
        /// property. A null property keeps its stored value, while an empty string writes ''. A
        /// null or blank id falls through to Insert, which assigns a new id.
        /// </summary>
        public virtual bool Update()
		{
			bool bSuccess = false;
            if (PARTTIMEJOBID != null && PARTTIMEJOBID.Trim().Length > 0)
            {
                string strSQL = "UPDATE t_parttimejob SET ";
                if (PARTTIMEJOBID != null && PARTTIMEJOBID.Trim().Length > 0)
                {
                    // The id is always the first assignment, which lets each following column
                    // prefix its own comma.
                    strSQL = strSQL + "parttimejobid='" + StringConvert.ToSqlString(PARTTIMEJOBID) + "'";
                }
                if (EMPLOYEEID != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) +"'";
                }
                if (DEPTID != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "deptid='" + StringConvert.ToSqlString(DEPTID) +"'";
                }
                if (POSITIONNAME != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "positionname='" + StringConvert.ToSqlString(POSITIONNAME) +"'";
                }
                if (STARTDATE != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "startdate='" + StringConvert.ToSqlString(STARTDATE) +"'";
                }
                if (ENDDATE != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "enddate='" + StringConvert.ToSqlString(ENDDATE) +"'";
                }
                // ACCOUNTID is written only when non-blank, so an empty or whitespace account id
                // leaves the stored value unchanged. The other columns differ here: for them an
                // empty string writes ''.
                if (ACCOUNTID != null && ACCOUNTID.Trim().Length > 0)
                {
                    strSQL += ",";
                    strSQL = strSQL + "accountid='" + StringConvert.ToSqlString(ACCOUNTID) + "'";
                }
                if (DESCRIPTION != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "description='" + StringConvert.ToSqlString(DESCRIPTION) +"'";
                }
                strSQL = strSQL + " WHERE parttimejobid='" + StringConvert.ToSqlString(PARTTIMEJOBID) + "'";
                try
                {
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    bSuccess = true;

                }
                catch (Exception e)
                {
                    ProcessException("更新记录失败", e.Message);
                }
            }
            else
            {
                bSuccess = this.Insert();
            }
			return bSuccess;
		}
        /// <summary>
        /// Runs a DataView's pending changes as one transaction: modified rows become UPDATEs,
        /// added rows become INSERTs, and deleted rows go through Delete. On success the table's
        /// changes are accepted. On any exception everything is rolled back and false is returned.
        /// </summary>
        public virtual bool UpdateRows(DataView dv)
        {
            bool bSuccess = false;
            try
            {
                //用ArrayList先将dv中实际存在的列的名称搜集起来
                ArrayList arylxx = new ArrayList();
                for (int j = 0; j < ParttimejobEnColumn.Columns.Length; j++)
                {
                    // parttimejobid is left out of the collected list. The UPDATE pass therefore
                    // never rewrites the id, and the INSERT pass adds the id itself in first
                    // position.
                    if (ParttimejobEnColumn.Columns[j] != "parttimejobid"
                        && dv.Table.Columns[ParttimejobEnColumn.Columns[j]] != null)
                    {
                        arylxx.Add(ParttimejobEnColumn.Columns[j]);
                    }
                }

                DBAccessFactory.GetDBAccess().BeginTransaction();


                // dv.Count and dv[i] follow RowStateFilter, so each pass sees only the rows in the
                // state set just before it.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Rows without an id are skipped, because the UPDATE is keyed on it.
                    if (dv[i]["parttimejobid"].ToString().Trim().Length > 0)
                    {
                        strSQL = "UPDATE t_parttimejob SET ";
                        for (int j = 0; j < arylxx.Count; j++)
                        {
                            if (j > 0)
                            {
                                strSQL += ",";
                            }
                            // Blank-after-Trim values become SQL null, and other values are
                            // written trimmed.
                            if (dv[i][arylxx[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSQL += arylxx[j] + "=null";
                            }
                            else
                            {
                                strSQL += arylxx[j] + "='" + StringConvert.ToSqlString(dv[i][arylxx[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSQL += " WHERE parttimejobid='" + StringConvert.ToSqlString(dv[i]["parttimejobid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    }
                    
                }

                dv.RowStateFilter = DataViewRowState.Added;
                for (int i = 0; i < dv.Count; i++)
                {
                    // The id column comes first and every collected column adds a leading comma.
                    // For a view holding only employeeid and deptid besides the id, the text is
                    // INSERT INTO t_parttimejob (parttimejobid,employeeid,deptid) VALUES followed
                    // by the quoted id and two values.
                    strSQL = "INSERT INTO t_parttimejob (parttimejobid";
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        strSQL += ",";
                        strSQL += arylxx[j];
                    }
                    // The new id is stored in the row before the VALUES part reads it, so the view
                    // keeps the id that was inserted.
                    if (dv[i]["parttimejobid"].ToString().Length == 0)
                        dv[i]["parttimejobid"] = NewID;
                    strSQL += ") VALUES ('" + StringConvert.ToSqlString(dv[i]["parttimejobid"].ToString()) + "'";
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        strSQL += ",";
                        // Blank-after-Trim values become null, and others are quoted untrimmed.
                        if (dv[i][arylxx[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSQL += "null";
                        }
                        else
                        {
                            strSQL += "'" + StringConvert.ToSqlString(dv[i][arylxx[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSQL += ")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                }

                // Delete catches its own errors and returns false, so the throw below is what
                // triggers the rollback.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i = 0; i < dv.Count; i++)
                {
                    IDValue = dv[i]["parttimejobid"].ToString();
                    if (!this.Delete())
                        throw new Exception("删除记录失败");
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);

                // Accepting the changes after the commit clears the added, modified and deleted
                // states. A later call then finds no pending rows, and the deleted rows leave the
                // table.
                dv.Table.AcceptChanges();


                bSuccess = true;

            }
            catch (Exception e)
            {
                // Rolls back all three passes, then reports. The caller only sees false.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", e.Message);
            }
            // Restores the default view on both the success and the failure path.
            dv.RowStateFilter = DataViewRowState.CurrentRows;


            return bSuccess;
        }

        /// <summary>
        /// Always overwrites PARTTIMEJOBID with NewID, so an id set directly is not used, while one
        /// set through NewID is. Null properties are left out of the statement.
        /// </summary>
        public virtual bool Insert()
		{
			bool bSuccess = false;
			this.PARTTIMEJOBID = NewID;
			string strFields = "INSERT INTO t_parttimejob(";
			string strValues = ") VALUES (";

            // The id opens both lists without a comma. Every later column adds one comma to each
            // list, so names and values stay paired.
            if (PARTTIMEJOBID != null && PARTTIMEJOBID.Trim().Length > 0)
            {
                strFields += "parttimejobid";
                strValues = strValues + "'" + StringConvert.ToSqlString(PARTTIMEJOBID) + "'";
            }
            if (EMPLOYEEID != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "employeeid";
                strValues = strValues + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
            }
            if (DEPTID != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "deptid";
                strValues = strValues + "'" + StringConvert.ToSqlString(DEPTID) + "'";
            }
            if (POSITIONNAME != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "positionname";
                strValues = strValues + "'" + StringConvert.ToSqlString(POSITIONNAME) + "'";
            }
            if (STARTDATE != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "startdate";
                strValues = strValues + "'" + StringConvert.ToSqlString(STARTDATE) + "'";
            }
            if (ENDDATE != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "enddate";
                strValues = strValues + "'" + StringConvert.ToSqlString(ENDDATE) + "'";
            }
            // A blank ACCOUNTID is left out of the column list entirely, matching the rule Update
            // uses.
            if (ACCOUNTID != null && ACCOUNTID.Trim().Length > 0)
            {
                strFields += ",";
                strValues += ",";
                strFields += "accountid";
                strValues = strValues + "'" + StringConvert.ToSqlString(ACCOUNTID) + "'";
            }
            if (DESCRIPTION != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "description";
                strValues = strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }
			// The values half already begins with ") VALUES (", so joining the two halves and
			// adding ")" completes the statement.
			strFields = strFields + strValues + ")";
            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery(strFields);
                bSuccess = true;

            }
            catch (Exception e)
            {
                ProcessException("插入记录失败", e.Message);
            }
			return bSuccess;
		}
        /// <summary>
        /// Inserts every row visible under the caller's current RowStateFilter inside one
        /// transaction. Unlike UpdateRows, the id is part of the collected list, so its position
        /// follows ParttimejobEnColumn.Columns.
        /// </summary>
        public virtual bool InsertRows(DataView dv)
        {
            bool bSuccess = false;
            try
            {
                //用ArrayList先将dv中实际存在的列的名称搜集起来
                ArrayList arylxx = new ArrayList();
                for (int j = 0; j < ParttimejobEnColumn.Columns.Length; j++)
                {
                    if (dv.Table.Columns[ParttimejobEnColumn.Columns[j]] != null)
                    {
                        arylxx.Add(ParttimejobEnColumn.Columns[j]);
                    }
                }


                DBAccessFactory.GetDBAccess().BeginTransaction();

                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_parttimejob (";
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        strSQL += arylxx[j];
                    }
                    strSQL += ") VALUES (";
                    // A DBNull id prints as an empty string, so missing and empty ids both receive
                    // a NewID stored in the row.
                    if (dv[i]["parttimejobid"] == null || dv[i]["parttimejobid"].ToString().Length == 0)
                        dv[i]["parttimejobid"] = NewID;
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        // Blank-after-Trim values are inserted as null.
                        if (dv[i][arylxx[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSQL += "null";
                        }
                        else
                        {
                            strSQL += "'" + StringConvert.ToSqlString(dv[i][arylxx[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSQL += ")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);

                // Marks the inserted rows unchanged after the commit, so a later UpdateRows will
                // not insert them again.
                dv.Table.AcceptChanges();

                bSuccess = true;

            }
            catch (Exception e)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", e.Message);
            }


            return bSuccess;
        }
    }
}
