/*
 * Maps rows of the t_ruledocument table onto nine string properties and builds SQL text to read,
 * count, insert, update and delete them through DBAccessFactory.GetDBAccess(null). The
 * single-record methods work on the property values: Retrieve fills them from the row keyed by
 * RULEDOCUMENTID, Update writes them back or falls through to Insert when the key is blank, and
 * Insert takes its key from NewID. QueryByCondition, GetCountByCondition and DeleteByCondition
 * append a caller-supplied condition after WHERE. UpdateRows and InsertRows push a DataView's
 * pending row changes inside a transaction. Caught exceptions are not rethrown; they go through
 * ProcessException to FireBusinessError, and the method returns false, null or -1.
 */
namespace humanresource.business.bo
{
	using System;
	using System.Data;
	using System.Collections;

	using rennenex.business;
	using rennenex.business.common;
	using rennenex.db;
	using rennenex.util;

	using humanresource.business.bi;

/// <summary>
/// Business object for one rule document record, also usable for batch work through DataViews; the
/// properties hold the state that Retrieve, Update, Insert and Delete share.
/// </summary>
public class DefaultRuleDocumentBO : DefaultRuleDocumentBI,   BusinessInterface, BaseBI
{		 
		/// <summary>
		/// Subscribing here keeps FireBusinessError non-null, so the ProcessException calls in the
		/// catch blocks can raise it; without a subscriber, invoking the null event would throw
		/// NullReferenceException.
		/// </summary>
		public DefaultRuleDocumentBO() 
		{
			FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// Raises FireBusinessError with the exception message and a short description of the
		/// failed operation, so every listener, including the log handler wired in the constructor,
		/// sees both.
		/// </summary>
		protected void ProcessException(string strOperateInfo,string strErrMsg) 
		{
			FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		#region 字段
        /// <summary>
        /// Every column is kept as a string, dates and times included, and is written to SQL as
        /// quoted text; a null field means "not set", which Update and Insert use to leave that
        /// column out of the statement.
        /// </summary>
        private string ruledocumentid;
		private string ruledocumenttype;
		private string documentname;
		private string description;
		private string updatetime;
		private string startdate;
		private string expiredate;
		private string updateuser;
		private string fileid;
		public string RULEDOCUMENTID
		{
			get
			{ return ruledocumentid;}
			set
			{ruledocumentid=value;}
		}	
		public string RULEDOCUMENTTYPE
		{
			get
			{ return ruledocumenttype;}
			set
			{ruledocumenttype=value;}
		}	
		public string DOCUMENTNAME
		{
			get
			{ return documentname;}
			set
			{documentname=value;}
		}	
		public string DESCRIPTION
		{
			get
			{ return description;}
			set
			{description=value;}
		}	
		public string UPDATETIME
		{
			get
			{		  return updatetime;}
			set
			{updatetime=value;}
		}	
		public string STARTDATE
		{
			get
			{ return startdate;}
			set
			{startdate=value;}
		}	
		public string EXPIREDATE
		{
			get
			{ return expiredate;}
			set
			{expiredate=value;}
		}	
		public string UPDATEUSER
		{
			get
			{ return updateuser;}
			set
			{updateuser=value;}
		}	
		public string FILEID
		{
			get
			{ return fileid;}
			set
			{fileid=value;}
		}	
		
		/// <summary>
		/// Defaults to true, so QueryByCondition sets Chinese captions unless a caller switches
		/// this off first.
		/// </summary>
		private bool bChinese=true;
		public bool  IsShowChineseColumnName
		{
			get
			{
				return bChinese;
			}
			set
			{
				bChinese=value;
			}
		}
		#endregion
		
		#region 接口数据
		/// <summary>
		/// Second name for RULEDOCUMENTID; UpdateRows sets the key through it before each call to
		/// Delete.
		/// </summary>
		public string IDValue
		{
			get
			{		    return ruledocumentid;	}
			set
			{			ruledocumentid = value;	}
		}
		/// <summary>
		/// Key preset by a caller for the next Insert; it is handed out once by the NewID getter.
		/// </summary>
		private string newid;
		/// <summary>
		/// 生成新的ID
		/// </summary>
		public virtual string NewID
		{
			// A preset key is returned once and then cleared, so the next read asks the accessor
			// for a fresh id for t_ruledocument again; e.g. after NewID = "X", the first read
			// gives "X" and the second a generated id.
			get 
			{
				if(newid==null) return DBAccessFactory.GetDBAccess(null).GetNewId("t_ruledocument");
				else
				{
					string tempid = newid;
					newid = null;
					return tempid; 
				}
			}
			set { newid =value; }
		}
		#endregion
		/// <summary>
		/// 根据条件检索数据集
		/// </summary>
		/// <param name="strWhere">检索条件,不用包含WHERE</param>
		/// <returns>记录集</returns>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dvReturn = null;
            try
            {
                // The nine columns are listed in the same order that Retrieve reads by position,
                // so both SELECT lists must change together.
                string strSql = "SELECT ruledocumentid,ruledocumenttype,documentname,description,updatetime,startdate,expiredate,updateuser,fileid FROM t_ruledocument";
                // A null or empty condition adds no WHERE, so every row of the table is returned.
                if (strWhere != null && strWhere.Length > 0)
                {
                    strSql += " WHERE " + strWhere;
                }
                dvReturn = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql, "t_ruledocument");
                // Only Caption changes; ColumnName stays as in the SELECT, so code indexing the
                // table by column name keeps working.
                if (IsShowChineseColumnName)
                {
                    dvReturn.Table.Columns["ruledocumentid"].Caption = "文档编号";
                    dvReturn.Table.Columns["ruledocumenttype"].Caption = "文档类型";
                    dvReturn.Table.Columns["documentname"].Caption = "名称";
                    dvReturn.Table.Columns["description"].Caption = "备注";
                    dvReturn.Table.Columns["updatetime"].Caption = "更新时间";
                    dvReturn.Table.Columns["startdate"].Caption = "生效日期";
                    dvReturn.Table.Columns["expiredate"].Caption = "失效日期";
                    dvReturn.Table.Columns["updateuser"].Caption = "更新用户";
                    dvReturn.Table.Columns["fileid"].Caption = "附件编号";
                }
            }
            catch (Exception e)
            {
                // If the query itself fails, dvReturn is still null and null is returned; a
                // failure while setting captions returns the view already fetched.
                ProcessException("检索数据集失败", e.Message);
            }
            return dvReturn;
        }

		/// <summary>
		/// 根据主键检索规章文档记录
		/// </summary>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool Retrieve()
        {
            bool bReturn = false;
            try
            {
                // The key passes through StringConvert.ToSqlString before it is placed between
                // single quotes.
                string strSql = "SELECT ruledocumentid,ruledocumenttype,documentname,description,updatetime,startdate,expiredate,updateuser,fileid FROM t_ruledocument WHERE ruledocumentid='" + StringConvert.ToSqlString(RULEDOCUMENTID) + "'";
                object[] objValus = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
                // A null record means no matching row; the properties keep their earlier values
                // and false is returned.
                if (objValus != null)
                {
                    // Indexes 0 to 8 follow the column order of the SELECT above.
                    RULEDOCUMENTID = objValus[0].ToString();
                    RULEDOCUMENTTYPE = objValus[1].ToString();
                    DOCUMENTNAME = objValus[2].ToString();
                    DESCRIPTION = objValus[3].ToString();
                    UPDATETIME = objValus[4].ToString();
                    STARTDATE = objValus[5].ToString();
                    EXPIREDATE = objValus[6].ToString();
                    UPDATEUSER = objValus[7].ToString();
                    FILEID = objValus[8].ToString();
                    bReturn = true;
                }
            }
            catch (Exception e)
            {
                ProcessException("检索单条记录失败", e.Message);
            }
            return bReturn;
        }
	
		/// <summary>
		/// 根据条件取得数据集合的行数
		/// </summary>
		/// <returns>数据集合的行数</returns>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                // The count is read from the first value of the single record, converted through
                // its text form.
                string strSql = "SELECT COUNT(*) FROM t_ruledocument";
                if (strWhere != null && strWhere.Length > 0)
                    strSql += " WHERE " + strWhere;
                object[] objValus = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
                if (objValus != null)
                {
                    return Convert.ToInt32(objValus[0].ToString());
                }
            }
            catch (Exception e)
            {
                ProcessException("根据条件查询记录数失败", e.Message);
            }

            // -1 marks a missing record or an error, so callers can tell it apart from a real
            // count of 0.
            return -1;
        }
		/// <summary>
		/// 根据主键删除规章文档记录
		/// </summary>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool Delete()
        {
            bool bReturn = false;
            // A null or empty key skips the database call and returns false without raising
            // FireBusinessError.
            if (RULEDOCUMENTID != null && RULEDOCUMENTID.Length > 0)
            {
                try
                {
                    string strSql = "DELETE FROM t_ruledocument WHERE ruledocumentid='" + StringConvert.ToSqlString(RULEDOCUMENTID) + "'";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    bReturn = true;
                }
                catch (Exception e)
                {
                    ProcessException("删除记录失败", e.Message);
                }
            }
            return bReturn;
        }

		/// <summary>
		/// 根据条件删除规章文档记录
		/// </summary>
		/// <param name="strWhere">条件,不用包含WHERE</param>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bReturn = false;
            try
            {
                // With a null or empty strWhere no WHERE is added, so the statement removes every
                // row in t_ruledocument.
                string strSql = "DELETE FROM t_ruledocument";
                if (strWhere != null && strWhere.Length > 0)
                    strSql += " WHERE " + strWhere;
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                bReturn = true;
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return bReturn;
        }
		/// <summary>
		/// 更新规章文档数据
		/// </summary>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool Update()
        {
            bool bReturn = false;
            // A non-blank key leads to an UPDATE of that row; a blank one goes to Insert, which
            // replaces RULEDOCUMENTID with a key from NewID.
            if (RULEDOCUMENTID != null && RULEDOCUMENTID.Trim().Length > 0)
            {
                string strSql = "UPDATE t_ruledocument SET ";
                // The outer test already holds here, so the SET list always starts with the key
                // and each later column can prepend a comma without checking what came before.
                if (RULEDOCUMENTID != null && RULEDOCUMENTID.Trim().Length > 0)
                {
                    strSql += "ruledocumentid='" + StringConvert.ToSqlString(RULEDOCUMENTID) + "'";
                }
                // Null properties are left out and keep their stored values, while an empty string
                // is written as ''.
                if (RULEDOCUMENTTYPE != null)
                {
                    strSql += ",";
                    strSql += "ruledocumenttype='" + StringConvert.ToSqlString(RULEDOCUMENTTYPE) + "'";
                }
                if (DOCUMENTNAME != null)
                {
                    strSql += ",";
                    strSql += "documentname='" + StringConvert.ToSqlString(DOCUMENTNAME) + "'";
                }
                if (DESCRIPTION != null)
                {
                    strSql += ",";
                    strSql += "description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }
                if (UPDATETIME != null)
                {
                    strSql += ",";
                    strSql += "updatetime='" + StringConvert.ToSqlString(UPDATETIME) + "'";
                }
                if (STARTDATE != null)
                {
                    strSql += ",";
                    strSql += "startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
                }
                if (EXPIREDATE != null)
                {
                    strSql += ",";
                    strSql += "expiredate='" + StringConvert.ToSqlString(EXPIREDATE) + "'";
                }
                if (UPDATEUSER != null)
                {
                    strSql += ",";
                    strSql += "updateuser='" + StringConvert.ToSqlString(UPDATEUSER) + "'";
                }
                // Unlike the other fields, a blank or whitespace-only FILEID also leaves the
                // stored column unchanged.
                if (FILEID != null && FILEID.Trim().Length > 0)
                {
                    strSql += ",";
                    strSql += "fileid='" + StringConvert.ToSqlString(FILEID) + "'";
                }
                strSql += " WHERE ruledocumentid='" + StringConvert.ToSqlString(RULEDOCUMENTID) + "'";
                try
                {
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    bReturn = true;
                }
                catch (Exception e)
                {
                    ProcessException("更新记录失败", e.Message);
                }
            }
            else
            {
                bReturn = Insert();
            }
            return bReturn;
        }
		/// <summary>
		/// 将数据集更新到规章文档数据表中
		/// </summary>
		/// <param name="dv">记录集</param>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool UpdateRows(DataView dv)
        {
            // Sends modified, added and deleted rows of dv in one transaction, in that order, then
            // accepts the changes; any failure rolls back all three passes.
            bool bReturn = false;
            try
            {
                // Collects the columns named in RuleDocumentEnColumn.Columns that also exist in
                // dv's table, leaving out the key, which goes into the WHERE clause and the INSERT
                // separately.
                ArrayList arrColumnEn = new ArrayList();
                //获取列名
                for (int i = 0; i < RuleDocumentEnColumn.Columns.Length; i++)
                {
                    if (RuleDocumentEnColumn.Columns[i] != "ruledocumentid" && dv.Table.Columns[RuleDocumentEnColumn.Columns[i]] != null)
                    {
                        arrColumnEn.Add(RuleDocumentEnColumn.Columns[i]);
                    }
                }
                //开启事务控制
                DBAccessFactory.GetDBAccess(null).BeginTransaction();
                //判断变更行
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSql;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Modified rows with a blank key are skipped rather than sent as an update.
                    if (dv[i]["ruledocumentid"].ToString().Trim().Length > 0)
                    {
                        strSql = "UPDATE t_ruledocument SET ";
                        for (int j = 0; j < arrColumnEn.Count; j++)
                        {
                            if (j > 0)
                            {
                                strSql += ",";
                            }
                            // Blank or whitespace-only values are written as SQL null and other
                            // values are trimmed; e.g. "  A " writes 'A' and "   " writes null.
                            if (dv[i][arrColumnEn[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += arrColumnEn[j] + "=null";
                            }
                            else
                            {
                                strSql += arrColumnEn[j] + "='" + StringConvert.ToSqlString(dv[i][arrColumnEn[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSql += " WHERE ruledocumentid='" + StringConvert.ToSqlString(dv[i]["ruledocumentid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    }
                }
                //新增行
                dv.RowStateFilter = DataViewRowState.Added;
                // With no added rows, no ids are requested.
                if (dv.Count > 0)
                {
                    // One id is fetched per added row, and id i is used only if row i has no key
                    // of its own.
                    string[] strIds = DBAccessFactory.GetDBAccess(null).GetNewIds("t_ruledocument", dv.Count);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        strSql = "INSERT INTO t_ruledocument (ruledocumentid";
                        for (int j = 0; j < arrColumnEn.Count; j++)
                        {
                            strSql += ",";
                            strSql += arrColumnEn[j];
                        }
                        if (dv[i]["ruledocumentid"].ToString().Length == 0)
                            dv[i]["ruledocumentid"] = strIds[i];
                        strSql += ") VALUES ('" + StringConvert.ToSqlString(dv[i]["ruledocumentid"].ToString()) + "'";
                        for (int j = 0; j < arrColumnEn.Count; j++)
                        {
                            strSql += ",";
                            // Blank values become null as in the update pass, but non-blank values
                            // are written untrimmed here.
                            if (dv[i][arrColumnEn[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += "null";
                            }
                            else
                            {
                                strSql += "'" + StringConvert.ToSqlString(dv[i][arrColumnEn[j].ToString()].ToString()) + "'";
                            }
                        }
                        strSql += ")";
                        DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    }
                }
                //删除行
                dv.RowStateFilter = DataViewRowState.Deleted;
                // Deleted rows are read through their original values; each key is loaded into
                // IDValue, so after this loop RULEDOCUMENTID holds the last deleted key.
                for (int i = 0; i < dv.Count; i++)
                {
                    IDValue = dv[i]["ruledocumentid"].ToString();
                    // Delete reports its own failure and returns false; throwing here sends
                    // control to the rollback in the catch block.
                    if (!Delete())
                        throw new Exception("删除记录失败");
                }
                // AcceptChanges runs only after the commit, clearing row states so the same edits
                // are not sent again by a later call.
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);
                dv.Table.AcceptChanges();
                bReturn = true;
            }
            catch (Exception e)
            {
                // On failure the rows keep their pending states, so the same DataView can be
                // submitted again.
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("更新多条记录失败", e.Message);
            }
            // The filter is reset on both paths, leaving dv showing its current rows as before the
            // call.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return bReturn;
        }

		/// <summary>
		/// 插入规章文档数据
		/// </summary>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool Insert()
        {
            bool bReturn = false;
            // Any key the caller set directly on RULEDOCUMENTID is replaced here; to choose a key,
            // set NewID before calling.
            RULEDOCUMENTID = NewID;
            string strSql1 = "INSERT INTO t_ruledocument(";
            string strSql2 = ") VALUES (";
            // The key opens both the column list and the value list, and every later column
            // prepends a comma assuming it is there.
            if (RULEDOCUMENTID != null && RULEDOCUMENTID.Trim().Length != 0)
            {
                strSql1 += "ruledocumentid";
                strSql2 += "'" + StringConvert.ToSqlString(RULEDOCUMENTID) + "'";
            }
            // Null fields are left out of the INSERT, as in Update, so the table's defaults or
            // nulls apply to them.
            if (RULEDOCUMENTTYPE != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "ruledocumenttype";
                strSql2 += "'" + StringConvert.ToSqlString(RULEDOCUMENTTYPE) + "'";
            }
            if (DOCUMENTNAME != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "documentname";
                strSql2 += "'" + StringConvert.ToSqlString(DOCUMENTNAME) + "'";
            }
            if (DESCRIPTION != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "description";
                strSql2 += "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }
            if (UPDATETIME != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "updatetime";
                strSql2 += "'" + StringConvert.ToSqlString(UPDATETIME) + "'";
            }
            if (STARTDATE != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "startdate";
                strSql2 += "'" + StringConvert.ToSqlString(STARTDATE) + "'";
            }
            if (EXPIREDATE != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "expiredate";
                strSql2 += "'" + StringConvert.ToSqlString(EXPIREDATE) + "'";
            }
            if (UPDATEUSER != null)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "updateuser";
                strSql2 += "'" + StringConvert.ToSqlString(UPDATEUSER) + "'";
            }
            // A blank FILEID is left out as well, not only a null one.
            if (FILEID != null && FILEID.Trim().Length > 0)
            {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "fileid";
                strSql2 += "'" + StringConvert.ToSqlString(FILEID) + "'";
            }
            // The two halves are joined as "INSERT INTO t_ruledocument(cols) VALUES (vals)".
            string strSql = strSql1 + strSql2 + ")";
            try
            {
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                bReturn = true;
            }
            catch (Exception e)
            {
                ProcessException("插入记录失败", e.Message);
            }
            return bReturn;
        }
				
		/// <summary>
		/// 根据记录集，插入规章文档数据
		/// </summary>
		/// <returns>成功返回true，否则false</returns>
        public virtual bool InsertRows(DataView dv)
        {
            bool bReturn = false;
            // A null or empty view returns false at once, without touching the database or raising
            // FireBusinessError.
            if (dv == null || dv.Count == 0)
            {
                return false;
            }
            try
            {
                ArrayList arrColumnEn = new ArrayList();
                // Ids are fetched before the transaction starts, one for each row, whether or not
                // a row already has a key.
                string[] strIds = DBAccessFactory.GetDBAccess(null).GetNewIds("t_ruledocument", dv.Count);
                //获取列名
                for (int i = 0; i < RuleDocumentEnColumn.Columns.Length; i++)
                {
                    // Unlike UpdateRows, the key column is kept in this list when the table has
                    // it, so it is inserted with the other columns.
                    if (dv.Table.Columns[RuleDocumentEnColumn.Columns[i]] != null)
                    {
                        arrColumnEn.Add(RuleDocumentEnColumn.Columns[i]);
                    }
                }
                //开启事务控制
                DBAccessFactory.GetDBAccess(null).BeginTransaction();
                string strSql;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSql = "INSERT INTO t_ruledocument (";
                    for (int j = 0; j < arrColumnEn.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSql += ",";
                        }
                        strSql += arrColumnEn[j];
                    }
                    strSql += ") VALUES (";
                    // Row i takes strIds[i] only when its key is null or empty; rows that bring a
                    // key keep it.
                    if (dv[i]["ruledocumentid"] == null || dv[i]["ruledocumentid"].ToString().Length == 0)
                        dv[i]["ruledocumentid"] = strIds[i];
                    for (int j = 0; j < arrColumnEn.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSql += ",";
                        }
                        // Blank or whitespace-only values are inserted as null; other values are
                        // written untrimmed.
                        if (dv[i][arrColumnEn[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSql += "null";
                        }
                        else
                        {
                            strSql += "'" + StringConvert.ToSqlString(dv[i][arrColumnEn[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSql += ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                }
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);
                // Clearing the row states after the commit stops the same rows from being inserted
                // again by a later call.
                dv.Table.AcceptChanges();
                bReturn = true;
            }
            catch (Exception e)
            {
                // The transaction is rolled back and dv keeps its added rows, so the call can be
                // repeated.
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("新增多条记录失败", e.Message);
            }
            return bReturn;
        }

		#region 实现BusinessInterface事件
		/// <summary>
		/// Raised by ProcessException for every caught failure; the constructor attaches
		/// OnFireBusinessError to it.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		/// <summary>
		/// Writes e.ErrMsg through Log.AddLog; it is the handler the constructor attaches.
		/// </summary>
		protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
		{
			Log.AddLog(e.ErrMsg);
		}
		#endregion
}
} 
