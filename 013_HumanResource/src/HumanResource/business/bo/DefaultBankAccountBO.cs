/*
 * Reads and writes rows of the t_bankaccount table. One instance holds the five columns of a
 * single record in its properties, and its methods turn them into SQL text that runs through
 * DBAccessFactory.GetDBAccess(). Retrieve, Update, Insert and Delete act on the BANKACCOUNTID
 * currently set, and Update falls back to Insert when that id is blank. UpdateRows and InsertRows
 * apply a DataView's rows inside one transaction and roll back on the first failure. Exceptions
 * from the database work are caught and passed to ProcessException, which raises FireBusinessError
 * for the logging handler added in the constructor. The method then returns null, false or -1.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.util;
using rennenex.db;
using humanresource.business;
using humanresource.business.bi;

namespace humanresource.business.bo
{
    /// <summary>
    /// Default business object implementation for DefaultBankAccountBO
    /// </summary>
	public class DefaultBankAccountBO : DefaultBankAccountBI
	{
		/// <summary>
		/// Fields mirror the t_bankaccount columns one to one. Retrieve fills them, and Update and
		/// Insert write the non-null ones back.
		/// </summary>
		private string bankaccountid;//银行账户编号
		private string employeeid;//员工编号
		private string accountno;//账号
		private string bankname;//银行名称
		private string accoutname;//户名

        /// <summary>
        /// One-shot id set through NewID. The next read of NewID returns it and clears it, so later
        /// reads go back to asking the database for an id.
        /// </summary>
        private string newid = null;
		///business event
        public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Defaults to true, so QueryByCondition sets Chinese captions unless a caller turns this
        /// off.
        /// </summary>
        private bool bChinese = true;

        /// <summary>
        /// Subscribing the logging handler here means FireBusinessError has a handler whenever
        /// ProcessException raises it.
        /// </summary>
        public DefaultBankAccountBO()
		{
            FireBusinessError += new rennenex.business.BusinessErrorEventHandler(OnFireBusinessError);
		}

        /// <summary>
        /// Called from the catch blocks with a description of the operation and the exception
        /// message. It raises FireBusinessError carrying both.
        /// </summary>
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            FireBusinessError(this, new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        /// <summary>
        /// Default handler: it logs only the error message, not the operation text that the event
        /// args also carry.
        /// </summary>
        protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            rennenex.business.Log.AddLog(e.ErrMsg);
        }

        /// <summary>
        /// 得到银行账户编号
        /// </summary>
        public string BANKACCOUNTID
		{
            set { bankaccountid = value; }
			get { return bankaccountid; }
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
        /// 得到账号
        /// </summary>
        public string ACCOUNTNO
		{
            set { accountno = value; }
			get { return accountno; }
		}
        /// <summary>
        /// 得到银行名称
        /// </summary>
        public string BANKNAME
		{
            set { bankname = value; }
			get { return bankname; }
		}
        /// <summary>
        /// 得到户名
        /// </summary>
        public string ACCOUTNAME
		{
            set { accoutname = value; }
			get { return accoutname; }
		}
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }
        /// <summary>
        /// Alias for BANKACCOUNTID. UpdateRows sets it for each deleted row before calling Delete,
        /// so after such a call this object's id holds the last deleted row's id.
        /// </summary>
        public string IDValue
        {
            set { bankaccountid = value; }
            get { return bankaccountid; }
        }
        /// <summary>
        /// Reading NewID consumes a preset value. After NewID = "A7", the first read returns "A7"
        /// and the next read asks GetNewId("t_bankaccount") for a fresh id.
        /// </summary>
        public string NewID
        {
            get
            {
                if (newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_bankaccount");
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
        /// Selects the five columns and appends strWhere verbatim after WHERE, so a null or empty
        /// strWhere returns every row. Returns null when the query or the caption step fails.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
		{
			DataView objDataView = null;
            try
            {
                string strSQL = "SELECT bankaccountid,employeeid,accountno,bankname,accoutname FROM t_bankaccount";
                if (strWhere != null && strWhere.Length > 0)
                {
                    strSQL = strSQL + " WHERE " + strWhere;
                }
                objDataView = DBAccessFactory.GetDBAccess().QueryDataView(strSQL, "t_bankaccount");
                // Captions only change display text. The column names stay the English ones that
                // UpdateRows and InsertRows index by.
                if (IsShowChineseColumnName)
                {
                    objDataView.Table.Columns["bankaccountid"].Caption = "银行账户编号";
                    objDataView.Table.Columns["employeeid"].Caption = "员工编号";
                    objDataView.Table.Columns["accountno"].Caption = "账号";
                    objDataView.Table.Columns["bankname"].Caption = "银行名称";
                    objDataView.Table.Columns["accoutname"].Caption = "户名";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }

			return objDataView;
		}
        /// <summary>
        /// Loads the record whose id equals the current BANKACCOUNTID into all five properties.
        /// Returns false when no row matches or the query fails, and in the no-match case the
        /// properties are left as they were.
        /// </summary>
        public virtual bool Retrieve()
		{
			bool bSuccess = false;
            try
            {
                string strSQL = "SELECT bankaccountid,employeeid,accountno,bankname,accoutname FROM t_bankaccount WHERE bankaccountid='" + StringConvert.ToSqlString(BANKACCOUNTID) + "'";
                object[] row = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
                if (row != null)
                {
                    // Each column goes through ToString, so a DBNull value becomes an empty string
                    // rather than null. A later Update then writes it back as ''.
                    BANKACCOUNTID = row[0].ToString();
                    EMPLOYEEID = row[1].ToString();
                    ACCOUNTNO = row[2].ToString();
                    BANKNAME = row[3].ToString();
                    ACCOUTNAME = row[4].ToString();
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
        /// Returns the COUNT(*) for the optional condition, or -1 when the query fails or returns
        /// no row. Callers must therefore tell -1 apart from a real count of zero.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSQL = "SELECT COUNT(*) FROM t_bankaccount";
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
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return -1;
        }
        /// <summary>
        /// Deletes the row matching BANKACCOUNTID. A null or empty id returns false without running
        /// any statement. True means the statement ran, not that a row existed.
        /// </summary>
        public virtual bool Delete()
		{
			bool bSuccess = false;
            if (BANKACCOUNTID != null && BANKACCOUNTID.Length > 0)
            {
                try
                {
                    string strSQL = "DELETE FROM t_bankaccount WHERE bankaccountid='" + StringConvert.ToSqlString(BANKACCOUNTID) + "'";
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
        /// With a null or empty strWhere the statement has no WHERE clause and removes every row in
        /// t_bankaccount.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bSuccess = false;
            try
            {
                string strSQL = "DELETE FROM t_bankaccount";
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
        /// With a non-blank id, builds an UPDATE that sets the id column first and then each
        /// non-null property. A null property leaves its column unchanged, while an empty string
        /// writes ''. A null or blank id sends the call to Insert, which assigns a new id.
        /// </summary>
        public virtual bool Update()
		{
			bool bSuccess = false;
            if (BANKACCOUNTID != null && BANKACCOUNTID.Trim().Length > 0)
            {
                // Example: for id "12" with only BANKNAME "X" set, and ToSqlString leaving these
                // values as they are, the text becomes UPDATE t_bankaccount SET
                // bankaccountid='12',bankname='X' WHERE bankaccountid='12'.
                string strSQL = "UPDATE t_bankaccount SET ";
                if (BANKACCOUNTID != null && BANKACCOUNTID.Trim().Length > 0)
                {
                    // The id goes first with no leading comma, which is why every later column
                    // puts its comma before itself.
                    strSQL = strSQL + "bankaccountid='" + StringConvert.ToSqlString(BANKACCOUNTID) + "'";
                }
                if (EMPLOYEEID != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                }
                if (ACCOUNTNO != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "accountno='" + StringConvert.ToSqlString(ACCOUNTNO) + "'";
                }
                if (BANKNAME != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "bankname='" + StringConvert.ToSqlString(BANKNAME) + "'";
                }
                if (ACCOUTNAME != null)
                {
                    strSQL += ",";
                    strSQL = strSQL + "accoutname='" + StringConvert.ToSqlString(ACCOUTNAME) + "'";
                }
                strSQL = strSQL + " WHERE bankaccountid='" + StringConvert.ToSqlString(BANKACCOUNTID) + "'";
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
        /// Applies a DataView's pending changes in one transaction: modified rows become UPDATEs,
        /// added rows become INSERTs, and deleted rows go through Delete. Any exception rolls back
        /// every statement and the method returns false.
        /// </summary>
        public virtual bool UpdateRows(DataView dv)
        {
            bool bSuccess = false;
            try
            {
                //用ArrayList先将dv中实际存在的列的名称搜集起来
                ArrayList arylxx = new ArrayList();
                // Only names from BankAccountEnColumn.Columns that exist in the view's table are
                // used, in that list's order. Columns missing from the table are never written.
                for (int j = 0; j < BankAccountEnColumn.Columns.Length; j++)
                {
                    if (dv.Table.Columns[BankAccountEnColumn.Columns[j]] != null)
                    {
                        arylxx.Add(BankAccountEnColumn.Columns[j]);
                    }
                }

                // The transaction begins before any statement, so the update, insert and delete
                // passes commit or roll back together.
                DBAccessFactory.GetDBAccess().BeginTransaction();


                // Setting RowStateFilter changes which rows dv.Count and dv[i] see. Each of the
                // three passes below depends on the filter set just before it.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    // Modified rows whose id is blank are skipped, because the WHERE clause would
                    // have to match an empty id.
                    if (dv[i]["bankaccountid"].ToString().Trim().Length > 0)
                    {
                        strSQL = "UPDATE t_bankaccount SET ";
                        for (int j = 0; j < arylxx.Count; j++)
                        {
                            if (j > 0)
                            {
                                strSQL += ",";
                            }
                            // Values that are empty after Trim are written as SQL null, and all
                            // others are written trimmed. For example, a bankname of "  " becomes
                            // bankname=null.
                            if (dv[i][arylxx[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSQL += arylxx[j] + "=null";
                            }
                            else
                            {
                                strSQL += arylxx[j] + "='" + StringConvert.ToSqlString(dv[i][arylxx[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSQL += " WHERE bankaccountid='" + StringConvert.ToSqlString(dv[i]["bankaccountid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);
                    }
                    
                }

                dv.RowStateFilter = DataViewRowState.Added;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_bankaccount (";
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        strSQL += arylxx[j];
                    }
                    strSQL += ") VALUES (";
                    // The new id is stored in the row itself before the values are read, so both
                    // the INSERT and the caller's view carry it.
                    if (dv[i]["bankaccountid"].ToString().Length == 0)
                        dv[i]["bankaccountid"] = NewID;
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        if (dv[i][arylxx[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSQL += "null";
                        }
                        else
                        {
                            // Unlike the UPDATE pass, non-blank values are inserted untrimmed.
                            strSQL += "'" + StringConvert.ToSqlString(dv[i][arylxx[j].ToString()].ToString()) + "'";
                        }
                    }
                    strSQL += ")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSQL);

                }

                // Delete catches its own exceptions and returns false, so the throw here is what
                // turns a failed delete into a rollback.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i = 0; i < dv.Count; i++)
                {
                    // This overwrites the object's own BANKACCOUNTID with each deleted row's id.
                    IDValue = dv[i]["bankaccountid"].ToString();
                    if (!this.Delete())
                        throw new Exception("删除记录失败");
                }

                DBAccessFactory.GetDBAccess().EndTransaction(true);

                bSuccess = true;

            }
            catch (Exception e)
            {
                // Rolls back first, then reports. The caller sees only the false return.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", e.Message);
            }
            // Runs after success and failure alike, so the view shows current rows again
            // afterwards. This method leaves the table's row states as they were.
            dv.RowStateFilter = DataViewRowState.CurrentRows;


            return bSuccess;
        }

        /// <summary>
        /// Always replaces BANKACCOUNTID with NewID first, so an id set through BANKACCOUNTID is
        /// discarded. To insert with a chosen id, set it through NewID instead. Null properties are
        /// left out of the column list.
        /// </summary>
        public virtual bool Insert()
		{
			bool bSuccess = false;
			this.BANKACCOUNTID = NewID;
			string strFields = "INSERT INTO t_bankaccount(";
			string strValues = ") VALUES (";

            // The id column opens both lists without a comma. Each later non-null property adds a
            // comma to both lists, so field names and values stay paired.
            if (BANKACCOUNTID != null && BANKACCOUNTID.Trim().Length > 0)
            {
                strFields += "bankaccountid";
                strValues = strValues + "'" + StringConvert.ToSqlString(BANKACCOUNTID) + "'";
            }
            if (EMPLOYEEID != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "employeeid";
                strValues = strValues + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
            }
            if (ACCOUNTNO != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "accountno";
                strValues = strValues + "'" + StringConvert.ToSqlString(ACCOUNTNO) + "'";
            }
            if (BANKNAME != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "bankname";
                strValues = strValues + "'" + StringConvert.ToSqlString(BANKNAME) + "'";
            }
            if (ACCOUTNAME != null)
            {
                strFields += ",";
                strValues += ",";
                strFields += "accoutname";
                strValues = strValues + "'" + StringConvert.ToSqlString(ACCOUTNAME) + "'";
            }
			// Joins the two halves. The values text already begins with ") VALUES (", so only the
			// closing parenthesis is added here.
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
        /// Inserts every row the view currently shows, under whatever RowStateFilter the caller
        /// left on it, all inside one transaction. Any failure rolls all of them back.
        /// </summary>
        public virtual bool InsertRows(DataView dv)
        {
            bool bSuccess = false;
            try
            {
                //用ArrayList先将dv中实际存在的列的名称搜集起来
                ArrayList arylxx = new ArrayList();
                for (int j = 0; j < BankAccountEnColumn.Columns.Length; j++)
                {
                    if (dv.Table.Columns[BankAccountEnColumn.Columns[j]] != null)
                    {
                        arylxx.Add(BankAccountEnColumn.Columns[j]);
                    }
                }


                DBAccessFactory.GetDBAccess().BeginTransaction();

                string strSQL;
                for (int i = 0; i < dv.Count; i++)
                {
                    strSQL = "INSERT INTO t_bankaccount (";
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        strSQL += arylxx[j];
                    }
                    strSQL += ") VALUES (";
                    // DBNull.Value.ToString() is empty, so this test catches both a DBNull and an
                    // empty id and stores a NewID in the row.
                    if (dv[i]["bankaccountid"] == null || dv[i]["bankaccountid"].ToString().Length == 0)
                        dv[i]["bankaccountid"] = NewID;
                    for (int j = 0; j < arylxx.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSQL += ",";
                        }
                        // Values that are blank after Trim go in as SQL null, and others are
                        // quoted as given.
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

                // Commits only after every row has been inserted, and the filter on dv is never
                // changed by this method.
                DBAccessFactory.GetDBAccess().EndTransaction(true);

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
