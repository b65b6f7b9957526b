/*
 * Maps one row of table t_emprecruit onto string fields and builds SQL text for reading, counting,
 * inserting, updating and deleting those rows. Every statement goes to the database through
 * DBAccessFactory.GetDBAccess(). Single-record methods work on the instance fields, keyed by
 * recruitid. UpdateRows and InsertRows instead push a whole DataView inside one transaction, and
 * UpdateRows reuses Delete through IDValue. Errors never propagate to the caller: each method
 * catches the exception, raises FireBusinessError (which also logs it through Log.AddLog) and
 * returns false, null or -1.
 */
using System;
using System.Data;
using System.Collections;

using rennenex.db;
using rennenex.business;
using rennenex.util;
using humanresource.business.bi;

namespace humanresource.business.bo
{
	/// <summary>
	///  `人事招聘登记表信息维护模块`.`人事招聘登记表`(`t_emprecruit`)的业务操作接口的缺省实现
	/// </summary>
    /// <remarks>
    ///  `人事招聘登记表信息维护模块`.`人事招聘登记表`对应的表名：`t_emprecruit` <br>
    ///  主键字段（ID字段）：`recruitid`           <br>
    /// 生成工具：DataPalette  1.6.1009.11407 Compact
    /// </remarks>	
	public class DefaultEmprecruitBO : DefaultEmprecruitBI 
	{
        ///<summary>
        /// 业务错误事件
        ///</summary>
        public event BusinessErrorEventHandler FireBusinessError;

        ///<summary>
        /// 是否显示中文列名
        ///</summary>
        private bool bChinese = true;

        ///<summary>
        /// 预先指定的新ID
        ///</summary>
        private string newid;

        ///<summary>
        ///构造函数
        ///</summary>
        public DefaultEmprecruitBO() 
        {
            // Subscribing its own handler gives the event a listener from construction on, so
            // ProcessException can raise it without a null check and every reported error reaches
            // the log.
            this.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
        }

        ///<summary>
        /// 内部方法，用来处理异常
        ///</summary>		
        protected void ProcessException(string strOperateInfo,string strErrMsg)
        {
            // All catch blocks funnel through here, passing the .NET exception message as the
            // error text and a fixed operation label as the context.
            FireBusinessError( this, new BusinessErrorEventArgs(strErrMsg,strOperateInfo));
        }
        
        ///<summary>
        /// BusinessError事件处理句柄
        ///</summary>		
		protected void OnFireBusinessError(Object sender,BusinessErrorEventArgs e)
		{
			// Only the error message is logged; the operation label carried in e is not written.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 所有字段映射到类成员变量
		/// </summary>
		protected	string  recruitid;
		/// <summary>
		/// A null field means "not set": Insert and Update leave null fields out of the statement,
		/// while an empty string is written as the literal '' rather than SQL null.
		/// </summary>
		protected	string  deptid;
		protected	string  employeeid;
		protected	string  employeename;
		protected	string  idcardno;
		protected	string  sex;
		protected	string  people;
		protected	string  birthday;
		protected	string  birthplace;
		protected	string  tempidcardno;
		protected	string  politics;
		protected	string  degree;
		protected	string  positionname;
		protected	string  sourcename;
		protected	string  telephone;
		protected	string  mobile;
		protected	string  email;
		protected	string  othercontact;
		protected	string  address;
		protected	string  contactaddress;
		protected	string  resume;
		protected	string  indate;
		protected	string  currentstate;
		protected	string  marriage;
		protected	string  lastschool;
		protected	string  major;
		protected	string  remark;
		protected	string  netresumeno;

		/// <summary>
		/// 映射到ID的字段
		/// </summary>
		public	string      RECRUITID
		{
			get
			{
				return this.recruitid;
			}
			set
			{
				this.recruitid = value;
			}
		}

		public	string      DEPTID
		{
			get
			{
				return this.deptid;
			}
			set
			{
				this.deptid = value;
			}
		}

		public	string      EMPLOYEEID
		{
			get
			{
				return this.employeeid;
			}
			set
			{
				this.employeeid = value;
			}
		}

		public	string      EMPLOYEENAME
		{
			get
			{
				return this.employeename;
			}
			set
			{
				this.employeename = value;
			}
		}

		public	string      IDCARDNO
		{
			get
			{
				return this.idcardno;
			}
			set
			{
				this.idcardno = value;
			}
		}

		public	string      SEX
		{
			get
			{
				return this.sex;
			}
			set
			{
				this.sex = value;
			}
		}

		public	string      PEOPLE
		{
			get
			{
				return this.people;
			}
			set
			{
				this.people = value;
			}
		}

		public	string      BIRTHDAY
		{
			get
			{
				return this.birthday;
			}
			set
			{
				this.birthday = value;
			}
		}

		public	string      BIRTHPLACE
		{
			get
			{
				return this.birthplace;
			}
			set
			{
				this.birthplace = value;
			}
		}

		public	string      TEMPIDCARDNO
		{
			get
			{
				return this.tempidcardno;
			}
			set
			{
				this.tempidcardno = value;
			}
		}

		public	string      POLITICS
		{
			get
			{
				return this.politics;
			}
			set
			{
				this.politics = value;
			}
		}

		public	string      DEGREE
		{
			get
			{
				return this.degree;
			}
			set
			{
				this.degree = value;
			}
		}

		public	string      POSITIONNAME
		{
			get
			{
				return this.positionname;
			}
			set
			{
				this.positionname = value;
			}
		}

		public	string      SOURCENAME
		{
			get
			{
				return this.sourcename;
			}
			set
			{
				this.sourcename = value;
			}
		}

		public	string      TELEPHONE
		{
			get
			{
				return this.telephone;
			}
			set
			{
				this.telephone = value;
			}
		}

		public	string      MOBILE
		{
			get
			{
				return this.mobile;
			}
			set
			{
				this.mobile = value;
			}
		}

		public	string      EMAIL
		{
			get
			{
				return this.email;
			}
			set
			{
				this.email = value;
			}
		}

		public	string      OTHERCONTACT
		{
			get
			{
				return this.othercontact;
			}
			set
			{
				this.othercontact = value;
			}
		}

		public	string      ADDRESS
		{
			get
			{
				return this.address;
			}
			set
			{
				this.address = value;
			}
		}

		public	string      CONTACTADDRESS
		{
			get
			{
				return this.contactaddress;
			}
			set
			{
				this.contactaddress = value;
			}
		}

		public	string      RESUME
		{
			get
			{
				return this.resume;
			}
			set
			{
				this.resume = value;
			}
		}

		public	string      INDATE
		{
			get
			{
				return this.indate;
			}
			set
			{
				this.indate = value;
			}
		}

		public	string      CURRENTSTATE
		{
			get
			{
				return this.currentstate;
			}
			set
			{
				this.currentstate = value;
			}
		}

		public	string      MARRIAGE
		{
			get
			{
				return this.marriage;
			}
			set
			{
				this.marriage = value;
			}
		}

		public	string      LASTSCHOOL
		{
			get
			{
				return this.lastschool;
			}
			set
			{
				this.lastschool = value;
			}
		}

		public	string      MAJOR
		{
			get
			{
				return this.major;
			}
			set
			{
				this.major = value;
			}
		}

		public	string      REMARK
		{
			get
			{
				return this.remark;
			}
			set
			{
				this.remark = value;
			}
		}

		public	string      NETRESUMENO
		{
			get
			{
				return this.netresumeno;
			}
			set
			{
				this.netresumeno = value;
			}
		}

		/// <summary>
		/// 是否显示中文列名
		/// </summary>
		public	bool        IsShowChineseColumnName
		{
			// This flag is read only by QueryByCondition, where it decides whether the column
			// captions are replaced with the Chinese labels.
			get
			{
				return this.bChinese;
			}
			set
			{
				this.bChinese = value;
			}
		}

		/// <summary>
		/// ID字段的值
		/// </summary>
		public	string      IDValue
		{
			get
			{
				// IDValue and RECRUITID share the same backing field, so setting either one
				// changes the key that Retrieve, Delete and Update use.
				return this.recruitid;
			}
			set
			{
				this.recruitid = value;
			}
		}

		/// <summary>
		/// 新ID，未预先指定时从数据库获取
		/// </summary>
		public	virtual string NewID
		{
			get
			{
				// Without a preset value, each read asks the database for a fresh id for
				// t_emprecruit, so two reads return two different ids.
				if (this.newid == null)
				{
					return DBAccessFactory.GetDBAccess().GetNewId("t_emprecruit");
				}
				else
				{
					// A preset id is handed out once and then cleared, so the next read falls back
					// to the database; for example, setting NewID to "A" makes the first read
					// return "A" and the second read fetch a new id.
					string strId = this.newid;
					this.newid = null;
					return strId;
				}
			}
			set
			{
				this.newid = value;
			}
		}

		/// <summary>
		/// 按条件检索数据集
		/// </summary>
		/// <param name="strWhere">检索条件，不包括WHERE</param>
		/// <returns>包含检索结果的DataView对象</returns>
		public	virtual DataView   QueryByCondition(string strWhere)
		{
			DataView  dv = null;
			try
			{
				// The column order here must match the objs[0]..objs[27] indexes used by Retrieve
				// and the caption list below.
				string strSql = "SELECT recruitid,deptid,employeeid,employeename,idcardno,sex,people,birthday,birthplace,tempidcardno,politics,degree,positionname,sourcename,telephone,mobile,email,othercontact,address,contactaddress,resume,indate,currentstate,marriage,lastschool,major,remark,netresumeno"+
						         " FROM t_emprecruit";
				// The condition text is appended as given, after " WHERE ", so it must be valid
				// SQL on its own; a null or empty condition returns every row.
				if (strWhere != null && strWhere.Length > 0) 
				{
					strSql = strSql + " WHERE " + strWhere;
				}
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strSql,"t_emprecruit");

				// If a caption assignment throws, for example because a column is missing, dv is
				// already set, so the catch reports the error and the view is still returned with
				// only part of its captions changed.
				if( this.IsShowChineseColumnName)
				{
					dv.Table.Columns["recruitid"].Caption = "编号";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["employeename"].Caption = "姓名";
					dv.Table.Columns["idcardno"].Caption = "身份证号";
					dv.Table.Columns["sex"].Caption = "性别";
					dv.Table.Columns["people"].Caption = "民族";
					dv.Table.Columns["birthday"].Caption = "出生年月";
					dv.Table.Columns["birthplace"].Caption = "籍贯";
					dv.Table.Columns["tempidcardno"].Caption = "暂住证号";
					dv.Table.Columns["politics"].Caption = "政治面貌";
					dv.Table.Columns["degree"].Caption = "文化程度";
					dv.Table.Columns["positionname"].Caption = "应聘职务";
					dv.Table.Columns["sourcename"].Caption = "渠道来源";
					dv.Table.Columns["telephone"].Caption = "联系电话";
					dv.Table.Columns["mobile"].Caption = "手机";
					dv.Table.Columns["email"].Caption = "电子邮件";
					dv.Table.Columns["othercontact"].Caption = "其他联系";
					dv.Table.Columns["address"].Caption = "家庭地址";
					dv.Table.Columns["contactaddress"].Caption = "联系地址";
					dv.Table.Columns["resume"].Caption = "简历";
					dv.Table.Columns["indate"].Caption = "登记日期";
					dv.Table.Columns["currentstate"].Caption = "当前状态";
					dv.Table.Columns["marriage"].Caption = "婚姻状况";
					dv.Table.Columns["lastschool"].Caption = "毕业院校";
					dv.Table.Columns["major"].Caption = "专业";
					dv.Table.Columns["remark"].Caption = "备注";
					dv.Table.Columns["netresumeno"].Caption = "网络编号";
				}

			}
			catch( Exception e)
			{
				// dv stays null only when the query itself failed.
				this.ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}
		
		
		/// <summary>
		/// 检索单条记录
		/// </summary>
		/// <returns>如果找到则返回true，没有找到返回false</returns>
		public	virtual bool Retrieve()
		{
			bool bRet = false;
			try
			{			
				// The key is escaped with StringConvert.ToSqlString and quoted, so recruitid is
				// compared as a string.
				string strSql = "SELECT recruitid,deptid,employeeid,employeename,idcardno,sex,people,birthday,birthplace,tempidcardno,politics,degree,positionname,sourcename,telephone,mobile,email,othercontact,address,contactaddress,resume,indate,currentstate,marriage,lastschool,major,remark,netresumeno"+
					" FROM t_emprecruit" + " WHERE recruitid='" + StringConvert.ToSqlString(this.RECRUITID) +"'" ;

				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);
				// When no row matches, the method returns false and leaves every field exactly as
				// it was before the call.
				if (objs != null)
				{
					// A database null would arrive as DBNull, whose ToString() yields an empty
					// string, so such fields become "" rather than null. A later Update would then
					// write them back as '' instead of skipping them.
					RECRUITID = objs[0].ToString();
					DEPTID = objs[1].ToString();
					EMPLOYEEID = objs[2].ToString();
					EMPLOYEENAME = objs[3].ToString();
					IDCARDNO = objs[4].ToString();
					SEX = objs[5].ToString();
					PEOPLE = objs[6].ToString();
					BIRTHDAY = objs[7].ToString();
					BIRTHPLACE = objs[8].ToString();
					TEMPIDCARDNO = objs[9].ToString();
					POLITICS = objs[10].ToString();
					DEGREE = objs[11].ToString();
					POSITIONNAME = objs[12].ToString();
					SOURCENAME = objs[13].ToString();
					TELEPHONE = objs[14].ToString();
					MOBILE = objs[15].ToString();
					EMAIL = objs[16].ToString();
					OTHERCONTACT = objs[17].ToString();
					ADDRESS = objs[18].ToString();
					CONTACTADDRESS = objs[19].ToString();
					RESUME = objs[20].ToString();
					INDATE = objs[21].ToString();
					CURRENTSTATE = objs[22].ToString();
					MARRIAGE = objs[23].ToString();
					LASTSCHOOL = objs[24].ToString();
					MAJOR = objs[25].ToString();
					REMARK = objs[26].ToString();
					NETRESUMENO = objs[27].ToString();
					bRet = true;
				}								
			}
			catch( Exception e)
			{
				this.ProcessException("检索单条记录失败",e.Message);
			}
			return bRet;
		}
				
		/// <summary>
		/// 按条件查找，返回记录数
		/// </summary>
		public	virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				// This uses the same verbatim-condition rule as QueryByCondition.
				string strSql = "SELECT COUNT(*) FROM t_emprecruit";
				if (strWhere != null && strWhere.Length > 0)
					strSql = strSql + " WHERE " + strWhere;
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql);

				if( objs != null)
				{
					// The count is converted through its string form, so any numeric type returned
					// by the driver is accepted.
					return System.Convert.ToInt32(objs[0].ToString());
				}
			}
			catch( Exception e)
			{
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			// -1 stands for both a failed query and a missing result row, so callers cannot tell 0
			// apart from failure unless they check for -1.
			return -1;
		}

		/// <summary>
		/// 删除记录
		/// </summary>
		/// <returns></returns>
		public	virtual bool Delete()
		{
			bool bRet = false;
			// An empty or null key skips the database entirely and returns false without raising
			// an error; unlike Update, the key is not trimmed before this check.
			if (this.RECRUITID != null && this.RECRUITID.Length > 0)
			{
				try
				{
					string strSql = "DELETE FROM t_emprecruit WHERE recruitid='" + StringConvert.ToSqlString(RECRUITID) +"'";
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					// Success only means the statement ran; it is reported even when no row had
					// that recruitid.
					bRet = true;

				}
				catch( Exception e)
				{
					this.ProcessException("删除记录失败",e.Message);
				}
				
			}
			return bRet;
		}

		/// <summary>
		/// 按条件删除记录
		/// </summary>
		/// <param name="strWhere">删除条件，不包含WHERE</param>
		/// <returns></returns>		
		public	virtual bool DeleteByCondition(string strWhere)
		{
			bool bRet = false;
			try
			{
				string strSql = "DELETE FROM t_emprecruit";
				// With a null or empty condition no WHERE is added, so the statement removes every
				// row of the table.
				if (strWhere != null && strWhere.Length > 0) 
					strSql = strSql + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet = true;
			}
			catch( Exception e)
			{
				this.ProcessException("根据条件删除记录失败",e.Message);
			}
			
			return bRet;
		}

		
		/// <summary>
		/// 更新一条记录
		/// </summary>
		public	virtual bool Update()
		{
			bool ret = false;
			// A null or whitespace-only key sends the call to Insert, which assigns a new id; this
			// makes Update double as save-or-create.
			if( this.RECRUITID != null && this.RECRUITID.Trim().Length > 0 )
			{
				string strSql = "UPDATE t_emprecruit SET ";
				// This check always holds inside this branch, so recruitid is always the first
				// assignment and every later column can safely start with a comma.
				if(this.RECRUITID != null  )
				{
					strSql += "recruitid=" + "'" + StringConvert.ToSqlString(this.RECRUITID ) + "'";
				}
	
				// Each following column is included only when its field is non-null, so a field
				// that was never set keeps its database value.
				if(this.DEPTID != null  )
				{
					strSql += ",";
					strSql += "deptid=" + "'" + StringConvert.ToSqlString(this.DEPTID ) + "'";
				}
	
				if(this.EMPLOYEEID != null  )
				{
					strSql += ",";
					strSql += "employeeid=" + "'" + StringConvert.ToSqlString(this.EMPLOYEEID ) + "'";
				}
	
				if(this.EMPLOYEENAME != null  )
				{
					strSql += ",";
					strSql += "employeename=" + "'" + StringConvert.ToSqlString(this.EMPLOYEENAME ) + "'";
				}
	
				if(this.IDCARDNO != null  )
				{
					strSql += ",";
					strSql += "idcardno=" + "'" + StringConvert.ToSqlString(this.IDCARDNO ) + "'";
				}
	
				if(this.SEX != null  )
				{
					strSql += ",";
					strSql += "sex=" + "'" + StringConvert.ToSqlString(this.SEX ) + "'";
				}
	
				if(this.PEOPLE != null  )
				{
					strSql += ",";
					strSql += "people=" + "'" + StringConvert.ToSqlString(this.PEOPLE ) + "'";
				}
	
				if(this.BIRTHDAY != null  )
				{
					strSql += ",";
					strSql += "birthday=" + "'" + StringConvert.ToSqlString(this.BIRTHDAY ) + "'";
				}
	
				if(this.BIRTHPLACE != null  )
				{
					strSql += ",";
					strSql += "birthplace=" + "'" + StringConvert.ToSqlString(this.BIRTHPLACE ) + "'";
				}
	
				if(this.TEMPIDCARDNO != null  )
				{
					strSql += ",";
					strSql += "tempidcardno=" + "'" + StringConvert.ToSqlString(this.TEMPIDCARDNO ) + "'";
				}
	
				if(this.POLITICS != null  )
				{
					strSql += ",";
					strSql += "politics=" + "'" + StringConvert.ToSqlString(this.POLITICS ) + "'";
				}
	
				if(this.DEGREE != null  )
				{
					strSql += ",";
					strSql += "degree=" + "'" + StringConvert.ToSqlString(this.DEGREE ) + "'";
				}
	
				if(this.POSITIONNAME != null  )
				{
					strSql += ",";
					strSql += "positionname=" + "'" + StringConvert.ToSqlString(this.POSITIONNAME ) + "'";
				}
	
				if(this.SOURCENAME != null  )
				{
					strSql += ",";
					strSql += "sourcename=" + "'" + StringConvert.ToSqlString(this.SOURCENAME ) + "'";
				}
	
				if(this.TELEPHONE != null  )
				{
					strSql += ",";
					strSql += "telephone=" + "'" + StringConvert.ToSqlString(this.TELEPHONE ) + "'";
				}
	
				if(this.MOBILE != null  )
				{
					strSql += ",";
					strSql += "mobile=" + "'" + StringConvert.ToSqlString(this.MOBILE ) + "'";
				}
	
				if(this.EMAIL != null  )
				{
					strSql += ",";
					strSql += "email=" + "'" + StringConvert.ToSqlString(this.EMAIL ) + "'";
				}
	
				if(this.OTHERCONTACT != null  )
				{
					strSql += ",";
					strSql += "othercontact=" + "'" + StringConvert.ToSqlString(this.OTHERCONTACT ) + "'";
				}
	
				if(this.ADDRESS != null  )
				{
					strSql += ",";
					strSql += "address=" + "'" + StringConvert.ToSqlString(this.ADDRESS ) + "'";
				}
	
				if(this.CONTACTADDRESS != null  )
				{
					strSql += ",";
					strSql += "contactaddress=" + "'" + StringConvert.ToSqlString(this.CONTACTADDRESS ) + "'";
				}
	
				if(this.RESUME != null  )
				{
					strSql += ",";
					strSql += "resume=" + "'" + StringConvert.ToSqlString(this.RESUME ) + "'";
				}
	
				if(this.INDATE != null  )
				{
					strSql += ",";
					strSql += "indate=" + "'" + StringConvert.ToSqlString(this.INDATE ) + "'";
				}
	
				if(this.CURRENTSTATE != null  )
				{
					strSql += ",";
					strSql += "currentstate=" + "'" + StringConvert.ToSqlString(this.CURRENTSTATE ) + "'";
				}
	
				if(this.MARRIAGE != null  )
				{
					strSql += ",";
					strSql += "marriage=" + "'" + StringConvert.ToSqlString(this.MARRIAGE ) + "'";
				}
	
				if(this.LASTSCHOOL != null  )
				{
					strSql += ",";
					strSql += "lastschool=" + "'" + StringConvert.ToSqlString(this.LASTSCHOOL ) + "'";
				}
	
				if(this.MAJOR != null  )
				{
					strSql += ",";
					strSql += "major=" + "'" + StringConvert.ToSqlString(this.MAJOR ) + "'";
				}
	
				if(this.REMARK != null  )
				{
					strSql += ",";
					strSql += "remark=" + "'" + StringConvert.ToSqlString(this.REMARK ) + "'";
				}
	
				if(this.NETRESUMENO != null  )
				{
					strSql += ",";
					strSql += "netresumeno=" + "'" + StringConvert.ToSqlString(this.NETRESUMENO ) + "'";
				}
	
				// The same key appears in SET and WHERE, so recruitid is rewritten to its own
				// value and the key cannot be changed through Update.
				strSql += " WHERE recruitid='" + StringConvert.ToSqlString(this.RECRUITID) +"'";
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
					ret = true;
				}
				catch( Exception e)
				{
					this.ProcessException("更新记录失败",e.Message);
				}
	
			}
			else
			{
				// The result of Insert becomes the result of Update.
				ret = Insert();
			}
			return ret;
		}
		
		
		
		/// <summary>
		/// 更新数据集
		/// </summary>
		/// <param name="dv">数据集，只处理插入新加的，修改过的和删除的行</param>		
		public  virtual bool UpdateRows(System.Data.DataView dv)
		{
			bool bret = false;
			try
			{
				ArrayList fieldvect = new ArrayList();
				// Only columns that exist both in EmprecruitEnColumn.Columns and in the DataView's
				// table are written, because the column indexer returns null for a missing name.
				// The same ordered list drives every UPDATE and INSERT below.
				for( int i=0;i<EmprecruitEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[EmprecruitEnColumn.Columns[i]] != null )
					{
						fieldvect.Add(EmprecruitEnColumn.Columns[i]);
					}
				}
				
				// The updates, inserts and deletes below all run in this single transaction and
				// are committed or rolled back together.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				
				// Modified rows are handled first. Changing RowStateFilter re-filters the view, so
				// dv.Count and dv[i] refer only to rows in that state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for( int i=0;i<dv.Count;i++ )
				{
					// A modified row whose key is blank after trimming is skipped silently rather
					// than inserted.
					if(dv[i]["recruitid"].ToString().Trim().Length > 0)
					{
						string sqlh = "UPDATE t_emprecruit SET ";
						for( int j=0;j<fieldvect.Count;j++)
						{
							if(j>0)
							{
								sqlh += ",";
							}
							// Blank or whitespace-only values are written as SQL null; all other
							// values are trimmed before being quoted. For example, "  abc " is
							// stored as 'abc'.
							if( dv[i][fieldvect[j].ToString()].ToString().Trim().Length == 0)
							{
								sqlh += fieldvect[j] + "=null";
							}
							else
							{
								sqlh = sqlh+fieldvect[j]+"='"+StringConvert.ToSqlString(dv[i][fieldvect[j].ToString()].ToString().Trim())+"'";
							}
						}
						// The WHERE clause uses the current value of recruitid, so if the key
						// itself was edited in the grid, the statement targets the new key value
						// rather than the original one.
						sqlh += " WHERE recruitid='" + StringConvert.ToSqlString(dv[i]["recruitid"].ToString()) + "'";
						DBAccessFactory.GetDBAccess().ExecNonQuery(sqlh); 
					}
				}
				
				// Added rows come second. Giving a row an id below keeps it in the Added state, so
				// the filtered view keeps the same rows while the loop runs.
				dv.RowStateFilter = DataViewRowState.Added;
				for( int i=0;i<dv.Count;i++ )
				{
					string sqlh = "INSERT INTO t_emprecruit (";
					for( int j=0;j<fieldvect.Count;j++)
					{
						if(j>0)
						{
							sqlh += ",";
						}
						sqlh += fieldvect[j];
					}
					sqlh += ") VALUES (";
					// An added row with an empty or DBNull key receives an id from NewID, and that
					// id is also written back into the row.
					if( dv[i]["recruitid"].ToString().Length == 0 )
						dv[i]["recruitid"] = NewID;
					for( int j=0;j<fieldvect.Count;j++)
					{
						if(j>0)
						{
							sqlh += ",";
						}
						// Unlike the update path, non-blank values here are quoted without
						// trimming, so leading and trailing spaces are stored as they are.
						if( dv[i][fieldvect[j].ToString()].ToString().Trim().Length == 0)
						{
							sqlh += "null";
						}
						else
						{
							sqlh = sqlh + "'" + StringConvert.ToSqlString(dv[i][fieldvect[j].ToString()].ToString()) + "'";
						}
					}
					sqlh += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlh); 
				}
				
				// Deleted rows come last. Under the Deleted filter the view exposes each row's
				// original values, which is how the removed key can still be read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for( int i=0;i<dv.Count;i++ )
				{
					// Delete works on the instance key, so the key is copied into IDValue first;
					// afterwards the instance holds the key of the last deleted row.
					IDValue = dv[i]["recruitid"].ToString();
					// A deleted row with an empty key is skipped. Any other failure becomes an
					// exception, which triggers the rollback below. Because Delete has already
					// reported its own error, the failure is reported twice.
					if (!Delete() && IDValue.Length > 0)
						throw new Exception("删除记录失败");
				}
				// The commit comes before AcceptChanges, so row states are cleared only after the
				// database has accepted every statement.
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				dv.Table.AcceptChanges();
				bret = true;
			}
			catch( Exception e)
			{
				// After a rollback the DataTable keeps its row states, so the same view can be
				// submitted again. Ids assigned to added rows during this attempt stay in the
				// rows.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("更新多条记录失败",e.Message);
			}
			// This runs on both the success and failure paths and restores the default view of
			// current rows, replacing any RowStateFilter the caller had set.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bret;
		}

		/// <summary>
		/// 插入一条记录
		/// </summary>		
		public	virtual bool Insert()
		{
			bool bRet = false;
			// Any RECRUITID already set on the instance is replaced here, so the inserted row
			// always gets the preset NewID value or a fresh id from the database.
			RECRUITID = NewID;
		
			string strSql1 = "INSERT INTO t_emprecruit(";
			string strSql2 = ") VALUES (";
			// recruitid leads both the column list and the value list, so each later non-null
			// field appends a comma to both and the two lists stay aligned.
			if(this.RECRUITID != null  )
			{
				strSql1 += "recruitid";
				strSql2 += "'" + StringConvert.ToSqlString(this.RECRUITID ) + "'";
			}
	
			if(this.DEPTID != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "deptid";
				strSql2 += "'" + StringConvert.ToSqlString(this.DEPTID ) + "'";
			}
	
			if(this.EMPLOYEEID != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "employeeid";
				strSql2 += "'" + StringConvert.ToSqlString(this.EMPLOYEEID ) + "'";
			}
	
			if(this.EMPLOYEENAME != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "employeename";
				strSql2 += "'" + StringConvert.ToSqlString(this.EMPLOYEENAME ) + "'";
			}
	
			if(this.IDCARDNO != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "idcardno";
				strSql2 += "'" + StringConvert.ToSqlString(this.IDCARDNO ) + "'";
			}
	
			if(this.SEX != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "sex";
				strSql2 += "'" + StringConvert.ToSqlString(this.SEX ) + "'";
			}
	
			if(this.PEOPLE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "people";
				strSql2 += "'" + StringConvert.ToSqlString(this.PEOPLE ) + "'";
			}
	
			if(this.BIRTHDAY != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "birthday";
				strSql2 += "'" + StringConvert.ToSqlString(this.BIRTHDAY ) + "'";
			}
	
			if(this.BIRTHPLACE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "birthplace";
				strSql2 += "'" + StringConvert.ToSqlString(this.BIRTHPLACE ) + "'";
			}
	
			if(this.TEMPIDCARDNO != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "tempidcardno";
				strSql2 += "'" + StringConvert.ToSqlString(this.TEMPIDCARDNO ) + "'";
			}
	
			if(this.POLITICS != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "politics";
				strSql2 += "'" + StringConvert.ToSqlString(this.POLITICS ) + "'";
			}
	
			if(this.DEGREE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "degree";
				strSql2 += "'" + StringConvert.ToSqlString(this.DEGREE ) + "'";
			}
	
			if(this.POSITIONNAME != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "positionname";
				strSql2 += "'" + StringConvert.ToSqlString(this.POSITIONNAME ) + "'";
			}
	
			if(this.SOURCENAME != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "sourcename";
				strSql2 += "'" + StringConvert.ToSqlString(this.SOURCENAME ) + "'";
			}
	
			if(this.TELEPHONE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "telephone";
				strSql2 += "'" + StringConvert.ToSqlString(this.TELEPHONE ) + "'";
			}
	
			if(this.MOBILE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "mobile";
				strSql2 += "'" + StringConvert.ToSqlString(this.MOBILE ) + "'";
			}
	
			if(this.EMAIL != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "email";
				strSql2 += "'" + StringConvert.ToSqlString(this.EMAIL ) + "'";
			}
	
			if(this.OTHERCONTACT != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "othercontact";
				strSql2 += "'" + StringConvert.ToSqlString(this.OTHERCONTACT ) + "'";
			}
	
			if(this.ADDRESS != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "address";
				strSql2 += "'" + StringConvert.ToSqlString(this.ADDRESS ) + "'";
			}
	
			if(this.CONTACTADDRESS != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "contactaddress";
				strSql2 += "'" + StringConvert.ToSqlString(this.CONTACTADDRESS ) + "'";
			}
	
			if(this.RESUME != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "resume";
				strSql2 += "'" + StringConvert.ToSqlString(this.RESUME ) + "'";
			}
	
			if(this.INDATE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "indate";
				strSql2 += "'" + StringConvert.ToSqlString(this.INDATE ) + "'";
			}
	
			if(this.CURRENTSTATE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "currentstate";
				strSql2 += "'" + StringConvert.ToSqlString(this.CURRENTSTATE ) + "'";
			}
	
			if(this.MARRIAGE != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "marriage";
				strSql2 += "'" + StringConvert.ToSqlString(this.MARRIAGE ) + "'";
			}
	
			if(this.LASTSCHOOL != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "lastschool";
				strSql2 += "'" + StringConvert.ToSqlString(this.LASTSCHOOL ) + "'";
			}
	
			if(this.MAJOR != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "major";
				strSql2 += "'" + StringConvert.ToSqlString(this.MAJOR ) + "'";
			}
	
			if(this.REMARK != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "remark";
				strSql2 += "'" + StringConvert.ToSqlString(this.REMARK ) + "'";
			}
	
			if(this.NETRESUMENO != null  )
			{
				strSql1 += ",";
				strSql2 += ",";
				strSql1 += "netresumeno";
				strSql2 += "'" + StringConvert.ToSqlString(this.NETRESUMENO ) + "'";
			}
	
			// The two halves are joined here, for example "INSERT INTO t_emprecruit(recruitid,sex)
			// VALUES ('x','y')" when only those two fields are non-null.
			string strSql = strSql1 + strSql2 + ")" ;
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				bRet = true;
			}
			catch( Exception e)
			{
				this.ProcessException("插入记录失败",e.Message);
			}
			return bRet;
		}
		
		/// <summary>
		/// 插入多条记录。 <br>
		/// 事务处理方式：成功则提交，有记录插入失败则回滚
		/// 注意：<br>
		///   1、目前没有处理自动增加字段的自动获取值的情况
		///	  2、如果插入中途出错，DataView的当前行会发生变化
		/// </summary>		
		public  virtual bool InsertRows(System.Data.DataView dv)
		{
			bool bret = false;
			try
			{
				// The column list is built the same way as in UpdateRows: known column names that
				// are also present in the view's table, kept in the same order.
				ArrayList fieldvect = new ArrayList();
				for( int i=0;i<EmprecruitEnColumn.Columns.Length;i++)
				{
					if(dv.Table.Columns[EmprecruitEnColumn.Columns[i]] != null )
					{
						fieldvect.Add(EmprecruitEnColumn.Columns[i]);
					}
				}
				
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// The loop walks whatever rows the view currently shows under its existing filter
				// and sort, without checking row state, so rows that are unchanged or already
				// stored are inserted again.
				for( int i=0;i<dv.Count;i++ )
				{
					string sqlh = "INSERT INTO t_emprecruit (";
					for( int j=0;j<fieldvect.Count;j++)
					{
						if(j>0)
						{
							sqlh += ",";
						}
						sqlh += fieldvect[j];
					}
					sqlh += ") VALUES (";
					// A key counts as missing when it is null, DBNull or empty; whitespace is not
					// treated as missing here. Missing keys are filled from NewID.
					if( dv[i]["recruitid"] == null || dv[i]["recruitid"].ToString().Length == 0 )
						dv[i]["recruitid"] = NewID;
					for( int j=0;j<fieldvect.Count;j++)
					{
						if(j>0)
						{
							sqlh += ",";
						}
						if( dv[i][fieldvect[j].ToString()].ToString().Trim().Length == 0)
						{
							sqlh += "null";
						}
						else
						{
							sqlh = sqlh + "'"+StringConvert.ToSqlString(dv[i][fieldvect[j].ToString()].ToString())+"'";
						}
					}
					sqlh += ")";
					DBAccessFactory.GetDBAccess().ExecNonQuery(sqlh); 
				}
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				// AcceptChanges runs only after a successful commit, marking every row of the
				// table as unchanged, including rows the view did not show.
				dv.Table.AcceptChanges();
				bret = true;
			}
			catch( Exception e)
			{
				// A failed row rolls back the rows inserted before it. Ids already written into
				// the DataView rows stay there after the rollback.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				this.ProcessException("新增多条记录失败",e.Message);
			}
			return bret;
		}
	}
}
