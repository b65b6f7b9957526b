/*
 * Maps one row of the hremployee table onto string properties and builds SQL text by concatenation
 * to read, count, insert, update and delete rows. It works either on one record through the
 * properties or on many rows through a DataView. Single-record calls share the instance fields.
 * Retrieve fills them from the row whose EmplID matches EMPLID. Update writes the non-null fields
 * back, or hands over to Insert when EMPLID is blank, and Insert takes its key from NewID.
 * UpdateRows and InsertRows send several statements inside one transaction on the shared
 * EastRiverDBAccess object, and they accept the DataTable changes only after the commit. Every
 * failure is caught, passed through ProcessException to the log, and reported as false, null or -1
 * instead of an exception.
 */
using System;
using System.Data;
using System.Globalization;
using humanresource.business.bi;
using rennenex.util;
using rennenex.business;

namespace humanresource.business.bo
{
	/// <summary>
	/// Holds one employee record as strings. A null field means "not set" and is left out of Insert
	/// and Update. An empty string is still written for text columns but is skipped for the
	/// numeric-style columns.
	/// </summary>
	public class  DefaultHREmployeeBO : DefaultHREmployeeBI
	{
        /// <summary>
        /// This is the record key. Retrieve, Delete and Update all target the row WHERE EmplID
        /// equals this value, and the IDValue property reads and writes this same field.
        /// </summary>
        private string emplid;
        private string workid;
        private string cardid;
        private string deptid;
        private string emplname;
        /// <summary>
        /// Sex, Married, CanUseDoor, OperateType, HolidayEnable and LeaveYN go through ToSqlNumber
        /// in Insert and Update. A numeric text is sent unquoted, and a blank one is skipped
        /// entirely.
        /// </summary>
        private string sex;
        private string married;
        private string identityid;
        private string canusedoor;
        private string operatetype;
        private string password;
        private string teamid;
        private string shiftid;
        private string ruleid;
        private string weekendid;
        private string holidayenable;
        private string canuseequ;
        private string entrydate;
        private string leaveyn;
        private string leavedate;
        private string remark;
        private string lastoperid;
        private string lastoperdate;
        private string formaldate;
        private string birthday;
        private string tmpaddress;
        private string tmpid;
        private string homeaddress;
        private string contact;
        /// <summary>
        /// Holds a one-shot key for the next NewID read. It is cleared as soon as it is read, and
        /// after that NewID asks the database layer for a fresh id.
        /// </summary>
        private string newid;

        /// <summary>
        /// Raised only by ProcessException. The constructor always subscribes OnFireBusinessError,
        /// so the event is never null when this class raises it.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;

        /// <summary>
        /// Backs IsShowChineseColumnName. It starts true, so QueryByCondition sets column captions
        /// unless a caller turns it off first.
        /// </summary>
        private bool bChinese=true;
        
        public DefaultHREmployeeBO()
        {
            // Subscribing here means the handler list is non-empty before any method can reach
            // ProcessException, so raising the event cannot fail on a null delegate. Handlers
            // added later by callers run as well.
            FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
        }

        /// <summary>
        /// 对错误信息进行处理
        /// </summary>
        /// <param name="strOperateInfo"></param>
        /// <param name="strErrMsg"></param>
        protected void ProcessException(string strOperateInfo, string strErrMsg)
        {
            // The error message goes first and the operation description second into the event
            // args. Every catch block in this class ends here instead of rethrowing, so callers
            // learn of failures only through return values.
            FireBusinessError(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
        }

        protected void OnFireBusinessError(object sender,BusinessErrorEventArgs e)
        {
            // Only ErrMsg is written to the log. The operation text supplied by the caller is not
            // logged by this handler.
            Log.AddLog(e.ErrMsg);
        }

        /// <summary>
        /// Renders a value as a SQL literal. Text that parses as a decimal under invariant culture
        /// is emitted bare and trimmed; anything else is passed through StringConvert.ToSqlString
        /// and wrapped in single quotes. For example, " 3.5 " becomes 3.5 and "-1e2" becomes -1e2.
        /// "1,000" and "abc" do not parse, because NumberStyles.Float allows no thousands
        /// separator, so they come back quoted.
        /// </summary>
        private static string ToSqlNumber(string strValue)
        {
            decimal dValue;
            if(decimal.TryParse(strValue,NumberStyles.Float,CultureInfo.InvariantCulture,out dValue))
            {
                return strValue.Trim();
            }
            return "'"+StringConvert.ToSqlString(strValue)+"'";
        }
        #region //EMPLID
        public string EMPLID 
        {
            set 
            {
                emplid = value;
            }
            get 
            {
                return emplid;
            }
        }
        #endregion

        #region //WORKID
        public string WORKID 
        {
            set 
            {
                workid = value;
            }
            get 
            {
                return workid;
            }
        }
        #endregion

        #region //CARDID
        public string CARDID 
        {
            set 
            {
                cardid = value;
            }
            get 
            {
                return cardid;
            }
        }
        #endregion

        #region //DEPTID
        public string DEPTID 
        {
            set 
            {
                deptid = value;
            }
            get 
            {
                return deptid;
            }
        }
        #endregion

        #region //EMPLNAME
        public string EMPLNAME 
        {
            set 
            {
                emplname = value;
            }
            get 
            {
                return emplname;
            }
        }
        #endregion

        #region //SEX
        public string SEX 
        {
            set 
            {
                sex = value;
            }
            get 
            {
                return sex;
            }
        }
        #endregion

        #region //MARRIED
        public string MARRIED 
        {
            set 
            {
                married = value;
            }
            get 
            {
                return married;
            }
        }
        #endregion

        #region //IDENTITYID
        public string IDENTITYID 
        {
            set 
            {
                identityid = value;
            }
            get 
            {
                return identityid;
            }
        }
        #endregion

        #region //CANUSEDOOR
        public string CANUSEDOOR 
        {
            set 
            {
                canusedoor = value;
            }
            get 
            {
                return canusedoor;
            }
        }
        #endregion

        #region //OPERATETYPE
        public string OPERATETYPE 
        {
            set 
            {
                operatetype = value;
            }
            get 
            {
                return operatetype;
            }
        }
        #endregion

        #region //PASSWORD
        public string PASSWORD 
        {
            set 
            {
                password = value;
            }
            get 
            {
                return password;
            }
        }
        #endregion

        #region //TEAMID
        public string TEAMID 
        {
            set 
            {
                teamid = value;
            }
            get 
            {
                return teamid;
            }
        }
        #endregion

        #region //SHIFTID
        public string SHIFTID 
        {
            set 
            {
                shiftid = value;
            }
            get 
            {
                return shiftid;
            }
        }
        #endregion

        #region //RULEID
        public string RULEID 
        {
            set 
            {
                ruleid = value;
            }
            get 
            {
                return ruleid;
            }
        }
        #endregion

        #region //WEEKENDID
        public string WEEKENDID 
        {
            set 
            {
                weekendid = value;
            }
            get 
            {
                return weekendid;
            }
        }
        #endregion

        #region //HOLIDAYENABLE
        public string HOLIDAYENABLE 
        {
            set 
            {
                holidayenable = value;
            }
            get 
            {
                return holidayenable;
            }
        }
        #endregion

        #region //CANUSEEQU
        public string CANUSEEQU 
        {
            set 
            {
                canuseequ = value;
            }
            get 
            {
                return canuseequ;
            }
        }
        #endregion

        #region //ENTRYDATE
        public string ENTRYDATE 
        {
            set 
            {
                entrydate = value;
            }
            get 
            {
                return entrydate;
            }
        }
        #endregion

        #region //LEAVEYN
        public string LEAVEYN 
        {
            set 
            {
                leaveyn = value;
            }
            get 
            {
                return leaveyn;
            }
        }
        #endregion

        #region //LEAVEDATE
        public string LEAVEDATE 
        {
            set 
            {
                leavedate = value;
            }
            get 
            {
                return leavedate;
            }
        }
        #endregion

        #region //REMARK
        public string REMARK 
        {
            set 
            {
                remark = value;
            }
            get 
            {
                return remark;
            }
        }
        #endregion

        #region //LASTOPERID
        public string LASTOPERID 
        {
            set 
            {
                lastoperid = value;
            }
            get 
            {
                return lastoperid;
            }
        }
        #endregion

        #region //LASTOPERDATE
        public string LASTOPERDATE 
        {
            set 
            {
                lastoperdate = value;
            }
            get 
            {
                return lastoperdate;
            }
        }
        #endregion

        #region //FORMALDATE
        public string FORMALDATE 
        {
            set 
            {
                formaldate = value;
            }
            get 
            {
                return formaldate;
            }
        }
        #endregion

        #region //BIRTHDAY
        public string BIRTHDAY 
        {
            set 
            {
                birthday = value;
            }
            get 
            {
                return birthday;
            }
        }
        #endregion

        #region //TMPADDRESS
        public string TMPADDRESS 
        {
            set 
            {
                tmpaddress = value;
            }
            get 
            {
                return tmpaddress;
            }
        }
        #endregion

        #region //TMPID
        public string TMPID 
        {
            set 
            {
                tmpid = value;
            }
            get 
            {
                return tmpid;
            }
        }
        #endregion

        #region //HOMEADDRESS
        public string HOMEADDRESS 
        {
            set 
            {
                homeaddress = value;
            }
            get 
            {
                return homeaddress;
            }
        }
        #endregion

        #region //CONTACT
        public string CONTACT 
        {
            set 
            {
                contact = value;
            }
            get 
            {
                return contact;
            }
        }
        #endregion

        #region //IsShowChineseColumnName
        public bool IsShowChineseColumnName 
        {
            set 
            {
                bChinese = value;
            }
            get 
            {
                return bChinese;
            }
        }
        #endregion

        #region //IDValue
        /// <summary>
        /// This is an alias for EMPLID over the same emplid field. UpdateRows sets it before each
        /// Delete call, so after a batch this instance's EMPLID holds the last deleted key.
        /// </summary>
        public string IDValue 
        {
            set 
            {
                emplid = value;
            }
            get 
            {
                return emplid;
            }
        }
        #endregion

        #region //NewID
        public virtual string NewID 
        {
            set 
            {
                newid = value;
            }
            get 
            {
                // With no preset value, each read calls GetNewId for hremployee again, so reading
                // NewID twice means two calls to the database layer.
                if(newid==null)
                {
                    return ABusinessParams.BusinessParams.EastRiverDBAccess.GetNewId("hremployee");
                }
                else
                {
                    // A preset value is returned once and then cleared. For example, setting NewID
                    // to "E1" and reading it twice yields "E1" first and then a generated id.
                    string strID=newid;
                    newid=null;
                    return strID;
                }
            }
        }
        #endregion

         #region 返回查询的结果集
        /// <summary>
        /// Returns hremployee rows as a DataView, or null when the query itself throws.
        /// </summary>
        public virtual DataView QueryByCondition(string strWhere)
        {
            DataView dv=null;
            
            try
            {
                // Lists the same 29 columns in the same order as Retrieve's SELECT.
                string strSQLStatement = "SELECT EmplID,WorkID,CardID,DeptID,EmplName,Sex,Married,IdentityID,CanUseDoor,OperateType,PassWord,TeamID,ShiftID,RuleID,WeekendID,HolidayEnable,CanUseEqu,EntryDate,LeaveYN,LeaveDate,Remark,LastOperId,LastOperDate,FormalDate,Birthday,TmpAddress,TmpID,HomeAddress,Contact FROM hremployee";
                // strWhere is appended verbatim after WHERE, so it must be a complete SQL
                // condition. Null or empty returns the whole table.
                if(strWhere!=null && !strWhere.Equals(""))
                {
                    strSQLStatement=strSQLStatement+" WHERE "+strWhere;
                }

                dv = ABusinessParams.BusinessParams.EastRiverDBAccess.QueryDataView(strSQLStatement,"hremployee");

                // Each caption is set to the column's own name. If a step here throws, the catch
                // still returns the view already loaded into dv.
                if(IsShowChineseColumnName)
                {
                    dv.Table.Columns["EmplID"].Caption="EmplID";
                    dv.Table.Columns["WorkID"].Caption="WorkID";
                    dv.Table.Columns["CardID"].Caption="CardID";
                    dv.Table.Columns["DeptID"].Caption="DeptID";
                    dv.Table.Columns["EmplName"].Caption="EmplName";
                    dv.Table.Columns["Sex"].Caption="Sex";
                    dv.Table.Columns["Married"].Caption="Married";
                    dv.Table.Columns["IdentityID"].Caption="IdentityID";
                    dv.Table.Columns["CanUseDoor"].Caption="CanUseDoor";
                    dv.Table.Columns["OperateType"].Caption="OperateType";
                    dv.Table.Columns["PassWord"].Caption="PassWord";
                    dv.Table.Columns["TeamID"].Caption="TeamID";
                    dv.Table.Columns["ShiftID"].Caption="ShiftID";
                    dv.Table.Columns["RuleID"].Caption="RuleID";
                    dv.Table.Columns["WeekendID"].Caption="WeekendID";
                    dv.Table.Columns["HolidayEnable"].Caption="HolidayEnable";
                    dv.Table.Columns["CanUseEqu"].Caption="CanUseEqu";
                    dv.Table.Columns["EntryDate"].Caption="EntryDate";
                    dv.Table.Columns["LeaveYN"].Caption="LeaveYN";
                    dv.Table.Columns["LeaveDate"].Caption="LeaveDate";
                    dv.Table.Columns["Remark"].Caption="Remark";
                    dv.Table.Columns["LastOperId"].Caption="LastOperId";
                    dv.Table.Columns["LastOperDate"].Caption="LastOperDate";
                    dv.Table.Columns["FormalDate"].Caption="FormalDate";
                    dv.Table.Columns["Birthday"].Caption="Birthday";
                    dv.Table.Columns["TmpAddress"].Caption="TmpAddress";
                    dv.Table.Columns["TmpID"].Caption="TmpID";
                    dv.Table.Columns["HomeAddress"].Caption="HomeAddress";
                    dv.Table.Columns["Contact"].Caption="Contact";
               }
            }
            catch(Exception ex)
            {
                // dv stays null when the query failed, so callers must check the result for null.
                ProcessException("检索数据集失败",ex.Message);
            }

            return dv;
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <returns></returns>
        public virtual bool Retrieve()
        {
            bool bSuccess=false;

            try
            {
                string strSelect="SELECT EmplID,WorkID,CardID,DeptID,EmplName,Sex,Married,IdentityID,CanUseDoor,OperateType,PassWord,TeamID,ShiftID,RuleID,WeekendID,HolidayEnable,CanUseEqu,EntryDate,LeaveYN,LeaveDate,Remark,LastOperId,LastOperDate,FormalDate,Birthday,TmpAddress,TmpID,HomeAddress,Contact FROM hremployee WHERE EmplID='"+StringConvert.ToSqlString(EMPLID)+"'";
                // A null result means no row matched. The method then returns false and leaves
                // every field as it was.
                object[] obj=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSelect);
                
                if(obj!=null)
                {
                    // Fields are read by position, so index n must stay aligned with the nth
                    // column of the SELECT above. Database NULLs become empty strings through
                    // DBNull.ToString, so a later Update writes '' to those text columns instead
                    // of omitting them.
                    EMPLID=obj[0].ToString();
                     WORKID=obj[1].ToString();
                     CARDID=obj[2].ToString();
                     DEPTID=obj[3].ToString();
                     EMPLNAME=obj[4].ToString();
                     SEX=obj[5].ToString();
                     MARRIED=obj[6].ToString();
                     IDENTITYID=obj[7].ToString();
                     CANUSEDOOR=obj[8].ToString();
                     OPERATETYPE=obj[9].ToString();
                     PASSWORD=obj[10].ToString();
                     TEAMID=obj[11].ToString();
                     SHIFTID=obj[12].ToString();
                     RULEID=obj[13].ToString();
                     WEEKENDID=obj[14].ToString();
                     HOLIDAYENABLE=obj[15].ToString();
                     CANUSEEQU=obj[16].ToString();
                     ENTRYDATE=obj[17].ToString();
                     LEAVEYN=obj[18].ToString();
                     LEAVEDATE=obj[19].ToString();
                     REMARK=obj[20].ToString();
                     LASTOPERID=obj[21].ToString();
                     LASTOPERDATE=obj[22].ToString();
                     FORMALDATE=obj[23].ToString();
                     BIRTHDAY=obj[24].ToString();
                     TMPADDRESS=obj[25].ToString();
                     TMPID=obj[26].ToString();
                     HOMEADDRESS=obj[27].ToString();
                     CONTACT=obj[28].ToString();

                    bSuccess=true;
                }
                
            }
            catch(Exception ex)
            {
                // Exceptions, including an index error if fewer columns come back, are logged and
                // reported as false. Fields assigned before the failure keep their new values.
                ProcessException("检索单条记录失败",ex.Message);
            }

            return bSuccess;

        }

        /// <summary>
        /// 根据条件计数
        /// </summary>
        /// <returns></returns>
        public virtual int GetCountByCondition(string strWhere)
        {

            try
            {
                // Uses the same WHERE handling as QueryByCondition. strWhere is appended verbatim,
                // and null or empty counts the whole table.
                string strSelect="SELECT COUNT(*) FROM hremployee";
                if(strWhere!=null && !strWhere.Equals(""))
                    strSelect=strSelect+" WHERE "+strWhere;

                object[] obj=ABusinessParams.BusinessParams.EastRiverDBAccess.QueryOneRecord(strSelect);
                if (obj!=null)
                {
                    // The count is parsed from its text form, so a provider returning Int64 or
                    // decimal still converts; for example, "42" becomes 42.
                    return Convert.ToInt32(obj[0].ToString());
                }
            }
            catch(Exception ex)
            {
                ProcessException("根据条件删除记录失败",ex.Message);
            }
            // -1 signals either an exception or a null record. It cannot be mistaken for a real
            // count, because COUNT never returns a negative.
            return -1;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public virtual bool Delete()
        {
            bool bSuccess=false;
            // A null or empty key returns false before any SQL runs, so no unfiltered DELETE is
            // built here. A whitespace-only key passes this check.
            if(this.EMPLID==null || EMPLID.Equals(""))
                return bSuccess;

            try
            {

                string strDeleteStatement="DELETE FROM hremployee WHERE EmplID='"+StringConvert.ToSqlString(EMPLID)+"'";
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strDeleteStatement);
                // True means the statement ran without throwing, not that a row existed to delete.
                bSuccess=true;
                
            }
            catch(Exception ex)
            {
                ProcessException("删除记录失败",ex.Message);
            }

            return bSuccess;

        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <returns></returns>
        public virtual bool DeleteByCondition(string strWhere)
        {
            bool bSuccess=false;

            try
            {

                // With strWhere null or empty no WHERE is added, so the statement removes every
                // row of hremployee.
                string strDeleteStatement="DELETE FROM hremployee";
                if(strWhere!=null && !strWhere.Equals(""))
                    strDeleteStatement=strDeleteStatement+" WHERE "+strWhere;

                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strDeleteStatement);
                bSuccess=true;
                
            }
            catch(Exception ex)
            {
                ProcessException("根据条件删除记录失败",ex.Message);
            }

            return bSuccess;

        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <returns></returns>
        public virtual bool Update()
        {
            bool bSuccess=false;

            // A key that is non-blank after trimming selects an UPDATE of that row. Otherwise the
            // record is treated as new and handed to Insert, which assigns its own key.
            if(	this.EMPLID!=null && !EMPLID.Trim().Equals(""))
            {

                string strUpdateStatement="UPDATE hremployee SET ";

                 // EMPLID is non-null inside this branch, so EmplID is always the first SET item.
                 // Every later column can therefore prefix a comma without leaving a stray leading
                 // one.
                 if(EMPLID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+"EmplID='"+StringConvert.ToSqlString(EMPLID)+"'";
                 }

                 // Text-style columns are written whenever they are non-null, including empty
                 // strings, so a blank field clears the column. Only null leaves it untouched.
                 if(WORKID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"WorkID='"+StringConvert.ToSqlString(WORKID)+"'";
                 }

                 if(CARDID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"CardID='"+StringConvert.ToSqlString(CARDID)+"'";
                 }

                 if(DEPTID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"DeptID='"+StringConvert.ToSqlString(DEPTID)+"'";
                 }

                 if(EMPLNAME!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"EmplName='"+StringConvert.ToSqlString(EMPLNAME)+"'";
                 }

                 // Numeric-style columns are skipped when null or whitespace, so Update cannot
                 // clear them. Non-blank values go through ToSqlNumber: SEX "1" yields Sex=1,
                 // while SEX "M" yields Sex followed by a quoted M.
                 if(SEX!=null && !SEX.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"Sex="+ToSqlNumber(SEX);
                 }

                 if(MARRIED!=null && !MARRIED.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"Married="+ToSqlNumber(MARRIED);
                 }

                 if(IDENTITYID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"IdentityID='"+StringConvert.ToSqlString(IDENTITYID)+"'";
                 }

                 if(CANUSEDOOR!=null && !CANUSEDOOR.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"CanUseDoor="+ToSqlNumber(CANUSEDOOR);
                 }

                 if(OPERATETYPE!=null && !OPERATETYPE.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"OperateType="+ToSqlNumber(OPERATETYPE);
                 }

                 if(PASSWORD!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"PassWord='"+StringConvert.ToSqlString(PASSWORD)+"'";
                 }

                 if(TEAMID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"TeamID='"+StringConvert.ToSqlString(TEAMID)+"'";
                 }

                 if(SHIFTID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"ShiftID='"+StringConvert.ToSqlString(SHIFTID)+"'";
                 }

                 if(RULEID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"RuleID='"+StringConvert.ToSqlString(RULEID)+"'";
                 }

                 if(WEEKENDID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"WeekendID='"+StringConvert.ToSqlString(WEEKENDID)+"'";
                 }

                 if(HOLIDAYENABLE!=null && !HOLIDAYENABLE.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"HolidayEnable="+ToSqlNumber(HOLIDAYENABLE);
                 }

                 // CanUseEqu is sent as quoted text, unlike CanUseDoor, and is written even when
                 // empty.
                 if(CANUSEEQU!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"CanUseEqu='"+StringConvert.ToSqlString(CANUSEEQU)+"'";
                 }

                 if(ENTRYDATE!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"EntryDate='"+StringConvert.ToSqlString(ENTRYDATE)+"'";
                 }

                 if(LEAVEYN!=null && !LEAVEYN.Trim().Equals(""))
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"LeaveYN="+ToSqlNumber(LEAVEYN);
                 }

                 if(LEAVEDATE!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"LeaveDate='"+StringConvert.ToSqlString(LEAVEDATE)+"'";
                 }

                 if(REMARK!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"Remark='"+StringConvert.ToSqlString(REMARK)+"'";
                 }

                 if(LASTOPERID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"LastOperId='"+StringConvert.ToSqlString(LASTOPERID)+"'";
                 }

                 if(LASTOPERDATE!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"LastOperDate='"+StringConvert.ToSqlString(LASTOPERDATE)+"'";
                 }

                 if(FORMALDATE!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"FormalDate='"+StringConvert.ToSqlString(FORMALDATE)+"'";
                 }

                 if(BIRTHDAY!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"Birthday='"+StringConvert.ToSqlString(BIRTHDAY)+"'";
                 }

                 if(TMPADDRESS!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"TmpAddress='"+StringConvert.ToSqlString(TMPADDRESS)+"'";
                 }

                 if(TMPID!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"TmpID='"+StringConvert.ToSqlString(TMPID)+"'";
                 }

                 if(HOMEADDRESS!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"HomeAddress='"+StringConvert.ToSqlString(HOMEADDRESS)+"'";
                 }

                 if(CONTACT!=null)
                 {
                    strUpdateStatement=strUpdateStatement+",";
                    strUpdateStatement=strUpdateStatement+"Contact='"+StringConvert.ToSqlString(CONTACT)+"'";
                 }
 
                // The WHERE clause uses the same EMPLID written in the SET list, so this method
                // never changes a row's key.
                strUpdateStatement=strUpdateStatement+" WHERE EmplID='"+StringConvert.ToSqlString(EMPLID)+"'";
                try
                {
                    // Success means the statement executed. An EMPLID with no matching row still
                    // returns true.
                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strUpdateStatement);
                    bSuccess=true;
                }
                catch(Exception ex)
                {
                    ProcessException("更新记录失败",ex.Message);
                }

            }
            else
            {
                // Insert overwrites EMPLID with NewID, so after this call the instance carries the
                // generated key.
                bSuccess=Insert();
            }

            return bSuccess;

        }

        /// <summary>
        /// 根据提供的DataView更新主键值没有改变的数据库记录
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public virtual bool UpdateRows(DataView dv)
        {
            // Applies a DataView's pending edits in one transaction, in a fixed order: modified
            // rows become UPDATEs, added rows become INSERTs, and deleted rows go through Delete.
            // Any failure rolls back all of them and leaves the row states unaccepted.
            bool bSuccess=false;

            try
            {
                System.Collections.ArrayList arrColumns=new System.Collections.ArrayList();
                // Only columns named in HREmployeeEnColumn.Columns that also exist in the view's
                // table take part, in that list's order. The DataColumnCollection string indexer
                // returns null for an absent name, which filters that name out. Extra table
                // columns are ignored.
                for(int i=0;i<humanresource.business.bi.HREmployeeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[humanresource.business.bi.HREmployeeEnColumn.Columns[i]]!=null)
                    {
                        arrColumns.Add(humanresource.business.bi.HREmployeeEnColumn.Columns[i]);
                    }
                }
                
                // The transaction starts after the column scan. From here every path ends in
                // EndTransaction: true on success, false in the catch.
                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();

                // ModifiedCurrent shows the current version of edited rows, so the loop below
                // reads the new values, including the key's current value.
                dv.RowStateFilter=DataViewRowState.ModifiedCurrent;

                for(int i=0;i<dv.Count;i++)
                {
                    // Rows whose trimmed key is blank are skipped and get no UPDATE.
                    if(dv[i]["EmplID"].ToString().Trim().Length>0)
                    {
                        //主键没有改变
                        string strSQLStatement="UPDATE hremployee SET ";
                    
                        for(int j=0;j<arrColumns.Count;j++)
                        {
                            if(j>0)
                            {
                                strSQLStatement=strSQLStatement+",";
                            }
                            // Every selected column is rewritten, not only the changed ones. A
                            // value that is empty after trimming becomes SQL null, and other
                            // values are trimmed before quoting, so " A " is stored as A.
                            if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
                            {
                                strSQLStatement=strSQLStatement+arrColumns[j]+"=null";
                            }
                            else
                            {
						        strSQLStatement=strSQLStatement+arrColumns[j]+"='"+StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString().Trim())+"'";
                            }
                        }

                        // The WHERE matches the row's current EmplID value, untrimmed.
                        strSQLStatement=strSQLStatement+" WHERE EmplID='"+StringConvert.ToSqlString(dv[i]["EmplID"].ToString())+"'";

                        // Each statement runs inside the open transaction, so an exception here
                        // skips the remaining steps and the catch rolls back what was already
                        // sent.
                        ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQLStatement);
                    }
                }

                // Switching the filter re-evaluates the view, so dv.Count and dv[i] now address
                // only the added rows.
                dv.RowStateFilter=DataViewRowState.Added;

                for(int i=0;i<dv.Count;i++)
                {
                    string strSQLStatement="INSERT INTO hremployee (";
               
                    for(int j=0;j<arrColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            strSQLStatement=strSQLStatement+",";
                        }
                        strSQLStatement=strSQLStatement+arrColumns[j];
                    }
                    strSQLStatement=strSQLStatement+") VALUES (";

                    // A zero-length key is filled from NewID and written back into the row before
                    // the values are read, so the INSERT and the DataTable carry the same key. A
                    // whitespace-only key is kept as is. A preset NewID is used only by the first
                    // such row; later rows get generated ids.
                    if(dv[i]["EmplID"].ToString().Length==0)
                        dv[i]["EmplID"]=this.NewID;
                    
                    for(int j=0;j<arrColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            strSQLStatement=strSQLStatement+",";
                        }
                        // Unlike the UPDATE loop, values here are quoted untrimmed. Only a value
                        // that is all whitespace turns into null.
                        if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
                        {
                            strSQLStatement=strSQLStatement+"null";
                        }
                        else
                        {
						    strSQLStatement=strSQLStatement+"'"+StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString())+"'";
                        }
                    }

                    strSQLStatement=strSQLStatement+")";

                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQLStatement);
                }

                // Deleted rows expose their original values through the view, and the key is read
                // from there.
                dv.RowStateFilter=DataViewRowState.Deleted;

                for(int i=0;i<dv.Count;i++)
                {
                    // Delete reads the key from the shared emplid field, so IDValue must be set
                    // before each call.
                    this.IDValue=dv[i]["EmplID"].ToString();
                    // Delete catches its own exceptions and returns false. This throw is what
                    // turns a failed delete into a rollback of the whole batch.
                    if(!Delete())
                    {
                        throw new Exception("删除记录失败");
                    }
                }


                // The commit comes before AcceptChanges, so row states are cleared only once the
                // database holds the changes. Deleted rows then leave the table, and added and
                // modified rows become Unchanged.
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
                dv.Table.AcceptChanges();
                bSuccess=true;
            }
            catch(Exception ex)
            {
                // Rollback leaves the DataTable's row states untouched, so the pending edits
                // remain. The error is logged rather than thrown.
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
                ProcessException("更新多条记录失败",ex.Message);

            }

            // Restores the default filter on both paths; otherwise the caller's view would still
            // show only the deleted rows.
            dv.RowStateFilter=DataViewRowState.CurrentRows;
            return bSuccess;

        }
        /// <summary>
        /// 插入		
        /// </summary>
        /// <returns></returns>
        public virtual bool Insert()
        {
            bool bSuccess=false;

            // The key is always replaced by NewID, so any value placed in EMPLID before calling
            // Insert is discarded. A caller choosing the key must set NewID instead.
            EMPLID=NewID;

            // The column list and the value list are built side by side, so each included column
            // gets exactly one value in the same position.
            string strInsertStatement="INSERT INTO hremployee(";
            string strValueStatement=") VALUES (";

            // EmplID opens both lists without a comma, and every later column adds a leading comma
            // to each list.
            if(EMPLID!=null)
            {
                strInsertStatement=strInsertStatement+"EmplID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(EMPLID)+"'";
            }

            // Text columns are included whenever they are non-null, so an empty string is inserted
            // as ''.
            if(WORKID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"WorkID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(WORKID)+"'";
            }

            if(CARDID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"CardID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(CARDID)+"'";
            }

            if(DEPTID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"DeptID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(DEPTID)+"'";
            }

            if(EMPLNAME!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"EmplName";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(EMPLNAME)+"'";
            }

            // As in Update, numeric-style columns are omitted from the INSERT when blank.
            // Non-blank values pass through ToSqlNumber, so "0" is inserted unquoted.
            if(SEX!=null && !SEX.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"Sex";
                strValueStatement=strValueStatement+ToSqlNumber(SEX);
            }

            if(MARRIED!=null && !MARRIED.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"Married";
                strValueStatement=strValueStatement+ToSqlNumber(MARRIED);
            }

            if(IDENTITYID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"IdentityID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(IDENTITYID)+"'";
            }

            if(CANUSEDOOR!=null && !CANUSEDOOR.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"CanUseDoor";
                strValueStatement=strValueStatement+ToSqlNumber(CANUSEDOOR);
            }

            if(OPERATETYPE!=null && !OPERATETYPE.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"OperateType";
                strValueStatement=strValueStatement+ToSqlNumber(OPERATETYPE);
            }

            if(PASSWORD!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"PassWord";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(PASSWORD)+"'";
            }

            if(TEAMID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"TeamID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(TEAMID)+"'";
            }

            if(SHIFTID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"ShiftID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(SHIFTID)+"'";
            }

            if(RULEID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"RuleID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(RULEID)+"'";
            }

            if(WEEKENDID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"WeekendID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(WEEKENDID)+"'";
            }

            if(HOLIDAYENABLE!=null && !HOLIDAYENABLE.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"HolidayEnable";
                strValueStatement=strValueStatement+ToSqlNumber(HOLIDAYENABLE);
            }

            if(CANUSEEQU!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"CanUseEqu";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(CANUSEEQU)+"'";
            }

            if(ENTRYDATE!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"EntryDate";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(ENTRYDATE)+"'";
            }

            if(LEAVEYN!=null && !LEAVEYN.Trim().Equals(""))
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"LeaveYN";
                strValueStatement=strValueStatement+ToSqlNumber(LEAVEYN);
            }

            if(LEAVEDATE!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"LeaveDate";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(LEAVEDATE)+"'";
            }

            if(REMARK!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"Remark";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(REMARK)+"'";
            }

            if(LASTOPERID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"LastOperId";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(LASTOPERID)+"'";
            }

            if(LASTOPERDATE!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"LastOperDate";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(LASTOPERDATE)+"'";
            }

            if(FORMALDATE!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"FormalDate";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(FORMALDATE)+"'";
            }

            if(BIRTHDAY!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"Birthday";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(BIRTHDAY)+"'";
            }

            if(TMPADDRESS!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"TmpAddress";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(TMPADDRESS)+"'";
            }

            if(TMPID!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"TmpID";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(TMPID)+"'";
            }

            if(HOMEADDRESS!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"HomeAddress";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(HOMEADDRESS)+"'";
            }

            if(CONTACT!=null)
            {
                strInsertStatement=strInsertStatement+",";
                strValueStatement=strValueStatement+",";
        
                strInsertStatement=strInsertStatement+"Contact";
                strValueStatement=strValueStatement+"'"+StringConvert.ToSqlString(CONTACT)+"'";
            }

            // The two halves join into INSERT INTO hremployee(columns) VALUES (values). For
            // example, with only EMPLID and EMPLNAME set, the statement lists (EmplID,EmplName)
            // followed by their two quoted values.
            strInsertStatement=strInsertStatement+strValueStatement+")";

            try
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strInsertStatement);
                bSuccess=true;
            }
            catch(Exception ex)
            {
                // Failures are logged and reported as false. EMPLID already holds the new key even
                // when the insert fails.
                ProcessException("插入记录失败",ex.Message);
            }

            return bSuccess;

        }

        /// <summary>
        /// 根据提供的DataView生成多条新记录
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public virtual bool InsertRows(DataView dv)
        {
            // Inserts every row visible through the view's current RowStateFilter, whatever its
            // state, inside one transaction. With the default CurrentRows filter, that includes
            // unchanged rows as well.
            bool bSuccess=false;

            try
            {
                System.Collections.ArrayList arrColumns=new System.Collections.ArrayList();
                // Uses the same column selection as UpdateRows: listed names that exist in the
                // table, in list order.
                for(int i=0;i<humanresource.business.bi.HREmployeeEnColumn.Columns.Length;i++)
                {
                    if(dv.Table.Columns[humanresource.business.bi.HREmployeeEnColumn.Columns[i]]!=null)
                    {
                        arrColumns.Add(humanresource.business.bi.HREmployeeEnColumn.Columns[i]);
                    }
                }
                
                // One transaction covers the whole batch. The first failing INSERT stops the loop,
                // and the catch rolls back those already sent.
                ABusinessParams.BusinessParams.EastRiverDBAccess.BeginTransaction();

                for(int i=0;i<dv.Count;i++)
                {
                    string strSQLStatement="INSERT INTO hremployee (";
               
                    for(int j=0;j<arrColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            strSQLStatement=strSQLStatement+",";
                        }
                        strSQLStatement=strSQLStatement+arrColumns[j];
                    }
                    strSQLStatement=strSQLStatement+") VALUES (";
                    
                    // A null or zero-length key gets a NewID value written into the row. A DBNull
                    // key also turns into an empty string through ToString and is filled the same
                    // way.
                    if(dv[i]["EmplID"]==null || dv[i]["EmplID"].ToString().Length==0)
                        dv[i]["EmplID"]=this.NewID;

                    for(int j=0;j<arrColumns.Count;j++)
                    {
                        if(j>0)
                        {
                            strSQLStatement=strSQLStatement+",";
                        }
                        // All values are sent as quoted text, including the numeric-style columns,
                        // which the single-record Insert passes through ToSqlNumber instead. A
                        // value that is empty after trimming becomes null.
                        if(dv[i][arrColumns[j].ToString()].ToString().Trim().Length==0)
                        {
                            strSQLStatement=strSQLStatement+"null";
                        }
                        else
                        {
						    strSQLStatement=strSQLStatement+"'"+StringConvert.ToSqlString(dv[i][arrColumns[j].ToString()].ToString())+"'";
                        }
                    }

                    strSQLStatement=strSQLStatement+")";

                    ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQLStatement);
                }

                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(true);
                // AcceptChanges after the commit turns the inserted rows Unchanged, so a later
                // UpdateRows no longer sees them under its Added filter.
                dv.Table.AcceptChanges();

                bSuccess=true;
            }
            catch(Exception ex)
            {
                // On rollback the row states stay as they were, and keys already filled in from
                // NewID remain in the rows.
                ABusinessParams.BusinessParams.EastRiverDBAccess.EndTransaction(false);
                ProcessException("新增多条记录失败",ex.Message);

            }

            return bSuccess;

        }
		#endregion
    }
}
