/*
 * Maps one row of the t_recommend table to a set of string properties and runs SQL against it
 * through DBAccessFactory.GetDBAccess(null). Retrieve loads a row by RECOMMENDID, Insert and
 * Update write the properties back, and Delete removes a row by ID, while the Query, Count and
 * DeleteByCondition methods take a raw WHERE fragment. UpdateRows and InsertRows save a whole
 * DataView inside one BeginTransaction/EndTransaction pair. Methods catch their exceptions and
 * pass them to ProcessException, which raises FireBusinessError, and the constructor subscribes a
 * handler that writes the message to Log. NewID holds a one-shot ID that Insert and the batch
 * inserts use in place of a fresh database ID.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo {
    /// <summary>
    /// 基本业务对象:推荐
    /// </summary>
    public class DefaultRecommendBO : DefaultRecommendBI {
        /// <summary>
        /// Backing fields for the seven t_recommend columns. Insert and Update skip any field that
        /// is null, while Retrieve fills every one, and database NULLs come back as empty strings
        /// through ToString.
        /// </summary>
        private string recommendid; 
        private string recommendeeid; 
        private string recommenderid; 
        private string recommendername; 
        private string telephone; 
        private string address; 
        private string description; 

        /// <summary>
        /// Raised by ProcessException. The constructor attaches OnFireBusinessError, so the event
        /// has a subscriber unless that handler is removed, and callers can add their own.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;

        /// <summary>
        /// Shared error path for the methods below: they catch exceptions, call this with a fixed
        /// operation message and the exception text, and return their failure value instead of
        /// throwing.
        /// </summary>
        protected void ProcessException(string strOperateInfo,string strErrMsg) {			
            FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));	
        }
        /// <summary>
        /// Default subscriber; it writes only the error message, not the operation info, to
        /// Log.AddLog.
        /// </summary>
        protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e) {
            Log.AddLog(e.ErrMsg);
        }
        public DefaultRecommendBO() {
            this.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError); 
        }
        public string RECOMMENDID {
            get {
                return this.recommendid;
            }
            set {
                this.recommendid = value;
            }
        }

        public string RECOMMENDEEID {
            get {
                return this.recommendeeid;
            }
            set {
                this.recommendeeid = value;
            }
        }

        public string RECOMMENDERID {
            get {
                return this.recommenderid;
            }
            set {
                this.recommenderid = value;
            }
        }

        public string RECOMMENDERNAME {
            get {
                return this.recommendername;
            }
            set {
                this.recommendername = value;
            }
        }

        public string TELEPHONE {
            get {
                return this.telephone;
            }
            set {
                this.telephone = value;
            }
        }

        public string ADDRESS {
            get {
                return this.address;
            }
            set {
                this.address = value;
            }
        }

        public string DESCRIPTION {
            get {
                return this.description;
            }
            set {
                this.description = value;
            }
        }

        /// <summary>
        /// When true (the default), QueryByCondition sets each column's Caption to a Chinese
        /// display label; the column names used in SQL do not change.
        /// </summary>
        private bool bChinese = true;
        public bool IsShowChineseColumnName {
            get {
                return bChinese;
            }
            set {
                this.bChinese = value;
            }
        }

        /// <summary>
        /// Alias for RECOMMENDID. UpdateRows sets it before each Delete call, so after a batch with
        /// deletions it holds the last deleted row's ID.
        /// </summary>
        public string IDValue {
            get {
                return recommendid;
            }
            set {
                recommendid = value;
            }
        }
        
        /// <summary>
        /// One-shot override for the next ID. When it is set, the getter returns it once and clears
        /// it; when it is null, every read asks the database for a new t_recommend ID. Example:
        /// setting NewID to "R1" makes the next Insert use R1, and the Insert after that fetches a
        /// fresh ID.
        /// </summary>
        private string newid = null;
        public string NewID {
            get {
                if (this.newid == null) return DBAccessFactory.GetDBAccess(null).GetNewId("t_recommend");
                else {
                    string strReturn = this.newid;
                    this.newid = null;
                    return strReturn;
                }
            }
            set {
                this.newid = value;
            }
        }
        
        /// <summary>
        /// Returns all t_recommend rows, or only those matching strWhere, which is appended
        /// verbatim after WHERE; null or empty means no filter. It returns null if the query fails,
        /// so callers must check the result before using the view.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere) {
            DataView dvReturn = null;
            try {
                string strSql = "SELECT recommendid,recommendeeid,recommenderid,recommendername,telephone,address,description FROM t_recommend";
                if (strWhere != null && strWhere.Length != 0) {
                    strSql += " WHERE " + strWhere; 
                }
                dvReturn = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"t_recommend");
                // Captions are looked up by column name, so this list and the SELECT list above
                // must name the same columns.
                if (this.IsShowChineseColumnName) {
                    dvReturn.Table.Columns["recommendid"].Caption = "推荐编号";
                    dvReturn.Table.Columns["recommendeeid"].Caption = "被推荐人员工编号";
                    dvReturn.Table.Columns["recommenderid"].Caption = "推荐人员工编号";
                    dvReturn.Table.Columns["recommendername"].Caption = "推荐人姓名";
                    dvReturn.Table.Columns["telephone"].Caption = "联系电话";
                    dvReturn.Table.Columns["address"].Caption = "联系地址";
                    dvReturn.Table.Columns["description"].Caption = "描述";
                }   
            }
            catch (Exception ex) {
                this.ProcessException("检索数据集失败", ex.Message);
            }
            return dvReturn;	
        }

        /// <summary>
        /// Loads the row whose recommendid equals RECOMMENDID and overwrites all seven properties.
        /// When no record comes back or the query throws, it returns false without changing the
        /// properties.
        /// </summary>
        public virtual bool Retrieve() {
            bool bReturn = false;
            try {
                string strSql = "SELECT recommendid,recommendeeid,recommenderid,recommendername,telephone,address,description FROM t_recommend WHERE recommendid='" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
                object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
                if (objs != null) {
                    this.RECOMMENDID = objs[0].ToString();
                    this.RECOMMENDEEID = objs[1].ToString();
                    this.RECOMMENDERID = objs[2].ToString();
                    this.RECOMMENDERNAME = objs[3].ToString();
                    this.TELEPHONE = objs[4].ToString();
                    this.ADDRESS = objs[5].ToString();
                    this.DESCRIPTION = objs[6].ToString();
                    bReturn = true;
                }
            }
            catch (Exception ex ) {
                this.ProcessException("检索单条记录失败", ex.Message);
            }
            return bReturn;
        }

        /// <summary>
        /// Counts matching rows with COUNT(*), using the same WHERE handling as QueryByCondition.
        /// It returns -1 when the query fails or yields no record, so a failure is distinguishable
        /// from a real count of 0.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere) {
            try {
                string strSql = "SELECT COUNT(*) FROM t_recommend";
                if (strWhere != null && strWhere.Length != 0) strSql += " WHERE " + strWhere; 
                Object[] objs = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
                if (objs != null) {
                    return Convert.ToInt32(objs[0].ToString());
                }
            }
            catch (Exception ex) {
                this.ProcessException("根据条件删除记录失败", ex.Message);
            }
            return -1;
        }
        
        /// <summary>
        /// Deletes by RECOMMENDID only when the ID is non-empty; with a null or empty ID it returns
        /// false without touching the database. UpdateRows relies on that false result to abort its
        /// transaction.
        /// </summary>
        public virtual bool Delete() {
            bool bReturn = false;
            if (this.RECOMMENDID != null && this.RECOMMENDID.Length != 0) {
                try {
                    string strSql = "DELETE FROM t_recommend WHERE recommendid='" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    bReturn = true;
                }   
                catch (Exception ex) {
                    this.ProcessException("删除记录失败", ex.Message);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// strWhere is appended as in QueryByCondition. A null or empty condition leaves the DELETE
        /// without a WHERE clause, which removes every row of t_recommend.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere) {
            bool bReturn = false;
            try {
                string strSql = "DELETE FROM t_recommend";
                if (strWhere != null && strWhere.Length != 0) strSql += " WHERE "+strWhere;
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                bReturn = true;
            }
            catch (Exception ex) {
                this.ProcessException("根据条件删除记录失败", ex.Message);
            }
            return bReturn;
        }

        /// <summary>
        /// Saves the object: with a non-blank RECOMMENDID it updates that row, otherwise it inserts
        /// a new one. Only non-null properties are written, so a null property keeps its stored
        /// value, while an empty string overwrites it with ''.
        /// </summary>
        public virtual bool Update() {
            bool bReturn = false;
            // Trim makes a whitespace-only ID count as missing, so Insert runs instead and
            // replaces the ID with a new one.
            if (this.RECOMMENDID != null && this.RECOMMENDID.Trim().Length != 0) {
                string strSql = "UPDATE t_recommend SET ";
                // RECOMMENDID is known to be non-null here, so the SET list always starts with it
                // and each later field can prepend a comma. Example: with only TELEPHONE set
                // besides the ID, the statement is UPDATE t_recommend SET
                // recommendid='..',telephone='..' WHERE recommendid='..'.
                if (this.RECOMMENDID != null) {
                    strSql += "recommendid='" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
                }
                if (this.RECOMMENDEEID != null) {
                    strSql += ",";
                    strSql += "recommendeeid='" + StringConvert.ToSqlString(this.RECOMMENDEEID) + "'";
                }
                if (this.RECOMMENDERID != null) {
                    strSql += ",";
                    strSql += "recommenderid='" + StringConvert.ToSqlString(this.RECOMMENDERID) + "'";
                }
                if (this.RECOMMENDERNAME != null) {
                    strSql += ",";
                    strSql += "recommendername='" + StringConvert.ToSqlString(this.RECOMMENDERNAME) + "'";
                }
                if (this.TELEPHONE != null) {
                    strSql += ",";
                    strSql += "telephone='" + StringConvert.ToSqlString(this.TELEPHONE) + "'";
                }
                if (this.ADDRESS != null) {
                    strSql += ",";
                    strSql += "address='" + StringConvert.ToSqlString(this.ADDRESS) + "'";
                }
                if (this.DESCRIPTION != null) {
                    strSql += ",";
                    strSql += "description='" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
                }
                strSql += " WHERE recommendid='" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
                try {
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    bReturn = true;
                }   
                catch (Exception ex) {
                    this.ProcessException("更新记录失败", ex.Message);
                }
            }
            else {
                bReturn = this.Insert();
            }
            return bReturn;
        }
        
        /// <summary>
        /// Writes every pending change of a DataView in one transaction: modified rows become
        /// UPDATEs, added rows become INSERTs, and deleted rows go through Delete. Any exception
        /// rolls the batch back with EndTransaction(false) and returns false.
        /// </summary>
        public virtual bool UpdateRows(DataView dv) {
            bool bReturn = false;
            try {
                // Only the columns named in RecommendEnColumn.Columns that also exist in the
                // view's table are written, in that array's order; any other columns in the view
                // are ignored.
                ArrayList DICs = new ArrayList();
                for (int i=0;i<RecommendEnColumn.Columns.Length;i++) {
                    if (dv.Table.Columns[RecommendEnColumn.Columns[i]] != null) {
                        DICs.Add(RecommendEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess(null).BeginTransaction();
                // ModifiedCurrent shows only edited rows, with their current values. Rows with a
                // blank recommendid are skipped because there is no key for the WHERE clause.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                for (int i=0;i<dv.Count;i++) {
                    if (dv[i]["recommendid"].ToString().Trim().Length != 0) {
                        string strSql = "UPDATE t_recommend SET ";
                        for (int j=0;j<DICs.Count;j++) {
                            if (j>0) {
                                strSql += ",";
                            }
                            // Values that are empty after trimming are written as SQL NULL, and
                            // other values are trimmed before quoting. Example: a telephone cell
                            // of ' 123 ' is stored as '123', and a cell of '  ' is stored as null.
                            if (dv[i][DICs[j].ToString()].ToString().Trim().Length == 0) {
                                strSql += DICs[j]+"=null";
                            }
                            else {
                                strSql += DICs[j]+"='"+StringConvert.ToSqlString(dv[i][DICs[j].ToString()].ToString().Trim())+"'";
                            }
                        }
                        strSql += " WHERE recommendid='"+StringConvert.ToSqlString(dv[i]["recommendid"].ToString())+"'";
                        DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                    }
                }
                // An added row with an empty recommendid gets a generated ID, and the ID is
                // written back into the row so the caller can see it after the save.
                dv.RowStateFilter = DataViewRowState.Added;
                for (int i=0;i<dv.Count;i++) {
                    string strSql = "INSERT INTO t_recommend (";
                    for (int j=0;j<DICs.Count;j++) {
                        if (j>0) {
                            strSql += ",";
                        }
                        strSql += DICs[j];
                    }
                    strSql += ") VALUES (";
                    if (dv[i]["recommendid"].ToString().Length == 0) dv[i]["recommendid"] = this.NewID; 	
                    for (int j=0;j<DICs.Count;j++) {
                        if (j>0) {
                            strSql += ",";
                        }
                        // Here the blank test trims the value but the stored value is not trimmed,
                        // so ' 123 ' is inserted with its spaces, unlike in the UPDATE pass.
                        if (dv[i][DICs[j].ToString()].ToString().Trim().Length == 0) {
                            strSql += "null";
                        }
                        else {
                            strSql += "'" + StringConvert.ToSqlString(dv[i][DICs[j].ToString()].ToString())+"'";
                        }
                    }
                    strSql += ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                }
                // Deleted rows are read through their original values. Delete catches its own
                // exceptions, so its false result is turned into an exception here to make the
                // transaction roll back.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i=0;i<dv.Count;i++) {
                    IDValue = dv[i]["recommendid"].ToString();
                    if (!Delete()) throw new Exception("删除记录失败");
                }
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);
                bReturn = true;
            }
            catch (Exception ex) {
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("更新多条记录失败",ex.Message);
            }
            // The filter is reset after both success and failure, so the caller's view shows its
            // current rows again.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return bReturn;
        }

        /// <summary>
        /// Takes the ID from NewID first, so any RECOMMENDID set beforehand is replaced by a fresh
        /// database ID unless NewID was assigned. Only non-null properties become columns; the rest
        /// are left out of the statement.
        /// </summary>
        public virtual bool Insert() {
            bool bReturn = false;
            this.RECOMMENDID = this.NewID;
            string strSql1 = "INSERT INTO t_recommend(";
            string strSql2 = ") VALUES (";
            // recommendid leads the column list and each later column prepends a comma, which
            // assumes the ID taken from NewID is non-null.
            if (this.RECOMMENDID != null) {
                strSql1 += "recommendid";
                strSql2 += "'" + StringConvert.ToSqlString(this.RECOMMENDID) + "'";
            }
            if (this.RECOMMENDEEID != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "recommendeeid";
                strSql2 += "'" + StringConvert.ToSqlString(this.RECOMMENDEEID) + "'";
            }
            if (this.RECOMMENDERID != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "recommenderid";
                strSql2 += "'" + StringConvert.ToSqlString(this.RECOMMENDERID) + "'";
            }
            if (this.RECOMMENDERNAME != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "recommendername";
                strSql2 += "'" + StringConvert.ToSqlString(this.RECOMMENDERNAME) + "'";
            }
            if (this.TELEPHONE != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "telephone";
                strSql2 += "'" + StringConvert.ToSqlString(this.TELEPHONE) + "'";
            }
            if (this.ADDRESS != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "address";
                strSql2 += "'" + StringConvert.ToSqlString(this.ADDRESS) + "'";
            }
            if (this.DESCRIPTION != null) {
                strSql1 += ",";
                strSql2 += ",";
                strSql1 += "description";
                strSql2 += "'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
            }
            string strSql = strSql1 + strSql2 + ")";
            try {
                DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                bReturn = true;
            }
            catch (Exception ex) 						
            {
                this.ProcessException("插入记录失败", ex.Message);
            }
            return bReturn;
        }
        
        /// <summary>
        /// Inserts every row visible through the view, whatever its row state, in one transaction.
        /// It uses the same column selection and NULL rules as the added-row pass of UpdateRows,
        /// and an empty or null recommendid is filled from NewID and written back into the row.
        /// </summary>
        public virtual bool InsertRows(DataView dv) {
            bool bReturn = false;
            try {
                ArrayList DICs = new ArrayList();
                for (int i=0;i<RecommendEnColumn.Columns.Length;i++) {
                    if (dv.Table.Columns[RecommendEnColumn.Columns[i]] != null) {
                        DICs.Add(RecommendEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess(null).BeginTransaction();
                for (int i=0;i<dv.Count;i++) {
                    string strSql = "INSERT INTO t_recommend (";
                    for (int j=0;j<DICs.Count;j++) {
                        if (j>0) {
                            strSql += ",";
                        }
                        strSql += DICs[j];
                    }
                    strSql += ") VALUES (";
                    if (dv[i]["recommendid"] == null || dv[i]["recommendid"].ToString().Length == 0) dv[i]["recommendid"] = this.NewID; 	
                    for (int j=0;j<DICs.Count;j++) {
                        if (j>0) {
                            strSql += ",";
                        }
                        if (dv[i][DICs[j].ToString()].ToString().Trim().Length == 0) {
                            strSql += "null";
                        }
                        else {
                            strSql += "'" + StringConvert.ToSqlString(dv[i][DICs[j].ToString()].ToString())+"'";
                        }
                    }
                    strSql += ")";
                    DBAccessFactory.GetDBAccess(null).ExecNonQuery(strSql);
                }
                DBAccessFactory.GetDBAccess(null).EndTransaction(true);
                bReturn = true;
            }
            catch (Exception ex) {
                DBAccessFactory.GetDBAccess(null).EndTransaction(false);
                ProcessException("新增多条记录失败", ex.Message);
            }
            return bReturn;
        }
    }
}
