/*
 * Reads and writes rows of the t_Product table by building SQL text and running it through the
 * database object returned by rennenex.db.DBAccessFactory.GetDBAccess(). Single-record work goes
 * through the public properties: set PRODUCTID, then call Retrieve, Update or Delete. Insert, and
 * Update when the id is empty, take an id from NewID first. The batch methods take a DataView, use
 * its column names as the SQL column list and run all of its rows inside one transaction. Failures
 * inside the try blocks go to ProcessException, which raises FireBusinessError to the logger, and
 * the method returns false, null or -1 instead of throwing.
 */
using System;
using System.Data;
using System.Globalization;

using humanresource.business.bi;

namespace humanresource.business.bo
{
    public class DefaultProductBO : ProductBI
    {
        private string productid;  //productid
        private string productcode;
        private string productname;
        private string producttype1;
        private string producttype2;
        private string unit1;
        private string unit2;
        private string description;
        /// <summary>
        /// Holds an id that was set in advance; the next read of NewID returns it once and then
        /// clears it.
        /// </summary>
        private string newid;

        public event rennenex.business.BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Starts as true, so QueryByCondition sets the display captions unless a caller turns this
        /// off.
        /// </summary>
        private bool bChinese = true;
        public DefaultProductBO()
        {
            // This handler is attached in the constructor so FireBusinessError always has a
            // subscriber when ProcessException raises it, and every reported error reaches the
            // log.
            FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.OnFireBusinessError);
        }
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // The event args take the error message first and the operation text second, which is
            // the reverse of this method's parameter order.
            FireBusinessError(this, new rennenex.business.BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }
        protected void OnFireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            // Only the error message is logged. The operation text carried in the args is not
            // written.
            rennenex.business.Log.AddLog(e.ErrMsg);
        }
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: O'Neil
            // becomes O''Neil. Null stays null, and concatenating null inside quotes produces the
            // empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        private static string SqlNumber(string value)
        {
            // Parses with NumberStyles.Number under the invariant culture and prints the decimal
            // back, so " 1,250.50 " becomes 1250.50. A null or non-numeric value throws here, and
            // the calling method's catch reports it.
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        #region Properties Area
        public string PRODUCTID
        {
            get { return productid; }
            set { productid = value; }
        }
        public string PRODUCTCODE
        {
            get { return productcode; }
            set { productcode = value; }
        }
        public string PRODUCTNAME
        {
            get { return productname; }
            set { productname = value; }
        }
        public string PRODUCTTYPE1
        {
            get { return producttype1; }
            set { producttype1 = value; }
        }
        public string PRODUCTTYPE2
        {
            get { return producttype2; }
            set { producttype2 = value; }
        }
        public string UNIT1
        {
            get { return unit1; }
            set { unit1 = value; }
        }
        public string UNIT2
        {
            get { return unit2; }
            set { unit2 = value; }
        }
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }
        public string IDValue
        {
            // This is a second name for the productid field, so setting IDValue or PRODUCTID
            // changes both.
            get { return productid; }
            set { productid = value; }
        }
        public string NewID
        {
            get
            {
                // When no id was preset, each read asks the database layer for a fresh id for
                // t_Product. A preset id is returned only once; the read after that goes back to
                // the database.
                if (newid == null)
                    return rennenex.db.DBAccessFactory.GetDBAccess().GetNewId("t_Product");
                string id = newid;
                newid = null;
                return id;
            }
            set { newid = value; }
        }
        public virtual DataView ProductDataView
        {
            // Each read runs a fresh unfiltered query; nothing is cached.
            get { return QueryByCondition(null); }
        }
        #endregion
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            try
            {
                string strSql = "SELECT productid,t_Product.productcode,t_Product.productname,t_Product.producttype1,t_Product.producttype2,t_Product.unit1,t_Product.unit2,t_Product.description FROM t_Product";
                // strWhere is appended verbatim after WHERE, so it must be a complete SQL
                // condition. A null or empty value returns every row.
                if (strWhere != null && strWhere.Length > 0)
                {
                    strSql += " WHERE " + strWhere;
                }
                dv = rennenex.db.DBAccessFactory.GetDBAccess().QueryDataView(strSql, "t_Product");
                // Only Caption changes. ColumnName stays as the query returned it, so code that
                // indexes the view by name is unaffected.
                if (IsShowChineseColumnName)
                {
                    dv.Table.Columns["productid"].Caption = "产品编号";
                    dv.Table.Columns["productcode"].Caption = "产品代号";
                    dv.Table.Columns["productname"].Caption = "产品名称";
                    dv.Table.Columns["producttype1"].Caption = "产品规格";
                    dv.Table.Columns["producttype2"].Caption = "产品型号";
                    dv.Table.Columns["unit1"].Caption = "单位1";
                    dv.Table.Columns["unit2"].Caption = "单位2";
                    dv.Table.Columns["description"].Caption = "描述";
                }
            }
            catch (Exception e)
            {
                ProcessException("检索数据集失败", e.Message);
            }
            // If the query throws, dv is still null here, so callers must check for null.
            return dv;
        }
        public virtual bool Retrieve()
        {
            bool bRet = false;
            try
            {
                // PRODUCTID must parse as a number. Otherwise SqlNumber throws and Retrieve
                // returns false after reporting the error.
                string strSql = "SELECT productid,productcode,productname,producttype1,producttype2,unit1,unit2,description FROM t_Product WHERE productid=" + SqlNumber(PRODUCTID);
                object[] oRet = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                // When no row matches, the properties keep their earlier values and the method
                // returns false.
                if (oRet != null)
                {
                    // ToString on a database null gives an empty string, so null columns come back
                    // as "" rather than null. A later Update then writes those fields as ''.
                    PRODUCTID = oRet[0].ToString();
                    PRODUCTCODE = oRet[1].ToString();
                    PRODUCTNAME = oRet[2].ToString();
                    PRODUCTTYPE1 = oRet[3].ToString();
                    PRODUCTTYPE2 = oRet[4].ToString();
                    UNIT1 = oRet[5].ToString();
                    UNIT2 = oRet[6].ToString();
                    DESCRIPTION = oRet[7].ToString();
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                ProcessException("检索单条记录失败", e.Message);
            }
            return bRet;
        }
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSql = "SELECT COUNT(*) FROM t_Product";
                if (strWhere != null && strWhere.Length > 0)
                    strSql = strSql + " WHERE " + strWhere;
                object[] o = rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                // The count passes through its string form before conversion. -1 from the end of
                // the method means failure or no result row, so a real 0 is distinguishable.
                if (o != null)
                {
                    return Convert.ToInt32(o[0].ToString());
                }
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return -1;
        }
        public virtual bool Delete()
        {
            bool bRet = false;
            // A null or empty id skips the database entirely and returns false.
            if (PRODUCTID != null && PRODUCTID.Length > 0)
            {
                try
                {
                    string strSql = "DELETE FROM t_Product WHERE productid=" + SqlNumber(PRODUCTID);
                    rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    bRet = true;
                }
                catch (Exception e)
                {
                    ProcessException("删除记录失败", e.Message);
                }
            }
            return bRet;
        }
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bRet = false;
            try
            {
                string strSql = "DELETE FROM t_Product";
                // With a null or empty condition there is no WHERE clause, and every row in
                // t_Product is removed.
                if (strWhere != null && strWhere.Length > 0)
                    strSql = strSql + " WHERE " + strWhere;
                rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                bRet = true;
            }
            catch (Exception e)
            {
                ProcessException("根据条件删除记录失败", e.Message);
            }
            return bRet;
        }
        public virtual bool Update()
        {
            bool bRet = false;
            // A null or empty id turns Update into Insert, which assigns a new id from NewID.
            if (PRODUCTID != null && PRODUCTID.Length > 0)
            {
                try
                {
                    string strSql = "UPDATE t_Product SET ";
                    // Inside the outer branch PRODUCTID is non-null, so productid is always the
                    // first assignment. That lets each later field prefix its own comma.
                    if (PRODUCTID != null)
                    {
                        strSql = strSql + "productid=" + SqlNumber(PRODUCTID);
                    }
                    // Null properties are left out of SET and keep their stored values, while an
                    // empty string writes ''. With only PRODUCTNAME = "Bolt" and id 7 set, the
                    // statement is UPDATE t_Product SET productid=7,productname='Bolt' WHERE
                    // productid=7.
                    if (PRODUCTCODE != null)
                    {
                        strSql += ",";
                        strSql = strSql + "productcode='" + SqlText(PRODUCTCODE) + "'";
                    }
                    if (PRODUCTNAME != null)
                    {
                        strSql += ",";
                        strSql = strSql + "productname='" + SqlText(PRODUCTNAME) + "'";
                    }
                    if (PRODUCTTYPE1 != null)
                    {
                        strSql += ",";
                        strSql = strSql + "producttype1='" + SqlText(PRODUCTTYPE1) + "'";
                    }
                    if (PRODUCTTYPE2 != null)
                    {
                        strSql += ",";
                        strSql = strSql + "producttype2='" + SqlText(PRODUCTTYPE2) + "'";
                    }
                    if (UNIT1 != null)
                    {
                        strSql += ",";
                        strSql = strSql + "unit1='" + SqlText(UNIT1) + "'";
                    }
                    if (UNIT2 != null)
                    {
                        strSql += ",";
                        strSql = strSql + "unit2='" + SqlText(UNIT2) + "'";
                    }
                    if (DESCRIPTION != null)
                    {
                        strSql += ",";
                        strSql = strSql + "description='" + SqlText(DESCRIPTION) + "'";
                    }
                    strSql = strSql + " WHERE productid=" + SqlNumber(PRODUCTID);
                    rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    bRet = true;
                }
                catch (Exception e)
                {
                    ProcessException("更新记录失败", e.Message);
                }
            }
            else
            {
                bRet = Insert();
            }
            return bRet;
        }
        public virtual bool UpdateRows(DataView dv)
        {
            bool bRet = false;
            try
            {
                // Every column in the view's table becomes a SET target, so each one must exist in
                // t_Product.
                string[] oColumns = new string[dv.Table.Columns.Count];
                for (int j = 0; j < dv.Table.Columns.Count; j++)
                {
                    oColumns[j] = dv.Table.Columns[j].ColumnName;
                }
                // All row updates share one transaction. It is ended with true after the loop and
                // with false from the catch, so the first failing row stops the remaining rows.
                rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
                for (int i = 0; i < dv.Count; i++)
                {
                    string strSql = "UPDATE t_Product SET ";
                    for (int y = 0; y < oColumns.Length; y++)
                    {
                        if (y > 0)
                        {
                            strSql += ",";
                        }
                        // Each value falls into one of three cases. A runtime string is quoted. A
                        // non-string value in a string column, which is a database null, becomes
                        // NULL. Anything else is written unquoted from its ToString output. For
                        // example, a null unit1 gives unit1=NULL.
                        if (dv[i][oColumns[y]].GetType().Equals(typeof(System.String)))
                        {
                            strSql += oColumns[y] + "='" + SqlText(dv[i][oColumns[y]].ToString()) + "'";
                        }
                        else if (dv.Table.Columns[y].DataType == typeof(System.String))
                        {
                            strSql += oColumns[y] + "=NULL";
                        }
                        else
                        {
                            // A database null in a non-string column has empty text. It is
                            // replaced by 0 in the caller's row itself, not just in the SQL, so
                            // col=0 is sent.
                            if (dv[i][oColumns[y]].ToString().Length == 0)
                                dv[i][oColumns[y]] = 0;
                            strSql += oColumns[y] + "=" + dv[i][oColumns[y]].ToString();
                        }
                    }
                    // The row is matched by its current productid value in the view.
                    strSql += " WHERE productid=" + SqlNumber(dv[i]["productid"].ToString());
                    rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
                bRet = true;
            }
            catch (Exception e)
            {
                rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", e.Message);
            }
            return bRet;
        }
        public virtual bool Insert()
        {
            bool bRet = false;
            // PRODUCTID is always overwritten from NewID, so an id set on the property is
            // discarded; to insert a chosen id, set NewID instead. This call sits outside the try,
            // so an exception from the id lookup reaches the caller.
            PRODUCTID = NewID;
            try
            {
                string strSql = "INSERT INTO t_Product(";
                string strSql2 = ") VALUES (";

                // The column list in strSql and the value list in strSql2 grow in step. productid
                // comes first with no comma, so every later field prefixes one. With id 12 and
                // only a name set, the result is INSERT INTO t_Product(productid,productname)
                // VALUES (12,'Bolt').
                if (PRODUCTID != null)
                {
                    strSql += "productid";
                    strSql2 += SqlNumber(PRODUCTID);
                }
                if (PRODUCTCODE != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "productcode";
                    strSql2 += "'" + SqlText(PRODUCTCODE) + "'";
                }
                if (PRODUCTNAME != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "productname";
                    strSql2 += "'" + SqlText(PRODUCTNAME) + "'";
                }
                if (PRODUCTTYPE1 != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "producttype1";
                    strSql2 += "'" + SqlText(PRODUCTTYPE1) + "'";
                }
                if (PRODUCTTYPE2 != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "producttype2";
                    strSql2 += "'" + SqlText(PRODUCTTYPE2) + "'";
                }
                if (UNIT1 != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "unit1";
                    strSql2 += "'" + SqlText(UNIT1) + "'";
                }
                if (UNIT2 != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "unit2";
                    strSql2 += "'" + SqlText(UNIT2) + "'";
                }
                if (DESCRIPTION != null)
                {
                    strSql += ",";
                    strSql2 += ",";
                    strSql += "description";
                    strSql2 += "'" + SqlText(DESCRIPTION) + "'";
                }
                // Joining the two parts closes the value list. Null properties are simply absent
                // from both lists.
                strSql = strSql + strSql2 + ")";
                rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                bRet = true;
            }
            catch (Exception e)
            {
                ProcessException("插入记录失败", e.Message);
            }
            return bRet;
        }

        public virtual bool InsertRows(DataView dv)
        {
            bool bRet = false;
            try
            {
                // Every column in the view is named in the INSERT column list, so the view's
                // columns must match t_Product columns.
                string[] oColumns = new string[dv.Table.Columns.Count];
                for (int j = 0; j < dv.Table.Columns.Count; j++)
                {
                    oColumns[j] = dv.Table.Columns[j].ColumnName;
                }
                rennenex.db.DBAccessFactory.GetDBAccess().BeginTransaction();
                for (int i = 0; i < dv.Count; i++)
                {
                    string strSql = "INSERT INTO t_Product (";
                    int y;
                    for (y = 0; y < oColumns.Length; y++)
                    {
                        if (y > 0)
                        {
                            strSql += ",";
                        }
                        strSql += oColumns[y];
                    }
                    strSql += ") VALUES (";
                    // A blank or database-null productid is filled from NewID, and the new id is
                    // also written into the caller's row. Each such row takes its own id, and a
                    // preset NewID serves only the first of them.
                    if (dv[i]["productid"] == null || dv[i]["productid"].ToString().Length == 0)
                        dv[i]["productid"] = NewID;
                    for (y = 0; y < oColumns.Length; y++)
                    {
                        if (y > 0)
                        {
                            strSql += ",";
                        }
                        // Values follow the same three cases as in UpdateRows: quoted text, NULL
                        // for a database null in a string column, and otherwise raw text with
                        // empty values replaced by 0.
                        if (dv[i][oColumns[y]].GetType().Equals(typeof(System.String)))
                        {
                            strSql += "'" + SqlText(dv[i][oColumns[y]].ToString()) + "'";
                        }
                        else if (dv.Table.Columns[y].DataType == typeof(System.String))
                        {
                            strSql += "NULL";
                        }
                        else
                        {
                            if (dv[i][oColumns[y]].ToString().Length == 0)
                                dv[i][oColumns[y]] = 0;
                            strSql += dv[i][oColumns[y]].ToString();
                        }
                    }
                    strSql += ")";
                    rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                // The transaction ends with true only after every row was inserted; any failure
                // ends it with false from the catch.
                rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(true);
                bRet = true;
            }
            catch (Exception e)
            {
                rennenex.db.DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", e.Message);
            }
            return bRet;
        }
    }
}
