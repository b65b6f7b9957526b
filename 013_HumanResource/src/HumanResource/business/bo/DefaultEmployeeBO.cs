/*
 * Maps one row of the t_employee table onto a set of string properties and builds SQL text by
 * concatenation to read, count, insert, update and delete employees. It works either on one record
 * through the instance's own properties or on many records at once from a DataView. The
 * single-record methods (Retrieve, Update, Insert, Delete) key on the employeeid field, which
 * IDValue shares, so a caller sets that id first; Update falls back to Insert when the id is
 * blank. The batch methods (UpdateRows, InsertRows) run their statements inside a transaction from
 * DBAccessFactory.GetDBAccess() and accept the DataTable's changes only after it ends with true.
 * Exceptions caught inside the try blocks are reported through the FireBusinessError event, which
 * the constructor wires to Log.AddLog, and become a false, null or -1 result.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;

using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;
using rennenex.business.common;

#endregion

namespace humanresource.business.bo
{
	/// <summary>
	/// DefaultEmployeeBO 的摘要说明。
	/// </summary>
	public class DefaultEmployeeBO : DefaultEmployeeBI
	{
		#region Member
	    /// <summary>
	    /// Key of the record. Retrieve, Update and Delete filter on it, and IDValue reads and
	    /// writes this same field, so setting either one targets the same row.
	    /// </summary>
	    string employeeid;

	    /// <summary>
	    /// Like every data field here, this stays null until assigned. Update and Insert leave a
	    /// null field out of the SQL, so null means "not supplied", while an empty string is
	    /// written as ''.
	    /// </summary>
	    string employeeno;

	    string employeename;

	    string iccardno;

	    string sex;

	    string idcardno;

	    string hassalary;

	    string birthday;

	    string people;

	    string marriage;

	    string politics;

	    string birthplace;

	    string lastschool;

	    string major;

	    string degree;

	    string pictureid;

	    string deptid;

	    string positionname;

	    /// <summary>
	    /// Pay, factor, service length and oid fields get different handling in Update and Insert:
	    /// they are also skipped when blank after trimming, and they are sent trimmed.
	    /// </summary>
	    string positionpay;

	    string positionpayfactor;

	    string title;

	    string positiontype;

	    string employeetype;

	    string startdate;

	    string servicelength;

	    string basesalary;

	    string basesalaryfactor;

	    string mobile;

	    string telephone;

	    string email;

	    string contactaddress;

	    string address;

	    string othercontact;

	    string description;

	    string outdate;

	    string leavetype;

	    string leavecause;

	    string status;

	    string oid;

	    string bloodtype;

	    string computerlevel;

	    string foreignlanguage;

	    string languagelevel;

	    string urgentcontact;

	    string urgentperson;

	    string sourceworker;

	    string passeddate;

        /// <summary>
        /// Backing delegate for FireBusinessError. ProcessException invokes it directly, and the
        /// constructor adds OnFireBusinessError, so each new instance starts with one logging
        /// handler attached.
        /// </summary>
        private BusinessErrorEventHandler FireBusinessErrorEvent;

        /// <summary>
        /// The explicit add/remove accessors forward to the private delegate. Handlers a caller
        /// attaches run after the logging handler, because a multicast delegate invokes handlers in
        /// the order they were added.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError
        {
            add { FireBusinessErrorEvent += value; }
            remove { FireBusinessErrorEvent -= value; }
        }
        #endregion

        /// <summary>
        /// Read through IsShowChineseColumnName by QueryByCondition. It starts true, so captions
        /// are replaced unless a caller switches it off before querying.
        /// </summary>
        private bool bChinese = true;

        public DefaultEmployeeBO()
        {
            // Subscribing here means every error raised through ProcessException reaches
            // Log.AddLog, whatever handlers callers add later.
            FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
        }


        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // The event args take the message first and the operation label second, the reverse of
            // this method's parameter order. Callers pass a short operation label and the caught
            // exception's Message.
            FireBusinessErrorEvent(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
        {
            // Only e.ErrMsg is logged, so the operation label given to ProcessException does not
            // appear in this log entry.
            Log.AddLog(e.ErrMsg);
        }

        #region FieldProperty
        // 员工编号

        public string EMPLOYEEID
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        // 员工工号

        public string EMPLOYEENO
        {
            get { return employeeno; }
            set { employeeno = value; }
        }

        // 员工姓名

        public string EMPLOYEENAME
        {
            get { return employeename; }
            set { employeename = value; }
        }

        // 员工卡号

        public string ICCARDNO
        {
            get { return iccardno; }
            set { iccardno = value; }
        }

        // 性别

        public string SEX
        {
            get { return sex; }
            set { sex = value; }
        }

        // 身份证号码

        public string IDCARDNO
        {
            get { return idcardno; }
            set { idcardno = value; }
        }

        // 是否住宿

        public string HASSALARY
        {
            get { return hassalary; }
            set { hassalary = value; }
        }

        // 出生年月

        public string BIRTHDAY
        {
            get { return birthday; }
            set { birthday = value; }
        }

        // 民族

        public string PEOPLE
        {
            get { return people; }
            set { people = value; }
        }

        // 婚姻状况

        public string MARRIAGE
        {
            get { return marriage; }
            set { marriage = value; }
        }

        // 政治面貌

        public string POLITICS
        {
            get { return politics; }
            set { politics = value; }
        }

        // 籍贯

        public string BIRTHPLACE
        {
            get { return birthplace; }
            set { birthplace = value; }
        }

        // 毕业院校

        public string LASTSCHOOL
        {
            get { return lastschool; }
            set { lastschool = value; }
        }

        // 专业

        public string MAJOR
        {
            get { return major; }
            set { major = value; }
        }

        // 学历

        public string DEGREE
        {
            get { return degree; }
            set { degree = value; }
        }

        // 照片编号

        public string PICTUREID
        {
            get { return pictureid; }
            set { pictureid = value; }
        }

        // 部门编号

        public string DEPTID
        {
            get { return deptid; }
            set { deptid = value; }
        }

        // 职务

        public string POSITIONNAME
        {
            get { return positionname; }
            set { positionname = value; }
        }

        // 职务工资

        public string POSITIONPAY
        {
            get { return positionpay; }
            set { positionpay = value; }
        }

        // 职务工资系数

        public string POSITIONPAYFACTOR
        {
            get { return positionpayfactor; }
            set { positionpayfactor = value; }
        }

        // 职称

        public string TITLE
        {
            get { return title; }
            set { title = value; }
        }

        // 工种

        public string POSITIONTYPE
        {
            get { return positiontype; }
            set { positiontype = value; }
        }

        // 员工类型

        public string EMPLOYEETYPE
        {
            get { return employeetype; }
            set { employeetype = value; }
        }

        // 入司日期

        public string STARTDATE
        {
            get { return startdate; }
            set { startdate = value; }
        }

        // 工龄

        public string SERVICELENGTH
        {
            get { return servicelength; }
            set { servicelength = value; }
        }

        // 基本工资

        public string BASESALARY
        {
            get { return basesalary; }
            set { basesalary = value; }
        }

        // 效益系数

        public string BASESALARYFACTOR
        {
            get { return basesalaryfactor; }
            set { basesalaryfactor = value; }
        }

        // 手机

        public string MOBILE
        {
            get { return mobile; }
            set { mobile = value; }
        }

        // 电话

        public string TELEPHONE
        {
            get { return telephone; }
            set { telephone = value; }
        }

        // 电子邮箱

        public string EMAIL
        {
            get { return email; }
            set { email = value; }
        }

        // 联系住址

        public string CONTACTADDRESS
        {
            get { return contactaddress; }
            set { contactaddress = value; }
        }

        // 家庭住址

        public string ADDRESS
        {
            get { return address; }
            set { address = value; }
        }

        // 其他联系

        public string OTHERCONTACT
        {
            get { return othercontact; }
            set { othercontact = value; }
        }

        // 备注

        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }

        // 离职日期

        public string OUTDATE
        {
            get { return outdate; }
            set { outdate = value; }
        }

        // 离职类型

        public string LEAVETYPE
        {
            get { return leavetype; }
            set { leavetype = value; }
        }

        // 离职备注

        public string LEAVECAUSE
        {
            get { return leavecause; }
            set { leavecause = value; }
        }

        // 员工状态

        public string STATUS
        {
            get { return status; }
            set { status = value; }
        }

        // 序号

        public string OID
        {
            get { return oid; }
            set { oid = value; }
        }

        // 血型

        public string BLOODTYPE
        {
            get { return bloodtype; }
            set { bloodtype = value; }
        }

        // 计算机等级

        public string COMPUTERLEVEL
        {
            get { return computerlevel; }
            set { computerlevel = value; }
        }

        // 外语语种

        public string FOREIGNLANGUAGE
        {
            get { return foreignlanguage; }
            set { foreignlanguage = value; }
        }

        // 外语等级

        public string LANGUAGELEVEL
        {
            get { return languagelevel; }
            set { languagelevel = value; }
        }

        // 紧急联系电话

        public string URGENTCONTACT
        {
            get { return urgentcontact; }
            set { urgentcontact = value; }
        }

        // 紧急联系人

        public string URGENTPERSON
        {
            get { return urgentperson; }
            set { urgentperson = value; }
        }

        // 员工来源

        public string SOURCEWORKER
        {
            get { return sourceworker; }
            set { sourceworker = value; }
        }

        // 转正日期

        public string PASSEDDATE
        {
            get { return passeddate; }
            set { passeddate = value; }
        }
        #endregion

        #region InterfaceProperty

        /// <summary>
        /// Decides whether QueryByCondition overwrites each column's Caption. ColumnName is never
        /// changed, so code that reads columns by name works either way.
        /// </summary>
        public bool IsShowChineseColumnName
        {
            get { return bChinese; }
            set { bChinese = value; }
        }

        /// <summary>
        /// Second name for the employeeid field. UpdateRows sets it to point Delete at a row, which
        /// also overwrites EMPLOYEEID.
        /// </summary>
        public string IDValue
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// Optional id queued for the next read of NewID. Null means the id is fetched from the
        /// database.
        /// </summary>
        string newid = null;

        /// <summary>
        /// Insert reads this once per call to obtain the key it writes.
        /// </summary>
        public virtual string NewID
        {
            get
            {
                // Reading is one-shot. A value set beforehand is returned once and cleared, and
                // the next read falls through to GetNewId("t_employee"). Example: after NewID =
                // "E100", the first read yields "E100" and the second asks the database for a
                // fresh id. With nothing queued, every read makes its own database call.
                if (newid == null)
                    return DBAccessFactory.GetDBAccess().GetNewId("t_employee");
                else
                {
                    string returnid = newid;
                    // Clearing here keeps a preset id from being handed out to a second Insert on
                    // the same instance, which would repeat the key.
                    newid = null;
                    return returnid;
                }
            }
            set { newid = value; }
        }

        #endregion

        #region UserMethod

        /// <summary>
        /// Returns every employee column as a DataView, or null when the query fails. strWhere is
        /// appended as-is after WHERE; null or empty selects the whole table.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv = null;
            try
            {
                // The caption block below looks columns up by these names, so removing or renaming
                // a column here makes that block throw.
                string strSql = @"SELECT employeeid,employeeno,employeename,
                                   iccardno,sex,idcardno,hassalary,
                                   birthday,people,marriage,politics,
                                   birthplace,lastschool,major,degree,
                                   pictureid,deptid,positionname,
                                   positionpay,positionpayfactor,title,
                                   positiontype,employeetype,startdate,
                                   servicelength,basesalary,basesalaryfactor,
                                   mobile,telephone,email,contactaddress,
                                   address,othercontact,description,
                                   outdate,leavetype,leavecause,
                                   status,oid,bloodtype,computerlevel,
                                   foreignlanguage,languagelevel,urgentcontact,
                                   urgentperson,sourceworker,passeddate FROM t_employee";
                if (strWhere != null && strWhere.Length > 0)
                {
                    // strWhere must be a complete condition without the WHERE keyword, for example
                    // "deptid='D1'".
                    strSql += " WHERE " + strWhere;
                }
                // dv is assigned before the captions are set. If labelling throws, the error is
                // reported but the view, unlabelled or partly labelled, is still returned rather
                // than null.
                dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql, "t_employee");
                // Checked on every call, so toggling the property affects the next query, not
                // views already returned.
                if (IsShowChineseColumnName)
                {
                    // Only Caption changes. Grids that honor Caption show these labels, while
                    // ColumnName stays the database name used everywhere else in this class.
                    dv.Table.Columns["employeeid"].Caption = "员工编号";
                    dv.Table.Columns["employeeno"].Caption = "员工工号";
                    dv.Table.Columns["employeename"].Caption = "员工姓名";
                    dv.Table.Columns["iccardno"].Caption = "员工卡号";
                    dv.Table.Columns["sex"].Caption = "性别";
                    dv.Table.Columns["idcardno"].Caption = "身份证号码";
                    dv.Table.Columns["hassalary"].Caption = "是否住宿";
                    dv.Table.Columns["birthday"].Caption = "出生年月";
                    dv.Table.Columns["people"].Caption = "民族";
                    dv.Table.Columns["marriage"].Caption = "婚姻状况";
                    dv.Table.Columns["politics"].Caption = "政治面貌";
                    dv.Table.Columns["birthplace"].Caption = "籍贯";
                    dv.Table.Columns["lastschool"].Caption = "毕业院校";
                    dv.Table.Columns["major"].Caption = "专业";
                    dv.Table.Columns["degree"].Caption = "学历";
                    dv.Table.Columns["pictureid"].Caption = "照片编号";
                    dv.Table.Columns["deptid"].Caption = "部门编号";
                    dv.Table.Columns["positionname"].Caption = "职务";
                    dv.Table.Columns["positionpay"].Caption = "职务工资";
                    dv.Table.Columns["positionpayfactor"].Caption = "职务工资系数";
                    dv.Table.Columns["title"].Caption = "职称";
                    dv.Table.Columns["positiontype"].Caption = "工种";
                    dv.Table.Columns["employeetype"].Caption = "员工类型";
                    dv.Table.Columns["startdate"].Caption = "入司日期";
                    dv.Table.Columns["servicelength"].Caption = "工龄";
                    dv.Table.Columns["basesalary"].Caption = "基本工资";
                    dv.Table.Columns["basesalaryfactor"].Caption = "效益系数";
                    dv.Table.Columns["mobile"].Caption = "手机";
                    dv.Table.Columns["telephone"].Caption = "电话";
                    dv.Table.Columns["email"].Caption = "电子邮箱";
                    dv.Table.Columns["contactaddress"].Caption = "联系住址";
                    dv.Table.Columns["address"].Caption = "家庭住址";
                    dv.Table.Columns["othercontact"].Caption = "其他联系";
                    dv.Table.Columns["description"].Caption = "备注";
                    dv.Table.Columns["outdate"].Caption = "离职日期";
                    dv.Table.Columns["leavetype"].Caption = "离职类型";
                    dv.Table.Columns["leavecause"].Caption = "离职备注";
                    dv.Table.Columns["status"].Caption = "员工状态";
                    dv.Table.Columns["oid"].Caption = "序号";
                    dv.Table.Columns["bloodtype"].Caption = "血型";
                    dv.Table.Columns["computerlevel"].Caption = "计算机等级";
                    dv.Table.Columns["foreignlanguage"].Caption = "外语语种";
                    dv.Table.Columns["languagelevel"].Caption = "外语等级";
                    dv.Table.Columns["urgentcontact"].Caption = "紧急联系电话";
                    dv.Table.Columns["urgentperson"].Caption = "紧急联系人";
                    dv.Table.Columns["sourceworker"].Caption = "员工来源";
                    dv.Table.Columns["passeddate"].Caption = "转正日期";
                }
            }
            catch (Exception ex)
            {
                // Swallowed after reporting. dv is null here only when QueryDataView itself threw.
                ProcessException("检索数据集失败", ex.Message);
            }
            return dv;
        }


        /// <summary>
        /// Reloads every property from the row whose employeeid equals EMPLOYEEID. Returns true
        /// only when a record came back; on no match the properties keep their previous values.
        /// </summary>
        public virtual bool Retrieve()
        {
            // Stays false unless the full assignment block completes.
            bool bLoadOK = false;
            try
            {
                // The SELECT list order is the contract for the obj[] indexes below: obj[0] is
                // employeeid and obj[46] is passeddate, 47 columns in all. A column added or moved
                // here must be mirrored in the assignments, or values land in the wrong
                // properties.
                string strSql = @"SELECT employeeid,employeeno,employeename,
                                   iccardno,sex,idcardno,hassalary,
                                   birthday,people,marriage,politics,
                                   birthplace,lastschool,major,degree,
                                   pictureid,deptid,positionname,
                                   positionpay,positionpayfactor,title,
                                   positiontype,employeetype,startdate,
                                   servicelength,basesalary,basesalaryfactor,
                                   mobile,telephone,email,contactaddress,
                                   address,othercontact,description,
                                   outdate,leavetype,leavecause,
                                   status,oid,bloodtype,computerlevel,
                                   foreignlanguage,languagelevel,urgentcontact,
                                   urgentperson,sourceworker,passeddate FROM t_employee WHERE employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                // A null array is treated as "no matching record" and leaves bLoadOK false.
                object[] obj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if (obj != null)
                {
                    // Values arrive as text through ToString. A later Update sends them back as
                    // quoted strings, so a reloaded instance normally writes every column again.
                    EMPLOYEEID = obj[0].ToString();
                    EMPLOYEENO = obj[1].ToString();
                    EMPLOYEENAME = obj[2].ToString();
                    ICCARDNO = obj[3].ToString();
                    SEX = obj[4].ToString();
                    IDCARDNO = obj[5].ToString();
                    HASSALARY = obj[6].ToString();
                    BIRTHDAY = obj[7].ToString();
                    PEOPLE = obj[8].ToString();
                    MARRIAGE = obj[9].ToString();
                    POLITICS = obj[10].ToString();
                    BIRTHPLACE = obj[11].ToString();
                    LASTSCHOOL = obj[12].ToString();
                    MAJOR = obj[13].ToString();
                    DEGREE = obj[14].ToString();
                    PICTUREID = obj[15].ToString();
                    DEPTID = obj[16].ToString();
                    POSITIONNAME = obj[17].ToString();
                    POSITIONPAY = obj[18].ToString();
                    POSITIONPAYFACTOR = obj[19].ToString();
                    TITLE = obj[20].ToString();
                    POSITIONTYPE = obj[21].ToString();
                    EMPLOYEETYPE = obj[22].ToString();
                    STARTDATE = obj[23].ToString();
                    SERVICELENGTH = obj[24].ToString();
                    BASESALARY = obj[25].ToString();
                    BASESALARYFACTOR = obj[26].ToString();
                    MOBILE = obj[27].ToString();
                    TELEPHONE = obj[28].ToString();
                    EMAIL = obj[29].ToString();
                    CONTACTADDRESS = obj[30].ToString();
                    ADDRESS = obj[31].ToString();
                    OTHERCONTACT = obj[32].ToString();
                    DESCRIPTION = obj[33].ToString();
                    OUTDATE = obj[34].ToString();
                    LEAVETYPE = obj[35].ToString();
                    LEAVECAUSE = obj[36].ToString();
                    STATUS = obj[37].ToString();
                    OID = obj[38].ToString();
                    BLOODTYPE = obj[39].ToString();
                    COMPUTERLEVEL = obj[40].ToString();
                    FOREIGNLANGUAGE = obj[41].ToString();
                    LANGUAGELEVEL = obj[42].ToString();
                    URGENTCONTACT = obj[43].ToString();
                    URGENTPERSON = obj[44].ToString();
                    SOURCEWORKER = obj[45].ToString();
                    PASSEDDATE = obj[46].ToString();
                    // Set only after all 47 assignments. An exception partway, such as a shorter
                    // array, leaves some properties already overwritten and returns false.
                    bLoadOK = true;
                }
            }
            catch (Exception ex)
            {
                // The reported error does not reset any properties assigned before the failure.
                ProcessException("检索单条记录失败", ex.Message);
            }
            return bLoadOK;
        }

        /// <summary>
        /// Counts rows matching strWhere, which is appended after WHERE as in QueryByCondition;
        /// null or empty counts the whole table.
        /// </summary>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                string strSql = "SELECT COUNT(*) FROM t_employee";
                if (strWhere != null && strWhere.Length > 0)
                    strSql += " WHERE " + strWhere;
                // COUNT(*) yields a single value, read from the first element of the first row.
                object[] obj = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if (obj != null)
                {
                    // Going through the string form accepts whatever numeric type the driver
                    // returns for COUNT(*). Example: a long 12 becomes "12", then 12.
                    return Convert.ToInt32(obj[0].ToString());
                }
            }
            catch (Exception ex)
            {
                ProcessException("根据条件查询记录数失败", ex.Message);
            }
            // -1 signals either a failure or no result row; a real count is never negative, so
            // callers can test for it.
            return -1;
        }

        /// <summary>
        /// Deletes the row keyed by EMPLOYEEID. True means the statement ran without an exception,
        /// not that a row existed.
        /// </summary>
        public virtual bool Delete()
        {
            bool bDelOK = false;
            // With a null or empty id it returns false at once, without touching the database or
            // raising the event.
            if (EMPLOYEEID != null && EMPLOYEEID.Length > 0)
            {
                try
                {
                    string strSql = "DELETE FROM t_employee WHERE employeeid='"
                                        + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                    // No affected-row count is examined, so deleting an id that is not in the
                    // table still returns true.
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    bDelOK = true;
                }
                catch (Exception ex)
                {
                    ProcessException("删除记录失败", ex.Message);
                }
            }
            return bDelOK;
        }

        /// <summary>
        /// Deletes the rows matching strWhere. A null or empty strWhere produces a DELETE with no
        /// WHERE clause, which removes every row in t_employee.
        /// </summary>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bDelOK = false;
            try
            {
                string strSql = "DELETE FROM t_employee";
                if (strWhere != null && strWhere.Length > 0)
                    strSql += " WHERE " + strWhere;
                // As in Delete, success only means the statement executed; the number of rows
                // removed is not checked.
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                bDelOK = true;
            }
            catch (Exception ex)
            {
                ProcessException("根据条件删除记录失败", ex.Message);
            }
            return bDelOK;
        }

        /// <summary>
        /// Updates the row keyed by EMPLOYEEID with each supplied property. When the id is null or
        /// whitespace-only it delegates to Insert, which assigns a new id.
        /// </summary>
        public virtual bool Update()
        {
            bool bUpOK = false;
            // Trim makes an id of spaces count as missing, so "  " goes to Insert rather than
            // producing an UPDATE.
            if (EMPLOYEEID != null && EMPLOYEEID.Trim().Length > 0)
            {
                string strSql = @"UPDATE t_employee SET ";

                // Always true given the outer check, so the SET list opens with employeeid and
                // every later clause can safely start with a comma.
                if (EMPLOYEEID != null)
                {
                    strSql += @"employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                }

                // Null properties are left out, so an instance with only a few properties set
                // changes only those columns. An empty string is still written, as employeeno=''.
                if (EMPLOYEENO != null)
                {
                    strSql += @",";
                    strSql += @"employeeno='" + StringConvert.ToSqlString(EMPLOYEENO) + "'";
                }

                if (EMPLOYEENAME != null)
                {
                    strSql += @",";
                    strSql += @"employeename='" + StringConvert.ToSqlString(EMPLOYEENAME) + "'";
                }

                if (ICCARDNO != null)
                {
                    strSql += @",";
                    strSql += @"iccardno='" + StringConvert.ToSqlString(ICCARDNO) + "'";
                }

                if (SEX != null)
                {
                    strSql += @",";
                    strSql += @"sex='" + StringConvert.ToSqlString(SEX) + "'";
                }

                if (IDCARDNO != null)
                {
                    strSql += @",";
                    strSql += @"idcardno='" + StringConvert.ToSqlString(IDCARDNO) + "'";
                }

                if (HASSALARY != null)
                {
                    strSql += @",";
                    strSql += @"hassalary='" + StringConvert.ToSqlString(HASSALARY) + "'";
                }

                if (BIRTHDAY != null)
                {
                    strSql += @",";
                    strSql += @"birthday='" + StringConvert.ToSqlString(BIRTHDAY) + "'";
                }

                if (PEOPLE != null)
                {
                    strSql += @",";
                    strSql += @"people='" + StringConvert.ToSqlString(PEOPLE) + "'";
                }

                if (MARRIAGE != null)
                {
                    strSql += @",";
                    strSql += @"marriage='" + StringConvert.ToSqlString(MARRIAGE) + "'";
                }

                if (POLITICS != null)
                {
                    strSql += @",";
                    strSql += @"politics='" + StringConvert.ToSqlString(POLITICS) + "'";
                }

                if (BIRTHPLACE != null)
                {
                    strSql += @",";
                    strSql += @"birthplace='" + StringConvert.ToSqlString(BIRTHPLACE) + "'";
                }

                if (LASTSCHOOL != null)
                {
                    strSql += @",";
                    strSql += @"lastschool='" + StringConvert.ToSqlString(LASTSCHOOL) + "'";
                }

                if (MAJOR != null)
                {
                    strSql += @",";
                    strSql += @"major='" + StringConvert.ToSqlString(MAJOR) + "'";
                }

                if (DEGREE != null)
                {
                    strSql += @",";
                    strSql += @"degree='" + StringConvert.ToSqlString(DEGREE) + "'";
                }

                if (PICTUREID != null)
                {
                    strSql += @",";
                    strSql += @"pictureid='" + StringConvert.ToSqlString(PICTUREID) + "'";
                }

                if (DEPTID != null)
                {
                    strSql += @",";
                    strSql += @"deptid='" + StringConvert.ToSqlString(DEPTID) + "'";
                }

                if (POSITIONNAME != null)
                {
                    strSql += @",";
                    strSql += @"positionname='" + StringConvert.ToSqlString(POSITIONNAME) + "'";
                }

                // For this field and the other pay, factor, service-length and oid fields, blank
                // text is skipped as well as null, and the value is trimmed. " 3000 " is written
                // as '3000', while "   " leaves the column unchanged.
                if (POSITIONPAY != null && POSITIONPAY.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"positionpay='" + StringConvert.ToSqlString(POSITIONPAY.Trim()) + "'";
                }

                if (POSITIONPAYFACTOR != null && POSITIONPAYFACTOR.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"positionpayfactor='" + StringConvert.ToSqlString(POSITIONPAYFACTOR.Trim()) + "'";
                }

                if (TITLE != null)
                {
                    strSql += @",";
                    strSql += @"title='" + StringConvert.ToSqlString(TITLE) + "'";
                }

                if (POSITIONTYPE != null)
                {
                    strSql += @",";
                    strSql += @"positiontype='" + StringConvert.ToSqlString(POSITIONTYPE) + "'";
                }

                if (EMPLOYEETYPE != null)
                {
                    strSql += @",";
                    strSql += @"employeetype='" + StringConvert.ToSqlString(EMPLOYEETYPE) + "'";
                }

                if (STARTDATE != null)
                {
                    strSql += @",";
                    strSql += @"startdate='" + StringConvert.ToSqlString(STARTDATE) + "'";
                }

                if (SERVICELENGTH != null && SERVICELENGTH.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"servicelength='" + StringConvert.ToSqlString(SERVICELENGTH.Trim()) + "'";
                }

                if (BASESALARY != null && BASESALARY.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"basesalary='" + StringConvert.ToSqlString(BASESALARY.Trim()) + "'";
                }

                if (BASESALARYFACTOR != null && BASESALARYFACTOR.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"basesalaryfactor='" + StringConvert.ToSqlString(BASESALARYFACTOR.Trim()) + "'";
                }

                if (MOBILE != null)
                {
                    strSql += @",";
                    strSql += @"mobile='" + StringConvert.ToSqlString(MOBILE) + "'";
                }

                if (TELEPHONE != null)
                {
                    strSql += @",";
                    strSql += @"telephone='" + StringConvert.ToSqlString(TELEPHONE) + "'";
                }

                if (EMAIL != null)
                {
                    strSql += @",";
                    strSql += @"email='" + StringConvert.ToSqlString(EMAIL) + "'";
                }

                if (CONTACTADDRESS != null)
                {
                    strSql += @",";
                    strSql += @"contactaddress='" + StringConvert.ToSqlString(CONTACTADDRESS) + "'";
                }

                if (ADDRESS != null)
                {
                    strSql += @",";
                    strSql += @"address='" + StringConvert.ToSqlString(ADDRESS) + "'";
                }

                if (OTHERCONTACT != null)
                {
                    strSql += @",";
                    strSql += @"othercontact='" + StringConvert.ToSqlString(OTHERCONTACT) + "'";
                }

                if (DESCRIPTION != null)
                {
                    strSql += @",";
                    strSql += @"description='" + StringConvert.ToSqlString(DESCRIPTION) + "'";
                }

                if (OUTDATE != null)
                {
                    strSql += @",";
                    strSql += @"outdate='" + StringConvert.ToSqlString(OUTDATE) + "'";
                }

                if (LEAVETYPE != null)
                {
                    strSql += @",";
                    strSql += @"leavetype='" + StringConvert.ToSqlString(LEAVETYPE) + "'";
                }

                if (LEAVECAUSE != null)
                {
                    strSql += @",";
                    strSql += @"leavecause='" + StringConvert.ToSqlString(LEAVECAUSE) + "'";
                }

                if (STATUS != null)
                {
                    strSql += @",";
                    strSql += @"status='" + StringConvert.ToSqlString(STATUS) + "'";
                }

                if (OID != null && OID.Trim().Length > 0)
                {
                    strSql += @",";
                    strSql += @"oid='" + StringConvert.ToSqlString(OID.Trim()) + "'";
                }

                if (BLOODTYPE != null)
                {
                    strSql += @",";
                    strSql += @"bloodtype='" + StringConvert.ToSqlString(BLOODTYPE) + "'";
                }

                if (COMPUTERLEVEL != null)
                {
                    strSql += @",";
                    strSql += @"computerlevel='" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
                }

                if (FOREIGNLANGUAGE != null)
                {
                    strSql += @",";
                    strSql += @"foreignlanguage='" + StringConvert.ToSqlString(FOREIGNLANGUAGE) + "'";
                }

                if (LANGUAGELEVEL != null)
                {
                    strSql += @",";
                    strSql += @"languagelevel='" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
                }

                if (URGENTCONTACT != null)
                {
                    strSql += @",";
                    strSql += @"urgentcontact='" + StringConvert.ToSqlString(URGENTCONTACT) + "'";
                }

                if (URGENTPERSON != null)
                {
                    strSql += @",";
                    strSql += @"urgentperson='" + StringConvert.ToSqlString(URGENTPERSON) + "'";
                }

                if (SOURCEWORKER != null)
                {
                    strSql += @",";
                    strSql += @"sourceworker='" + StringConvert.ToSqlString(SOURCEWORKER) + "'";
                }

                if (PASSEDDATE != null)
                {
                    strSql += @",";
                    strSql += @"passeddate='" + StringConvert.ToSqlString(PASSEDDATE) + "'";
                }

                // The WHERE uses the same id already written into SET, so the key column is
                // rewritten with its own value.
                strSql += " WHERE employeeid='" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
                try
                {
                    // An id that matches no row executes without error and still counts as
                    // success.
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    bUpOK = true;
                }
                catch (Exception ex)
                {
                    ProcessException("更新记录失败", ex.Message);
                }
            }
            else
            {
                // The blank-id path: Insert overwrites EMPLOYEEID with NewID, so on success the
                // instance holds the generated key.
                bUpOK = Insert();
            }

            return bUpOK;
        }

        /// <summary>
        /// Pushes a DataView's pending changes to t_employee in one transaction. Modified rows
        /// become UPDATEs, added rows become INSERTs, and deleted rows go through Delete. The
        /// DataTable's changes are accepted only if all three passes finish.
        /// </summary>
        public virtual bool UpdateRows(DataView dv)
        {
            bool bRowsUpOK = false;
            try
            {
                // colList holds the names from EmployeeEnColumn.Columns that the view's table also
                // has, minus employeeid, which is handled separately as the key or as the first
                // insert value. Columns absent from the table are neither updated nor inserted.
                ArrayList colList = new ArrayList();
                for (int i = 0; i < EmployeeEnColumn.Columns.Length; i++)
                {

                    // Looking up a column name the table lacks yields null instead of throwing,
                    // which is what filters the list.
                    if (EmployeeEnColumn.Columns[i] != "employeeid" && dv.Table.Columns[EmployeeEnColumn.Columns[i]] != null)
                    {
                        colList.Add(EmployeeEnColumn.Columns[i]);
                    }
                }

                // The transaction begins once the column list is built. Any exception from here on
                // reaches the catch, which ends the transaction with false.
                DBAccessFactory.GetDBAccess().BeginTransaction();

                // ModifiedCurrent shows only edited rows with their current values, so rows
                // unchanged since the last AcceptChanges produce no SQL.
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                string strSql;
                for (int i = 0; i < dv.Count; i++)
                {
                    // A modified row whose key is blank is skipped rather than updated.
                    if (dv[i]["employeeid"].ToString().Trim().Length == 0)
                        continue;
                    strSql = @"UPDATE t_employee SET ";
                    for (int j = 0; j < colList.Count; j++)
                    {
                        // The comma goes before every column except the first, so the SET list
                        // never starts or ends with one.
                        if (j > 0)
                        {
                            strSql += @",";
                        }
                        // Blank or whitespace-only cells become SQL null. Other values are trimmed
                        // before quoting, so " A " is stored as 'A'.
                        if (dv[i][colList[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSql += colList[j] + "=null";
                        }
                        else
                        {
                            strSql += colList[j] + @"='" + StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString().Trim()) + @"'";
                        }
                    }
                    // The key itself is not trimmed here, so it must match the stored id exactly.
                    strSql += " WHERE employeeid='" + StringConvert.ToSqlString(dv[i]["employeeid"].ToString()) + "'";

                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }

                // Switching the filter re-reads the same view. Added shows the rows created since
                // the last AcceptChanges, and dv.Count now counts only those.
                dv.RowStateFilter = DataViewRowState.Added;
                // With no added rows, no ids are requested from the database.
                if (dv.Count > 0)
                {
                    // One id is fetched per added row up front, even for rows that already carry
                    // an id; ids for those rows go unused.
                    string[] strNewIds = DBAccessFactory.GetDBAccess().GetNewIds("t_employee", dv.Count);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // employeeid is listed first explicitly because colList excludes it, and
                        // the VALUES list mirrors that order.
                        strSql = @"INSERT INTO t_employee (employeeid";

                        for (int j = 0; j < colList.Count; j++)
                        {
                            strSql += @",";
                            strSql += colList[j];
                        }
                        // Writing the new id into the row keeps the DataTable in step with the
                        // database, so the caller sees the generated key after the call.
                        if (dv[i]["employeeid"].ToString().Length == 0)
                            dv[i]["employeeid"] = strNewIds[i];
                        strSql = strSql + @") VALUES ('" + StringConvert.ToSqlString(dv[i]["employeeid"].ToString()) + "'";

                        for (int j = 0; j < colList.Count; j++)
                        {
                            strSql += @",";
                            // The same blank-to-null rule as the UPDATE pass, applied position by
                            // position to match the column list.
                            if (dv[i][colList[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += "null";
                            }
                            else
                            {
                                // Unlike the UPDATE pass, insert values are not trimmed, so " A "
                                // is stored with its spaces. Only the blank test trims.
                                strSql = strSql + @"'" + StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString()) + @"'";
                            }
                        }

                        strSql += ")";
                        // Each INSERT runs as it is built; a failing row throws into the catch,
                        // and the earlier statements go to EndTransaction(false).
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    }
                }

                // Deleted shows rows removed from the table but not yet accepted. A DataView
                // filtered this way exposes their original values, so the id of a removed row is
                // still readable.
                dv.RowStateFilter = DataViewRowState.Deleted;
                for (int i = 0; i < dv.Count; i++)
                {
                    // This sets the instance's EMPLOYEEID, so after the loop the object holds the
                    // last deleted id. Delete reports its own failure and returns false; throwing
                    // here sends control to the catch so the whole batch ends with false.
                    IDValue = dv[i]["employeeid"].ToString();
                    if (!Delete())
                        throw new Exception("删除记录失败");
                }

                // EndTransaction(true) is reached only after all three passes. AcceptChanges
                // afterwards clears the row states, so the same changes are not sent again on a
                // later call.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                dv.Table.AcceptChanges();
                bRowsUpOK = true;
            }
            catch (Exception ex)
            {
                // AcceptChanges is not reached on this path, so the table keeps its added,
                // modified and deleted row states after the transaction ends with false.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败", ex.Message);
            }
            // Runs on both paths and leaves the view on CurrentRows, whatever filter it had on
            // entry.
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            return bRowsUpOK;
        }


        /// <summary>
        /// Builds the column list and the value list side by side and runs one INSERT from the
        /// instance's properties. A new key from NewID is always taken first, replacing any id
        /// already set.
        /// </summary>
        public virtual bool Insert()
        {
            // Stays false unless ExecNonQuery returns without throwing.
            bool bInsOK = false;

            // This line is outside the try block, so an exception while fetching the id propagates
            // to the caller instead of raising FireBusinessError.
            EMPLOYEEID = NewID;

            // strSql1 collects the column names and strSql2 the matching values, and they are
            // joined at the end.
            string strSql1 = @"INSERT INTO t_employee(";
            string strSql2 = ") VALUES (";

            // employeeid leads both lists, so each following column adds a comma to strSql1 and
            // strSql2 in step. Each block must append to both strings, or the column and value
            // counts stop matching.
            if (EMPLOYEEID != null)
            {
                strSql1 = strSql1 + "employeeid";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
            }

            // Null properties are left out of the statement entirely, so those columns get
            // whatever the table supplies for omitted columns. An empty string is inserted as ''.
            if (EMPLOYEENO != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "employeeno";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(EMPLOYEENO) + "'";
            }

            if (EMPLOYEENAME != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "employeename";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(EMPLOYEENAME) + "'";
            }

            if (ICCARDNO != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "iccardno";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(ICCARDNO) + "'";
            }

            if (SEX != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "sex";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(SEX) + "'";
            }

            if (IDCARDNO != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "idcardno";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(IDCARDNO) + "'";
            }

            if (HASSALARY != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "hassalary";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(HASSALARY) + "'";
            }

            if (BIRTHDAY != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "birthday";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(BIRTHDAY) + "'";
            }

            if (PEOPLE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "people";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(PEOPLE) + "'";
            }

            if (MARRIAGE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "marriage";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(MARRIAGE) + "'";
            }

            if (POLITICS != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "politics";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(POLITICS) + "'";
            }

            if (BIRTHPLACE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "birthplace";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(BIRTHPLACE) + "'";
            }

            if (LASTSCHOOL != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "lastschool";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(LASTSCHOOL) + "'";
            }

            if (MAJOR != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "major";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(MAJOR) + "'";
            }

            if (DEGREE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "degree";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(DEGREE) + "'";
            }

            if (PICTUREID != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "pictureid";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(PICTUREID) + "'";
            }

            if (DEPTID != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "deptid";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(DEPTID) + "'";
            }

            if (POSITIONNAME != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "positionname";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(POSITIONNAME) + "'";
            }

            // As in Update, the pay, factor, service-length and oid fields are skipped when blank
            // after trimming, and inserted trimmed: " 8.5 " becomes '8.5'.
            if (POSITIONPAY != null && POSITIONPAY.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "positionpay";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(POSITIONPAY.Trim()) + "'";
            }

            if (POSITIONPAYFACTOR != null && POSITIONPAYFACTOR.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "positionpayfactor";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(POSITIONPAYFACTOR.Trim()) + "'";
            }

            if (TITLE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "title";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(TITLE) + "'";
            }

            if (POSITIONTYPE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "positiontype";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(POSITIONTYPE) + "'";
            }

            if (EMPLOYEETYPE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "employeetype";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(EMPLOYEETYPE) + "'";
            }

            if (STARTDATE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "startdate";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(STARTDATE) + "'";
            }

            if (SERVICELENGTH != null && SERVICELENGTH.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "servicelength";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(SERVICELENGTH.Trim()) + "'";
            }

            if (BASESALARY != null && BASESALARY.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "basesalary";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(BASESALARY.Trim()) + "'";
            }

            if (BASESALARYFACTOR != null && BASESALARYFACTOR.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "basesalaryfactor";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(BASESALARYFACTOR.Trim()) + "'";
            }

            if (MOBILE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "mobile";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(MOBILE) + "'";
            }

            if (TELEPHONE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "telephone";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(TELEPHONE) + "'";
            }

            if (EMAIL != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "email";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(EMAIL) + "'";
            }

            if (CONTACTADDRESS != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "contactaddress";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(CONTACTADDRESS) + "'";
            }

            if (ADDRESS != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "address";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(ADDRESS) + "'";
            }

            if (OTHERCONTACT != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "othercontact";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(OTHERCONTACT) + "'";
            }

            if (DESCRIPTION != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "description";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
            }

            if (OUTDATE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "outdate";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(OUTDATE) + "'";
            }

            if (LEAVETYPE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "leavetype";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(LEAVETYPE) + "'";
            }

            if (LEAVECAUSE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "leavecause";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(LEAVECAUSE) + "'";
            }

            if (STATUS != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "status";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(STATUS) + "'";
            }

            if (OID != null && OID.Trim().Length > 0)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "oid";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(OID.Trim()) + "'";
            }

            if (BLOODTYPE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "bloodtype";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(BLOODTYPE) + "'";
            }

            if (COMPUTERLEVEL != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "computerlevel";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
            }

            if (FOREIGNLANGUAGE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "foreignlanguage";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(FOREIGNLANGUAGE) + "'";
            }

            if (LANGUAGELEVEL != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "languagelevel";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
            }

            if (URGENTCONTACT != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "urgentcontact";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(URGENTCONTACT) + "'";
            }

            if (URGENTPERSON != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "urgentperson";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(URGENTPERSON) + "'";
            }

            if (SOURCEWORKER != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "sourceworker";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(SOURCEWORKER) + "'";
            }

            if (PASSEDDATE != null)
            {
                strSql1 += @",";
                strSql2 += @",";
                strSql1 = strSql1 + "passeddate";
                strSql2 = strSql2 + "'" + StringConvert.ToSqlString(PASSEDDATE) + "'";
            }

            // Example with only the id E1 and the name N1 set, for plain values: INSERT INTO
            // t_employee(employeeid,employeename) VALUES ('E1','N1').
            string strSql = strSql1 + strSql2 + ")";

            try
            {
                // On failure EMPLOYEEID still holds the id just taken from NewID, although no row
                // was written.
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                bInsOK = true;
            }
            catch (Exception ex)
            {
                ProcessException("插入记录失败", ex.Message);
            }
            return bInsOK;
        }

        /// <summary>
        /// Inserts every row the view currently shows as new records in one transaction, whatever
        /// their row state.
        /// </summary>
        public virtual bool InsertRows(DataView dv)
        {
            bool bAddOK = false;
            // A null or empty view returns false without raising FireBusinessError and without
            // opening a transaction.
            if (dv == null || dv.Count == 0)
            {
                return false;
            }
            try
            {
                ArrayList colList = new ArrayList();
                // Ids are fetched before the transaction starts, one per visible row. A row keeps
                // its own id when it already has one.
                string[] strNewIds = DBAccessFactory.GetDBAccess().GetNewIds("t_employee", dv.Count);

                // Unlike UpdateRows, employeeid stays in colList when the table has it, so the key
                // is written in list order together with the other columns.
                for (int i = 0; i < EmployeeEnColumn.Columns.Length; i++)
                {
                    if (dv.Table.Columns[EmployeeEnColumn.Columns[i]] != null)
                    {
                        colList.Add(EmployeeEnColumn.Columns[i]);
                    }
                }
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSql;
                // One INSERT is built and executed per row, all inside the same transaction.
                for (int i = 0; i < dv.Count; i++)
                {
                    strSql = @"INSERT INTO t_employee (";

                    for (int j = 0; j < colList.Count; j++)
                    {
                        // Commas go between entries only, in both the column list and the value
                        // list.
                        if (j > 0)
                        {
                            strSql += @",";
                        }
                        strSql += colList[j];
                    }
                    strSql += ") VALUES (";
                    //自动获得新编码：
                    if (dv[i]["employeeid"] == null || dv[i]["employeeid"].ToString().Length == 0)
                        dv[i]["employeeid"] = strNewIds[i];
                    // Values follow colList order, matching the column list built above.
                    for (int j = 0; j < colList.Count; j++)
                    {
                        if (j > 0)
                        {
                            strSql += @",";
                        }
                        // Blank or whitespace-only cells become SQL null. Other values are quoted
                        // untrimmed, so " A " keeps its spaces.
                        if (dv[i][colList[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSql += "null";
                        }
                        else
                        {
                            strSql = strSql + @"'" + StringConvert.ToSqlString(dv[i][colList[j].ToString()].ToString()) + "'";
                        }
                    }

                    strSql += ")";
                    // A failing row throws into the catch, where EndTransaction(false) is called
                    // for the whole batch.
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                // AcceptChanges after EndTransaction(true) marks the rows Unchanged, so a
                // following UpdateRows on the same table would not insert them again.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                dv.Table.AcceptChanges();
                bAddOK = true;

            }
            catch (Exception ex)
            {
                // Because AcceptChanges is skipped on this path, any ids already written into rows
                // stay in the table, and the rows keep their pending states.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败", ex.Message);
            }
            return bAddOK;
        }
        #endregion
	}
}
