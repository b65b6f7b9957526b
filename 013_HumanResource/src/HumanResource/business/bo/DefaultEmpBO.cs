/*
 * Holds one row of the t_emp table in string fields and moves it to and from the database by
 * building SQL text. It also offers set-based queries, counts and deletes over WHERE fragments
 * supplied by the caller. Retrieve fills the fields from the row whose FItemID matches FITEMID.
 * Update writes them back or, when FITEMID is blank, falls through to Insert, which takes a key
 * from NewID. UpdateRows and InsertRows replay a DataView's rows inside one transaction on
 * EastRiverDBAccess and accept the changes on success. Database errors are caught, raised through
 * FireBusinessError, logged by the handler the constructor attaches, and turned into a false, null
 * or -1 result instead of an exception.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.business.bi;
using rennenex.business;
using rennenex.db;
using humanresource.business.bi;
using rennenex.business.common;

namespace humanresource.business.bo
{
    /// <summary>
    /// <p>Title: DefaultEmpBO</p>
    /// <p>Description: ҵEmp</p>
    /// </summary>
    public class DefaultEmpBO : DefaultEmpBI
    {
        /// <summary>
        /// Key of the current row. FITEMID and IDValue both read and write this field. Retrieve,
        /// Update and Delete place it unquoted after "FItemID=", and Insert overwrites it with a
        /// fresh key.
        /// </summary>
        private string fitemid;

        /// <summary>
        /// 性别
        /// </summary>
        private string fgender;

        /// <summary>
        /// 出生日期
        /// </summary>
        private string fbirthday;

        /// <summary>
        /// Text column. Update and Insert quote it and include it whenever it is not null, so an
        /// empty string is still written. When it is null, Update leaves the stored value unchanged
        /// and Insert omits the column.
        /// </summary>
        private string femail;

        private string faddress;

        private string fphone;

        private string fid;

        /// <summary>
        /// 职务ID
        /// </summary>
        private string fduty;

        /// <summary>
        /// 学历
        /// </summary>
        private string fdegree;

        /// <summary>
        /// 入职日期
        /// </summary>
        private string fhiredate;

        /// <summary>
        /// Like the birthday and hire date fields, this is written quoted but skipped when it is
        /// null or whitespace, so Update cannot blank out a stored leave date.
        /// </summary>
        private string fleavedate;

        /// <summary>
        /// Written into SQL without quotes, so it must hold text the database accepts as a bare
        /// literal for this column, such as a number. A null or whitespace value leaves the column
        /// out of Update and Insert.
        /// </summary>
        private string fempgroupid;

        private string fitemdepid;

        private string fbankid;

        private string fbankaccount;

        private string fnote;

        private string fbrno;

        private string fname;

        private string fparentid;

        private string fdeleted;

        private string fdepartmentid;

        private string fempgroup;

        private string fnumber;

        private string fshortnumber;

        private string fiscreditmgr;

        private string fcreditperiod;

        private string fcreditlevel;

        private string fprofessionalgroup;

        private string foperationgroup;

        /// <summary>
        /// Update and Insert also write this unquoted, unlike the three date fields, so it has to
        /// be a literal that stands on its own in SQL.
        /// </summary>
        private string fmodifytime;

        private string fjobtypeid;

        private string fallotpercent;

        private string fcreditdays;

        private string fcreditamount;

        private string fotheraracctid;

        private string fotherapacctid;

        private string fprearacctid;

        private string fpreapacctid;

        private string fmobilephone;

        /// <summary>
        /// (this event is fired when there is some business error)
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// One-shot key override for NewID. When it is set, the next read of NewID returns it and
        /// resets it to null.
        /// </summary>
        private string newid = null;
        /// <summary>
        /// Subscribing the logging handler here gives FireBusinessError a subscriber from
        /// construction on. ProcessException relies on that, because it invokes the event without a
        /// null check.
        /// </summary>
        public DefaultEmpBO()
        {
            // register OnFireBusinessError as FireBusinessError's event handler
            FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);
        }

        /// <summary>
        /// Process exception.
        /// </summary>
        /// <param name="strOperateInfo">fail info</param>
        /// <param name="strErrMsg">error message</param>
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // BusinessErrorEventArgs receives the error message first and the operation text
            // second, which is the reverse of this method's parameter order. Each catch block in
            // this class passes a fixed operation label and the exception's Message.
            FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

        /// <summary>
        /// Fire error event
        /// </summary>
        /// <param name="sender">business layer object</param>
        /// <param name="e">event arguments</param>
        protected void OnFireBusinessError(Object sender, BusinessErrorEventArgs e)
        {
            // Only ErrMsg reaches the log; this handler does not write the operation label carried
            // in the event args. Any other subscribers attached to FireBusinessError are invoked
            // as well, in the order they were added.
            Log.AddLog(e.ErrMsg);
        }

        /// <summary>
        /// Key property backed by fitemid. Update chooses between UPDATE and INSERT depending on
        /// whether this is null or whitespace.
        /// </summary>
        public string FITEMID
        {
            get
            {
                return fitemid;
            }
            set
            {
                fitemid = value;
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string FGENDER
        {
            // Update and Insert append this value without quotes and skip it when it is null or
            // whitespace, so it must be a bare SQL literal such as a number.
            get
            {
                return fgender;
            }
            set
            {
                fgender = value;
            }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string FBIRTHDAY
        {
            // Written as a quoted string. Unlike most quoted fields, it is also skipped when it is
            // whitespace, so a blank birthday never overwrites a stored one.
            get
            {
                return fbirthday;
            }
            set
            {
                fbirthday = value;
            }
        }

        public string FEMAIL
        {
            get
            {
                return femail;
            }
            set
            {
                femail = value;
            }
        }

        public string FADDRESS
        {
            get
            {
                return faddress;
            }
            set
            {
                faddress = value;
            }
        }

        public string FPHONE
        {
            get
            {
                return fphone;
            }
            set
            {
                fphone = value;
            }
        }

        /// <summary>
        /// Quoted text column, included whenever it is not null. It is separate from the row key,
        /// which is FITEMID.
        /// </summary>
        public string FID
        {
            get
            {
                return fid;
            }
            set
            {
                fid = value;
            }
        }

        /// <summary>
        /// 职务ID
        /// </summary>
        public string FDUTY
        {
            get
            {
                return fduty;
            }
            set
            {
                fduty = value;
            }
        }

        /// <summary>
        /// 学历
        /// </summary>
        public string FDEGREE
        {
            // Appended unquoted by Update and Insert, so it must hold text that is valid as a bare
            // SQL literal. It is skipped when blank.
            get
            {
                return fdegree;
            }
            set
            {
                fdegree = value;
            }
        }

        /// <summary>
        /// 入职日期
        /// </summary>
        public string FHIREDATE
        {
            get
            {
                return fhiredate;
            }
            set
            {
                fhiredate = value;
            }
        }

        public string FLEAVEDATE
        {
            get
            {
                return fleavedate;
            }
            set
            {
                fleavedate = value;
            }
        }

        public string FEMPGROUPID
        {
            get
            {
                return fempgroupid;
            }
            set
            {
                fempgroupid = value;
            }
        }

        public string FITEMDEPID
        {
            get
            {
                return fitemdepid;
            }
            set
            {
                fitemdepid = value;
            }
        }

        public string FBANKID
        {
            get
            {
                return fbankid;
            }
            set
            {
                fbankid = value;
            }
        }

        public string FBANKACCOUNT
        {
            get
            {
                return fbankaccount;
            }
            set
            {
                fbankaccount = value;
            }
        }

        public string FNOTE
        {
            get
            {
                return fnote;
            }
            set
            {
                fnote = value;
            }
        }

        public string FBRNO
        {
            get
            {
                return fbrno;
            }
            set
            {
                fbrno = value;
            }
        }

        public string FNAME
        {
            get
            {
                return fname;
            }
            set
            {
                fname = value;
            }
        }

        public string FPARENTID
        {
            get
            {
                return fparentid;
            }
            set
            {
                fparentid = value;
            }
        }

        /// <summary>
        /// Appended unquoted and skipped when blank. Delete and DeleteByCondition remove rows with
        /// DELETE statements and do not touch this column.
        /// </summary>
        public string FDELETED
        {
            get
            {
                return fdeleted;
            }
            set
            {
                fdeleted = value;
            }
        }

        public string FDEPARTMENTID
        {
            get
            {
                return fdepartmentid;
            }
            set
            {
                fdepartmentid = value;
            }
        }

        public string FEMPGROUP
        {
            get
            {
                return fempgroup;
            }
            set
            {
                fempgroup = value;
            }
        }

        /// <summary>
        /// Quoted text column, written by Update and Insert whenever it is not null, including when
        /// it is empty.
        /// </summary>
        public string FNUMBER
        {
            get
            {
                return fnumber;
            }
            set
            {
                fnumber = value;
            }
        }

        public string FSHORTNUMBER
        {
            get
            {
                return fshortnumber;
            }
            set
            {
                fshortnumber = value;
            }
        }

        public string FISCREDITMGR
        {
            get
            {
                return fiscreditmgr;
            }
            set
            {
                fiscreditmgr = value;
            }
        }

        public string FCREDITPERIOD
        {
            get
            {
                return fcreditperiod;
            }
            set
            {
                fcreditperiod = value;
            }
        }

        public string FCREDITLEVEL
        {
            get
            {
                return fcreditlevel;
            }
            set
            {
                fcreditlevel = value;
            }
        }

        public string FPROFESSIONALGROUP
        {
            get
            {
                return fprofessionalgroup;
            }
            set
            {
                fprofessionalgroup = value;
            }
        }

        public string FOPERATIONGROUP
        {
            get
            {
                return foperationgroup;
            }
            set
            {
                foperationgroup = value;
            }
        }

        public string FMODIFYTIME
        {
            get
            {
                return fmodifytime;
            }
            set
            {
                fmodifytime = value;
            }
        }

        public string FJOBTYPEID
        {
            get
            {
                return fjobtypeid;
            }
            set
            {
                fjobtypeid = value;
            }
        }

        public string FALLOTPERCENT
        {
            get
            {
                return fallotpercent;
            }
            set
            {
                fallotpercent = value;
            }
        }

        public string FCREDITDAYS
        {
            get
            {
                return fcreditdays;
            }
            set
            {
                fcreditdays = value;
            }
        }

        public string FCREDITAMOUNT
        {
            get
            {
                return fcreditamount;
            }
            set
            {
                fcreditamount = value;
            }
        }

        public string FOTHERARACCTID
        {
            get
            {
                return fotheraracctid;
            }
            set
            {
                fotheraracctid = value;
            }
        }

        public string FOTHERAPACCTID
        {
            get
            {
                return fotherapacctid;
            }
            set
            {
                fotherapacctid = value;
            }
        }

        public string FPREARACCTID
        {
            get
            {
                return fprearacctid;
            }
            set
            {
                fprearacctid = value;
            }
        }

        public string FPREAPACCTID
        {
            get
            {
                return fpreapacctid;
            }
            set
            {
                fpreapacctid = value;
            }
        }

        /// <summary>
        /// Last column in each SELECT here and index 38 in Retrieve. It is quoted and skipped only
        /// when null, like the other text fields.
        /// </summary>
        public string FMOBILEPHONE
        {
            get
            {
                return fmobilephone;
            }
            set
            {
                fmobilephone = value;
            }
        }

        /// <summary>
        /// Defaults to true, so QueryByCondition sets column captions unless a caller turns this
        /// off first.
        /// </summary>
        private bool bChinese = true;

        public bool IsShowChineseColumnName
        {
            get
            {
                return bChinese;
            }
            set
            {
                bChinese = value;
            }
        }

        /// <summary>
        /// Second name for the key: it reads and writes the same fitemid field as FITEMID, so
        /// assigning either one retargets Retrieve, Update and Delete. UpdateRows sets the key
        /// through this property before each Delete call.
        /// </summary>
        public string IDValue
        {
            get
            {
                return fitemid;
            }
            set
            {
                fitemid = value;
            }
        }

        /// <summary>
        /// Each read either consumes a preset value or asks EastRiverDBAccess for a fresh key for
        /// t_emp. Because reading has this side effect, Insert reads it once per call and the batch
        /// methods read it once per keyless row.
        /// </summary>
        public virtual string NewID
        {
            get
            {
                // With nothing preset, every read calls GetNewId("t_emp"). Whether two reads
                // return different keys depends on that accessor.
                if (null == newid)
                {
                    return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("t_emp");
                }
                // Example: after NewID = "42", the first read returns "42" and clears newid, and
                // the second read falls back to GetNewId. A preset key therefore serves one insert
                // only.
                string id = newid;
                newid = null;
                return id;
            }

            // Assigning null cancels a pending preset, so the next read goes to the database
            // again.
            set
            {
                newid = value;
            }
        }

        /// <summary>
        /// 根据条件检索树形结构的DataView
        /// </summary>
        /// <param name="strWhere">检索条件</param>
        /// <returns>查询的数据集</returns>
        public virtual DataView QueryByCondition(string strWhere)
        {
            // Stays null when the query itself throws, so callers see null on that failure. If the
            // query succeeds but a caption step throws, the already-filled view is still returned.
            DataView dv=null;
            try
            {
                // The SELECT names thirty-nine columns in the same order as Retrieve's SELECT.
                string sql = "SELECT FItemID,FGender,FBirthday,FEmail,FAddress,FPhone,FID,FDuty,FDegree,FHireDate,FLeaveDate,FEmpGroupID,FItemDepID,FBankID,FBankAccount,FNote,FBrNO,FName,FParentID,FDeleted,FDepartmentID,FEmpGroup,FNumber,FShortNumber,FIsCreditMgr,FCreditPeriod,FCreditLevel,FProfessionalGroup,FOperationGroup,FModifyTime,FJobTypeID,FAllotPercent,FCreditDays,FCreditAmount,FOtherARAcctID,FOtherAPAcctID,FPreARAcctID,FPreAPAcctID,FMobilePhone FROM t_emp";
                // strWhere is appended verbatim after " WHERE ", so it must be a complete
                // condition such as "FDeleted=0". A null or empty strWhere returns every row of
                // t_emp.
                if(strWhere!=null && strWhere.Length>0)
                {
                    sql=sql+" WHERE "+strWhere;
                }
                dv = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(sql,"t_emp");

                // DataColumnCollection's string indexer returns null for a missing column. If the
                // result ever lacks one of these names, the caption line throws and the error is
                // reported. The view then comes back with only the earlier captions set.
                if(this.IsShowChineseColumnName)
                {
                    // Each caption is set to the column's own database name, so headers bound to
                    // Caption show that name.
                    dv.Table.Columns["FItemID"].Caption="FItemID";
                    dv.Table.Columns["FGender"].Caption="FGender";
                    dv.Table.Columns["FBirthday"].Caption="FBirthday";
                    dv.Table.Columns["FEmail"].Caption="FEmail";
                    dv.Table.Columns["FAddress"].Caption="FAddress";
                    dv.Table.Columns["FPhone"].Caption="FPhone";
                    dv.Table.Columns["FID"].Caption="FID";
                    dv.Table.Columns["FDuty"].Caption="FDuty";
                    dv.Table.Columns["FDegree"].Caption="FDegree";
                    dv.Table.Columns["FHireDate"].Caption="FHireDate";
                    dv.Table.Columns["FLeaveDate"].Caption="FLeaveDate";
                    dv.Table.Columns["FEmpGroupID"].Caption="FEmpGroupID";
                    dv.Table.Columns["FItemDepID"].Caption="FItemDepID";
                    dv.Table.Columns["FBankID"].Caption="FBankID";
                    dv.Table.Columns["FBankAccount"].Caption="FBankAccount";
                    dv.Table.Columns["FNote"].Caption="FNote";
                    dv.Table.Columns["FBrNO"].Caption="FBrNO";
                    dv.Table.Columns["FName"].Caption="FName";
                    dv.Table.Columns["FParentID"].Caption="FParentID";
                    dv.Table.Columns["FDeleted"].Caption="FDeleted";
                    dv.Table.Columns["FDepartmentID"].Caption="FDepartmentID";
                    dv.Table.Columns["FEmpGroup"].Caption="FEmpGroup";
                    dv.Table.Columns["FNumber"].Caption="FNumber";
                    dv.Table.Columns["FShortNumber"].Caption="FShortNumber";
                    dv.Table.Columns["FIsCreditMgr"].Caption="FIsCreditMgr";
                    dv.Table.Columns["FCreditPeriod"].Caption="FCreditPeriod";
                    dv.Table.Columns["FCreditLevel"].Caption="FCreditLevel";
                    dv.Table.Columns["FProfessionalGroup"].Caption="FProfessionalGroup";
                    dv.Table.Columns["FOperationGroup"].Caption="FOperationGroup";
                    dv.Table.Columns["FModifyTime"].Caption="FModifyTime";
                    dv.Table.Columns["FJobTypeID"].Caption="FJobTypeID";
                    dv.Table.Columns["FAllotPercent"].Caption="FAllotPercent";
                    dv.Table.Columns["FCreditDays"].Caption="FCreditDays";
                    dv.Table.Columns["FCreditAmount"].Caption="FCreditAmount";
                    dv.Table.Columns["FOtherARAcctID"].Caption="FOtherARAcctID";
                    dv.Table.Columns["FOtherAPAcctID"].Caption="FOtherAPAcctID";
                    dv.Table.Columns["FPreARAcctID"].Caption="FPreARAcctID";
                    dv.Table.Columns["FPreAPAcctID"].Caption="FPreAPAcctID";
                    dv.Table.Columns["FMobilePhone"].Caption="FMobilePhone";
                }
            }
            catch(Exception err)
            {
                ProcessException("检索数据集失败",err.Message);
            }
            return dv;
        }

        /// <summary>
        /// 检索单条记录
        /// </summary>
        /// <returns>是否检索成功</returns>
        public virtual bool Retrieve()
        {
            // Stays false when no record comes back or the query throws. When no record is found,
            // the fields keep their previous values.
            bool returnValue=false;
            try
            {
                // FITEMID is concatenated without quotes, so it must already hold the key, for
                // example from the caller or a previous Insert.
                string sql="SELECT FItemID,FGender,FBirthday,FEmail,FAddress,FPhone,FID,FDuty,FDegree,FHireDate,FLeaveDate,FEmpGroupID,FItemDepID,FBankID,FBankAccount,FNote,FBrNO,FName,FParentID,FDeleted,FDepartmentID,FEmpGroup,FNumber,FShortNumber,FIsCreditMgr,FCreditPeriod,FCreditLevel,FProfessionalGroup,FOperationGroup,FModifyTime,FJobTypeID,FAllotPercent,FCreditDays,FCreditAmount,FOtherARAcctID,FOtherAPAcctID,FPreARAcctID,FPreAPAcctID,FMobilePhone FROM t_emp WHERE FItemID="+FITEMID;
                // Each obj index below follows the column order of this SELECT list, from 0 for
                // FItemID to 38 for FMobilePhone. Adding or reordering a column means changing
                // both places.
                object[] obj = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);

                if(obj!=null)
                {
                    FITEMID=obj[0].ToString();
                    FGENDER=obj[1].ToString();
                    FBIRTHDAY=obj[2].ToString();
                    FEMAIL=obj[3].ToString();
                    FADDRESS=obj[4].ToString();
                    FPHONE=obj[5].ToString();
                    FID=obj[6].ToString();
                    FDUTY=obj[7].ToString();
                    FDEGREE=obj[8].ToString();
                    FHIREDATE=obj[9].ToString();
                    FLEAVEDATE=obj[10].ToString();
                    FEMPGROUPID=obj[11].ToString();
                    FITEMDEPID=obj[12].ToString();
                    FBANKID=obj[13].ToString();
                    FBANKACCOUNT=obj[14].ToString();
                    FNOTE=obj[15].ToString();
                    FBRNO=obj[16].ToString();
                    FNAME=obj[17].ToString();
                    FPARENTID=obj[18].ToString();
                    FDELETED=obj[19].ToString();
                    FDEPARTMENTID=obj[20].ToString();
                    FEMPGROUP=obj[21].ToString();
                    FNUMBER=obj[22].ToString();
                    FSHORTNUMBER=obj[23].ToString();
                    FISCREDITMGR=obj[24].ToString();
                    FCREDITPERIOD=obj[25].ToString();
                    FCREDITLEVEL=obj[26].ToString();
                    FPROFESSIONALGROUP=obj[27].ToString();
                    FOPERATIONGROUP=obj[28].ToString();
                    FMODIFYTIME=obj[29].ToString();
                    FJOBTYPEID=obj[30].ToString();
                    FALLOTPERCENT=obj[31].ToString();
                    FCREDITDAYS=obj[32].ToString();
                    FCREDITAMOUNT=obj[33].ToString();
                    FOTHERARACCTID=obj[34].ToString();
                    FOTHERAPACCTID=obj[35].ToString();
                    FPREARACCTID=obj[36].ToString();
                    FPREAPACCTID=obj[37].ToString();
                    FMOBILEPHONE=obj[38].ToString();
                    // Set only after all thirty-nine assignments finish. If an exception occurs
                    // partway, the fields assigned before it are already overwritten and the
                    // method returns false.
                    returnValue=true;
                }
            }
            catch(Exception err)
            {
                ProcessException("检索单条记录失败",err.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 根据条件查询能够检索到的记录数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>查询到的记录数，如果小于0说明检索失败</returns>
        public virtual int GetCountByCondition(string strWhere)
        {
            try
            {
                // Follows the same WHERE rules as QueryByCondition: the fragment is appended
                // verbatim, and a null or empty fragment counts the whole table.
                string sql="SELECT COUNT(*) FROM t_emp";
                if(strWhere!=null && strWhere.Length>0)
                    sql=sql+" WHERE " + strWhere;
                // Unlike the other methods, this query runs on the accessor returned by
                // DBAccessFactory.GetDBAccess(null) rather than on EastRiverDBAccess.
                object[] obj=DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
                if(obj!=null)
                {
                    // The count is read through ToString and Convert.ToInt32. A value outside
                    // Int32 range throws, is reported like any other failure, and ends at -1.
                    return Convert.ToInt32(obj[0].ToString());
                }
            }
            catch(Exception err)
            {
                ProcessException("根据条件查询记录数失败",err.Message);
            }
            // -1 covers both a thrown error and a null result, so any negative return means the
            // count is unknown, not zero.
            return -1;
        }

        /// <summary>
        /// 删除当前记录 
        /// </summary>
        /// <returns>是否删除成功</returns>
        public virtual bool Delete()
        {
            bool returnValue=false;
            // Only null or empty keys are refused, and that happens without touching the database.
            // The length check does not trim, so a key made of spaces still reaches the DELETE.
            if(FITEMID!=null && FITEMID.Length>0)
            {
                try
                {
                    string sql="DELETE FROM t_emp WHERE FItemID="+FITEMID;
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    // Set as soon as the statement runs without throwing. A key that matches no
                    // row still returns true.
                    returnValue=true;
                }
                catch(Exception err)
                {
                    // Errors are reported here and swallowed, so callers such as UpdateRows learn
                    // of a failure only from the false result.
                    ProcessException("删除记录失败",err.Message);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="strWhere">删除条件</param>
        /// <returns>是否删除成功</returns>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool returnValue=false;
            try
            {
                // With a null or empty strWhere the statement has no WHERE clause and removes
                // every row of t_emp.
                string sql="DELETE FROM t_emp";
                if(strWhere!=null && strWhere.Length>0)
                    sql=sql+" WHERE "+strWhere;
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                // True means the statement ran; the number of rows removed is not checked.
                returnValue=true;
            }
            catch(Exception err)
            {
                ProcessException("根据条件删除记录失败",err.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 更新表中当前记录
        /// </summary>
        /// <returns>是否更新成功</returns>
        public virtual bool Update()
        {
            bool returnValue=false;
            // A key that is null or only whitespace sends the call to Insert, which allocates a
            // key through NewID. Any other key produces an UPDATE of that row.
            if(FITEMID!=null && FITEMID.Trim().Length>0)
            {
                string sql="UPDATE t_emp SET ";
                // FItemID is always the first assignment in the SET list, since this check repeats
                // the outer one, so each later column can prepend a comma unconditionally.
                // Example: with FITEMID "5", FGENDER "1" and all other fields null, the statement
                // is UPDATE t_emp SET FItemID=5,FGender=1 WHERE FItemID=5.
                if(FITEMID!=null && FITEMID.Trim().Length>0)
                {
                    sql=sql+"FItemID="+FITEMID;
                }
                // Two rules run through the list below. Columns written unquoted are skipped when
                // null or whitespace. Columns quoted through ToSqlString are skipped only when
                // null, except the three date columns, which also skip whitespace.
                if(FGENDER!=null && FGENDER.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FGender="+FGENDER;
                }
                if(FBIRTHDAY!=null && FBIRTHDAY.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FBirthday='"+rennenex.util.StringConvert.ToSqlString(FBIRTHDAY)+"'";
                }
                // After a successful Retrieve these text properties hold strings, not null. An
                // Update that follows therefore rewrites each of them with its current value.
                if(FEMAIL!=null)
                {
                    sql+=",";
                    sql=sql+ "FEmail='"+rennenex.util.StringConvert.ToSqlString(FEMAIL)+"'";
                }
                if(FADDRESS!=null)
                {
                    sql+=",";
                    sql=sql+ "FAddress='"+rennenex.util.StringConvert.ToSqlString(FADDRESS)+"'";
                }
                if(FPHONE!=null)
                {
                    sql+=",";
                    sql=sql+ "FPhone='"+rennenex.util.StringConvert.ToSqlString(FPHONE)+"'";
                }
                if(FID!=null)
                {
                    sql+=",";
                    sql=sql+ "FID='"+rennenex.util.StringConvert.ToSqlString(FID)+"'";
                }
                if(FDUTY!=null && FDUTY.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FDuty="+FDUTY;
                }
                if(FDEGREE!=null && FDEGREE.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FDegree="+FDEGREE;
                }
                if(FHIREDATE!=null && FHIREDATE.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FHireDate='"+rennenex.util.StringConvert.ToSqlString(FHIREDATE)+"'";
                }
                if(FLEAVEDATE!=null && FLEAVEDATE.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FLeaveDate='"+rennenex.util.StringConvert.ToSqlString(FLEAVEDATE)+"'";
                }
                if(FEMPGROUPID!=null && FEMPGROUPID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FEmpGroupID="+FEMPGROUPID;
                }
                if(FITEMDEPID!=null && FITEMDEPID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FItemDepID="+FITEMDEPID;
                }
                if(FBANKID!=null && FBANKID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FBankID="+FBANKID;
                }
                if(FBANKACCOUNT!=null)
                {
                    sql+=",";
                    sql=sql+ "FBankAccount='"+rennenex.util.StringConvert.ToSqlString(FBANKACCOUNT)+"'";
                }
                if(FNOTE!=null)
                {
                    sql+=",";
                    sql=sql+ "FNote='"+rennenex.util.StringConvert.ToSqlString(FNOTE)+"'";
                }
                if(FBRNO!=null)
                {
                    sql+=",";
                    sql=sql+ "FBrNO='"+rennenex.util.StringConvert.ToSqlString(FBRNO)+"'";
                }
                if(FNAME!=null)
                {
                    sql+=",";
                    sql=sql+ "FName='"+rennenex.util.StringConvert.ToSqlString(FNAME)+"'";
                }
                if(FPARENTID!=null && FPARENTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FParentID="+FPARENTID;
                }
                if(FDELETED!=null && FDELETED.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FDeleted="+FDELETED;
                }
                if(FDEPARTMENTID!=null && FDEPARTMENTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FDepartmentID="+FDEPARTMENTID;
                }
                if(FEMPGROUP!=null && FEMPGROUP.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FEmpGroup="+FEMPGROUP;
                }
                if(FNUMBER!=null)
                {
                    sql+=",";
                    sql=sql+ "FNumber='"+rennenex.util.StringConvert.ToSqlString(FNUMBER)+"'";
                }
                if(FSHORTNUMBER!=null)
                {
                    sql+=",";
                    sql=sql+ "FShortNumber='"+rennenex.util.StringConvert.ToSqlString(FSHORTNUMBER)+"'";
                }
                // The credit and account columns from here on are all unquoted and skipped when
                // blank, so Update never sets them to NULL. UpdateRows, which writes null for
                // blank values, can clear them.
                if(FISCREDITMGR!=null && FISCREDITMGR.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FIsCreditMgr="+FISCREDITMGR;
                }
                if(FCREDITPERIOD!=null && FCREDITPERIOD.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FCreditPeriod="+FCREDITPERIOD;
                }
                if(FCREDITLEVEL!=null && FCREDITLEVEL.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FCreditLevel="+FCREDITLEVEL;
                }
                if(FPROFESSIONALGROUP!=null && FPROFESSIONALGROUP.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FProfessionalGroup="+FPROFESSIONALGROUP;
                }
                if(FOPERATIONGROUP!=null && FOPERATIONGROUP.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FOperationGroup="+FOPERATIONGROUP;
                }
                if(FMODIFYTIME!=null && FMODIFYTIME.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FModifyTime="+FMODIFYTIME;
                }
                if(FJOBTYPEID!=null && FJOBTYPEID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FJobTypeID="+FJOBTYPEID;
                }
                if(FALLOTPERCENT!=null && FALLOTPERCENT.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FAllotPercent="+FALLOTPERCENT;
                }
                if(FCREDITDAYS!=null && FCREDITDAYS.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FCreditDays="+FCREDITDAYS;
                }
                if(FCREDITAMOUNT!=null && FCREDITAMOUNT.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FCreditAmount="+FCREDITAMOUNT;
                }
                if(FOTHERARACCTID!=null && FOTHERARACCTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FOtherARAcctID="+FOTHERARACCTID;
                }
                if(FOTHERAPACCTID!=null && FOTHERAPACCTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FOtherAPAcctID="+FOTHERAPACCTID;
                }
                if(FPREARACCTID!=null && FPREARACCTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FPreARAcctID="+FPREARACCTID;
                }
                if(FPREAPACCTID!=null && FPREAPACCTID.Trim().Length>0)
                {
                    sql+=",";
                    sql=sql+"FPreAPAcctID="+FPREAPACCTID;
                }
                if(FMOBILEPHONE!=null)
                {
                    sql+=",";
                    sql=sql+ "FMobilePhone='"+rennenex.util.StringConvert.ToSqlString(FMOBILEPHONE)+"'";
                }
                // The WHERE clause uses the same key that opens the SET list, so the FItemID
                // assignment writes the row's key back unchanged.
                sql = sql +" WHERE FItemID="+FITEMID;
                try
                {
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    returnValue=true;
                }
                catch(Exception err)
                {
                    // The failure is reported and swallowed, and Update returns false without
                    // rethrowing.
                    ProcessException("更新记录失败",err.Message);
                }
            }
            else
            {
                // Insert's result becomes Update's result. Afterwards FITEMID holds the key Insert
                // assigned.
                returnValue=Insert();
            }

            return returnValue;
        }

        /// <summary>
        /// 批量更新数据集中的记录
        /// </summary>
        /// <param name="dv">DataSet类对象</param>
        /// <returns>该DataSet对象中信息是否更新成功（要求DataSet中的DataTable与数据库中的表名时一致的）</returns>
        public virtual bool UpdateRows(System.Data.DataView dv)
        {
            bool returnValue=false;
            try
            {
                // EmpEnColumn.Columns supplies the candidate names, and only those present in the
                // view's table are written. FItemID is left out because it serves as the WHERE key
                // in the update pass and is added separately in the insert pass.
                ArrayList columns = new ArrayList();
                for(int i=0;i<EmpEnColumn.Columns.Length;i++)
                {
                    if(EmpEnColumn.Columns[i]!="FItemID" && dv.Table.Columns[EmpEnColumn.Columns[i]]!=null)
                    {
                        columns.Add(EmpEnColumn.Columns[i]);
                    }
                }

                // Everything from here to EndTransaction(true) runs inside one transaction. Any
                // exception, including the one raised when a Delete fails, lands in the catch
                // below, which calls EndTransaction(false).
                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();

                // The passes run in a fixed order: modified rows, then added rows, then deleted
                // rows. Each pass is selected by switching RowStateFilter on the same view.
                dv.RowStateFilter=System.Data.DataViewRowState.ModifiedCurrent;
                for(int rows=0;rows<dv.Count;rows++)
                {
                    // Modified rows without a key are skipped rather than inserted.
                    if(dv[rows]["FItemID"].ToString().Trim().Length>0)
                    {
                        string sql="UPDATE t_emp SET ";

                        // A comma goes before each column after the first, because this SET list
                        // has no fixed leading column.
                        for(int i=0;i<columns.Count;i++)
                        {
                            if(i>0)
                            {
                                sql+=",";
                            }
                            // Every listed column is written for a modified row, not just the
                            // changed ones. An empty or whitespace value becomes SQL null; any
                            // other value is trimmed, passed through ToSqlString and quoted.
                            if(dv[rows][columns[i].ToString()].ToString().Trim().Length==0)
                            {
                                sql=sql+columns[i]+"=null";
                            }
                            else
                            {
                                sql=sql+columns[i]+"='"+rennenex.util.StringConvert.ToSqlString(dv[rows][columns[i].ToString()].ToString().Trim())+"'";
                            }
                        }
                        // Here the key is compared as a quoted string, unlike the unquoted
                        // comparison in Retrieve, Update and Delete.
                        sql=sql+" WHERE FItemID='"+dv[rows]["FItemID"]+"'";

                        ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    }
                }

                // Each keyless added row gets a key from NewID, and that key is written back into
                // the row, so after success the table holds the key that was inserted.
                dv.RowStateFilter=System.Data.DataViewRowState.Added;
                for(int rows=0;rows<dv.Count;rows++)
                {
                    // The column list starts with FItemID and then holds the same columns as the
                    // update pass, in EmpEnColumn order; each of those gets a preceding comma.
                    string sql="INSERT INTO t_emp (FItemID";

                    for(int i=0;i<columns.Count;i++)
                    {
                        sql+=",";
                        sql=sql+columns[i];
                    }
                    // Unlike the value checks below, this key check does not trim, so a key of
                    // spaces is inserted as it stands.
                    if(dv[rows]["FItemID"].ToString().Length==0)
                        dv[rows]["FItemID"]=NewID;
                    sql=sql+") VALUES ('"+dv[rows]["FItemID"]+"'";
                    for(int i=0;i<columns.Count;i++)
                    {
                        sql+=",";
                        // Empty or whitespace values become null. Other values are quoted but,
                        // unlike in the update pass, are not trimmed before ToSqlString.
                        if(dv[rows][columns[i].ToString()].ToString().Trim().Length==0)
                        {
                            sql=sql+"null";
                        }
                        else
                        {
                            sql=sql+"'"+rennenex.util.StringConvert.ToSqlString(dv[rows][columns[i].ToString()].ToString())+"'";
                        }
                    }
                    sql=sql+")";

                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                }

                // Deleted rows are removed one at a time through Delete, which takes the key from
                // this object, so IDValue is set first. A DataRowView under the Deleted filter
                // exposes the row's original values, which is why the key can still be read.
                dv.RowStateFilter=System.Data.DataViewRowState.Deleted;
                for(int rows=0;rows<dv.Count;rows++)
                {
                    IDValue=dv[rows]["FItemID"].ToString();
                    // Delete swallows its own exception and returns false, so the failure is
                    // raised again here to reach the catch and stop the batch. When any rows were
                    // deleted, FITEMID afterwards holds the key of the last one.
                    if(!Delete()) throw new Exception("删除记录失败");
                }

                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
                // AcceptChanges runs only after EndTransaction(true). It clears the Added,
                // Modified and Deleted states so a second call does not resend the same rows. On
                // failure the states stay pending.
                dv.Table.AcceptChanges();
                returnValue=true;
            }
            catch(Exception err)
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
                ProcessException("更新多条记录失败",err.Message);
            }
            // The filter is restored to CurrentRows whether or not the batch succeeded, so the
            // caller's view shows its current rows again.
            dv.RowStateFilter=System.Data.DataViewRowState.CurrentRows;
            return returnValue;
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <returns>是否插入成功</returns>
        public virtual bool Insert()
        {
            bool returnValue=false;

            // Insert always takes a new key and overwrites whatever FITEMID held. To insert under
            // a chosen key, assign it to NewID beforehand.
            FITEMID=NewID;

            // sql collects the column names and subsql the VALUES part. They are built in step and
            // joined at the end.
            string sql="INSERT INTO t_emp(";
            string subsql=") VALUES (";
            // FItemID leads both lists, and every later column appends a comma to both, keeping
            // names and values aligned position by position.
            if(FITEMID!=null && FITEMID.Trim().Length>0)
            {
                sql+="FItemID";
                subsql+=FITEMID;
            }
            // Fields follow the same inclusion rules as Update. Unquoted columns need a non-blank
            // value, quoted text columns need only a non-null one, and a column left out takes
            // whatever the table supplies.
            if(FGENDER!=null && FGENDER.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FGender";
                subsql+=FGENDER;
            }
            if(FBIRTHDAY!=null && FBIRTHDAY.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FBirthday";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FBIRTHDAY)+"'";
            }
            if(FEMAIL!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FEmail";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FEMAIL)+"'";
            }
            if(FADDRESS!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FAddress";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FADDRESS)+"'";
            }
            if(FPHONE!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FPhone";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FPHONE)+"'";
            }
            if(FID!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FID";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FID)+"'";
            }
            if(FDUTY!=null && FDUTY.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FDuty";
                subsql+=FDUTY;
            }
            if(FDEGREE!=null && FDEGREE.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FDegree";
                subsql+=FDEGREE;
            }
            if(FHIREDATE!=null && FHIREDATE.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FHireDate";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FHIREDATE)+"'";
            }
            if(FLEAVEDATE!=null && FLEAVEDATE.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FLeaveDate";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FLEAVEDATE)+"'";
            }
            if(FEMPGROUPID!=null && FEMPGROUPID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FEmpGroupID";
                subsql+=FEMPGROUPID;
            }
            if(FITEMDEPID!=null && FITEMDEPID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FItemDepID";
                subsql+=FITEMDEPID;
            }
            if(FBANKID!=null && FBANKID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FBankID";
                subsql+=FBANKID;
            }
            if(FBANKACCOUNT!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FBankAccount";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FBANKACCOUNT)+"'";
            }
            if(FNOTE!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FNote";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FNOTE)+"'";
            }
            if(FBRNO!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FBrNO";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FBRNO)+"'";
            }
            if(FNAME!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FName";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FNAME)+"'";
            }
            if(FPARENTID!=null && FPARENTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FParentID";
                subsql+=FPARENTID;
            }
            if(FDELETED!=null && FDELETED.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FDeleted";
                subsql+=FDELETED;
            }
            if(FDEPARTMENTID!=null && FDEPARTMENTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FDepartmentID";
                subsql+=FDEPARTMENTID;
            }
            if(FEMPGROUP!=null && FEMPGROUP.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FEmpGroup";
                subsql+=FEMPGROUP;
            }
            if(FNUMBER!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FNumber";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FNUMBER)+"'";
            }
            if(FSHORTNUMBER!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FShortNumber";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FSHORTNUMBER)+"'";
            }
            if(FISCREDITMGR!=null && FISCREDITMGR.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FIsCreditMgr";
                subsql+=FISCREDITMGR;
            }
            if(FCREDITPERIOD!=null && FCREDITPERIOD.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FCreditPeriod";
                subsql+=FCREDITPERIOD;
            }
            if(FCREDITLEVEL!=null && FCREDITLEVEL.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FCreditLevel";
                subsql+=FCREDITLEVEL;
            }
            if(FPROFESSIONALGROUP!=null && FPROFESSIONALGROUP.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FProfessionalGroup";
                subsql+=FPROFESSIONALGROUP;
            }
            if(FOPERATIONGROUP!=null && FOPERATIONGROUP.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FOperationGroup";
                subsql+=FOPERATIONGROUP;
            }
            if(FMODIFYTIME!=null && FMODIFYTIME.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FModifyTime";
                subsql+=FMODIFYTIME;
            }
            if(FJOBTYPEID!=null && FJOBTYPEID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FJobTypeID";
                subsql+=FJOBTYPEID;
            }
            if(FALLOTPERCENT!=null && FALLOTPERCENT.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FAllotPercent";
                subsql+=FALLOTPERCENT;
            }
            if(FCREDITDAYS!=null && FCREDITDAYS.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FCreditDays";
                subsql+=FCREDITDAYS;
            }
            if(FCREDITAMOUNT!=null && FCREDITAMOUNT.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FCreditAmount";
                subsql+=FCREDITAMOUNT;
            }
            if(FOTHERARACCTID!=null && FOTHERARACCTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FOtherARAcctID";
                subsql+=FOTHERARACCTID;
            }
            if(FOTHERAPACCTID!=null && FOTHERAPACCTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FOtherAPAcctID";
                subsql+=FOTHERAPACCTID;
            }
            if(FPREARACCTID!=null && FPREARACCTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FPreARAcctID";
                subsql+=FPREARACCTID;
            }
            if(FPREAPACCTID!=null && FPREAPACCTID.Trim().Length>0)
            {
                sql+=",";
                subsql+=",";
                sql+="FPreAPAcctID";
                subsql+=FPREAPACCTID;
            }
            if(FMOBILEPHONE!=null)
            {
                sql+=",";
                subsql+=",";
                sql+="FMobilePhone";
                subsql=subsql+ "'"+rennenex.util.StringConvert.ToSqlString(FMOBILEPHONE)+"'";
            }
            // Example: with key 7, FGENDER "1" and all other fields null, the result is INSERT
            // INTO t_emp(FItemID,FGender) VALUES (7,1).
            sql=sql+subsql+")";
            try
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                // True means ExecNonQuery did not throw.
                returnValue=true;
            }
            catch(Exception err)
            {
                ProcessException("插入记录失败",err.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// Inserts every row visible through the view's current RowStateFilter, whatever its row
        /// state, within one transaction. It does not change the filter, so with the default
        /// CurrentRows filter unchanged rows are inserted too.
        /// </summary>
        public virtual bool InsertRows(System.Data.DataView dv)
        {
            bool returnValue=false;
            try
            {
                ArrayList columns = new ArrayList();
                // Unlike UpdateRows, FItemID is kept in this list when both EmpEnColumn.Columns
                // and the table contain it. The key is then written in column order alongside the
                // other values.
                for(int i=0;i<EmpEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[EmpEnColumn.Columns[i]]!=null)
                    {
                        columns.Add(EmpEnColumn.Columns[i]);
                    }
                }

                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();

                for(int rows=0;rows<dv.Count;rows++)
                {
                    string sql="INSERT INTO t_emp (";

                    // A comma goes before each name after the first, since this list has no fixed
                    // leading column.
                    for(int i=0;i<columns.Count;i++)
                    {
                        if(i>0)
                        {
                            sql+=",";
                        }
                        sql=sql+columns[i];
                    }
                    sql=sql+") VALUES (";
                    // A missing value reads as DBNull rather than null, and DBNull.ToString()
                    // returns an empty string. The length test is therefore what sends such rows
                    // to NewID, and the new key is stored in the row.
                    if(dv[rows]["FItemID"]==null || dv[rows]["FItemID"].ToString().Length==0)
                        dv[rows]["FItemID"]=NewID;
                    for(int i=0;i<columns.Count;i++)
                    {
                        if(i>0)
                        {
                            sql+=",";
                        }
                        // Each value is either SQL null, when empty or whitespace, or quoted after
                        // ToSqlString without trimming. The key is therefore inserted as a quoted
                        // string as well.
                        if(dv[rows][columns[i].ToString()].ToString().Trim().Length==0)
                        {
                            sql=sql+"null";
                        }
                        else
                        {
                            sql=sql+"'"+rennenex.util.StringConvert.ToSqlString(dv[rows][columns[i].ToString()].ToString())+"'";
                        }
                    }
                    sql=sql+")";

                    // An exception on any row skips the remaining rows and goes to the catch,
                    // which calls EndTransaction(false) and leaves the row states pending.
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                }

                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
                // On success AcceptChanges marks every row Unchanged, including rows whose keys
                // were filled from NewID during the loop.
                dv.Table.AcceptChanges();
                returnValue=true;
            }
            catch(Exception err)
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
                ProcessException("新增多条记录失败",err.Message);
            }
            return returnValue;
        }
    }
}
