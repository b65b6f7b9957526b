/*
 * Holds one t_employee record as 32 string properties and moves it to and from the database
 * through the access object returned by DBAccessFactory.GetDBAccess(). The key is employeeid,
 * which IDValue shares; deptid and deptname are ordinary columns here and are written like any
 * other. Single-record methods build parameterized statements from whichever properties are
 * non-null. The DataView methods turn added, modified and deleted rows into statements within one
 * transaction. Database failures go through ProcessException to the FireBusinessError event, which
 * logs them, and the caller receives false, -1, "" or null. All values, including dates and
 * amounts, are sent as strings.
 */
using System;
using System.Data;
using rennenex.business;
using rennenex.business.common;
using rennenex.db;
using rennenex.util;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// EmployeeBO 的缺省实现
	/// </summary>
	public class DefaultEmployeeBO : DefaultEmployeeBI
	{
		/// <summary>
		/// Raised for every database failure this class catches. The constructor adds
		/// OnFireBusinessError, so logging happens without any outside subscriber.
		/// </summary>
		public event BusinessErrorEventHandler FireBusinessError;

		/// <summary>
		/// Backing flag for IsShowChineseColumnName, true by default. It is only read by
		/// QueryByCondition when setting captions.
		/// </summary>
		bool bChinese = true;

		public DefaultEmployeeBO()
		{
			// ProcessException invokes the event directly, so this handler has to be attached
			// before any failure can occur.
			FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
		}

		public void ProcessException(string strOperateInfo, string strErrMsg)
		{
			// Every catch block in the class calls this instead of rethrowing, so failures never
			// reach the caller as exceptions from these methods.
			FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
		}

		protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// Only ErrMsg is logged. The operation description stays in the event args and is not
			// written by this handler.
			Log.AddLog(e.ErrMsg);
		}

		/// <summary>
		/// 生成SQL参数（名称前加@，空串存为null）
		/// </summary>
		protected IDataParameter Param(string strName, string strValue)
		{
			// Parameters come from the same access object that runs the statements.
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = "@" + strName;
			// An empty string is treated exactly like null and stored as database NULL. For
			// example, Param("email", "") yields "@email" = DBNull.Value, while Param("email",
			// "a") yields "@email" = "a".
			param.Value = (strValue == null || strValue.Length == 0) ? (object)DBNull.Value : strValue;
			return param;
		}

		/// <summary>
		/// 检索单个值（第一条记录的第一列），没有记录时返回空串
		/// </summary>
		protected string QueryValue(string strSql, params IDataParameter[] parameters)
		{
			try
			{
				// A missing row gives null from QueryOneRecord and therefore "". A NULL first
				// column also gives "", since DBNull.ToString() is empty.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSql, parameters);
				if (objs != null)
					return objs[0].ToString();
			}
			catch (Exception e)
			{
				ProcessException("检索数据失败", e.Message);
			}
			// The same "" is returned after a caught error, so callers cannot distinguish no data
			// from failure by this value.
			return "";
		}

		/// <summary>
		/// 检索数据集，strWhere和strOrder作用于strSql的结果集
		/// </summary>
		protected DataView QueryView(string strSql, string strWhere, string strOrder, params IDataParameter[] parameters)
		{
			try
			{
				// Wrapping the query as derived table v lets strWhere and strOrder use the inner
				// query's result column names. For example, with where "status='1'" and order
				// "employeeno", the text becomes "SELECT * FROM (...) v WHERE status='1' ORDER BY
				// employeeno".
				strSql = "SELECT * FROM (" + strSql + ") v";
				if (strWhere != null && strWhere.Length > 0)
					strSql += " WHERE " + strWhere;
				// Unlike the WHERE clause above, ORDER BY is added for any non-null strOrder,
				// including an empty one.
				if (strOrder != null)
					strSql += " ORDER BY " + strOrder;
				// On success the view is returned directly. The null below is reached only through
				// the catch.
				return DBAccessFactory.GetDBAccess().QueryDataView(strSql, parameters, "t_employee");
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return null;
		}

		#region EmployeeENColumn Members

		/// <summary>
		/// The department name is a column of t_employee itself and is read and written with the
		/// other columns.
		/// </summary>
		string m_deptname;
		public string DEPTNAME
		{
			get { return m_deptname; }
			set { m_deptname = value; }
		}

		/// <summary>
		/// Key field, shared with IDValue. Retrieve, Update and Delete all address the record by
		/// this value.
		/// </summary>
		string m_employeeid;
		public string EMPLOYEEID
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string m_employeeno;
		public string EMPLOYEENO
		{
			get { return m_employeeno; }
			set { m_employeeno = value; }
		}

		string m_employeename;
		public string EMPLOYEENAME
		{
			get { return m_employeename; }
			set { m_employeename = value; }
		}

		string m_idcardno;
		public string IDCARDNO
		{
			get { return m_idcardno; }
			set { m_idcardno = value; }
		}

		string m_tempidcardno;
		public string TEMPIDCARDNO
		{
			get { return m_tempidcardno; }
			set { m_tempidcardno = value; }
		}

		/// <summary>
		/// Kept as text. Retrieve fills it with the database value's ToString(), so its format
		/// depends on the database type and the current culture.
		/// </summary>
		string m_birthday;
		public string BIRTHDAY
		{
			get { return m_birthday; }
			set { m_birthday = value; }
		}

		string m_people;
		public string PEOPLE
		{
			get { return m_people; }
			set { m_people = value; }
		}

		string m_marriage;
		public string MARRIAGE
		{
			get { return m_marriage; }
			set { m_marriage = value; }
		}

		string m_politics;
		public string POLITICS
		{
			get { return m_politics; }
			set { m_politics = value; }
		}

		string m_birthplace;
		public string BIRTHPLACE
		{
			get { return m_birthplace; }
			set { m_birthplace = value; }
		}

		string m_lastschool;
		public string LASTSCHOOL
		{
			get { return m_lastschool; }
			set { m_lastschool = value; }
		}

		string m_major;
		public string MAJOR
		{
			get { return m_major; }
			set { m_major = value; }
		}

		string m_degree;
		public string DEGREE
		{
			get { return m_degree; }
			set { m_degree = value; }
		}

		string m_pictureid;
		public string PICTUREID
		{
			get { return m_pictureid; }
			set { m_pictureid = value; }
		}

		/// <summary>
		/// Here deptid is a plain column, included in Update's SET list when non-null, unlike in
		/// the department class where it is the key.
		/// </summary>
		string m_deptid;
		public string DEPTID
		{
			get { return m_deptid; }
			set { m_deptid = value; }
		}

		string m_positionname;
		public string POSITIONNAME
		{
			get { return m_positionname; }
			set { m_positionname = value; }
		}

		string m_positionpay;
		public string POSITIONPAY
		{
			get { return m_positionpay; }
			set { m_positionpay = value; }
		}

		string m_title;
		public string TITLE
		{
			get { return m_title; }
			set { m_title = value; }
		}

		string m_positiontype;
		public string POSITIONTYPE
		{
			get { return m_positiontype; }
			set { m_positiontype = value; }
		}

		string m_startdate;
		public string STARTDATE
		{
			get { return m_startdate; }
			set { m_startdate = value; }
		}

		string m_servicelength;
		public string SERVICELENGTH
		{
			get { return m_servicelength; }
			set { m_servicelength = value; }
		}

		/// <summary>
		/// Amounts are held as strings and sent to the database as string parameter values.
		/// </summary>
		string m_basesalary;
		public string BASESALARY
		{
			get { return m_basesalary; }
			set { m_basesalary = value; }
		}

		string m_mobile;
		public string MOBILE
		{
			get { return m_mobile; }
			set { m_mobile = value; }
		}

		string m_telephone;
		public string TELEPHONE
		{
			get { return m_telephone; }
			set { m_telephone = value; }
		}

		string m_email;
		public string EMAIL
		{
			get { return m_email; }
			set { m_email = value; }
		}

		string m_contactaddress;
		public string CONTACTADDRESS
		{
			get { return m_contactaddress; }
			set { m_contactaddress = value; }
		}

		string m_address;
		public string ADDRESS
		{
			get { return m_address; }
			set { m_address = value; }
		}

		string m_othercontact;
		public string OTHERCONTACT
		{
			get { return m_othercontact; }
			set { m_othercontact = value; }
		}

		string m_description;
		public string DESCRIPTION
		{
			get { return m_description; }
			set { m_description = value; }
		}

		string m_status;
		public string STATUS
		{
			get { return m_status; }
			set { m_status = value; }
		}

		string m_sex;
		public string SEX
		{
			get { return m_sex; }
			set { m_sex = value; }
		}

		#endregion

		#region EmployeeENValue Members

		/// <summary>
		/// Read by QueryByCondition only. Turning it off leaves the default captions, which match
		/// the column names.
		/// </summary>
		public bool IsShowChineseColumnName
		{
			get { return bChinese; }
			set { bChinese = value; }
		}

		/// <summary>
		/// Alias for EMPLOYEEID. UpdateRows sets it before each Delete call so that Delete picks up
		/// the row's key.
		/// </summary>
		public string IDValue
		{
			get { return m_employeeid; }
			set { m_employeeid = value; }
		}

		string newid;
		/// <summary>
		/// One-shot preset id: a value assigned here is handed out by the next read and then
		/// forgotten.
		/// </summary>
		public string NewID
		{
			get
			{
				// Without a preset, every read calls GetNewId("t_employee"), so reading NewID
				// twice asks for two ids.
				if (newid == null)
					return DBAccessFactory.GetDBAccess().GetNewId("t_employee");
				string temp = newid;
				// The preset is cleared before it is returned. For example, after NewID = "E7",
				// the first read gives "E7" and the next read falls back to GetNewId.
				newid = null;
				return temp;
			}
			set { newid = value; }
		}
		#endregion

		/// <summary>
		/// 表的全部字段（取自EmployeeEnColumn）
		/// </summary>
		protected static readonly string[] AllColumns = {
			EmployeeEnColumn.DEPTNAME,
			EmployeeEnColumn.EMPLOYEEID,
			EmployeeEnColumn.EMPLOYEENO,
			EmployeeEnColumn.EMPLOYEENAME,
			EmployeeEnColumn.IDCARDNO,
			EmployeeEnColumn.TEMPIDCARDNO,
			EmployeeEnColumn.BIRTHDAY,
			EmployeeEnColumn.PEOPLE,
			EmployeeEnColumn.MARRIAGE,
			EmployeeEnColumn.POLITICS,
			EmployeeEnColumn.BIRTHPLACE,
			EmployeeEnColumn.LASTSCHOOL,
			EmployeeEnColumn.MAJOR,
			EmployeeEnColumn.DEGREE,
			EmployeeEnColumn.PICTUREID,
			EmployeeEnColumn.DEPTID,
			EmployeeEnColumn.POSITIONNAME,
			EmployeeEnColumn.POSITIONPAY,
			EmployeeEnColumn.TITLE,
			EmployeeEnColumn.POSITIONTYPE,
			EmployeeEnColumn.STARTDATE,
			EmployeeEnColumn.SERVICELENGTH,
			EmployeeEnColumn.BASESALARY,
			EmployeeEnColumn.MOBILE,
			EmployeeEnColumn.TELEPHONE,
			EmployeeEnColumn.EMAIL,
			EmployeeEnColumn.CONTACTADDRESS,
			EmployeeEnColumn.ADDRESS,
			EmployeeEnColumn.OTHERCONTACT,
			EmployeeEnColumn.DESCRIPTION,
			EmployeeEnColumn.STATUS,
			EmployeeEnColumn.SEX
		};

		/// <summary>
		/// 检索出整个表
		/// </summary>
		public virtual DataView QueryByCondition(string strWhere)
		{
			DataView dv = null;
			try
			{
				// The SELECT lists all 32 columns in the same order as AllColumns and as the
				// indexes used in Retrieve.
				string strQuery = "SELECT deptname,employeeid,employeeno,employeename,idcardno,tempidcardno,birthday,people,marriage,politics,birthplace,lastschool,major,degree,pictureid,deptid,positionname,positionpay,title,positiontype,startdate,servicelength,basesalary,mobile,telephone,email,contactaddress,address,othercontact,description,status,sex FROM t_employee";
				if (strWhere != null && strWhere.Length > 0)
					strQuery = strQuery + " WHERE " + strWhere;

				// Passes "t_employee" to the access object along with the query. The returned
				// view's table is the one whose captions are set next.
				dv = DBAccessFactory.GetDBAccess().QueryDataView(strQuery, "t_employee");
				// The caption lines assume every listed column is present. A missing one makes
				// Columns[...] null and throws, which the catch turns into a logged error while dv
				// is still returned.
				if (IsShowChineseColumnName)
				{
					dv.Table.Columns["deptname"].Caption = "部门名称";
					dv.Table.Columns["employeeid"].Caption = "员工编号";
					dv.Table.Columns["employeeno"].Caption = "员工工号";
					dv.Table.Columns["employeename"].Caption = "员工姓名";
					dv.Table.Columns["idcardno"].Caption = "身分证号码";
					dv.Table.Columns["tempidcardno"].Caption = "暂住证号码";
					dv.Table.Columns["birthday"].Caption = "生日";
					dv.Table.Columns["people"].Caption = "民族";
					dv.Table.Columns["marriage"].Caption = "婚姻状况";
					dv.Table.Columns["politics"].Caption = "政治面貌";
					dv.Table.Columns["birthplace"].Caption = "籍贯";
					dv.Table.Columns["lastschool"].Caption = "毕业院校";
					dv.Table.Columns["major"].Caption = "专业";
					dv.Table.Columns["degree"].Caption = "学历";
					dv.Table.Columns["pictureid"].Caption = "照片编号";
					dv.Table.Columns["deptid"].Caption = "部门编号";
					dv.Table.Columns["positionname"].Caption = "职位名称";
					dv.Table.Columns["positionpay"].Caption = "职位津贴";
					dv.Table.Columns["title"].Caption = "职称";
					dv.Table.Columns["positiontype"].Caption = "工种类型";
					dv.Table.Columns["startdate"].Caption = "开始日期";
					dv.Table.Columns["servicelength"].Caption = "工龄";
					dv.Table.Columns["basesalary"].Caption = "基本工资";
					dv.Table.Columns["mobile"].Caption = "手机";
					dv.Table.Columns["telephone"].Caption = "联系电话";
					dv.Table.Columns["email"].Caption = "电子邮件";
					dv.Table.Columns["contactaddress"].Caption = "联系地址";
					dv.Table.Columns["address"].Caption = "家庭地址";
					dv.Table.Columns["othercontact"].Caption = "其它联系方式";
					dv.Table.Columns["description"].Caption = "描述";
					dv.Table.Columns["status"].Caption = "状态";
					dv.Table.Columns["sex"].Caption = "性别";
				}
			}
			catch (Exception e)
			{
				ProcessException("检索数据集失败", e.Message);
			}
			return dv;
		}

		/// <summary>
		/// 检索出单条记录
		/// </summary>
		public virtual bool Retrieve()
		{
			bool bRetrieve = false;
			try
			{
				string strQry = "SELECT deptname,employeeid,employeeno,employeename,idcardno,tempidcardno,birthday,people,marriage,politics,birthplace,lastschool,major,degree,pictureid,deptid,positionname,positionpay,title,positiontype,startdate,servicelength,basesalary,mobile,telephone,email,contactaddress,address,othercontact,description,status,sex FROM t_employee WHERE employeeid=@employeeid";
				// The lookup key is EMPLOYEEID. If it is null or empty, Param sends NULL, no row
				// matches, and Retrieve returns false without touching the other fields.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strQry, new IDataParameter[] { Param("employeeid", EMPLOYEEID) });
				// On a hit, all 32 fields are overwritten, including EMPLOYEEID at index 1. Any
				// field set before the call is lost.
				if (objs != null)
				{
					// Indexes must stay aligned with the SELECT list above. Inserting a column
					// there without shifting these lines puts values into the wrong properties.
					DEPTNAME = objs[0].ToString();
					EMPLOYEEID = objs[1].ToString();
					EMPLOYEENO = objs[2].ToString();
					EMPLOYEENAME = objs[3].ToString();
					IDCARDNO = objs[4].ToString();
					TEMPIDCARDNO = objs[5].ToString();
					BIRTHDAY = objs[6].ToString();
					PEOPLE = objs[7].ToString();
					MARRIAGE = objs[8].ToString();
					POLITICS = objs[9].ToString();
					BIRTHPLACE = objs[10].ToString();
					LASTSCHOOL = objs[11].ToString();
					MAJOR = objs[12].ToString();
					DEGREE = objs[13].ToString();
					PICTUREID = objs[14].ToString();
					DEPTID = objs[15].ToString();
					POSITIONNAME = objs[16].ToString();
					POSITIONPAY = objs[17].ToString();
					TITLE = objs[18].ToString();
					POSITIONTYPE = objs[19].ToString();
					STARTDATE = objs[20].ToString();
					SERVICELENGTH = objs[21].ToString();
					BASESALARY = objs[22].ToString();
					MOBILE = objs[23].ToString();
					TELEPHONE = objs[24].ToString();
					EMAIL = objs[25].ToString();
					CONTACTADDRESS = objs[26].ToString();
					ADDRESS = objs[27].ToString();
					OTHERCONTACT = objs[28].ToString();
					DESCRIPTION = objs[29].ToString();
					STATUS = objs[30].ToString();
					SEX = objs[31].ToString();
					bRetrieve = true;
				}
			}
			catch (Exception e)
			{
				ProcessException("检索单条记录失败", e.Message);
			}
			return bRetrieve;
		}

		/// <summary>
		/// 根据条件检索记录数
		/// </summary>
		public virtual int GetCountByCondition(string strWhere)
		{
			try
			{
				string strSQL = "SELECT COUNT(*) FROM t_employee";
				if (strWhere != null && strWhere.Length > 0)
					strSQL = strSQL + " WHERE " + strWhere;
				// No parameters are passed, so any values in strWhere must already be written into
				// the text.
				object[] objs = DBAccessFactory.GetDBAccess().QueryOneRecord(strSQL);
				if (objs != null)
					return Convert.ToInt32(objs[0].ToString());
			}
			catch (Exception e)
			{
				ProcessException("根据条件检索记录数失败", e.Message);
			}
			// -1 signals a caught error or a missing row, never a real count.
			return -1;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public virtual bool Delete()
		{
			bool bDelete = false;
			// Without a key the method returns false and sends nothing. With a key, true means the
			// DELETE ran, even if no row had that id.
			if (EMPLOYEEID != null && EMPLOYEEID.Length > 0)
			{
				try
				{
					DBAccessFactory.GetDBAccess().ExecNonQuery("DELETE FROM t_employee WHERE employeeid=@employeeid", new IDataParameter[] { Param("employeeid", EMPLOYEEID) });
					bDelete = true;
				}
				catch (Exception e)
				{
					ProcessException("删除记录失败", e.Message);
				}
			}
			return bDelete;
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public virtual bool DeleteByCondition(string strWhere)
		{
			bool bDelete = false;
			try
			{
				// With null or empty strWhere the statement has no WHERE clause and removes every
				// employee row.
				string strDel = "DELETE FROM t_employee";
				if (strWhere != null && strWhere.Length > 0)
					strDel = strDel + " WHERE " + strWhere;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strDel);
				bDelete = true;
			}
			catch (Exception e)
			{
				ProcessException("根据条件删除记录失败", e.Message);
			}
			return bDelete;
		}

		//
		// 更新一条记录，没有编号时插入
		//
		public virtual bool Update()
		{
			// A missing or whitespace-only key hands the call to Insert, which assigns a fresh id.
			if (EMPLOYEEID == null || EMPLOYEEID.Trim().Length == 0)
				return Insert();

			bool bUpdate = false;
			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strSet = "";
			// Properties left null are not mentioned in the statement and keep their stored
			// values. Properties set to "" are written as NULL.
			if (DEPTNAME != null)
			{
				strSet += ",deptname=@deptname";
				alParam.Add(Param("deptname", DEPTNAME));
			}
			if (EMPLOYEENO != null)
			{
				strSet += ",employeeno=@employeeno";
				alParam.Add(Param("employeeno", EMPLOYEENO));
			}
			if (EMPLOYEENAME != null)
			{
				strSet += ",employeename=@employeename";
				alParam.Add(Param("employeename", EMPLOYEENAME));
			}
			if (IDCARDNO != null)
			{
				strSet += ",idcardno=@idcardno";
				alParam.Add(Param("idcardno", IDCARDNO));
			}
			if (TEMPIDCARDNO != null)
			{
				strSet += ",tempidcardno=@tempidcardno";
				alParam.Add(Param("tempidcardno", TEMPIDCARDNO));
			}
			if (BIRTHDAY != null)
			{
				strSet += ",birthday=@birthday";
				alParam.Add(Param("birthday", BIRTHDAY));
			}
			if (PEOPLE != null)
			{
				strSet += ",people=@people";
				alParam.Add(Param("people", PEOPLE));
			}
			if (MARRIAGE != null)
			{
				strSet += ",marriage=@marriage";
				alParam.Add(Param("marriage", MARRIAGE));
			}
			if (POLITICS != null)
			{
				strSet += ",politics=@politics";
				alParam.Add(Param("politics", POLITICS));
			}
			if (BIRTHPLACE != null)
			{
				strSet += ",birthplace=@birthplace";
				alParam.Add(Param("birthplace", BIRTHPLACE));
			}
			if (LASTSCHOOL != null)
			{
				strSet += ",lastschool=@lastschool";
				alParam.Add(Param("lastschool", LASTSCHOOL));
			}
			if (MAJOR != null)
			{
				strSet += ",major=@major";
				alParam.Add(Param("major", MAJOR));
			}
			if (DEGREE != null)
			{
				strSet += ",degree=@degree";
				alParam.Add(Param("degree", DEGREE));
			}
			if (PICTUREID != null)
			{
				strSet += ",pictureid=@pictureid";
				alParam.Add(Param("pictureid", PICTUREID));
			}
			// deptid is written like any other column here, so moving an employee to another
			// department only needs DEPTID set before Update.
			if (DEPTID != null)
			{
				strSet += ",deptid=@deptid";
				alParam.Add(Param("deptid", DEPTID));
			}
			if (POSITIONNAME != null)
			{
				strSet += ",positionname=@positionname";
				alParam.Add(Param("positionname", POSITIONNAME));
			}
			if (POSITIONPAY != null)
			{
				strSet += ",positionpay=@positionpay";
				alParam.Add(Param("positionpay", POSITIONPAY));
			}
			if (TITLE != null)
			{
				strSet += ",title=@title";
				alParam.Add(Param("title", TITLE));
			}
			if (POSITIONTYPE != null)
			{
				strSet += ",positiontype=@positiontype";
				alParam.Add(Param("positiontype", POSITIONTYPE));
			}
			if (STARTDATE != null)
			{
				strSet += ",startdate=@startdate";
				alParam.Add(Param("startdate", STARTDATE));
			}
			if (SERVICELENGTH != null)
			{
				strSet += ",servicelength=@servicelength";
				alParam.Add(Param("servicelength", SERVICELENGTH));
			}
			if (BASESALARY != null)
			{
				strSet += ",basesalary=@basesalary";
				alParam.Add(Param("basesalary", BASESALARY));
			}
			if (MOBILE != null)
			{
				strSet += ",mobile=@mobile";
				alParam.Add(Param("mobile", MOBILE));
			}
			if (TELEPHONE != null)
			{
				strSet += ",telephone=@telephone";
				alParam.Add(Param("telephone", TELEPHONE));
			}
			if (EMAIL != null)
			{
				strSet += ",email=@email";
				alParam.Add(Param("email", EMAIL));
			}
			if (CONTACTADDRESS != null)
			{
				strSet += ",contactaddress=@contactaddress";
				alParam.Add(Param("contactaddress", CONTACTADDRESS));
			}
			if (ADDRESS != null)
			{
				strSet += ",address=@address";
				alParam.Add(Param("address", ADDRESS));
			}
			if (OTHERCONTACT != null)
			{
				strSet += ",othercontact=@othercontact";
				alParam.Add(Param("othercontact", OTHERCONTACT));
			}
			if (DESCRIPTION != null)
			{
				strSet += ",description=@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (STATUS != null)
			{
				strSet += ",status=@status";
				alParam.Add(Param("status", STATUS));
			}
			if (SEX != null)
			{
				strSet += ",sex=@sex";
				alParam.Add(Param("sex", SEX));
			}
			// The key parameter is added once but used twice, in SET and in WHERE.
			alParam.Add(Param("employeeid", EMPLOYEEID));
			// The leading employeeid=@employeeid gives the comma-prefixed parts something to
			// follow. For example, EMPLOYEEID "12" and MOBILE "139" with the rest null gives
			// "UPDATE t_employee SET employeeid=@employeeid,mobile=@mobile WHERE
			// employeeid=@employeeid".
			string strUpdate = "UPDATE t_employee SET employeeid=@employeeid" + strSet + " WHERE employeeid=@employeeid";
			try
			{
				DBAccessFactory.GetDBAccess().ExecNonQuery(strUpdate, (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bUpdate = true;
			}
			catch (Exception e)
			{
				ProcessException("更新记录失败", e.Message);
			}
			return bUpdate;
		}

		//
		// 插入一条记录
		//
		public virtual bool Insert()
		{
			bool bInsert = false;
			// The key is always taken from NewID, replacing any EMPLOYEEID the caller set. Preset
			// NewID to control the id. EMPLOYEEID keeps the new id even when the insert fails.
			EMPLOYEEID = NewID;

			System.Collections.ArrayList alParam = new System.Collections.ArrayList();
			string strInsert = "INSERT INTO t_employee(employeeid";
			string strValues = ") VALUES (@employeeid";
			// The key is always inserted. Every other column appears only if its property is
			// non-null, so omitted columns get whatever the table provides.
			alParam.Add(Param("employeeid", EMPLOYEEID));
			if (DEPTNAME != null)
			{
				strInsert += ",deptname";
				strValues += ",@deptname";
				alParam.Add(Param("deptname", DEPTNAME));
			}
			if (EMPLOYEENO != null)
			{
				strInsert += ",employeeno";
				strValues += ",@employeeno";
				alParam.Add(Param("employeeno", EMPLOYEENO));
			}
			if (EMPLOYEENAME != null)
			{
				strInsert += ",employeename";
				strValues += ",@employeename";
				alParam.Add(Param("employeename", EMPLOYEENAME));
			}
			if (IDCARDNO != null)
			{
				strInsert += ",idcardno";
				strValues += ",@idcardno";
				alParam.Add(Param("idcardno", IDCARDNO));
			}
			if (TEMPIDCARDNO != null)
			{
				strInsert += ",tempidcardno";
				strValues += ",@tempidcardno";
				alParam.Add(Param("tempidcardno", TEMPIDCARDNO));
			}
			if (BIRTHDAY != null)
			{
				strInsert += ",birthday";
				strValues += ",@birthday";
				alParam.Add(Param("birthday", BIRTHDAY));
			}
			if (PEOPLE != null)
			{
				strInsert += ",people";
				strValues += ",@people";
				alParam.Add(Param("people", PEOPLE));
			}
			if (MARRIAGE != null)
			{
				strInsert += ",marriage";
				strValues += ",@marriage";
				alParam.Add(Param("marriage", MARRIAGE));
			}
			if (POLITICS != null)
			{
				strInsert += ",politics";
				strValues += ",@politics";
				alParam.Add(Param("politics", POLITICS));
			}
			if (BIRTHPLACE != null)
			{
				strInsert += ",birthplace";
				strValues += ",@birthplace";
				alParam.Add(Param("birthplace", BIRTHPLACE));
			}
			if (LASTSCHOOL != null)
			{
				strInsert += ",lastschool";
				strValues += ",@lastschool";
				alParam.Add(Param("lastschool", LASTSCHOOL));
			}
			if (MAJOR != null)
			{
				strInsert += ",major";
				strValues += ",@major";
				alParam.Add(Param("major", MAJOR));
			}
			if (DEGREE != null)
			{
				strInsert += ",degree";
				strValues += ",@degree";
				alParam.Add(Param("degree", DEGREE));
			}
			if (PICTUREID != null)
			{
				strInsert += ",pictureid";
				strValues += ",@pictureid";
				alParam.Add(Param("pictureid", PICTUREID));
			}
			// deptid is optional here. Left null, it is not named in the INSERT at all.
			if (DEPTID != null)
			{
				strInsert += ",deptid";
				strValues += ",@deptid";
				alParam.Add(Param("deptid", DEPTID));
			}
			if (POSITIONNAME != null)
			{
				strInsert += ",positionname";
				strValues += ",@positionname";
				alParam.Add(Param("positionname", POSITIONNAME));
			}
			if (POSITIONPAY != null)
			{
				strInsert += ",positionpay";
				strValues += ",@positionpay";
				alParam.Add(Param("positionpay", POSITIONPAY));
			}
			if (TITLE != null)
			{
				strInsert += ",title";
				strValues += ",@title";
				alParam.Add(Param("title", TITLE));
			}
			if (POSITIONTYPE != null)
			{
				strInsert += ",positiontype";
				strValues += ",@positiontype";
				alParam.Add(Param("positiontype", POSITIONTYPE));
			}
			if (STARTDATE != null)
			{
				strInsert += ",startdate";
				strValues += ",@startdate";
				alParam.Add(Param("startdate", STARTDATE));
			}
			if (SERVICELENGTH != null)
			{
				strInsert += ",servicelength";
				strValues += ",@servicelength";
				alParam.Add(Param("servicelength", SERVICELENGTH));
			}
			if (BASESALARY != null)
			{
				strInsert += ",basesalary";
				strValues += ",@basesalary";
				alParam.Add(Param("basesalary", BASESALARY));
			}
			if (MOBILE != null)
			{
				strInsert += ",mobile";
				strValues += ",@mobile";
				alParam.Add(Param("mobile", MOBILE));
			}
			if (TELEPHONE != null)
			{
				strInsert += ",telephone";
				strValues += ",@telephone";
				alParam.Add(Param("telephone", TELEPHONE));
			}
			if (EMAIL != null)
			{
				strInsert += ",email";
				strValues += ",@email";
				alParam.Add(Param("email", EMAIL));
			}
			if (CONTACTADDRESS != null)
			{
				strInsert += ",contactaddress";
				strValues += ",@contactaddress";
				alParam.Add(Param("contactaddress", CONTACTADDRESS));
			}
			if (ADDRESS != null)
			{
				strInsert += ",address";
				strValues += ",@address";
				alParam.Add(Param("address", ADDRESS));
			}
			if (OTHERCONTACT != null)
			{
				strInsert += ",othercontact";
				strValues += ",@othercontact";
				alParam.Add(Param("othercontact", OTHERCONTACT));
			}
			if (DESCRIPTION != null)
			{
				strInsert += ",description";
				strValues += ",@description";
				alParam.Add(Param("description", DESCRIPTION));
			}
			if (STATUS != null)
			{
				strInsert += ",status";
				strValues += ",@status";
				alParam.Add(Param("status", STATUS));
			}
			if (SEX != null)
			{
				strInsert += ",sex";
				strValues += ",@sex";
				alParam.Add(Param("sex", SEX));
			}
			try
			{
				// The column list and the VALUES list grow in step, so each column name lines up
				// with its parameter. For example, only EMPLOYEENAME set gives "INSERT INTO
				// t_employee(employeeid,employeename) VALUES (@employeeid,@employeename)".
				DBAccessFactory.GetDBAccess().ExecNonQuery(strInsert + strValues + ")", (IDataParameter[])alParam.ToArray(typeof(IDataParameter)));
				bInsert = true;
			}
			catch (Exception e)
			{
				ProcessException("插入记录失败", e.Message);
			}
			return bInsert;
		}

		/// <summary>
		/// 按DataView中的行生成插入语句和参数
		/// </summary>
		protected void InsertRow(DataRowView row, System.Collections.ArrayList alColumn)
		{
			// An empty cell comes back as DBNull, whose ToString() is "", so it is caught by the
			// length test. The generated id is stored back into the row, so the caller's view
			// shows it.
			if (row["employeeid"] == null || row["employeeid"].ToString().Length == 0)
				row["employeeid"] = NewID;
			// Column names come from GetColumns, so employeeid is inserted only if the view has
			// that column.
			string strSql = "INSERT INTO t_employee (" + string.Join(",", (string[])alColumn.ToArray(typeof(string))) + ") VALUES (";
			IDataParameter[] parameters = new IDataParameter[alColumn.Count];
			for (int j = 0; j < alColumn.Count; ++j)
			{
				strSql += (j > 0 ? ",@" : "@") + alColumn[j];
				// Cell text is trimmed, and all-blank cells become NULL through Param. Exceptions
				// are left to the calling method so its transaction can roll back.
				parameters[j] = Param(alColumn[j].ToString(), row[alColumn[j].ToString()].ToString().Trim());
			}
			DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + ")", parameters);
		}

		/// <summary>
		/// DataView中含有的本表字段
		/// </summary>
		protected System.Collections.ArrayList GetColumns(DataView dv)
		{
			System.Collections.ArrayList alColumn = new System.Collections.ArrayList();
			// Builds the column list in AllColumns order, so statements list columns in that order
			// no matter how the view orders them.
			for (int i = 0; i < AllColumns.Length; ++i)
			{
				// A name the table lacks gives null, so that column is skipped. Names are
				// lowercased to match the parameter names built from them.
				if (dv.Table.Columns[AllColumns[i]] != null)
					alColumn.Add(AllColumns[i].ToLower());
			}
			return alColumn;
		}

		//
		// 更新多条记录, 包括插入和修改
		//
		public virtual bool UpdateRows(DataView dv)
		{
			bool bUpdate = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				// Everything until EndTransaction runs as one unit, committed with true or rolled
				// back with false in the catch.
				DBAccessFactory.GetDBAccess().BeginTransaction();

				// Setting RowStateFilter re-filters the view, so within each loop dv.Count and
				// dv[i] cover only rows in that state.
				dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
				for (int i = 0; i < dv.Count; ++i)
				{
					// A modified row with a blank employeeid is not updated.
					if (dv[i]["employeeid"].ToString().Trim().Length > 0)
					{
						string strSql = "UPDATE t_employee SET ";
						IDataParameter[] parameters = new IDataParameter[alColumn.Count + 1];
						for (int j = 0; j < alColumn.Count; ++j)
						{
							strSql += (j > 0 ? "," : "") + alColumn[j] + "=@" + alColumn[j];
							parameters[j] = Param(alColumn[j].ToString(), dv[i][alColumn[j].ToString()].ToString().Trim());
						}
						// The key gets its own name @keyid so it does not collide with @employeeid
						// when employeeid is one of the SET columns.
						parameters[alColumn.Count] = Param("keyid", dv[i]["employeeid"].ToString());
						DBAccessFactory.GetDBAccess().ExecNonQuery(strSql + " WHERE employeeid=@keyid", parameters);
					}
				}

				// Added rows are inserted after the updates, and InsertRow gives any row lacking
				// an id a new one.
				dv.RowStateFilter = DataViewRowState.Added;
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);

				// Deleted rows show their original values under this filter, so their employeeid
				// can still be read.
				dv.RowStateFilter = DataViewRowState.Deleted;
				for (int i = 0; i < dv.Count; ++i)
				{
					// Each pass overwrites this object's EMPLOYEEID, leaving it set to the last
					// deleted row's id.
					IDValue = dv[i]["employeeid"].ToString();
					Delete();
				}

				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bUpdate = true;
			}
			catch (Exception e)
			{
				// Rolls back what this call has sent before reporting the error.
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("更新多条记录失败", e.Message);
			}
			// The filter is restored on both paths. The method does not accept the changes, so the
			// rows keep their row states afterwards.
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			return bUpdate;
		}

		//
		// 插入多条记录
		//
		public virtual bool InsertRows(DataView dv)
		{
			bool bInsert = false;
			try
			{
				System.Collections.ArrayList alColumn = GetColumns(dv);
				DBAccessFactory.GetDBAccess().BeginTransaction();
				// Uses whatever filter the view already has and inserts every visible row,
				// generating ids where missing, within one transaction.
				for (int i = 0; i < dv.Count; ++i)
					InsertRow(dv[i], alColumn);
				DBAccessFactory.GetDBAccess().EndTransaction(true);
				bInsert = true;
			}
			catch (Exception e)
			{
				DBAccessFactory.GetDBAccess().EndTransaction(false);
				ProcessException("新增多条记录失败", e.Message);
			}
			return bInsert;
		}
	}
}
