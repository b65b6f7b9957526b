/*
 * Maps one row of the t_RoomFees table onto a business object whose sixteen string fields mirror
 * the table's columns, and builds SQL text for each operation before handing it to
 * DBAccessFactory.GetDBAccess(). Single-row work flows through the fields: Retrieve fills them by
 * key, Update writes them back or falls through to Insert when the key is blank, and Insert takes
 * its key from NewID first. Batch work flows through a DataView: UpdateRows and InsertRows run
 * their statements between BeginTransaction and EndTransaction and accept the table's changes only
 * after the commit. Failures caught inside the methods' try blocks become FireBusinessError
 * events, which the constructor wires to a log entry, so callers see a false, null or -1 result
 * instead of an exception.
 */
namespace humanresource.business.bo
{
	#region 
	using System;
	using System.Data;
	using System.Collections;

	using rennenex.business;
	using rennenex.business.common;
	using rennenex.util; 
	using rennenex.db;
	using humanresource.business.bi; 
	#endregion 
	
	/// <summary>
	/// 房间费用
	/// </summary>
	
	public class DefaultRoomFeesBO: DefaultRoomFeesBI, BusinessInterface, BaseBI
	{
		#region 定义数据库表的字段与BO匹配的成员变量
        /// <summary>
        /// All sixteen fields hold column values as text; nothing in this class parses them, and
        /// Update and Insert place each one inside single quotes in the SQL, after passing it
        /// through StringConvert.ToSqlString.
        /// </summary>
        private System.String roomfeesid;
        private System.String roomfeesmonth;
        private System.String roomid;
        private System.String watermeterstart;
        private System.String watermeterend;
        private System.String waterprice;
        private System.String waterfees;
        private System.String elecmeterstart;
        private System.String elecmeterend;
        private System.String elecprice;
        private System.String elecfees;
        private System.String managefees;
        private System.String iscounted;
        private System.String description;
        private System.String waterfeesallowance;
        private System.String elecpricesallowance;
		#endregion
		#region 定义业务错误处理需要使用的变量
		/// <summary>
		/// Raised by ProcessException; because the constructor attaches OnFireBusinessError, at
		/// least that handler is present whenever it is raised, and callers may attach more to see
		/// failures directly.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;
		#endregion 
        #region 定义其他需要的本地变量
        /// <summary>
        /// Defaults to true, so QueryByCondition sets Chinese column captions unless a caller turns
        /// it off through IsShowChineseColumnName.
        /// </summary>
        private bool bChinese = true;
        #endregion
		#region 类的属性和方法
		#region 属性,定义数据库表的字段与BO匹配的属性
        /// <summary>
        /// ROOMFEESID shares its field with IDValue, so setting either one changes the key that
        /// Retrieve, Delete and Update use.
        /// </summary>
        public System.String ROOMFEESID
        {
           get {return this.roomfeesid;}
           set {this.roomfeesid = value;}
        }

        public System.String ROOMFEESMONTH
        {
           get {return this.roomfeesmonth;}
           set {this.roomfeesmonth = value;}
        }

        public System.String ROOMID
        {
           get {return this.roomid;}
           set {this.roomid = value;}
        }

        public System.String WATERMETERSTART
        {
           get {return this.watermeterstart;}
           set {this.watermeterstart = value;}
        }

        public System.String WATERMETEREND
        {
           get {return this.watermeterend;}
           set {this.watermeterend = value;}
        }

        public System.String WATERPRICE
        {
           get {return this.waterprice;}
           set {this.waterprice = value;}
        }

        public System.String WATERFEES
        {
           get {return this.waterfees;}
           set {this.waterfees = value;}
        }

        public System.String ELECMETERSTART
        {
           get {return this.elecmeterstart;}
           set {this.elecmeterstart = value;}
        }

        public System.String ELECMETEREND
        {
           get {return this.elecmeterend;}
           set {this.elecmeterend = value;}
        }

        public System.String ELECPRICE
        {
           get {return this.elecprice;}
           set {this.elecprice = value;}
        }

        public System.String ELECFEES
        {
           get {return this.elecfees;}
           set {this.elecfees = value;}
        }

        public System.String MANAGEFEES
        {
           get {return this.managefees;}
           set {this.managefees = value;}
        }

        public System.String ISCOUNTED
        {
           get {return this.iscounted;}
           set {this.iscounted = value;}
        }

        public System.String DESCRIPTION
        {
           get {return this.description;}
           set {this.description = value;}
        }

        public System.String WATERFEESALLOWANCE
        {
           get {return this.waterfeesallowance;}
           set {this.waterfeesallowance = value;}
        }

        public System.String ELECPRICESALLOWANCE
        {
           get {return this.elecpricesallowance;}
           set {this.elecpricesallowance = value;}
        }
        #endregion

		#region 类的构造函数
		public DefaultRoomFeesBO()
		{
			// Subscribing here means every error passed to ProcessException is written to the log
			// even when no caller listens to the event.
			this.FireBusinessError  += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}
		#endregion

		#region 封装程序集中统一的异常处理方法
		protected void ProcessException(string strOperateInfo,string strErrMsg)
		{
			// The message goes in as the first argument of BusinessErrorEventArgs and the
			// operation text as the second; keep that order if the call changes.
			this.FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only the message is logged; the operation text carried in the arguments is not
			// written by this handler.
			Log.AddLog(e.ErrMsg);
		}
        #endregion

        #region 数据库表的字段与BO匹配的自定义属性
        public bool IsShowChineseColumnName
        {
           // Only QueryByCondition reads this flag; it changes each column's Caption, not its
           // ColumnName, so code that indexes columns by name works either way.
           get {return this.bChinese;}
           set {this.bChinese = value;}
        }
        #endregion

        #region 封装BusinessInterface的属性或方法
        // 主键
        public string IDValue {
            get {
                // Same field as ROOMFEESID; UpdateRows sets the key through this property before
                // each Delete.
                return this.roomfeesid;
            }
            set {
                this.roomfeesid = value;
            }
        }

        // 查询数据库获取下一个自动递增的新编号
        private string newid = null;
        public virtual string NewID {
            get {
                // A value stored through the setter is returned by exactly one read and then
                // cleared, so the next read queries GetNewId again. Example: set NewID to "R7" and
                // Insert reads "R7"; a second Insert fetches a fresh id from the database. There
                // is no catch here, so an error from GetNewId reaches the caller.
                if(this.newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_RoomFees");
                else {
                    string strResult = this.newid;
                    this.newid = null;
                    return strResult; // 通过自定义属性传递NEWID的值
                }
            }
            set {
                this.newid = value;
            }
        }
		// 根据条件进行模糊查询，用于产生报表
        public virtual System.Data.DataView QueryByCondition(string strWhere) {
            // strWhere is appended after WHERE exactly as given, so it must be a complete SQL
            // condition; null or empty returns every row. If the query throws, result stays null
            // and the caller gets null after the error is logged.
            System.Data.DataView result = null;
            try {
                string strSql = "SELECT roomfeesid,roomfeesmonth,roomid,watermeterstart,watermeterend,waterprice,waterfees,elecmeterstart,elecmeterend,elecprice,elecfees,managefees,iscounted,description,WATERFEESallowance,ELECPRICESallowance FROM t_RoomFees";
                if(strWhere != null && strWhere.Length>0) {
                    strSql = strSql + " WHERE " + strWhere;
                }
                result= DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_RoomFees");
	            // Captions follow the select list one for one, so a column renamed or dropped in
	            // the SELECT must be changed here too; a missing name yields null from the Columns
	            // indexer, the Caption assignment then throws, and the view comes back with only
	            // the captions set so far.
	            if(this.IsShowChineseColumnName) {
                    result.Table.Columns["roomfeesid"].Caption = "房间费用编号";
                    result.Table.Columns["roomfeesmonth"].Caption = "月份";
                    result.Table.Columns["roomid"].Caption = "房间编号";
                    result.Table.Columns["watermeterstart"].Caption = "用水月初值";
                    result.Table.Columns["watermeterend"].Caption = "用水月末值";
                    result.Table.Columns["waterprice"].Caption = "水单价";
                    result.Table.Columns["waterfees"].Caption = "水费";
                    result.Table.Columns["elecmeterstart"].Caption = "用电月初值";
                    result.Table.Columns["elecmeterend"].Caption = "用电月末值";
                    result.Table.Columns["elecprice"].Caption = "电价";
                    result.Table.Columns["elecfees"].Caption = "电费";
                    result.Table.Columns["managefees"].Caption = "物业费";
                    result.Table.Columns["iscounted"].Caption = "是否已结";
                    result.Table.Columns["description"].Caption = "备注";
                    result.Table.Columns["WATERFEESallowance"].Caption = "水费补贴费";
                    result.Table.Columns["ELECPRICESallowance"].Caption = "电费补贴费";
	            }
            } catch(Exception ex) {
                ProcessException("检索数据集失败",ex.Message);
            }
            return result;
        }

        // 根据主键获取单行记录，并装配入BO的属性中 
        public virtual bool Retrieve() {
            bool result = false;
            try {
                // ROOMFEESID must be set before calling; the key is placed between quotes after
                // StringConvert.ToSqlString.
                string strSql = "SELECT roomfeesid,roomfeesmonth,roomid,watermeterstart,watermeterend,waterprice,waterfees,elecmeterstart,elecmeterend,elecprice,elecfees,managefees,iscounted,description,WATERFEESallowance,ELECPRICESallowance FROM t_RoomFees WHERE roomfeesid='" + StringConvert.ToSqlString(this.ROOMFEESID) + "'";
                object[] args = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                // args is null when no row matches; the method then returns false and leaves every
                // field as it was.
                if(args != null) {
                     // Indexes follow the SELECT order, so the column list and these assignments
                     // must change together; each value goes through ToString, so a DBNull value
                     // would become an empty string.
                     this.ROOMFEESID = args[0].ToString();
                     this.ROOMFEESMONTH = args[1].ToString();
                     this.ROOMID = args[2].ToString();
                     this.WATERMETERSTART = args[3].ToString();
                     this.WATERMETEREND = args[4].ToString();
                     this.WATERPRICE = args[5].ToString();
                     this.WATERFEES = args[6].ToString();
                     this.ELECMETERSTART = args[7].ToString();
                     this.ELECMETEREND = args[8].ToString();
                     this.ELECPRICE = args[9].ToString();
                     this.ELECFEES = args[10].ToString();
                     this.MANAGEFEES = args[11].ToString();
                     this.ISCOUNTED = args[12].ToString();
                     this.DESCRIPTION = args[13].ToString();
                     this.WATERFEESALLOWANCE = args[14].ToString();
                     this.ELECPRICESALLOWANCE = args[15].ToString();
                    result = true;
                }
            } catch(Exception ex) {
                ProcessException("检索单条记录失败",ex.Message);
            }
            return result;
        }
		//按条件查询，返回查询到的记录数
        public virtual int GetCountByCondition(string strWhere) {
            // Returns the COUNT(*) value, or -1 when no row comes back or any step fails, so
            // callers can tell a failure apart from zero matches.
            try {
                string strWhereClause = "SELECT COUNT(*) FROM t_RoomFees";
                // As in QueryByCondition, a null or empty condition counts the whole table and any
                // other text is appended as the WHERE condition.
                if (strWhere != null && strWhere.Length > 0)
                strWhereClause = strWhereClause + " WHERE "+strWhere;
                object[] values = DBAccessFactory.GetDBAccess().QueryOneRecord(strWhereClause);
                if (values != null) {
                    return Convert.ToInt32(values[0].ToString());
                }
            } catch(Exception ex) {
                ProcessException("根据条件查询记录数失败",ex.Message);
            }
            return -1;
        }
		// 根据主键删除单条记录
        public virtual bool Delete() {
            bool result = false;
            // A null or empty key skips the database and returns false; a key made only of spaces
            // is not trimmed here, unlike in Update.
            if(this.ROOMFEESID != null && this.ROOMFEESID.Length>0) {
                try {
                    string strSql = "DELETE FROM t_RoomFees WHERE roomfeesid='" + StringConvert.ToSqlString(this.ROOMFEESID) + "'";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    // true means the statement ran without an exception; the outcome of
                    // ExecNonQuery is not checked, so a key matching no row still returns true.
                    result = true;
                } catch(Exception ex) {
                    ProcessException("删除记录失败",ex.Message);
                }
            }
            return result;
        }

        // 根据条件删除相关的记录
        public virtual bool DeleteByCondition(string strWhere) {
            bool result = false;
            try {
                string strSql = "DELETE FROM t_RoomFees";
                // With a null or empty strWhere the statement has no WHERE clause and removes
                // every row of t_RoomFees.
                if(strWhere != null && strWhere.Length>0) strSql = strSql + " WHERE " + strWhere;
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                result = true;
            } catch(Exception ex) {
                ProcessException("根据条件删除记录失败",ex.Message);
            }
            return result;
        }

        // 更新前台输入的数据到数据库中
        public virtual bool Update() {
            bool result = false;
            // A non-blank key selects an UPDATE; a null or blank key hands over to Insert, which
            // then replaces the key with one from NewID.
            if(this.ROOMFEESID != null && this.ROOMFEESID.Trim().Length>0) {
                // 更新操作，生成对应的sql
                string strSql = "UPDATE t_RoomFees SET ";
                if(this.ROOMFEESID != null && this.ROOMFEESID.Trim().Length>0) {
                    // This test repeats the outer one, so the key is always the first item in SET,
                    // which lets every later column start with a comma.
                    strSql = strSql + "roomfeesid='" + StringConvert.ToSqlString(this.ROOMFEESID) + "'";
                }
                // Month, room, iscounted and description are written whenever they are non-null,
                // even if empty; the other columns are skipped when blank after trimming, so a
                // blank one keeps its stored value. Example: with key "12", WATERPRICE "  " and
                // DESCRIPTION "", the SET list holds roomfeesid and description but not
                // waterprice.
                if(this.ROOMFEESMONTH != null) {
                    strSql += ",";
                    strSql = strSql + "roomfeesmonth='" + StringConvert.ToSqlString(this.ROOMFEESMONTH) + "'";
                }
                if(this.ROOMID != null) {
                    strSql += ",";
                    strSql = strSql + "roomid='" + StringConvert.ToSqlString(this.ROOMID) + "'";
                }
                if(this.WATERMETERSTART != null && this.WATERMETERSTART.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "watermeterstart='" + StringConvert.ToSqlString(this.WATERMETERSTART) + "'";
                }
                if(this.WATERMETEREND != null && this.WATERMETEREND.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "watermeterend='" + StringConvert.ToSqlString(this.WATERMETEREND) + "'";
                }
                if(this.WATERPRICE != null && this.WATERPRICE.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "waterprice='" + StringConvert.ToSqlString(this.WATERPRICE) + "'";
                }
                if(this.WATERFEES != null && this.WATERFEES.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "waterfees='" + StringConvert.ToSqlString(this.WATERFEES) + "'";
                }
                if(this.ELECMETERSTART != null && this.ELECMETERSTART.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "elecmeterstart='" + StringConvert.ToSqlString(this.ELECMETERSTART) + "'";
                }
                if(this.ELECMETEREND != null && this.ELECMETEREND.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "elecmeterend='" + StringConvert.ToSqlString(this.ELECMETEREND) + "'";
                }
                if(this.ELECPRICE != null && this.ELECPRICE.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "elecprice='" + StringConvert.ToSqlString(this.ELECPRICE) + "'";
                }
                if(this.ELECFEES != null && this.ELECFEES.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "elecfees='" + StringConvert.ToSqlString(this.ELECFEES) + "'";
                }
                if(this.MANAGEFEES != null && this.MANAGEFEES.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "managefees='" + StringConvert.ToSqlString(this.MANAGEFEES) + "'";
                }
                if(this.ISCOUNTED != null) {
                    strSql += ",";
                    strSql = strSql + "iscounted='" + StringConvert.ToSqlString(this.ISCOUNTED) + "'";
                }
                if(this.DESCRIPTION != null) {
                    strSql += ",";
                    strSql = strSql + "description='" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
                }
                if(this.WATERFEESALLOWANCE != null && this.WATERFEESALLOWANCE.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "WATERFEESallowance='" + StringConvert.ToSqlString(this.WATERFEESALLOWANCE) + "'";
                }
                if(this.ELECPRICESALLOWANCE != null && this.ELECPRICESALLOWANCE.Trim().Length>0) {
                    strSql += ",";
                    strSql = strSql + "ELECPRICESallowance='" + StringConvert.ToSqlString(this.ELECPRICESALLOWANCE) + "'";
                }
                // The WHERE uses the same key that SET writes, so this method never changes a
                // row's key.
                strSql = strSql + " WHERE roomfeesid='" + StringConvert.ToSqlString(this.ROOMFEESID) + "'";
                try {
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    result = true;
                } catch(Exception ex) {
                    ProcessException("更新记录失败",ex.Message);
                }
            }else {
                // 主键为空，系统只能做插入操作
                result = this.Insert();
            }
            return result;
        }

        // 用DataView中的多条记录来更新数据源
        public virtual bool UpdateRows(DataView dv) {
            // Applies the view's pending changes in three passes, modified then added then
            // deleted, inside one transaction, and resets the view's RowStateFilter to CurrentRows
            // whether it succeeds or fails.
            bool result = false;
	        try {
                // 开始一个事务
                // 以DataView为基础，根据行记录的更新状态进行插入、更新和删除数据操作
                ArrayList cols = new ArrayList();
                // cols lists each name from RoomFeesEnColumn.Columns that exists in the view's
                // table, except the key, which is used in WHERE for updates and written separately
                // for inserts; the Columns indexer returns null for a name the table lacks.
                for(int i=0; i<RoomFeesEnColumn.Columns.Length; i++) {
                    if(RoomFeesEnColumn.Columns[i]!="roomfeesid" && dv.Table.Columns[RoomFeesEnColumn.Columns[i]] != null) {
                        cols.Add(RoomFeesEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                // ModifiedCurrent shows only changed rows, with their current values.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSql;
                for(int i=0; i<dv.Count; i++) {
                    // Modified rows with a blank key are skipped, since there would be nothing to
                    // match in the WHERE clause.
                    if(dv[i]["roomfeesid"].ToString().Trim().Length>0) {  // 主键不为空
                        strSql = "UPDATE t_RoomFees SET ";
                        for(int j=0; j<cols.Count; j++) {
                            if(j>0) {
                                strSql += ",";
                            }
                            // A value blank after trimming is written as SQL null, and other
                            // values are trimmed before quoting; every column in cols is written,
                            // changed or not.
                            if(dv[i][cols[j].ToString()].ToString().Trim().Length==0) {
                                strSql = strSql + cols[j] + "=null";
                            }else {
                                strSql = strSql + cols[j] + "='" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString().Trim()) + "'";
                            }
                        }
                        strSql = strSql + " WHERE roomfeesid='" + StringConvert.ToSqlString(dv[i]["roomfeesid"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    }
                }
                // The Added filter now shows only new rows; their keys are still unassigned or
                // supplied by the caller.
                dv.RowStateFilter = DataViewRowState.Added;
                if(dv.Count>0) {
                    // One id is fetched per added row before the loop; row i takes values[i] only
                    // when its own key is empty, so ids meant for rows that already have a key go
                    // unused. The assigned key is also written back into the row.
                    string[] values = DBAccessFactory.GetDBAccess().GetNewIds("t_RoomFees",dv.Count);
                    for(int i=0; i<dv.Count; i++) {
                        strSql = "INSERT INTO t_RoomFees (roomfeesid";
                        for(int j=0; j<cols.Count; j++) {
                            strSql += ",";
                            strSql = strSql + cols[j];
                        }
                        if(dv[i]["roomfeesid"].ToString().Length==0)
                            dv[i]["roomfeesid"] = values[i];
                        strSql = strSql + ") VALUES ('" + StringConvert.ToSqlString(dv[i]["roomfeesid"].ToString()) + "'";
                        for(int j=0; j<cols.Count; j++) {
                            strSql += ",";
                            // As in the update pass, blank values become null, but here the stored
                            // text is quoted without trimming.
                            if(dv[i][cols[j].ToString()].ToString().Trim().Length==0) {
                                strSql += "null";
                            }else {
                                strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString()) + "'";
                            }
                        }
                        strSql += ")";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    }
                }
                // The Deleted filter exposes the original values of removed rows, which is how
                // their keys can still be read.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for(int i=0; i<dv.Count; i++) {
                    // Each delete goes through Delete via IDValue, which overwrites this object's
                    // key; Delete catches its own error and returns false, so this throw is what
                    // sends control to the rollback.
                    this.IDValue = dv[i]["roomfeesid"].ToString();
                    if(!this.Delete()) throw new Exception("删除记录失败");
                }
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // AcceptChanges runs only after the commit, so on failure the rows keep their
                // states and the same view can be submitted again.
                dv.Table.AcceptChanges();
                result = true;
             } catch(Exception ex) {
                // Ending the transaction with false undoes all three passes, including statements
                // that had already succeeded.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败",ex.Message);
             }
	        dv.RowStateFilter = DataViewRowState.CurrentRows;
	        return result;
        }
		//插入一条新记录
        public virtual bool Insert() {
            bool result = false;
            // The key always comes from NewID, so a value placed in ROOMFEESID beforehand is
            // replaced; to supply a key, set NewID before calling.
            this.ROOMFEESID = this.NewID;
            string sqlIntoClause = "INSERT INTO t_RoomFees(";
            string sqlValuesClause = ") VALUES (";
            // INTO and VALUES receive a comma at the same steps, so column names and values stay
            // paired position for position.
            if(this.ROOMFEESID != null && this.ROOMFEESID.Trim().Length>0) {
                sqlIntoClause = sqlIntoClause + "roomfeesid";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ROOMFEESID) + "'";
            }
            // The same rules as in Update decide which columns are included: month, room,
            // iscounted and description when non-null, the rest only when non-blank; columns left
            // out are not named in the statement.
            if(this.ROOMFEESMONTH != null) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "roomfeesmonth";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ROOMFEESMONTH) + "'";
            }
            if(this.ROOMID != null) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "roomid";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ROOMID) + "'";
            }
            if(this.WATERMETERSTART != null && this.WATERMETERSTART.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "watermeterstart";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.WATERMETERSTART) + "'";
            }
            if(this.WATERMETEREND != null && this.WATERMETEREND.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "watermeterend";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.WATERMETEREND) + "'";
            }
            if(this.WATERPRICE != null && this.WATERPRICE.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "waterprice";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.WATERPRICE) + "'";
            }
            if(this.WATERFEES != null && this.WATERFEES.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "waterfees";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.WATERFEES) + "'";
            }
            if(this.ELECMETERSTART != null && this.ELECMETERSTART.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "elecmeterstart";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ELECMETERSTART) + "'";
            }
            if(this.ELECMETEREND != null && this.ELECMETEREND.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "elecmeterend";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ELECMETEREND) + "'";
            }
            if(this.ELECPRICE != null && this.ELECPRICE.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "elecprice";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ELECPRICE) + "'";
            }
            if(this.ELECFEES != null && this.ELECFEES.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "elecfees";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ELECFEES) + "'";
            }
            if(this.MANAGEFEES != null && this.MANAGEFEES.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "managefees";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.MANAGEFEES) + "'";
            }
            if(this.ISCOUNTED != null) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "iscounted";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ISCOUNTED) + "'";
            }
            if(this.DESCRIPTION != null) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "description";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.DESCRIPTION) + "'";
            }
            if(this.WATERFEESALLOWANCE != null && this.WATERFEESALLOWANCE.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "WATERFEESallowance";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.WATERFEESALLOWANCE) + "'";
            }
            if(this.ELECPRICESALLOWANCE != null && this.ELECPRICESALLOWANCE.Trim().Length>0) {
                sqlIntoClause += ",";
                sqlValuesClause += ",";
                sqlIntoClause = sqlIntoClause + "ELECPRICESallowance";
                sqlValuesClause = sqlValuesClause + "'" + StringConvert.ToSqlString(this.ELECPRICESALLOWANCE) + "'";
            }
            // Joining the halves gives, for example, INSERT INTO t_RoomFees(roomfeesid,roomid)
            // VALUES ('…','…') when only the key and room are set.
            string sqlString = sqlIntoClause + sqlValuesClause + ")";

            try {
                DBAccessFactory.GetDBAccess().ExecNonQuery(sqlString);
                result = true;
            } catch(Exception ex) {
                ProcessException("插入记录失败",ex.Message);
            }
            return result;
        }

        // 用dataView对象来更新数据库
        public virtual bool InsertRows(DataView dv) {
            bool result = false;
            // A null or empty view returns false without touching the database or raising an
            // error.
            if(dv==null || dv.Count == 0) {
                return false;
	        }
	        try {
                ArrayList cols = new ArrayList();
                // Ids are fetched before the transaction begins, one per row visible in the view;
                // a row uses values[i] only when its key is empty.
                string[] values = DBAccessFactory.GetDBAccess().GetNewIds("t_RoomFees",dv.Count);
                for(int i=0; i<RoomFeesEnColumn.Columns.Length; i++) {
                    // Unlike UpdateRows, the key column stays in cols when the table has it, so it
                    // is written in the position it holds in RoomFeesEnColumn.Columns.
                    if(dv.Table.Columns[RoomFeesEnColumn.Columns[i]] != null) {
                        cols.Add(RoomFeesEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSql;
                // Every row visible through the view's current filter is inserted, whatever its
                // row state.
                for(int i=0; i<dv.Count; i++) {
                     strSql = "INSERT INTO t_RoomFees (";
                     for(int j=0; j<cols.Count; j++) {
                         if(j>0) {
                             strSql += ",";
                         }
                         strSql = strSql + cols[j];
                     }
                     strSql += ") VALUES (";
                     // The key is filled in before the values loop so that the key column, read
                     // from the row below, carries the new id.
                     if(dv[i]["roomfeesid"]==null || dv[i]["roomfeesid"].ToString().Length==0) 
                         dv[i]["roomfeesid"] = values[i];
                     for(int j=0; j<cols.Count; j++) {
                         if(j>0) {
                             strSql += ",";
                         }
                          // A value blank after trimming becomes SQL null; others are quoted as
                          // stored, without trimming.
                          if(dv[i][cols[j].ToString()].ToString().Trim().Length==0) {
                              strSql += "null";
                          }else {
                              strSql = strSql + "'" + StringConvert.ToSqlString(dv[i][cols[j].ToString()].ToString()) + "'";
                          }
                      }
                      strSql += ")";
                      DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                 }
                 DBAccessFactory.GetDBAccess().EndTransaction(true);
                 // Accepting changes after the commit marks the inserted rows unchanged, so a
                 // later UpdateRows on the same table will not insert them again.
                 dv.Table.AcceptChanges();
                 result = true;
	        } catch(Exception ex) {
	            // Ending with false rolls back every row inserted so far, and result stays false.
	            DBAccessFactory.GetDBAccess().EndTransaction(false);
	            ProcessException("新增多条记录失败",ex.Message);		
	        }
	        return result;
        }
		#endregion
		#endregion
	}
}
