/*
 * Maps rows of table t_WaterElecfees to an object whose values are all held as strings, and builds
 * SQL text by concatenation to query, count, load, insert, update and delete those rows. Retrieve,
 * Update, Insert and Delete act on the single key held in WATERELECFEES. QueryByCondition,
 * GetCountByCondition and DeleteByCondition take a raw WHERE fragment. UpdateRows and InsertRows
 * push a whole DataView inside one transaction. Every database call goes through
 * DBAccessFactory.GetDBAccess(). Exceptions are caught and handed to ProcessException, which
 * raises FireBusinessError; the constructor subscribes a default handler that logs the message, so
 * callers see only a false, -1 or null result.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using humanresource.business.bi;
using rennenex.business;
using rennenex.db;
using rennenex.util;

namespace humanresource.business.bo
{
    /// <summary>
    /// t_WaterElecfees业务类-业务处理类。
    /// </summary>
    public class DefaultWaterelecfeesBO:DefaultWaterelecfeesBI
    {

        /// <summary>
        /// 水电费编号
        /// </summary>
        private string waterelecfees;	

        /// <summary>
        /// 月份名称
        /// </summary>
        private string monthname;	

        /// <summary>
        /// 开始日期
        /// </summary>
        private string startdate;	

        /// <summary>
        /// 结束日期
        /// </summary>
        private string enddate;	

        /// <summary>
        /// 房间号码
        /// </summary>
        private string roomno;	

        /// <summary>
        /// 宿舍名称
        /// </summary>
        private string dormitoryname;	

        /// <summary>
        /// 床位号
        /// </summary>
        private string bedno;	

        /// <summary>
        /// 员工编号
        /// </summary>
        private string employeeno;	

        /// <summary>
        /// 员工姓名
        /// </summary>
        private string employeename;	

        /// <summary>
        /// 水表开始值
        /// </summary>
        private string watermeterstart;	

        /// <summary>
        /// 水表结束值
        /// </summary>
        private string watermeterend;	

        /// <summary>
        /// 水费单价
        /// </summary>
        private string waterprice;	

        /// <summary>
        /// 水费
        /// </summary>
        private string waterfees;	

        /// <summary>
        /// 电表开始值
        /// </summary>
        private string elecmeterstart;	

        /// <summary>
        /// 电表结束值
        /// </summary>
        private string elecmeterend;	

        /// <summary>
        /// 电价
        /// </summary>
        private string elecprice;	

        /// <summary>
        /// 电费
        /// </summary>
        private string elecfees;	

        /// <summary>
        /// 管理费
        /// </summary>
        private string managefees;	

        /// <summary>
        /// 是否已折扣
        /// </summary>
        private string iscounted;	

        /// <summary>
        /// 备注
        /// </summary>
        private string description;	

        /// <summary>
        /// 水费折扣
        /// </summary>
        private string waterfeesallowance;	

        /// <summary>
        /// 电费折扣
        /// </summary>
        private string elecpricesallowance;	

        /// <summary>
        /// 总金额
        /// </summary>
        private string summoney;	

        /// <summary>
        /// 房间id
        /// </summary>
        private string roomid;	

        /// <summary>
        /// 宿舍id
        /// </summary>
        private string dormitoryid;	

        /// <summary>
        /// 床位id
        /// </summary>
        private string bedid;	

        /// <summary>
        /// 水费扣款金额
        /// </summary>
        private string deductwaterfee;	

        /// <summary>
        /// 电费扣款金额
        /// </summary>
        private string deductelecprice;	

        /// <summary>
        /// 赔偿金额
        /// </summary>
        private string compensate;	

        /// <summary>
        /// 业务错误处理事件
        /// </summary>
        private BusinessErrorEventHandler bb; 
 
        /// <summary>
        /// 业务错误处理事件响应程序
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError 
        { 
            // Synchronized locks this instance for the duration of the add, so two threads
            // subscribing at the same moment cannot both read the old bb and lose one of the
            // combined handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            { 
                // Combining creates a new multicast delegate. Handlers run in subscription order,
                // so any handler added here runs after the logging handler that the constructor
                // put in first.
                bb = bb+value; 
            } 
            // The remove accessor takes the same instance lock as add, so add and remove calls
            // cannot interleave while bb is being rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            { 
                // Removing a handler that was never added leaves bb unchanged. ProcessException
                // invokes bb without a null check, so at least one handler, normally the default
                // logger, must stay subscribed.
                bb = bb-value; 
            } 
        } 

        //为true时，返回的中文字段名为主,为false时，返回英文字段名为主
        private bool bChinese = true; 

        /// <summary>
        /// 构造函数
        /// </summary>
        public DefaultWaterelecfeesBO():base()
        {
            // Subscribing the logging handler here gives every instance a non-null bb from the
            // start, which ProcessException relies on. Handlers added later through
            // FireBusinessError run after this one.
            bb+=new BusinessErrorEventHandler(OnFireBusinessError); 
        }

        /// <summary>
        /// 处理异常的方法
        /// </summary>
        /// <param name="strOperateInfo">操作相关的信息</param> 
        /// <param name="strErrMsg">错误的描述信息</param> 
        protected void ProcessException(string strOperateInfo,string strErrMsg)
        {
            // Every catch block in this class ends here instead of rethrowing. The error text is
            // passed to BusinessErrorEventArgs first and the operation text second, and each
            // handler receives this object as sender.
            bb(this,new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
        }

        /// <summary>
        /// 缺省的业务错误处理事件响应方法
        /// </summary>
        protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
        { 
            // Only e.ErrMsg is written to the log; the operation description passed alongside it
            // is not part of the entry made by this default handler.
            Log.AddLog(e.ErrMsg); 
        } 
 

        /// <summary>
        /// 属性:水电费编号
        /// 小写列名：waterelecfees 对应数据库列名：waterelecfees
        /// 检查规则：
        /// 格式检查:[^\\s]{1,15}
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：INT
        /// </summary>
        public string WATERELECFEES
        {
            // This key is what Retrieve, Delete and Update put in their WHERE clause. Insert
            // overwrites it with NewID before building its statement.
            get 
            { 
                return  this.waterelecfees;
            }
            set
            {
                // IDValue reads and writes this same field, so setting either one changes which
                // record the per-row methods target.
                this.waterelecfees =  value;
            }
        }      

        /// <summary>
        /// 属性:月份名称
        /// 小写列名：monthname 对应数据库列名：monthname
        /// 检查规则：
        /// 格式检查:[^\\s]{1,20}
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string MONTHNAME
        {
            get 
            { 
                return  this.monthname;
            }
            set
            {
                this.monthname =  value;
            }
        }      

        /// <summary>
        /// 属性:开始日期
        /// 小写列名：startdate 对应数据库列名：startdate
        /// 检查规则：
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：DATETIME
        /// </summary>
        public string STARTDATE
        {
            get 
            { 
                return  this.startdate;
            }
            set
            {
                this.startdate =  value;
            }
        }      

        /// <summary>
        /// 属性:结束日期
        /// 小写列名：enddate 对应数据库列名：enddate
        /// 检查规则：
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：DATETIME
        /// </summary>
        public string ENDDATE
        {
            get 
            { 
                return  this.enddate;
            }
            set
            {
                this.enddate =  value;
            }
        }      

        /// <summary>
        /// 属性:房间号码
        /// 小写列名：roomno 对应数据库列名：roomno
        /// 检查规则：
        /// 格式检查:[^\\s]{1,10}
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string ROOMNO
        {
            get 
            { 
                return  this.roomno;
            }
            set
            {
                this.roomno =  value;
            }
        }      

        /// <summary>
        /// 属性:宿舍名称
        /// 小写列名：dormitoryname 对应数据库列名：dormitoryname
        /// 检查规则：
        /// 格式检查:[^\\s]{1,10}
        /// 输入要求:[可不输入] 
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string DORMITORYNAME
        {
            get 
            { 
                return  this.dormitoryname;
            }
            set
            {
                this.dormitoryname =  value;
            }
        }      

        /// <summary>
        /// 属性:床位号
        /// 小写列名：bedno 对应数据库列名：bedno
        /// 检查规则：
        /// 格式检查:[^\\s]{1,10}
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string BEDNO
        {
            get 
            { 
                return  this.bedno;
            }
            set
            {
                this.bedno =  value;
            }
        }      

        /// <summary>
        /// 属性:员工编号
        /// 小写列名：employeeno 对应数据库列名：employeeno
        /// 检查规则：
        /// 格式检查:[^\\s]{1,10}
        /// 输入要求:[必须输入] 
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string EMPLOYEENO
        {
            get 
            { 
                return  this.employeeno;
            }
            set
            {
                this.employeeno =  value;
            }
        }      

        /// <summary>
        /// 属性:员工姓名
        /// 小写列名：employeename 对应数据库列名：employeename
        /// 格式检查:[^\\s]{1,16}
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string EMPLOYEENAME
        {
            get 
            { 
                return  this.employeename;
            }
            set
            {
                this.employeename =  value;
            }
        }      

        /// <summary>
        /// 属性:水表开始值
        /// 小写列名：watermeterstart 对应数据库列名：WATERMETERSTART
        /// 检查规则：
        /// 格式检查:[^\\s]{1,9}
        /// 缺省：无 
        /// 字段类型为：INT
        /// </summary>
        public string WATERMETERSTART
        {
            get 
            { 
                return  this.watermeterstart;
            }
            set
            {
                this.watermeterstart =  value;
            }
        }      

        /// <summary>
        /// 属性:水表结束值
        /// 小写列名：watermeterend 对应数据库列名：WATERMETEREND
        /// 检查规则：
        /// 格式检查:[^\\s]{1,9}
        /// 缺省：无 
        /// 字段类型为：INT
        /// </summary>
        public string WATERMETEREND
        {
            get 
            { 
                return  this.watermeterend;
            }
            set
            {
                this.watermeterend =  value;
            }
        }      

        /// <summary>
        /// 属性:水费单价
        /// 小写列名：waterprice 对应数据库列名：WATERPRICE
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string WATERPRICE
        {
            get 
            { 
                return  this.waterprice;
            }
            set
            {
                this.waterprice =  value;
            }
        }      

        /// <summary>
        /// 属性:水费
        /// 小写列名：waterfees 对应数据库列名：WATERFEES
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string WATERFEES
        {
            get 
            { 
                // Stored exactly as given; nothing in this class derives the water fee from the
                // meter readings or the price.
                return  this.waterfees;
            }
            set
            {
                this.waterfees =  value;
            }
        }      

        /// <summary>
        /// 属性:电表开始值
        /// 小写列名：elecmeterstart 对应数据库列名：ELECMETERSTART
        /// 检查规则：
        /// 格式检查:[^\\s]{1,9}
        /// 缺省：无 
        /// 字段类型为：INT
        /// </summary>
        public string ELECMETERSTART
        {
            get 
            { 
                return  this.elecmeterstart;
            }
            set
            {
                this.elecmeterstart =  value;
            }
        }      

        /// <summary>
        /// 属性:电表结束值
        /// 小写列名：elecmeterend 对应数据库列名：ELECMETEREND
        /// 检查规则：
        /// 格式检查:[^\\s]{1,9}
        /// 缺省：无 
        /// 字段类型为：INT
        /// </summary>
        public string ELECMETEREND
        {
            get 
            { 
                return  this.elecmeterend;
            }
            set
            {
                this.elecmeterend =  value;
            }
        }      

        /// <summary>
        /// 属性:电价
        /// 小写列名：elecprice 对应数据库列名：ELECPRICE
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string ELECPRICE
        {
            get 
            { 
                return  this.elecprice;
            }
            set
            {
                this.elecprice =  value;
            }
        }      

        /// <summary>
        /// 属性:电费
        /// 小写列名：elecfees 对应数据库列名：ELECFEES
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string ELECFEES
        {
            get 
            { 
                return  this.elecfees;
            }
            set
            {
                this.elecfees =  value;
            }
        }      

        /// <summary>
        /// 属性:管理费
        /// 小写列名：managefees 对应数据库列名：MANAGEFEES
        /// 检查规则：
        /// 格式检查:[^\\s]{1,9}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string MANAGEFEES
        {
            get 
            { 
                return  this.managefees;
            }
            set
            {
                this.managefees =  value;
            }
        }      

        /// <summary>
        /// 属性:是否已折扣
        /// 小写列名：iscounted 对应数据库列名：ISCOUNTED
        /// 检查规则：
        /// 格式检查:[^\\s]{1,1}
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string ISCOUNTED
        {
            get 
            { 
                return  this.iscounted;
            }
            set
            {
                this.iscounted =  value;
            }
        }      

        /// <summary>
        /// 属性:备注
        /// 小写列名：description 对应数据库列名：DESCRIPTION
        /// 格式检查:[^\\s]{1,36}
        /// 缺省：无 
        /// 字段类型为：VARCHAR
        /// </summary>
        public string DESCRIPTION
        {
            get 
            { 
                return  this.description;
            }
            set
            {
                this.description =  value;
            }
        }      

        /// <summary>
        /// 属性:水费折扣
        /// 小写列名：waterfeesallowance 对应数据库列名：WATERFEESallowance
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string WATERFEESALLOWANCE
        {
            get 
            { 
                return  this.waterfeesallowance;
            }
            set
            {
                this.waterfeesallowance =  value;
            }
        }      

        /// <summary>
        /// 属性:电费折扣
        /// 小写列名：elecpricesallowance 对应数据库列名：ELECPRICESallowance
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string ELECPRICESALLOWANCE
        {
            get 
            { 
                return  this.elecpricesallowance;
            }
            set
            {
                this.elecpricesallowance =  value;
            }
        }      

        /// <summary>
        /// 属性:总金额
        /// 小写列名：summoney 对应数据库列名：summoney
        /// 检查规则：
        /// 格式检查:[^\\s]{1,12}
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string SUMMONEY
        {
            get 
            { 
                // SUMMONEY is stored as given; no method here adds up the fee, allowance,
                // deduction or compensation fields to produce it.
                return  this.summoney;
            }
            set
            {
                this.summoney =  value;
            }
        }      

        /// <summary>
        /// 属性:房间id
        /// 小写列名：roomid 对应数据库列名：roomid
        /// 检查规则：
        /// 格式检查:[^\\s]{1,20}
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string ROOMID
        {
            get 
            { 
                return  this.roomid;
            }
            set
            {
                this.roomid =  value;
            }
        }      

        /// <summary>
        /// 属性:宿舍id
        /// 小写列名：dormitoryid 对应数据库列名：dormitoryid
        /// 检查规则：
        /// 格式检查:[^\\s]{1,20}
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string DORMITORYID
        {
            get 
            { 
                return  this.dormitoryid;
            }
            set
            {
                this.dormitoryid =  value;
            }
        }      

        /// <summary>
        /// 属性:床位id
        /// 小写列名：bedid 对应数据库列名：bedid
        /// 检查规则：
        /// 格式检查:[^\\s]{1,20}
        /// 缺省：无 
        /// 字段类型为：CHAR
        /// </summary>
        public string BEDID
        {
            get 
            { 
                return  this.bedid;
            }
            set
            {
                this.bedid =  value;
            }
        }      

        /// <summary>
        /// 属性:水费扣款金额
        /// 小写列名：deductwaterfee 对应数据库列名：deductwaterfee
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string DEDUCTWATERFEE
        {
            get 
            { 
                return  this.deductwaterfee;
            }
            set
            {
                this.deductwaterfee =  value;
            }
        }      

        /// <summary>
        /// 属性:电费扣款金额
        /// 小写列名：deductelecprice 对应数据库列名：deductelecprice
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string DEDUCTELECPRICE
        {
            get 
            { 
                return  this.deductelecprice;
            }
            set
            {
                this.deductelecprice =  value;
            }
        }      

        /// <summary>
        /// 属性:赔偿金额
        /// 小写列名：compensate 对应数据库列名：compensate
        /// 缺省：无 
        /// 字段类型为：DECIMAL
        /// </summary>
        public string COMPENSATE
        {
            get 
            { 
                return  this.compensate;
            }
            set
            {
                this.compensate =  value;
            }
        }      

        /// <summary>
        /// 属性 true：返回的字段列名为中文 false：英文
        /// </summary>
        public bool IsShowChineseColumnName 
        { 
            // Read only by QueryByCondition, which sets column captions only while this is true,
            // its default value.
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
        /// 属性:获取关键字的字符串
        /// </summary>
        public string IDValue 
        { 
            get 
            { 
                // Alias of WATERELECFEES. UpdateRows assigns it for each deleted row before
                // calling Delete, so after a batch with deletions this object's key is left at the
                // last deleted row's id.
                return waterelecfees;
            } 
            set 
            { 
                // Writing here replaces the key used by Retrieve, Update and Delete on this
                // object.
                waterelecfees = value; 
            } 
        } 

        /// <summary>
        /// 属性:用于指定插入记录时使用的主键.
        /// </summary>
        private String newid;

        /// <summary>
        /// 属性:用于指定插入记录时使用的主键.
        /// 如果该值为非空，将使用该属性的值作为插入记录的主键.
        /// 如果该值为空，生成新的主键.
        /// </summary>
        public virtual String NewID 
        {
            get 
            {
              // With no preset value the database access layer is asked for a new id for
              // t_WaterElecfees on every read, so two reads in a row give two different ids.
              if (newid == null) 
                return DBAccessFactory.GetDBAccess().GetNewId("t_WaterElecfees");
              else
              {
                // A preset value is handed out exactly once and then cleared. For example, set
                // NewID to "A1" and call Insert, and the row gets A1; a second Insert then falls
                // back to a freshly generated id.
                string nid = newid;
                 newid = null;
                 return nid;
              }  
            }
            // Assigning null restores the generate-on-read behaviour.
            set { newid = value; }  
        }

        /// <summary>
        /// 操作:根据条件检索业务类的数据集
        /// </summary>
        /// <param name="strWhere">检索条件语句</param> 
        /// <returns>返回满足条件的业务类对象的数据集(DataView格式)</returns> 
        public virtual DataView QueryByCondition(string strWhere)
        {
            // dv stays null when QueryDataView throws, so callers must check for null rather than
            // for an empty view.
            DataView dv=null;
            try
            {
                // The column order here matches the SELECT in Retrieve. The mixed-case names such
                // as WATERFEESallowance are the exact names the caption block below looks up.
                string strSql="SELECT waterelecfees,monthname,startdate,enddate,roomno,dormitoryname,bedno,employeeno,employeename,WATERMETERSTART,WATERMETEREND,WATERPRICE,WATERFEES,ELECMETERSTART,ELECMETEREND,ELECPRICE,ELECFEES,MANAGEFEES,ISCOUNTED,DESCRIPTION,WATERFEESallowance,ELECPRICESallowance,summoney,roomid,dormitoryid,bedid,deductwaterfee,deductelecprice,compensate FROM t_WaterElecfees";
                // strWhere is appended verbatim after WHERE, so it must be a complete SQL
                // condition with literals already quoted, for example employeeno='E01'.
                if(strWhere!=null&&strWhere.Length>0) // 如果没有条件,返回全部记录
                {
                    strSql+=" WHERE "+strWhere;
                }
                // The second argument names the resulting DataTable, which is the dv.Table whose
                // captions are set next.
                dv=DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_WaterElecfees");
                // Captions change only display text. Column names, which UpdateRows and InsertRows
                // use for lookups, stay as selected.
                if(IsShowChineseColumnName)
                {
                    // The key column gets a Chinese caption, and each following column gets its
                    // own column name as its caption.
                    dv.Table.Columns["waterelecfees"].Caption="水电费编号";
                    dv.Table.Columns["monthname"].Caption="monthname";
                    dv.Table.Columns["startdate"].Caption="startdate";
                    dv.Table.Columns["enddate"].Caption="enddate";
                    dv.Table.Columns["roomno"].Caption="roomno";
                    dv.Table.Columns["dormitoryname"].Caption="dormitoryname";
                    dv.Table.Columns["bedno"].Caption="bedno";
                    dv.Table.Columns["employeeno"].Caption="employeeno";
                    dv.Table.Columns["employeename"].Caption="employeename";
                    dv.Table.Columns["WATERMETERSTART"].Caption="WATERMETERSTART";
                    dv.Table.Columns["WATERMETEREND"].Caption="WATERMETEREND";
                    dv.Table.Columns["WATERPRICE"].Caption="WATERPRICE";
                    dv.Table.Columns["WATERFEES"].Caption="WATERFEES";
                    dv.Table.Columns["ELECMETERSTART"].Caption="ELECMETERSTART";
                    dv.Table.Columns["ELECMETEREND"].Caption="ELECMETEREND";
                    dv.Table.Columns["ELECPRICE"].Caption="ELECPRICE";
                    dv.Table.Columns["ELECFEES"].Caption="ELECFEES";
                    dv.Table.Columns["MANAGEFEES"].Caption="MANAGEFEES";
                    dv.Table.Columns["ISCOUNTED"].Caption="ISCOUNTED";
                    dv.Table.Columns["DESCRIPTION"].Caption="DESCRIPTION";
                    dv.Table.Columns["WATERFEESallowance"].Caption="WATERFEESallowance";
                    dv.Table.Columns["ELECPRICESallowance"].Caption="ELECPRICESallowance";
                    dv.Table.Columns["summoney"].Caption="summoney";
                    dv.Table.Columns["roomid"].Caption="roomid";
                    dv.Table.Columns["dormitoryid"].Caption="dormitoryid";
                    dv.Table.Columns["bedid"].Caption="bedid";
                    dv.Table.Columns["deductwaterfee"].Caption="deductwaterfee";
                    dv.Table.Columns["deductelecprice"].Caption="deductelecprice";
                    dv.Table.Columns["compensate"].Caption="compensate";
                }
            }
            catch(Exception e)
            {
                 // The exception is logged and swallowed. If QueryDataView threw, dv is still
                 // null; if a caption lookup failed afterwards, the populated view is still
                 // returned.
                 ProcessException("检索数据集失败",e.Message);
            }
            return dv;
        }

        /// <summary>
        /// 操作:检索对象的单条记录
        /// </summary>
        /// <returns>检索成功，返回true;检索失败，返回false.</returns> 
        public virtual bool Retrieve()
        {
            // False covers two cases: no matching row, which raises no event, and a failed query,
            // which goes through ProcessException.
            bool b=false;
            try
            {
                // WATERELECFEES must be set before calling. Its value passes through
                // StringConvert.ToSqlString before it is wrapped in quotes for the WHERE clause.
                string strSql="SELECT waterelecfees,monthname,startdate,enddate,roomno,dormitoryname,bedno,employeeno,employeename,WATERMETERSTART,WATERMETEREND,WATERPRICE,WATERFEES,ELECMETERSTART,ELECMETEREND,ELECPRICE,ELECFEES,MANAGEFEES,ISCOUNTED,DESCRIPTION,WATERFEESallowance,ELECPRICESallowance,summoney,roomid,dormitoryid,bedid,deductwaterfee,deductelecprice,compensate FROM t_WaterElecfees WHERE waterelecfees='"+StringConvert.ToSqlString(WATERELECFEES)+"'";
                // The record comes back as an object array indexed in SELECT order. A null result
                // means no row matched and leaves every property untouched.
                object[] rs=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                if(rs!=null)
                {
                    // Indexes 0 to 28 follow the SELECT list exactly, so adding or reordering a
                    // column means changing both. A database NULL becomes an empty string through
                    // ToString. A later Update then writes '' back for text columns but skips the
                    // blank numeric ones.
                    WATERELECFEES=rs[0].ToString();
                    MONTHNAME=rs[1].ToString();
                    STARTDATE=rs[2].ToString();
                    ENDDATE=rs[3].ToString();
                    ROOMNO=rs[4].ToString();
                    DORMITORYNAME=rs[5].ToString();
                    BEDNO=rs[6].ToString();
                    EMPLOYEENO=rs[7].ToString();
                    EMPLOYEENAME=rs[8].ToString();
                    WATERMETERSTART=rs[9].ToString();
                    WATERMETEREND=rs[10].ToString();
                    WATERPRICE=rs[11].ToString();
                    WATERFEES=rs[12].ToString();
                    ELECMETERSTART=rs[13].ToString();
                    ELECMETEREND=rs[14].ToString();
                    ELECPRICE=rs[15].ToString();
                    ELECFEES=rs[16].ToString();
                    MANAGEFEES=rs[17].ToString();
                    ISCOUNTED=rs[18].ToString();
                    DESCRIPTION=rs[19].ToString();
                    WATERFEESALLOWANCE=rs[20].ToString();
                    ELECPRICESALLOWANCE=rs[21].ToString();
                    SUMMONEY=rs[22].ToString();
                    ROOMID=rs[23].ToString();
                    DORMITORYID=rs[24].ToString();
                    BEDID=rs[25].ToString();
                    DEDUCTWATERFEE=rs[26].ToString();
                    DEDUCTELECPRICE=rs[27].ToString();
                    COMPENSATE=rs[28].ToString();
                    // Set only after all 29 values are copied. A failure partway through leaves
                    // some properties already overwritten and still returns false.
                    b=true;
                }
            }
            catch(Exception e)
            {
                 ProcessException("检索单条记录失败",e.Message);
            }
            return b;
        }
        /// <summary>
        /// 根据条件(strWhere)检索符合条件记录的行数
        /// </summary>
        /// <param name="strWhere">查询条件语句</param>
        /// <returns>符合条件的记录的行数</returns>
        public virtual int GetCountByCondition(string strWhere)
        {
                // Uses the same WHERE rule as QueryByCondition: a null or empty strWhere counts
                // the whole table.
                try
                {
                    string strSql="SELECT COUNT(*) FROM t_WaterElecfees";
                    if(strWhere!=null&&strWhere.Length>0) strSql+=" WHERE "+strWhere;
                    object[] rs=DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
                    if(rs!=null)
                    {
                        // COUNT(*) comes back as the single value at index 0. Converting through
                        // its string form works whichever numeric type the provider returns.
                        return Convert.ToInt32(rs[0].ToString());
                    }
                }
                catch(Exception e)
                {
                    ProcessException("根据条件查询记录数失败",e.Message);
                }
            // -1 means the query threw or returned no record. A real count is never negative, so
            // callers can tell the two apart.
            return -1;
        }
        /// <summary>
        /// 操作:删除当前对象
        /// </summary>
        /// <returns>删除成功，返回true;删除失败，返回false.</returns> 
        public virtual bool Delete()
        {
            bool b=false;
            // Nothing is executed for an empty or null key. False is returned without an error
            // event, so this method never issues a DELETE without its key condition.
            if(WATERELECFEES!=null&&WATERELECFEES.Length>0)// 关键字不为空
            {
                try
                {
                    // Matches on the key alone, so at most the rows sharing this key are removed.
                    string strSql="DELETE FROM t_WaterElecfees WHERE waterelecfees='"+StringConvert.ToSqlString(WATERELECFEES)+"'";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    // True means the statement ran, not that a row existed; deleting an unknown
                    // key still returns true.
                    b=true;
                }
                catch(Exception e)
                {
                    ProcessException("删除记录失败",e.Message);
                }
            }
            return b;
        }
        /// <summary>
        /// 操作:根据条件(strWhere)删除符合条件记录.
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>删除成功，返回true;删除失败，返回false.</returns> 
        public virtual bool DeleteByCondition(string strWhere)
        {
            // Unlike Delete, this method needs no key set on the object.
            bool b=false;
            try
            {
                string strSql="DELETE FROM t_WaterElecfees";
                // A null or empty strWhere produces a DELETE with no WHERE, which removes every
                // row of the table.
                if(strWhere!=null&&strWhere.Length>0) strSql+=" WHERE "+strWhere;
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                // True only reports that the statement executed; the number of rows removed is not
                // checked.
                b=true;
            }
            catch(Exception e)
            {
                ProcessException("根据条件删除记录失败",e.Message);
            }
            return b;
        }

        /// <summary>
        /// 操作:更新当前对象的属性
        /// </summary>
        /// <returns>更新成功，返回true;更新失败，返回false.</returns> 
        public virtual bool Update()
        {
            bool b=false;
            // A key that is null or only whitespace turns Update into Insert, so one call saves
            // both new and existing objects.
            if(WATERELECFEES!=null&&WATERELECFEES.Trim().Length>0)
            {
                string strSql="UPDATE t_WaterElecfees SET ";
                if(WATERELECFEES!=null&&WATERELECFEES.Trim().Length>0)
                {
                    // The key assignment opens the SET list so that each later field can just
                    // prepend a comma. A statement built here always has at least this one
                    // assignment.
                    strSql=strSql+"waterelecfees='"+StringConvert.ToSqlString(WATERELECFEES)+"'";
                }
                // Text columns are written whenever they are non-null, so an empty string stores
                // ''. Leave the property null to keep the stored value.
                if(MONTHNAME!=null)
                {
                    strSql+=",";
                    strSql=strSql+"monthname='"+StringConvert.ToSqlString(MONTHNAME)+"'";
                }
                if(STARTDATE!=null)
                {
                    strSql+=",";
                    strSql=strSql+"startdate='"+StringConvert.ToSqlString(STARTDATE)+"'";
                }
                if(ENDDATE!=null)
                {
                    strSql+=",";
                    strSql=strSql+"enddate='"+StringConvert.ToSqlString(ENDDATE)+"'";
                }
                if(ROOMNO!=null)
                {
                    strSql+=",";
                    strSql=strSql+"roomno='"+StringConvert.ToSqlString(ROOMNO)+"'";
                }
                if(DORMITORYNAME!=null)
                {
                    strSql+=",";
                    strSql=strSql+"dormitoryname='"+StringConvert.ToSqlString(DORMITORYNAME)+"'";
                }
                if(BEDNO!=null)
                {
                    strSql+=",";
                    strSql=strSql+"bedno='"+StringConvert.ToSqlString(BEDNO)+"'";
                }
                if(EMPLOYEENO!=null)
                {
                    strSql+=",";
                    strSql=strSql+"employeeno='"+StringConvert.ToSqlString(EMPLOYEENO)+"'";
                }
                if(EMPLOYEENAME!=null)
                {
                    strSql+=",";
                    strSql=strSql+"employeename='"+StringConvert.ToSqlString(EMPLOYEENAME)+"'";
                }
                // Numeric columns are written only when non-blank after Trim, so this method
                // cannot set them to NULL. With WATERMETERSTART = " ", the column is left out of
                // SET and keeps its old value.
                if(WATERMETERSTART!=null&&WATERMETERSTART.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"WATERMETERSTART='"+StringConvert.ToSqlString(WATERMETERSTART)+"'";
                }
                if(WATERMETEREND!=null&&WATERMETEREND.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"WATERMETEREND='"+StringConvert.ToSqlString(WATERMETEREND)+"'";
                }
                if(WATERPRICE!=null&&WATERPRICE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"WATERPRICE='"+StringConvert.ToSqlString(WATERPRICE)+"'";
                }
                if(WATERFEES!=null&&WATERFEES.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"WATERFEES='"+StringConvert.ToSqlString(WATERFEES)+"'";
                }
                if(ELECMETERSTART!=null&&ELECMETERSTART.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"ELECMETERSTART='"+StringConvert.ToSqlString(ELECMETERSTART)+"'";
                }
                if(ELECMETEREND!=null&&ELECMETEREND.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"ELECMETEREND='"+StringConvert.ToSqlString(ELECMETEREND)+"'";
                }
                if(ELECPRICE!=null&&ELECPRICE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"ELECPRICE='"+StringConvert.ToSqlString(ELECPRICE)+"'";
                }
                if(ELECFEES!=null&&ELECFEES.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"ELECFEES='"+StringConvert.ToSqlString(ELECFEES)+"'";
                }
                if(MANAGEFEES!=null&&MANAGEFEES.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"MANAGEFEES='"+StringConvert.ToSqlString(MANAGEFEES)+"'";
                }
                // ISCOUNTED and DESCRIPTION follow the text rule again: included whenever
                // non-null, even when empty.
                if(ISCOUNTED!=null)
                {
                    strSql+=",";
                    strSql=strSql+"ISCOUNTED='"+StringConvert.ToSqlString(ISCOUNTED)+"'";
                }
                if(DESCRIPTION!=null)
                {
                    strSql+=",";
                    strSql=strSql+"DESCRIPTION='"+StringConvert.ToSqlString(DESCRIPTION)+"'";
                }
                if(WATERFEESALLOWANCE!=null&&WATERFEESALLOWANCE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"WATERFEESallowance='"+StringConvert.ToSqlString(WATERFEESALLOWANCE)+"'";
                }
                if(ELECPRICESALLOWANCE!=null&&ELECPRICESALLOWANCE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"ELECPRICESallowance='"+StringConvert.ToSqlString(ELECPRICESALLOWANCE)+"'";
                }
                if(SUMMONEY!=null&&SUMMONEY.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"summoney='"+StringConvert.ToSqlString(SUMMONEY)+"'";
                }
                // The three id columns use the text rule: any non-null value, including "", is
                // written.
                if(ROOMID!=null)
                {
                    strSql+=",";
                    strSql=strSql+"roomid='"+StringConvert.ToSqlString(ROOMID)+"'";
                }
                if(DORMITORYID!=null)
                {
                    strSql+=",";
                    strSql=strSql+"dormitoryid='"+StringConvert.ToSqlString(DORMITORYID)+"'";
                }
                if(BEDID!=null)
                {
                    strSql+=",";
                    strSql=strSql+"bedid='"+StringConvert.ToSqlString(BEDID)+"'";
                }
                // The deduction and compensation amounts use the numeric rule and are skipped when
                // blank.
                if(DEDUCTWATERFEE!=null&&DEDUCTWATERFEE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"deductwaterfee='"+StringConvert.ToSqlString(DEDUCTWATERFEE)+"'";
                }
                if(DEDUCTELECPRICE!=null&&DEDUCTELECPRICE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"deductelecprice='"+StringConvert.ToSqlString(DEDUCTELECPRICE)+"'";
                }
                if(COMPENSATE!=null&&COMPENSATE.Trim().Length>0)
                {
                    strSql+=",";
                    strSql=strSql+"compensate='"+StringConvert.ToSqlString(COMPENSATE)+"'";
                }
                // The WHERE uses the same key written in SET, so this statement never changes the
                // row's key.
                strSql=strSql+" WHERE waterelecfees='"+StringConvert.ToSqlString(WATERELECFEES)+"'";
                try
                {
                      // Success means the statement ran; an UPDATE that matched no row still
                      // returns true.
                      DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                      b=true;
                }
                catch(Exception e)
                {
                    ProcessException("更新记录失败",e.Message);
                }
            }
            else
            {
                // Insert takes a key from NewID and stores it in WATERELECFEES, so after this
                // branch the object refers to the newly inserted row.
                b=Insert();
            }
            return b;
        }
        /// <summary>
        /// 操作:更新多行记录
        /// </summary>
        /// <param name="dv">要更新的行的数据集,DataView对象</param>
        /// <returns>更新成功，返回true;更新失败，返回false.</returns> 
        public virtual bool UpdateRows(DataView dv)
        {
            // Changes are applied in three passes, each selected by RowStateFilter: modified rows,
            // then added rows, then deleted rows, all in one transaction.
            bool   b=false;

            try 
            { 
                // properties collects the columns from WaterelecfeesEnColumn.Columns that also
                // exist in the view's table, leaving out the key, which goes in the WHERE and at
                // the head of the INSERT. Columns missing from dv are not written.
                ArrayList properties = new ArrayList(); 
                for(int i = 0;i<WaterelecfeesEnColumn.Columns.Length;i++) 
                { 
                    if((WaterelecfeesEnColumn.Columns[i]!="waterelecfees")&&(dv.Table.Columns[WaterelecfeesEnColumn.Columns[i]]!=null)) 
                    {
                    properties.Add(WaterelecfeesEnColumn.Columns[i]);

                    } 
                }

                // Everything up to EndTransaction(true) forms one unit, so a failure in any pass
                // rolls back the whole batch.
                DBAccessFactory.GetDBAccess().BeginTransaction();

                // With this filter the view shows only modified rows, with their current values,
                // which become the SET values.
                dv.RowStateFilter=DataViewRowState.ModifiedCurrent; 
                string strSql;
                for (int i=0;i<dv.Count;i++)
                {
                    // Modified rows whose key is blank are skipped without error.
                    if(dv[i]["waterelecfees"].ToString().Trim().Length > 0)
                    {
                        strSql="UPDATE t_WaterElecfees SET ";
                        for (int j=0;j<properties.Count;j++)
                        {
                            // Commas go between assignments only. Each SET is a full list of
                            // properties, so every column present in the view is overwritten, not
                            // just the edited ones.
                            if(j>0)
                            {
                                strSql += ",";
                            }
                            // A value that is empty after Trim is written as SQL null, unlike
                            // Update, which would skip it. Non-empty values are trimmed before
                            // quoting.
                            if(dv[i][properties[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += properties[j]+"=null";
                            }
                            else
                            {
                                strSql += properties[j]+"='"+ StringConvert.ToSqlString(dv[i][properties[j].ToString()].ToString().Trim())+"'";
                            }
                        }
                        // Each modified row becomes its own UPDATE statement matched on the row's
                        // key.
                        strSql+=" WHERE waterelecfees='" + StringConvert.ToSqlString(dv[i]["waterelecfees"].ToString()) + "'";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    }
                }

                // Added rows next. GetNewIds reserves exactly as many ids as there are added rows,
                // so newIds[i] pairs with the i-th added row.
                dv.RowStateFilter=DataViewRowState.Added; 
                if (dv.Count > 0)
                {
                    string[] newIds=DBAccessFactory.GetDBAccess().GetNewIds("t_WaterElecfees",dv.Count);
                    for (int i=0;i<dv.Count;i++)
                    {
                        // The column list starts with the key and then each entry of properties,
                        // each preceded by a comma, so the VALUES list below must follow the same
                        // order.
                        strSql="INSERT INTO t_WaterElecfees (waterelecfees";
                        for (int j=0;j<properties.Count;j++)
                        {
                            strSql += ",";
                            strSql+=properties[j];
                        }
                        // A blank key takes the reserved id, which is also written back into the
                        // row. For example, three added rows with keys "", "K9" and "" get
                        // newIds[0], K9 and newIds[2], and newIds[1] goes unused.
                        if (dv[i]["waterelecfees"].ToString().Length == 0)
                            dv[i]["waterelecfees"] = newIds[i];
                        strSql += ") VALUES ('"+StringConvert.ToSqlString(dv[i]["waterelecfees"].ToString())+"'";
                        for (int j=0;j<properties.Count;j++)
                        {
                            strSql += ",";
                            // Blankness is tested after Trim, but non-blank values are quoted
                            // without trimming, which differs from the UPDATE pass above.
                            if(dv[i][properties[j].ToString()].ToString().Trim().Length == 0)
                            {
                                strSql += "null";
                            }
                            else
                            {
                                strSql += "'"+StringConvert.ToSqlString(dv[i][properties[j].ToString()].ToString())+"'";
                            }
                        }
                        strSql+=")";
                        DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                    }
                }

                // Deleted rows last. Under this filter the view exposes each row's original
                // values, and the key is read from them.
                dv.RowStateFilter=DataViewRowState.Deleted; 
                for (int i=0;i<dv.Count;i++)
                {
                    // Delete acts on this object's key, so IDValue is reassigned for every row.
                    // Delete catches its own errors and returns false, and that false is turned
                    // into an exception here so the catch below rolls everything back.
                    IDValue = dv[i]["waterelecfees"].ToString();
                    if(!this.Delete())
                    {
                        throw new Exception("删除记录失败");
                    }
                }
                // Commit happens before AcceptChanges, so the table's row states are reset only
                // after the database has taken every statement.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // AcceptChanges applies to the whole table, not only the rows this view exposes.
                // Deleted rows are removed and added or modified rows become unchanged.
                dv.Table.AcceptChanges();
                b=true;
            }
            catch(Exception e)
            {
                // On failure the table keeps its pending row states, so the same view can be
                // submitted again. Keys already written into added rows stay in those rows.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("更新多条记录失败",e.Message);
            }
            // The filter is restored on both success and failure, leaving the view showing current
            // rows again.
            dv.RowStateFilter=System.Data.DataViewRowState.CurrentRows; 
            return b;
       }
        /// <summary>
        /// 操作:插入记录
        /// </summary>
        /// <returns>插入成功，返回true;插入失败，返回false.</returns> 
        public virtual bool Insert()
        {
            bool b=false;
            // NewID hands back either a one-shot preset id or a newly generated one. The key is
            // always replaced, so a value already in WATERELECFEES is not kept unless it is passed
            // through NewID.
            WATERELECFEES = NewID;
            string strSql="INSERT INTO t_WaterElecfees(";
            string strSqlValue=") VALUES (";
            // The key opens both the column list and the VALUES list, which lets every later field
            // prepend a comma to each.
            if(WATERELECFEES!=null&&WATERELECFEES.Trim().Length>0)
            {
                strSql=strSql+"waterelecfees";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERELECFEES)+"'";
            }
            // Inclusion follows the same rules as Update: text columns whenever non-null, numeric
            // columns only when non-blank. Any column left out takes whatever value the table
            // supplies for omitted columns.
            if(MONTHNAME!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"monthname";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(MONTHNAME)+"'";
            }
            if(STARTDATE!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"startdate";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(STARTDATE)+"'";
            }
            if(ENDDATE!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"enddate";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ENDDATE)+"'";
            }
            if(ROOMNO!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"roomno";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ROOMNO)+"'";
            }
            if(DORMITORYNAME!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"dormitoryname";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(DORMITORYNAME)+"'";
            }
            if(BEDNO!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"bedno";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(BEDNO)+"'";
            }
            if(EMPLOYEENO!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"employeeno";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(EMPLOYEENO)+"'";
            }
            if(EMPLOYEENAME!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"employeename";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(EMPLOYEENAME)+"'";
            }
            // For example, WATERPRICE = "" leaves WATERPRICE out of both lists, while DESCRIPTION
            // = "" inserts ''.
            if(WATERMETERSTART!=null&&WATERMETERSTART.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"WATERMETERSTART";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERMETERSTART)+"'";
            }
            if(WATERMETEREND!=null&&WATERMETEREND.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"WATERMETEREND";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERMETEREND)+"'";
            }
            if(WATERPRICE!=null&&WATERPRICE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"WATERPRICE";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERPRICE)+"'";
            }
            if(WATERFEES!=null&&WATERFEES.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"WATERFEES";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERFEES)+"'";
            }
            if(ELECMETERSTART!=null&&ELECMETERSTART.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ELECMETERSTART";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ELECMETERSTART)+"'";
            }
            if(ELECMETEREND!=null&&ELECMETEREND.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ELECMETEREND";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ELECMETEREND)+"'";
            }
            if(ELECPRICE!=null&&ELECPRICE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ELECPRICE";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ELECPRICE)+"'";
            }
            if(ELECFEES!=null&&ELECFEES.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ELECFEES";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ELECFEES)+"'";
            }
            if(MANAGEFEES!=null&&MANAGEFEES.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"MANAGEFEES";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(MANAGEFEES)+"'";
            }
            if(ISCOUNTED!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ISCOUNTED";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ISCOUNTED)+"'";
            }
            if(DESCRIPTION!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"DESCRIPTION";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(DESCRIPTION)+"'";
            }
            if(WATERFEESALLOWANCE!=null&&WATERFEESALLOWANCE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"WATERFEESallowance";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(WATERFEESALLOWANCE)+"'";
            }
            if(ELECPRICESALLOWANCE!=null&&ELECPRICESALLOWANCE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"ELECPRICESallowance";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ELECPRICESALLOWANCE)+"'";
            }
            if(SUMMONEY!=null&&SUMMONEY.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"summoney";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(SUMMONEY)+"'";
            }
            if(ROOMID!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"roomid";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(ROOMID)+"'";
            }
            if(DORMITORYID!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"dormitoryid";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(DORMITORYID)+"'";
            }
            if(BEDID!=null)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"bedid";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(BEDID)+"'";
            }
            if(DEDUCTWATERFEE!=null&&DEDUCTWATERFEE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"deductwaterfee";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(DEDUCTWATERFEE)+"'";
            }
            if(DEDUCTELECPRICE!=null&&DEDUCTELECPRICE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"deductelecprice";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(DEDUCTELECPRICE)+"'";
            }
            if(COMPENSATE!=null&&COMPENSATE.Trim().Length>0)
            {
                strSql+=",";
                strSqlValue+=",";
                strSql=strSql+"compensate";
                strSqlValue=strSqlValue+"'"+StringConvert.ToSqlString(COMPENSATE)+"'";
            }
            // The bracket that closes the column list comes from the ") VALUES (" at the start of
            // strSqlValue, so both strings must grow in step for the columns and values to line
            // up.
            strSql=strSql+strSqlValue+")";
            try
            {
                DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                b=true;
            }
            catch (Exception e)
            {
                // On failure WATERELECFEES already holds the new id, although no row was written.
                ProcessException("插入记录失败",e.Message);
            }
            return b;
        }

        /// <summary>
        /// 操作:插入多行记录
        /// </summary>
        /// <param name="dv">要插入的多行的数据集,DataView对象</param>
        /// <returns>更新成功，返回true;更新失败，返回false.</returns> 
        public virtual bool InsertRows(DataView dv)
        {
            bool b=false;

            // A null or empty view returns false at once, without raising the error event or
            // opening a transaction.
            if(dv==null||dv.Count==0)
            {
                return false;
            }
            try 
            { 
                ArrayList properties = new ArrayList(); 
                // One id is reserved for each row the view shows, but it is used only where that
                // row's key is blank. The ids are fetched before the transaction begins.
                string[] newIds=DBAccessFactory.GetDBAccess().GetNewIds("t_WaterElecfees",dv.Count);

                // Unlike UpdateRows, the key is included in properties when the table has it, so
                // it sits in its WaterelecfeesEnColumn position among the other columns.
                for(int i = 0;i<WaterelecfeesEnColumn.Columns.Length;i++) 
                { 
                    if(dv.Table.Columns[WaterelecfeesEnColumn.Columns[i]]!=null) 
                    { 
                        properties.Add(WaterelecfeesEnColumn.Columns[i]); 
                    } 
                } 
                // All inserts share one transaction; a failed row rolls back the rows inserted
                // before it.
                DBAccessFactory.GetDBAccess().BeginTransaction();
                string strSql;
                // Every row visible under the view's current RowStateFilter is inserted, whatever
                // its row state.
                for (int i=0;i<dv.Count;i++)
                {
                    strSql="INSERT INTO t_WaterElecfees (";
                    for (int j=0;j<properties.Count;j++)
                    {
                        if (j>0)
                        {
                            strSql += ",";
                        }
                        strSql+=properties[j];
                    }
                    strSql+=") VALUES (";
                    // A blank key is replaced in the row itself before the VALUES list is built,
                    // so the generated id is both inserted and kept in the caller's table. If the
                    // table has no waterelecfees column, this lookup throws and the batch is
                    // rolled back.
                    if (dv[i]["waterelecfees"]==null||dv[i]["waterelecfees"].ToString().Length == 0)
                        dv[i]["waterelecfees"] = newIds[i];
                    for (int j=0;j<properties.Count;j++)
                    {
                        if (j>0)
                        {
                            strSql += ",";
                        }
                        // Values that are blank after Trim become null; other values are quoted
                        // untrimmed.
                        if(dv[i][properties[j].ToString()].ToString().Trim().Length == 0)
                        {
                            strSql += "null";
                        }
                        else
                        {
                            strSql += "'"+StringConvert.ToSqlString(dv[i][properties[j].ToString()].ToString())+"'";
                        }
                    }
                    strSql+=")";
                    DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
                }
                // Committed only after every row's INSERT has run.
                DBAccessFactory.GetDBAccess().EndTransaction(true);
                // After commit, all rows in the table are marked unchanged, so a later UpdateRows
                // on the same view will not insert them again.
                dv.Table.AcceptChanges();
                b=true;
            }
            catch(Exception e)
            {
                // Rolls back every insert in this batch. Ids written into the rows' key column
                // before the failure stay there.
                DBAccessFactory.GetDBAccess().EndTransaction(false);
                ProcessException("新增多条记录失败",e.Message);
            }
            return b;
       }
    }
}
