/*
 * Maps rows of the t_bed table to and from one object: seven string properties hold one bed row,
 * and each method builds SQL text by string concatenation and runs it through the object returned
 * by DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete read and write those
 * properties, while UpdateRows and InsertRows work from a DataView inside a transaction, and
 * UpdateRows reuses Delete by setting IDValue. A caught exception is passed to ProcessException,
 * which raises FireBusinessError so the constructor's handler logs it, and the method returns
 * false, null or -1. NewID hands out a preset id once, then falls back to a generated one.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using humanresource.business.bi;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
    /// <summary>
    /// BedBO 的缺省实现
    /// </summary>
    public class DefaultBedBO : DefaultBedBI
    {
        /// <summary>
        /// Raised by ProcessException; the constructor attaches the logging handler, and any
        /// handler added by a caller receives the same notifications.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;

        /// <summary>
        /// Starts true, so QueryByCondition sets the Chinese captions unless
        /// IsShowChineseColumnName is set to false first.
        /// </summary>
        bool bChinese = true;

        public DefaultBedBO()
		{
			// Subscribing here means FireBusinessError is not null when ProcessException invokes
			// it; invoking an event with no subscribers would throw NullReferenceException inside
			// the catch blocks.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		/// <summary>
		/// The arguments reach BusinessErrorEventArgs in the opposite order: the message comes
		/// first, then the operation text.
		/// </summary>
		public void ProcessException(string	strOperateInfo, string strErrMsg) 
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}
		
	protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
	{
		// Only the message goes to the log; the operation text in the event args is not written.
		Log.AddLog(e.ErrMsg);
	}

        #region BedENColumn Members

        //
        // BedEN 的属性
        //
        string bedid;
        /// <summary>
        /// Each property wraps a plain field with no checks. A null value means "not set", which
        /// Update and Insert use to leave that column out of the statement.
        /// </summary>
        public string BEDID
        {
            get { return bedid; }
            set { bedid = value; }
        }

        string roomid;
        public string ROOMID
        {
            get { return roomid; }
            set { roomid = value; }
        }

        string bedno;
        public string BEDNO
        {
            get { return bedno; }
            set { bedno = value; }
        }

        string bedstatus;
        public string BEDSTATUS
        {
            get { return bedstatus; }
            set { bedstatus = value; }
        }

        string employeeid;
        public string EMPLOYEEID
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        string startdate;
        public string STARTDATE
        {
            get { return startdate; }
            set { startdate = value; }
        }

        string description;
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }
#endregion

        #region BedENValue Members

        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }

        /// <summary>
        /// Reads and writes the same bedid field as BEDID, so setting one changes the other;
        /// UpdateRows relies on this to point Delete at a row.
        /// </summary>
        public string IDValue
        {
            get { return bedid; }
            set { bedid = value; }
        }

        string newid;
        /// <summary>
        /// One-shot value: a value set here is returned by the next read only, and reads after that
        /// ask the database for a new id.
        /// </summary>
        public string NewID
        {
            get
            {
                // Example: after NewID = "B1", the first read returns "B1" and clears the field,
                // and the second read calls GetNewId("t_bed").
                if (newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_bed");
                else
                {
                    string temp = newid;
                    newid = null;
                    return temp;
                }
            }
            set
            {
                newid = value;
            }
        }
        #endregion

        /// <summary>
        /// 检索出整个表
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            
	        try 
	        {
                string strQuery = "SELECT bedid,roomid,bedno,bedstatus,employeeid,startdate,description FROM t_bed";
                // strWhere is appended verbatim after WHERE; null or empty returns every row of
                // t_bed.
                if (strWhere != null && strWhere.Length > 0)
                {
                    strQuery = strQuery + " WHERE " + strWhere;
                }

    			dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_bed");
                // Only captions change; column names stay lowercase, so callers still index
                // columns by the names in the SELECT list.
                if(IsShowChineseColumnName)
                {
                    dv.Table.Columns["bedid"].Caption = "床铺编号";
                    dv.Table.Columns["roomid"].Caption = "房间编号";
                    dv.Table.Columns["bedno"].Caption = "床号";
                    dv.Table.Columns["bedstatus"].Caption = "状态";
                    dv.Table.Columns["employeeid"].Caption = "员工编号";
                    dv.Table.Columns["startdate"].Caption = "开始日期";
                    dv.Table.Columns["description"].Caption = "备注";
                    
                }
            }
            catch(Exception e)
            {
                // After a failure dv is still null, so callers must check the returned view before
                // using it.
                ProcessException("检索数据集失败",e.Message);
            }

            return dv;
        }

        /// <summary>
        /// 检索出单条记录
        /// </summary>
        public virtual bool Retrieve()
        {
		    bool bRetrieve = false;
            try 
            {
                // A null BEDID is turned into an empty string, so the query matches bedid=''. The
                // seven values come back in SELECT order, which the assignments below rely on.
                string strQry = "SELECT bedid,roomid,bedno,bedstatus,employeeid,startdate,description FROM t_bed WHERE bedid='" + (BEDID == null ? "" : StringConvert.ToSqlString(BEDID)) + "'";
                object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry);
                // When no row matches, the properties keep their previous values and the method
                // returns false.
                if(objs != null)
                {
                    BEDID = objs[0].ToString();
                    ROOMID = objs[1].ToString();
                    BEDNO = objs[2].ToString();
                    BEDSTATUS = objs[3].ToString();
                    EMPLOYEEID = objs[4].ToString();
                    STARTDATE = objs[5].ToString();
                    DESCRIPTION = objs[6].ToString();
                    bRetrieve = true;
                }
            }
            catch(Exception e)
            {
                ProcessException("检索单条记录失败",e.Message);
            }

            return bRetrieve;
        }

	        /// <summary>
        /// 根据条件检索记录数
        /// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
            try 
            {
                String strSQL = "SELECT COUNT(*) FROM t_bed";
                if (strWhere != null && strWhere.Length > 0)
                    strSQL = strSQL + " WHERE " + strWhere;

                // The count is the first column of the single returned row; -1 means the query
                // failed or returned no row.
                object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if(objs != null)
                {
				    return Convert.ToInt32(objs[0].ToString());
			    }
		    } 
            catch(Exception e)
            {
                ProcessException("根据条件删除记录失败",e.Message);
            }
            return -1;
		}

        /// <summary>
        /// 删除一条记录
        /// </summary>
        public virtual bool Delete()
        {
            bool bDelete = false;
            // With a null or empty BEDID nothing is sent to the database and false is returned.
            // True only means the statement ran, because the affected row count is not checked.
            if(BEDID != null && BEDID.Length > 0) 
            {

                try 
                {
                    string strDel = "DELETE FROM t_bed";

				    strDel = strDel + " WHERE bedid='" + StringConvert.ToSqlString(BEDID) + "'";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
                    bDelete = true;

                }
                catch(Exception e) 
                {
                    ProcessException("删除记录失败",e.Message);
                }
            } 

            return bDelete;
        }

 	        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {

            bool bDelete = false;
            try 
            {
                string strDel = "DELETE FROM t_bed";

				// With a null or empty condition the statement has no WHERE clause and removes
				// every row of t_bed.
				if(strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;

                DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
                bDelete = true;

		    } 
            catch(Exception e)
            {
                ProcessException("根据条件删除记录失败",e.Message);
            }
            return bDelete;
        }

        //
        // 更新一条记录
        //
        public virtual bool Update()
        {
            bool bUpdate = false;

            // A non-blank BEDID means update the existing row; a blank one goes to Insert, which
            // assigns a fresh id.
            if (BEDID != null && BEDID.Trim().Length > 0) {


                string strUpdate = "UPDATE t_bed SET ";
                // This test always passes here, so bedid starts the SET list with no comma and
                // each later column is prefixed with one. With ROOMID set and the rest null the
                // text takes the shape UPDATE t_bed SET bedid='…',roomid='…' WHERE bedid='…'.
                if (BEDID != null)
                {
                    strUpdate = strUpdate + "bedid='" + StringConvert.ToSqlString(BEDID) + "'";
                }
                // Null properties are skipped and keep their stored values; an empty string is
                // written as '' rather than SQL null.
                if (ROOMID != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "roomid='" + StringConvert.ToSqlString(ROOMID) + "'";
                }
                if (BEDNO != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "bedno='" + StringConvert.ToSqlString(BEDNO) + "'";
                }
                if (BEDSTATUS != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "bedstatus='" + StringConvert.ToSqlString(BEDSTATUS) + "'";
                }
                if (EMPLOYEEID != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                }
                if (STARTDATE != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
                }
                if (DESCRIPTION != null)
                {
                    strUpdate += ",";
                    strUpdate = strUpdate + "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }
		        strUpdate = strUpdate + " WHERE bedid='" + StringConvert.ToSqlString(BEDID) + "'";
                try 
                {
					DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate);
                    bUpdate = true;
                }
                catch(Exception e)
                {
                    ProcessException("更新记录失败",e.Message);
                }
            } 
            else
            {
                bUpdate = Insert();
            }
            return bUpdate;
        }

        //
        // 更新多条记录, 包括插入和修改
        //
        public virtual bool UpdateRows(DataView dv) 
        {
            bool bUpdate = false;
            try 
            {
                // Keeps the BedEnColumn.Columns names that the view's table actually has, in that
                // order. The same list drives both the SET clause and the INSERT column list, so
                // they stay aligned.
                System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
                for(int i = 0; i < BedEnColumn.Columns.Length; ++i)
                {
                    if(dv.Table.Columns[BedEnColumn.Columns[i]] != null)
                    {
                        alColumn.Add(BedEnColumn.Columns[i]);
                    }
                }


                // Updates, inserts and deletes run in one transaction; any exception goes to the
                // catch, which ends it with false.
                DBAccessFactory.GetDBAccess().BeginTransaction();

                // ModifiedCurrent shows only changed rows, with their current values.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;

                string strSql;
                for(int i = 0; i < dv.Count; ++ i)
                {
                    // Modified rows whose bedid is blank are skipped without an error.
                    if(dv[i]["bedid"].ToString().Trim().Length > 0)
                    {
                        strSql = "UPDATE t_bed SET ";
                        for(int j = 0; j < alColumn.Count; ++ j)
                        {
                            if(j > 0)
                            {
                                strSql += ",";
                            }

                            // Blank or whitespace-only values become SQL null; other values are
                            // trimmed before quoting, whereas the insert loop below quotes them
                            // untrimmed.
                            if(dv[i][alColumn[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += alColumn[j] + "=null";
                            }
                            else
                            {
                                strSql = strSql + alColumn[j] + "='" + StringConvert.ToSqlString(dv[i][alColumn[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSql = strSql + " WHERE bedid='" + StringConvert.ToSqlString(dv[i]["bedid"].ToString()) + "'";

                        DBAccessFactory.GetDBAccess().ExecNonQuery( strSql );
                    }
                }

                // Added covers new rows only, so no row is both updated above and inserted here.
                dv.RowStateFilter = DataViewRowState.Added;

                for(int i = 0; i < dv.Count; ++ i)
                {
                    strSql = "INSERT INTO t_bed (";
                    for(int j = 0; j < alColumn.Count; ++j)
                    {
                        if(j > 0)
                        {
                            strSql +=",";
                        }
                        strSql += alColumn[j];
                    }
                    strSql += ") VALUES (";

                    // Writing the generated id back into the row keeps the DataView in step with
                    // the inserted record, and it must happen before the values loop reads bedid.
                    if(dv[i]["bedid"].ToString().Length == 0)
                        dv[i]["bedid"] = NewID;
                    for(int j = 0; j < alColumn.Count; ++ j)
                    {
                        if(j > 0)
                        {
                            strSql +=",";
                        }

                        if(dv[i][alColumn[j].ToString()].ToString().Trim().Length == 0)
                        {
                           strSql += "null";
                        }
                        else
                        {
                            strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][alColumn[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSql +=")";

                    DBAccessFactory.GetDBAccess().ExecNonQuery( strSql );
                }

                // Under the Deleted filter each DataRowView exposes the row's original values,
                // which is why bedid can still be read from a deleted row.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for(int i = 0; i < dv.Count; ++ i)
                {
                    // This overwrites the object's own BEDID, so after UpdateRows it holds the
                    // last deleted id.
                    IDValue = dv[i]["bedid"].ToString();
                    // Delete catches its own exception and returns false, so throwing here is what
                    // sends control to the rollback. The failure is then reported twice, once by
                    // Delete and once by the outer catch.
                    if (!Delete())
                        throw new Exception("删除记录失败");
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);

                bUpdate = true;
            }
            catch(Exception e)
            {
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败",e.Message);
            }
            // Runs on success and on failure so the view goes back to showing current rows after
            // the filters used above.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return bUpdate;
        }
        
        //
        // 插入一条记录
        //
        public virtual bool Insert()
        {
            bool bInsert = false;

	        // Any BEDID the caller set is replaced; to insert with a chosen id, assign it to NewID
	        // before calling.
	        BEDID = NewID;

            string strInsert = "INSERT INTO t_bed(";
            string strValues = ") VALUES (";
            // Each non-null property adds its column name to strInsert and its quoted value to
            // strValues at the same position, so names and values line up.
            if (BEDID != null)
            {
                strInsert += "bedid";
                strValues=strValues + "'" + StringConvert.ToSqlString(BEDID) + "'";
            }
            if (ROOMID != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "roomid";
                strValues=strValues + "'" + StringConvert.ToSqlString(ROOMID) + "'";
            }
            if (BEDNO != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "bedno";
                strValues=strValues + "'" + StringConvert.ToSqlString(BEDNO) + "'";
            }
            if (BEDSTATUS != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "bedstatus";
                strValues=strValues + "'" + StringConvert.ToSqlString(BEDSTATUS) + "'";
            }
            if (EMPLOYEEID != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "employeeid";
                strValues=strValues + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
            }
            if (STARTDATE != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "startdate";
                strValues=strValues + "'" + StringConvert.ToSqlString(STARTDATE) + "'";
            }
            if (DESCRIPTION != null)
            {
                strInsert +=",";
                strValues +=",";
                strInsert += "description";
                strValues=strValues + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }
            // Closes the statement into the shape INSERT INTO t_bed(bedid,…) VALUES ('…',…).
            strInsert += strValues + ")";
            try 
            {

                DBAccessFactory.GetDBAccess().ExecNonQuery(strInsert);
                bInsert = true;

            }
            catch(Exception e)
            {
                ProcessException("插入记录失败",e.Message);
            }
            return bInsert;
        }		        
        
        //
        // 插入多条记录
        //
        public virtual bool InsertRows(DataView dv) 
        {
            // Every row visible through dv under its current RowStateFilter is inserted, whatever
            // its row state.
            bool bInsert = false;
            try 
            {
                System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
                for(int i = 0; i < BedEnColumn.Columns.Length; ++i)
                {
                    if(dv.Table.Columns[BedEnColumn.Columns[i]] != null)
                    {
                        alColumn.Add(BedEnColumn.Columns[i]);
                    }
                }

                DBAccessFactory.GetDBAccess().BeginTransaction();

                String strSql;
                for(int i = 0; i < dv.Count; ++ i)
                {

                    strSql = "INSERT INTO t_bed (";
                    for(int j = 0; j < alColumn.Count; ++j)
                    {
                        if(j > 0)
                        {
                            strSql +=",";
                        }
                        strSql += alColumn[j];
                    }
                    strSql += ") VALUES (";
                    // A row with a blank bedid gets a generated id, which is written back into the
                    // row before its values are read.
                    if(dv[i]["bedid"] == null || dv[i]["bedid"].ToString().Length == 0)
                        dv[i]["bedid"] = NewID;
                    for(int j = 0; j < alColumn.Count; ++ j)
                    {
                        if(j > 0)
                        {
                            strSql +=",";
                        }
                        // As in UpdateRows, blank values become SQL null and other values are
                        // quoted as they are, without trimming.
                        if(dv[i][alColumn[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSql += "null";
                        }
                        else
                        {
                            strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][alColumn[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSql +=")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery( strSql );
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);

                bInsert = true;
            }
            catch(Exception e)
            {
                // Ends the transaction with false, so rows inserted before the failing statement
                // are not kept.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败",e.Message);
            }
            return bInsert;
        }
    }
}
