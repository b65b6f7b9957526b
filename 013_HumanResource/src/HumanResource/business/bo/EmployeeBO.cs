/*
 * Builds and runs SQL for employee records against t_employee and several employee views through
 * DBAccessFactory, and returns the results as DataViews or simple values. Most query methods
 * follow one pattern: a column template with a {0} slot, filled with either one department-name
 * column or one column per org level from _orglevelbi. The caller's WHERE fragment is then
 * appended as raw SQL, and Chinese captions are applied when IsShowChineseColumnName is on. The
 * write paths (Insert, Update, Dismiss, Recover, Delete, DeleteByIDs) also work with other
 * business objects: the head-count cap in HRParams, user-info position sync, lodging, borrowing,
 * training, reminders, the transfer log and stored documents. Most failures are reported through
 * ProcessException, after which the method returns null, false, -1 or 0 instead of throwing.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;
using humanresource.business.util;
using rennenex.util.tools;
namespace humanresource.business.bo{
  /// <summary>
	/// EmployeeBusinessObject object for host Database Object t_Employee ;
  /// </summary> 
	
	
	public class EmployeeBO:DefaultEmployeeBO,EmployeeBI
	{
		private bool isdismiss=false;
		#region 是否要显示离职员工
		public bool IsDismiss
		{
			set
			{ 
				isdismiss = value; 
			}
		}
		#endregion
		/// <summary>
		/// 获取部门下的所有员工
		/// </summary>
		/// <param name="strWhere">附加条件</param>
		/// <returns>视图数据集</returns>
		public override DataView QueryByCondition(string strWhere)
		{
			// Routes the base query through QueryWithMultiDept. Any caller of QueryByCondition,
			// including QueryBYDept, QueryBYState and SetDeptWorkNo here, therefore gets the
			// org-level column layout, the employeeid qualification of the filter and the
			// birthday-format fallback of that method.
			return QueryWithMultiDept(strWhere);
		}

		/// <summary>
		/// Factory-created system parameter lookup, created once per instance when the object is
		/// constructed. Dismiss uses it to read the '离职是否关联住宿' setting. Each EmployeeBO created
		/// inside this class, for example in GetDeptPositionIDByEmployeeID or Insert, builds its
		/// own copy.
		/// </summary>
		rennenex.business.bi.SystemParamBI _systemparambi = (rennenex.business.bi.SystemParamBI)rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
     
		/// <summary>
		/// Resolves a department id plus a position name to a dept-position id.
		/// GetDeptPositionIDByEmployeeID uses it for a looked-up employee, and Update uses it for
		/// this object's current DEPTID and POSITIONNAME.
		/// </summary>
		DeptPositionBI _deptpositionbi = ABusinessFactory.BusinessFactory.DeptPositionBI;      
		public string GetDeptPositionIDByEmployeeID(string  employeeid)
		{
			// A separate instance is loaded so that Retrieve does not overwrite the fields of the
			// object the caller is working with. When no record with that id exists, the method
			// returns null without asking _deptpositionbi.
			EmployeeBO bo=new EmployeeBO();
			bo.IDValue=employeeid;
			if(bo.Retrieve())
			{
				return _deptpositionbi.GetIDBy(bo.DEPTID,bo.POSITIONNAME);                
			}
			return null;
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="value">原始值</param>
		/// <returns>可放入单引号内的值</returns>
		private static string SqlValue(string value)
		{
			// Null becomes an empty string, so callers can always wrap the result in single quotes
			// and still get a valid literal, ''.
			if(value==null)
			{
				return "";
			}
			// Doubling each single quote keeps the value inside the surrounding '...' literal. For
			// example, ab'c becomes ab''c, which the database reads back as ab'c.
			return value.Replace("'","''");
		}

		/// <summary>
		/// 将数值字符串转换为SQL数值字面量
		/// </summary>
		/// <param name="value">原始值</param>
		/// <returns>可直接放入SQL语句的值</returns>
		private static string SqlNumber(string value)
		{
			decimal number;
			// Trims, then parses with NumberStyles.Number and the invariant culture, so the result
			// does not depend on the machine locale. For example, " 1,234.50 " parses to 1234.50
			// and is emitted unquoted as 1234.50, because decimal keeps the two-place scale when
			// converted back to text.
			if(value!=null && decimal.TryParse(value.Trim(),NumberStyles.Number,CultureInfo.InvariantCulture,out number))
			{
				return number.ToString(CultureInfo.InvariantCulture);
			}
			// Text that is not a number falls back to a quoted, escaped string literal. For
			// example, "abc" becomes 'abc', and the database decides whether it can convert the
			// value for a numeric column.
			return "'" + SqlValue(value) + "'";
		}

		#region 根据部门编号返回部门下的所有员工
		public DataView QueryBYDept(string DeptId)
		{
			// A null or empty department id is reported as an error and returns null without
			// touching the database.
			if(DeptId==null || DeptId.Length==0)
			{
				ProcessException("取得部门员工失败","部门编号不能为空！");
				return null;
			}
			// The filter only names deptid, so it passes through QueryWithMultiDept's employeeid
			// rewrite unchanged.
			string strwhere="deptid='" + SqlValue(DeptId) +"'";
			return this.QueryByCondition(strwhere);
		}
		#endregion
		#region 按离职状态返回员工列表
		/// <summary>
		/// Picks rows by the '离职' status value and then narrows them with an optional caller
		/// filter.
		/// </summary>
		public DataView QueryBYState(bool IsIncumbency,string StrWhere)
		{
			try
			{
				string strwhere=string.Empty;      
				// true selects only rows whose status is exactly '离职'. false selects every other
				// row, and the explicit 'status is null' test keeps rows with no status, which
				// status<>'离职' alone would drop under SQL null comparison rules.
				if(IsIncumbency)
				{
					strwhere="status='离职'";
				}
				else
				{
					strwhere="(status<>'离职' or status is null)";
				}
				if(StrWhere!=null && StrWhere.Length>0)
				{
					// The caller's fragment is joined with AND and is not parenthesised. A caller
					// filter that contains OR must bring its own parentheses to keep the status
					// test applied to every branch.
					strwhere+=" and " + StrWhere;
				}

				return QueryByCondition(strwhere);
			}
			catch(Exception e)
			{
				ProcessException("按状态返回员工出错",e.Message);   
				return null;
			}
		}
		#endregion
		#region 返回部门下的所有人数
		public override int GetCountByCondition(string strWhere)
		{
			try
			{
				// Counts over v_employeex left-joined to t_customercolumn, so the caller's
				// condition may refer to custom columns as well as employee columns. The left join
				// keeps employees that have no custom-column row.
				string strSQL="SELECT COUNT(*) FROM v_employeex a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid";
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL+=" WHERE " + strWhere;                
				}
				DBAbstractFactory dbFactory = DBAccessFactory.GetDBAccess();
				// QueryOneRecord yields the first row as an object array, and COUNT(*) is the only
				// column, at index 0.
				object[] objs=dbFactory.QueryOneRecord(strSQL);
				if(objs!=null)
				{
					return Convert.ToInt32(objs[0].ToString());
				}
			}
			catch(Exception e)
			{      
				ProcessException("根据条件取得记录数失败",e.Message);        
			}
			// -1 signals failure (an exception or no row at all) and is distinct from a real count
			// of zero. Callers such as IsEmptyDept treat any value <= 0 alike.
			return -1;
		}
		#endregion
		#region 得到考核系数和
		public string GetTotalAppFactor(DateTime date)
		{
			string sumresult=null;
			return sumresult;
		}
		#endregion
		/// <summary>
		/// 插入多行数据集
		/// </summary>
		/// <param name="dv">一个数据集(关联到一个数据表)</param>
		/// <returns></returns>
		public override bool InsertRows(DataView dv)
		{
			// A null or empty view returns false before any validation, and nothing is sent to the
			// base class.
			if(dv==null || dv.Count==0)
			{
				return false;
			}
			// Without an employeename column no row could be checked for a name, so the whole
			// batch is rejected with a message.
			if(dv.Table.Columns.IndexOf("employeename")<0)
			{
				ProcessException("插入多行失败","请填入员工姓名属性!");
				return false;
			}
			else
			{
				int count=dv.Count;
				// Walks backwards because deleting a row removes it from the view and shifts later
				// indexes. For example, with three rows where rows 0 and 1 are blank, index 1 and
				// then index 0 are deleted, and the original row 2 is never skipped. Only the rows
				// with a non-blank name are left visible for base.InsertRows.
				for(int i=count-1;i>=0;i--)
				{
					if(dv[i]["employeename"].ToString().Trim().Length==0)
					{
						dv.Delete(i);
					}
				}
				return base.InsertRows(dv);
			}
		}
		/// <summary>
		/// 更新对象
		/// </summary>
		/// <returns></returns>
		public override bool Update()
		{
			// Head-count cap: when HRParams.LIMITEDNUMBER is set, the save is refused once
			// GetCountByCondition(null) reaches it. For example, with a cap of 50 and 50 rows
			// counted, even an edit to an existing employee is rejected here.
			if(HRParams.LIMITEDNUMBER!=null)
			{
				try
				{
					// A cap that does not convert to an int throws inside the try, and the empty
					// catch swallows it, so the check is skipped and the save goes ahead. A failed
					// count of -1 is also below any positive cap and lets the save through.
					int limitedNumber=Convert.ToInt32(HRParams.LIMITEDNUMBER);
					if(GetCountByCondition(null)>=limitedNumber)
					{
						ProcessException("更新记录失败","您的人员总数已经达到"+limitedNumber+"，请联系管理员！");
						return false;
					}
				}
				catch{}
			}
			// Once the employee row is saved, every user-info record linked to this employee gets
			// its deptpositionid recomputed from the current DEPTID and POSITIONNAME. This keeps
			// login accounts pointing at the employee's present department and position.
			if(base.Update())
			{
				UserInfoBI usibi=(UserInfoBI)ABusinessFactory.BusinessFactory.CreateUserInfoBI();
				DataView dv=usibi.QueryByEmployeeID(this.EMPLOYEEID);
				string deptpositionid=_deptpositionbi.GetIDBy(this.DEPTID,this.POSITIONNAME); 
				if(dv!=null && dv.Count>0)
				{
					for(int i=0;i<dv.Count;i++)
					{
						dv[i]["deptpositionid"]=deptpositionid;
					}
					// The method returns true as soon as base.Update succeeds. The outcome of this
					// user-info write does not change the result.
					usibi.UpdateRows(dv);
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		#region 返回当前部门下员工的最大排序号加1
		/// <summary>
		/// 返回当前部门下员工的最大排序号加1
		/// </summary>
		/// <param name="deptid">部门ID</param>
		/// <returns>员工的最大排序号加1</returns>
		public int GetNewOID(string deptid)
		{
			try 
			{
				// Takes Max(oid) from v_employee, limited to one department when deptid is given,
				// and returns it plus one. For example, a department whose highest oid is 7 gives
				// 8.
				string strSQL="SELECT Max(oid) FROM v_employee";
				if(deptid!=null && deptid.Length>0)
					strSQL+=" WHERE deptid='"+SqlValue(deptid)+"'";
				DBAbstractFactory dbFactory = DBAccessFactory.GetDBAccess();
				object[] objs=dbFactory.QueryOneRecord(strSQL);
				if(objs!=null)
				{
					// For a department with no employees, Max returns NULL and objs[0].ToString()
					// is empty. Convert.ToInt32 then throws, and the empty catch falls through to
					// 0, so the first employee of a department gets oid 0.
					return Convert.ToInt32(objs[0].ToString())+1;
				}
			}
			catch(Exception)
			{}
			return 0;
		}
		#endregion
		#region 新增一条记录
		public override bool Insert()
		{
			// The same head-count cap as Update, checked before any validation of the new record.
			if(HRParams.LIMITEDNUMBER!=null)
			{
				try
				{
					int limitedNumber=Convert.ToInt32(HRParams.LIMITEDNUMBER);
					if(GetCountByCondition(null)>=limitedNumber)
					{
						ProcessException("插入记录失败","您的人员总数已经达到"+limitedNumber+"，请联系管理员！");
						return false;
					}
				}
				catch{}
			}
			// A department is required. Besides being a business rule, GetNewOID uses it further
			// down to place the new employee at the end of that department's ordering.
			if(DEPTID==null || DEPTID.Length==0)
			{
				ProcessException("插入记录失败","员工部门不能为空！");
				return false;
			}
			else
			{
				bool blnResult=false;
				// NewID supplies a fresh primary key. Any EMPLOYEEID already set on the object is
				// replaced, so after a successful Insert this object refers to the new row.
				EMPLOYEEID=NewID;
				// columnlist and valuelist grow in lockstep: each property that is present adds
				// its column name to one list and its value to the other at the same position.
				// Text values are quoted after StringConvert.ToSqlString.
				string columnlist="INSERT INTO t_employee(";
				string valuelist=") VALUES (";
				// This is the only block without a leading comma. The lists stay well-formed only
				// while it remains first and EMPLOYEEID is non-null, because every later block
				// starts with ",".
				if(EMPLOYEEID!=null)
				{
					columnlist+="employeeid";
					valuelist+="'" + StringConvert.ToSqlString(EMPLOYEEID) + "'";
				}
				// Text properties are tested for null only. An empty string is still written, as
				// '', rather than being left out of the statement.
				if(EMPLOYEENO!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="employeeno";
					valuelist+="'" + StringConvert.ToSqlString(EMPLOYEENO) + "'";
				}
				if(EMPLOYEENAME!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="employeename";
					valuelist+="'" + StringConvert.ToSqlString(EMPLOYEENAME) + "'";
				}
				if(ICCARDNO!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="iccardno";
					valuelist+="'" + StringConvert.ToSqlString(ICCARDNO) + "'";
				}
				if(SEX!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="sex";
					valuelist+="'" + StringConvert.ToSqlString(SEX) + "'";
				}
				if(IDCARDNO!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="idcardno";
					valuelist+="'" + StringConvert.ToSqlString(IDCARDNO) + "'";
				}
				if(HASSALARY!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="hassalary";
					valuelist+="'" + StringConvert.ToSqlString(HASSALARY) + "'";
				}
				if(BIRTHDAY!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="birthday";
					valuelist+="'" + StringConvert.ToSqlString(BIRTHDAY) + "'";
				}
				if(PEOPLE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="people";
					valuelist+="'" + StringConvert.ToSqlString(PEOPLE) + "'";
				}
				if(MARRIAGE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="marriage";
					valuelist+="'" + StringConvert.ToSqlString(MARRIAGE) + "'";
				}
				if(POLITICS!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="politics";
					valuelist+="'" + StringConvert.ToSqlString(POLITICS) + "'";
				}
				if(BIRTHPLACE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="birthplace";
					valuelist+="'" + StringConvert.ToSqlString(BIRTHPLACE) + "'";
				}
				if(LASTSCHOOL!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="lastschool";
					valuelist+="'" + StringConvert.ToSqlString(LASTSCHOOL) + "'";
				}
				if(MAJOR!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="major";
					valuelist+="'" + StringConvert.ToSqlString(MAJOR) + "'";
				}
				if(DEGREE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="degree";
					valuelist+="'" + StringConvert.ToSqlString(DEGREE) + "'";
				}
				if(PICTUREID!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="pictureid";
					valuelist+="'" + StringConvert.ToSqlString(PICTUREID) + "'";
				}
				if(DEPTID!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="deptid";
					valuelist+="'" + StringConvert.ToSqlString(DEPTID) + "'";
				}
				if(POSITIONNAME!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="positionname";
					valuelist+="'" + StringConvert.ToSqlString(POSITIONNAME) + "'";
				}
				// Numeric columns are skipped when blank after trimming, so the database default
				// or NULL applies. Otherwise the value goes through SqlNumber: for example, "3000"
				// is written unquoted as 3000, while non-numeric text is written quoted.
				if(POSITIONPAY!=null && POSITIONPAY.Trim().Length>0)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="positionpay";
					valuelist+=SqlNumber(POSITIONPAY);
				}
				if(POSITIONPAYFACTOR!=null && POSITIONPAYFACTOR.Trim().Length>0)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="positionpayfactor";
					valuelist+=SqlNumber(POSITIONPAYFACTOR);
				}
				if(TITLE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="title";
					valuelist+="'" + StringConvert.ToSqlString(TITLE) + "'";
				}
				if(POSITIONTYPE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="positiontype";
					valuelist+="'" + StringConvert.ToSqlString(POSITIONTYPE) + "'";
				}
				if(EMPLOYEETYPE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="employeetype";
					valuelist+="'" + StringConvert.ToSqlString(EMPLOYEETYPE) + "'";
				}
				// Dates such as startdate are stored as quoted text. Later date filters in this
				// class (QueryInPeriod, QueryHistoryReport, the contract check) compare them as
				// strings, so they are expected to be written as yyyy-MM-dd.
				if(STARTDATE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="startdate";
					valuelist+="'" + StringConvert.ToSqlString(STARTDATE) + "'";
				}
				// servicelength is normally recomputed in bulk by ServiceLengthAccount. A value
				// supplied here only holds until that runs.
				if(SERVICELENGTH!=null && SERVICELENGTH.Trim().Length>0)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="servicelength";
					valuelist+=SqlNumber(SERVICELENGTH);
				}
				if(BASESALARY!=null && BASESALARY.Trim().Length>0)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="basesalary";
					valuelist+=SqlNumber(BASESALARY);
				}
				if(BASESALARYFACTOR!=null && BASESALARYFACTOR.Trim().Length>0)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="basesalaryfactor";
					valuelist+=SqlNumber(BASESALARYFACTOR);
				}
				if(MOBILE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="mobile";
					valuelist+="'" + StringConvert.ToSqlString(MOBILE) + "'";
				}
				if(TELEPHONE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="telephone";
					valuelist+="'" + StringConvert.ToSqlString(TELEPHONE) + "'";
				}
				if(EMAIL!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="email";
					valuelist+="'" + StringConvert.ToSqlString(EMAIL) + "'";
				}
				if(CONTACTADDRESS!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="contactaddress";
					valuelist+="'" + StringConvert.ToSqlString(CONTACTADDRESS) + "'";
				}
				if(ADDRESS!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="address";
					valuelist+="'" + StringConvert.ToSqlString(ADDRESS) + "'";
				}
				if(OTHERCONTACT!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="othercontact";
					valuelist+="'" + StringConvert.ToSqlString(OTHERCONTACT) + "'";
				}
				if(DESCRIPTION!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="description";
					valuelist+="'" + StringConvert.ToSqlString(DESCRIPTION) + "'";
				}
				if(OUTDATE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="outdate";
					valuelist+="'" + StringConvert.ToSqlString(OUTDATE) + "'";
				}
				if(LEAVETYPE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="leavetype";
					valuelist+="'" + StringConvert.ToSqlString(LEAVETYPE) + "'";
				}
				if(STATUS!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="status";
					valuelist+="'" + StringConvert.ToSqlString(STATUS) + "'";
				}
				if(LEAVECAUSE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="leavecause";
					valuelist+="'" + StringConvert.ToSqlString(LEAVECAUSE) + "'";
				}
				if(BLOODTYPE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="bloodtype";
					valuelist+="'" + StringConvert.ToSqlString(BLOODTYPE) + "'";
				}
				if(COMPUTERLEVEL!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="computerlevel";
					valuelist+="'" + StringConvert.ToSqlString(COMPUTERLEVEL) + "'";
				}
				if(FOREIGNLANGUAGE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="foreignlanguage";
					valuelist+="'" + StringConvert.ToSqlString(FOREIGNLANGUAGE) + "'";
				}
				if(LANGUAGELEVEL!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="languagelevel";
					valuelist+="'" + StringConvert.ToSqlString(LANGUAGELEVEL) + "'";
				}
				if(URGENTCONTACT!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="urgentcontact";
					valuelist+="'" + StringConvert.ToSqlString(URGENTCONTACT) + "'";
				}
				if(URGENTPERSON!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="urgentperson";
					valuelist+="'" + StringConvert.ToSqlString(URGENTPERSON) + "'";
				}
				if(SOURCEWORKER!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="sourceworker";
					valuelist+="'" + StringConvert.ToSqlString(SOURCEWORKER) + "'";
				}
				if(PASSEDDATE!=null)
				{
					columnlist+=",";
					valuelist+=",";
					columnlist+="passeddate";
					valuelist+="'" + StringConvert.ToSqlString(PASSEDDATE) + "'";
				}
				// oid is always appended last. Its value comes from GetNewOID: the next number
				// after the department's current maximum, or 0 when the lookup fails.
				columnlist+=",";
				valuelist+=",";
				columnlist+="oid";
				valuelist+=GetNewOID(DEPTID);
				// The final text has the shape INSERT INTO t_employee(employeeid,...,oid) VALUES
				// ('id',...,n), with n unquoted.
				string sqlToExec=columnlist + valuelist + ")";
				try
				{
					DBAbstractFactory dbFactory = DBAccessFactory.GetDBAccess();
					// An exception from ExecNonQuery is reported through ProcessException and
					// leaves blnResult false. The job-number follow-up below is then skipped.
					dbFactory.ExecNonQuery(sqlToExec);
					blnResult=true;
				}
				catch(Exception e)
				{      
					ProcessException("插入记录失败",e.Message);        
				}
				// After a successful insert with a job number, the code looks for a departed
				// employee whose number carries the '(离职)' suffix that Dismiss adds. If one is
				// found, its number is renamed with '(已重用)'. For example, A001(离职) becomes
				// A001(已重用), which no longer matches the '%(离职)%' pattern that GetNewEmployeeNo
				// offers for reuse.
				if(blnResult && EMPLOYEENO !=null && EMPLOYEENO.Length>0)
				{
					//将工号相同的离职员工标记为工号已重用
					EmployeeBO bo=new EmployeeBO();
					bo.EMPLOYEENO=EMPLOYEENO + "(离职)";
					// RetrieveByEmployeeNo loads the record only when exactly one row matches.
					// With duplicates it reports an error, and nothing is renamed.
					if(bo.RetrieveByEmployeeNo())
					{
						bo.EMPLOYEENO=EMPLOYEENO + "(已重用)";
						// This goes through the overridden Update, so the head-count cap applies.
						// With the total at the cap, the rename is refused even though the insert
						// itself succeeded.
						bo.Update();
					}
				}
				return   blnResult;
			}
		}
		#endregion
		#region 返回查询案主附加属性的职工视图
		public DataView QueryAllByCondition(string strWhere)
		{
			DataView dv=null;
			try 
			{
				// Reads v_employeeall, left-joins custom columns (b.*) and the bank account number
				// (c.accountno). An employee without either still appears, with those columns
				// empty.
				string strSQL="SELECT a.employeeid,a.deptname, a.employeeno,a.employeename,a.employeetype,a.sex,a.idcardno,c.accountno, a.birthday,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.pictureid,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.deptid,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.basesalary,a.basesalaryfactor,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,b.*,a.status,a.outdate,a.leavetype,a.leavecause,a.description FROM v_employeeall a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid";
				if(strWhere!=null && strWhere.Length>0)
				{
					// Prefixes every occurrence of 'employeeid' in the caller's filter with 'a.'.
					// Both t_customercolumn's neighbour t_bankaccount and the view expose
					// employeeid, so a bare name would be ambiguous. Callers must pass the bare
					// name: an already-qualified 'a.employeeid' would become 'a.a.employeeid'.
					strWhere=strWhere.Replace("employeeid","a.employeeid");     
					strSQL+=" WHERE " + strWhere;    
				}
				// Sorted by ordernumber and then oid, the per-department sequence assigned by
				// GetNewOID and SaveOrderByDataView.
				strSQL+=" order by ordernumber,oid";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeeall");   
				// empid comes from b.* and duplicates employeeid. It is removed when present,
				// which happens whenever the custom-column table has that column.
				if(dv.Table.Columns["empid"]!=null)
					dv.Table.Columns.Remove("empid");
				// Captions are set by column name. If a named column is missing, the lookup
				// returns null and assigning Caption throws. The catch below reports it, yet dv is
				// already assigned and is returned with only some captions set.
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["deptname"].Caption="部门名称";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["employeetype"].Caption="员工类型";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["idcardno"].Caption="身份证号码";
					dv.Table.Columns["birthday"].Caption="出生年月";
					dv.Table.Columns["people"].Caption="民族";
					dv.Table.Columns["marriage"].Caption="婚姻状况";
					dv.Table.Columns["politics"].Caption="政治面貌";
					dv.Table.Columns["birthplace"].Caption="籍贯";
					dv.Table.Columns["lastschool"].Caption="毕业院校";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["pictureid"].Caption="照片编号";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["title"].Caption="职称";
					dv.Table.Columns["positiontype"].Caption="工种";
					dv.Table.Columns["startdate"].Caption="入司日期";
					dv.Table.Columns["servicelength"].Caption="工龄";
					dv.Table.Columns["mobile"].Caption="手机";
					dv.Table.Columns["telephone"].Caption="电话";
					dv.Table.Columns["email"].Caption="电子邮箱";
					dv.Table.Columns["contactaddress"].Caption="联系住址";
					dv.Table.Columns["address"].Caption="家庭住址";
					dv.Table.Columns["othercontact"].Caption="其他联系";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["accountno"].Caption="账号";
					dv.Table.Columns["status"].Caption="员工状态";
					dv.Table.Columns["outdate"].Caption="离职日期";
					dv.Table.Columns["leavetype"].Caption="离职类型";
					dv.Table.Columns["leavecause"].Caption="离职备注";
					dv.Table.Columns["basesalary"].Caption="基本工资";
					dv.Table.Columns["basesalaryfactor"].Caption="效益系数"; 
					dv.Table.Columns["bloodtype"].Caption="血型";
					dv.Table.Columns["computerlevel"].Caption="计算机等级";
					dv.Table.Columns["foreignlanguage"].Caption="外语语种";
					dv.Table.Columns["languagelevel"].Caption="外语等级";
					dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
					dv.Table.Columns["urgentperson"].Caption="紧急联系人";
					dv.Table.Columns["sourceworker"].Caption="员工来源";
					dv.Table.Columns["passeddate"].Caption="转正日期";
					#endregion
				}
			}
			catch(Exception ex)
			{      
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		public DataView QueryAllColumnByCondition(string strWhere)
		{
			// Selects a wider column set than QueryAllByCondition, including iccardno,
			// positionpay, positionpayfactor and hassalary. There is no ordering and no try/catch,
			// so database errors reach the caller as exceptions rather than through
			// ProcessException.
			string strsql="SELECT a.employeeid,a.deptid,a.positionname,a.status,a.basesalary,a.employeeno,a.employeename,a.sex,a.idcardno,a.iccardno,a.birthday,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.positionpay,a.title,a.positiontype,a.startdate,a.servicelength,a.basesalaryfactor,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,a.description,a.outdate,a.employeetype,a.leavetype,a.positionpayfactor,a.hassalary,a.leavecause,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,b.* FROM v_employeeall a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid ";
			if(strWhere!=null && strWhere.Length>0)
			{
				// The same bare-name rewrite as in QueryAllByCondition. The text 'where ' is
				// appended directly after the trailing space in the base query.
				strWhere=strWhere.Replace("employeeid","a.employeeid");     
				strsql+="where " + strWhere ;
			}

			DataView dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"v_employeewithmulticolumn");
			if(dv.Table.Columns["empid"]!=null)
				dv.Table.Columns.Remove("empid");
			if(IsShowChineseColumnName)
			{
				#region 显示中文列头
				dv.Table.Columns["deptid"].Caption="部门";
				dv.Table.Columns["positionname"].Caption="职务";
				dv.Table.Columns["status"].Caption="员工状态";
				dv.Table.Columns["basesalary"].Caption="基本工资";
				dv.Table.Columns["employeeno"].Caption="员工工号";
				dv.Table.Columns["employeename"].Caption="员工姓名";
				dv.Table.Columns["birthday"].Caption="出生年月";
				dv.Table.Columns["sex"].Caption="性别";
				dv.Table.Columns["idcardno"].Caption="身份证号码";
				dv.Table.Columns["iccardno"].Caption="员工卡号";
				dv.Table.Columns["people"].Caption="民族";
				dv.Table.Columns["marriage"].Caption="婚姻状况";
				dv.Table.Columns["politics"].Caption="政治面貌";
				dv.Table.Columns["birthplace"].Caption="籍贯";
				dv.Table.Columns["lastschool"].Caption="毕业院校";
				dv.Table.Columns["major"].Caption="专业";
				dv.Table.Columns["degree"].Caption="学历";
				dv.Table.Columns["positionpay"].Caption="职务工资";
				dv.Table.Columns["title"].Caption="职称";
				dv.Table.Columns["positiontype"].Caption="工种";
				dv.Table.Columns["startdate"].Caption="入司日期";
				dv.Table.Columns["servicelength"].Caption="工龄";
				dv.Table.Columns["basesalaryfactor"].Caption="效益系数"; 
				dv.Table.Columns["mobile"].Caption="手机";
				dv.Table.Columns["telephone"].Caption="电话";
				dv.Table.Columns["email"].Caption="电子邮箱";
				dv.Table.Columns["contactaddress"].Caption="联系住址";
				dv.Table.Columns["address"].Caption="家庭住址";
				dv.Table.Columns["othercontact"].Caption="其他联系";
				dv.Table.Columns["description"].Caption="备注";
				dv.Table.Columns["outdate"].Caption="离职日期";
				dv.Table.Columns["employeetype"].Caption="员工类型";
				dv.Table.Columns["leavetype"].Caption="离职类型";
				dv.Table.Columns["positionpayfactor"].Caption="职务工资系数";
				dv.Table.Columns["hassalary"].Caption="是否住宿";
				dv.Table.Columns["leavecause"].Caption="离职备注";
				dv.Table.Columns["bloodtype"].Caption="血型";
				dv.Table.Columns["computerlevel"].Caption="计算机等级";
				dv.Table.Columns["foreignlanguage"].Caption="外语语种";
				dv.Table.Columns["languagelevel"].Caption="外语等级";
				dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
				dv.Table.Columns["urgentperson"].Caption="紧急联系人";
				dv.Table.Columns["sourceworker"].Caption="员工来源";
				dv.Table.Columns["passeddate"].Caption="转正日期";
				#endregion
			}
			return dv;
		}
		#endregion
		#region 检索员工视图
		public DataView QueryWithMultiDept(string strWhere)
		{
			DataView dv=null;
			DataView dv1=null;
			// Keeps the caller's filter as received, so the fallback query can apply the
			// employeeid rewrite to the original text instead of to the already rewritten
			// strWhere.
			string originalWhere=strWhere;
			try 
			{
				// v_employeex provides two computed columns, a.年龄 and a.详细工龄, which the fallback
				// query below leaves out.
				string strSQL="SELECT a.employeeid, {0} a.employeeno,a.employeename,a.employeetype,a.sex,a.idcardno,c.accountno, a.birthday,a.年龄,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.pictureid,a.deptid,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.详细工龄,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,b.*,a.status,a.description FROM v_employeex a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid";
				// Org levels come back one row per level. Column index 1 of each row supplies the
				// alias for that level's name column.
				dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					// With no org levels defined, the slot becomes the single department-name
					// column, aliased 部门名称.
					strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					// Each level i adds a.parent{i}name under that level's alias. For example, two
					// level rows named X and Y give "a.parent1name as X,a.parent2name as Y,", and
					// the trailing comma joins onto a.employeeno. Aliases are inserted unquoted,
					// so a level name must be usable as an SQL identifier.
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{
					strWhere=strWhere.Replace("employeeid","a.employeeid");     
					strSQL+=" WHERE " + strWhere;    
				} 
				strSQL+=" order by ordernumber,oid,employeeno";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeewithmultidept");   
				if(dv.Table.Columns["empid"]!=null)
					dv.Table.Columns.Remove("empid");
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["employeetype"].Caption="员工类型";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["idcardno"].Caption="身份证号码";
					dv.Table.Columns["birthday"].Caption="出生年月";
					dv.Table.Columns["people"].Caption="民族";
					dv.Table.Columns["marriage"].Caption="婚姻状况";
					dv.Table.Columns["politics"].Caption="政治面貌";
					dv.Table.Columns["birthplace"].Caption="籍贯";
					dv.Table.Columns["lastschool"].Caption="毕业院校";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["pictureid"].Caption="照片编号";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["title"].Caption="职称";
					dv.Table.Columns["positiontype"].Caption="工种";
					dv.Table.Columns["startdate"].Caption="入司日期";
					dv.Table.Columns["servicelength"].Caption="工龄";
					dv.Table.Columns["mobile"].Caption="手机";
					dv.Table.Columns["telephone"].Caption="电话";
					dv.Table.Columns["email"].Caption="电子邮箱";
					dv.Table.Columns["contactaddress"].Caption="联系住址";
					dv.Table.Columns["address"].Caption="家庭住址";
					dv.Table.Columns["othercontact"].Caption="其他联系";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["accountno"].Caption="账号";
					dv.Table.Columns["status"].Caption="员工状态";
					dv.Table.Columns["bloodtype"].Caption="血型";
					dv.Table.Columns["computerlevel"].Caption="计算机等级";
					dv.Table.Columns["foreignlanguage"].Caption="外语语种";
					dv.Table.Columns["languagelevel"].Caption="外语等级";
					dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
					dv.Table.Columns["urgentperson"].Caption="紧急联系人";
					dv.Table.Columns["sourceworker"].Caption="员工来源";
					dv.Table.Columns["passeddate"].Caption="转正日期";
					#endregion
				}
			}
			catch(Exception ex)
			{
				// Only an error message that contains '转换' after its first character triggers the
				// fallback, because IndexOf must return more than 0. The user is then warned about
				// birthday formats and the query is retried against v_employee without the
				// computed age and service columns. Any other error is reported, and the method
				// returns null or the partly captioned view.
				if (ex.Message.IndexOf("转换")>0)
				{
					ProcessException("警告","出生日期当中可能存在错误格式！");
					try 
					{
						// Same column list as the first attempt, minus a.年龄 and a.详细工龄, and read
						// from v_employee instead of v_employeex.
						string strSQL="SELECT a.employeeid, {0} a.employeeno,a.employeename,a.employeetype,a.sex,a.idcardno,c.accountno, a.birthday,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.pictureid,a.deptid,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,b.*,a.status,a.description FROM v_employee a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid";
						if(dv1==null || dv1.Count==0)
						{
							strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
						}
						else
						{
							string strparent="";
							for(int i=0;i<dv1.Count;i++)
							{
								strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
							}
							strSQL=strSQL.Replace("{0}",strparent);
						}
						if(strWhere!=null && strWhere.Length>0)
						{
							// Rebuilds the filter from originalWhere, because strWhere may already
							// hold the rewritten 'a.employeeid' text from the first attempt.
							strWhere=originalWhere.Replace("employeeid","a.employeeid");     
							strSQL+=" WHERE " + strWhere;    
						} 
						strSQL+=" order by ordernumber,oid,employeeno";
						dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeewithmultidept");   
						if(dv.Table.Columns["empid"]!=null)
							dv.Table.Columns.Remove("empid");
						if(IsShowChineseColumnName)
						{
							#region 显示中文列头
							dv.Table.Columns["employeeid"].Caption="员工编号";
							dv.Table.Columns["employeeno"].Caption="员工工号";
							dv.Table.Columns["employeename"].Caption="员工姓名";
							dv.Table.Columns["employeetype"].Caption="员工类型";
							dv.Table.Columns["sex"].Caption="性别";
							dv.Table.Columns["idcardno"].Caption="身份证号码";
							dv.Table.Columns["birthday"].Caption="出生年月";
							dv.Table.Columns["people"].Caption="民族";
							dv.Table.Columns["marriage"].Caption="婚姻状况";
							dv.Table.Columns["politics"].Caption="政治面貌";
							dv.Table.Columns["birthplace"].Caption="籍贯";
							dv.Table.Columns["lastschool"].Caption="毕业院校";
							dv.Table.Columns["major"].Caption="专业";
							dv.Table.Columns["degree"].Caption="学历";
							dv.Table.Columns["pictureid"].Caption="照片编号";
							dv.Table.Columns["deptid"].Caption="部门编号";
							dv.Table.Columns["positionname"].Caption="职务";
							dv.Table.Columns["title"].Caption="职称";
							dv.Table.Columns["positiontype"].Caption="工种";
							dv.Table.Columns["startdate"].Caption="入司日期";
							dv.Table.Columns["servicelength"].Caption="工龄";
							dv.Table.Columns["mobile"].Caption="手机";
							dv.Table.Columns["telephone"].Caption="电话";
							dv.Table.Columns["email"].Caption="电子邮箱";
							dv.Table.Columns["contactaddress"].Caption="联系住址";
							dv.Table.Columns["address"].Caption="家庭住址";
							dv.Table.Columns["othercontact"].Caption="其他联系";
							dv.Table.Columns["description"].Caption="备注";
							dv.Table.Columns["accountno"].Caption="账号";
							dv.Table.Columns["status"].Caption="员工状态";
							dv.Table.Columns["bloodtype"].Caption="血型";
							dv.Table.Columns["computerlevel"].Caption="计算机等级";
							dv.Table.Columns["foreignlanguage"].Caption="外语语种";
							dv.Table.Columns["languagelevel"].Caption="外语等级";
							dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
							dv.Table.Columns["urgentperson"].Caption="紧急联系人";
							dv.Table.Columns["sourceworker"].Caption="员工来源";
							dv.Table.Columns["passeddate"].Caption="转正日期";
							#endregion
						}
					}
					catch(Exception eee)
					{
						ProcessException("检索数据集失败",eee.Message);
					}
				}
				else
				{
					ProcessException("检索数据集失败",ex.Message);
				}
			}
			// Returns null when both attempts failed before the view was fetched. Otherwise it
			// returns the fetched view, even if a caption assignment failed after the fetch.
			return dv;
		}
		#region 简单员工视图
		public DataView QuerySimpleByCondition(string strWhere)
		{
			DataView dv=null;
			DataView dv1=null;
			try 
			{
				// A single-view query with no joins, so column names need no 'a.' qualifier. The
				// caller's filter is used exactly as given, and no empid column appears that would
				// need removing.
				string strSQL="SELECT employeeid, {0} employeeno,employeename,employeetype,sex,idcardno,status FROM v_employee";
				dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					strSQL=strSQL.Replace("{0}","deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						// The same level-alias expansion as QueryWithMultiDept, but without the
						// 'a.' prefix, because this query has no alias.
						strparent+="parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{ 
					strSQL+=" WHERE " + strWhere;    
				} 
				strSQL+=" order by ordernumber,oid,employeeno";
				// Captions are set only on the seven columns this query selects, after the
				// department columns added through the {0} slot.
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_simpleemployeewithmultidept");  

				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["employeetype"].Caption="员工类型";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["idcardno"].Caption="身份证号码";
					dv.Table.Columns["status"].Caption="员工状态";
					#endregion
				}
			}
			catch(Exception ex)
			{      
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		#endregion
		/// <summary>
		/// 检索前100位员工
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public DataView QueryTop100WithMultiDept(string strWhere)
		{
			DataView dv=null;
			DataView dv1=null;
			try 
			{
				// The same query as QueryWithMultiDept, limited with top 100. The limit is applied
				// after the ordering, so it returns the first hundred employees by ordernumber,
				// oid and employeeno.
				string strSQL="SELECT top 100 a.employeeid, {0} a.employeeno,a.employeename,a.employeetype,a.sex,a.idcardno,c.accountno, a.birthday,a.年龄,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.pictureid,a.deptid,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.详细工龄,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,b.*,a.status,a.description FROM v_employeex a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid";
				dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{
					strWhere=strWhere.Replace("employeeid","a.employeeid");     
					strSQL+=" WHERE " + strWhere;    
				} 
				strSQL+=" order by ordernumber,oid,employeeno";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeewithmultidept");   
				if(dv.Table.Columns["empid"]!=null)
					dv.Table.Columns.Remove("empid");
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["employeetype"].Caption="员工类型";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["idcardno"].Caption="身份证号码";
					dv.Table.Columns["birthday"].Caption="出生年月";
					dv.Table.Columns["people"].Caption="民族";
					dv.Table.Columns["marriage"].Caption="婚姻状况";
					dv.Table.Columns["politics"].Caption="政治面貌";
					dv.Table.Columns["birthplace"].Caption="籍贯";
					dv.Table.Columns["lastschool"].Caption="毕业院校";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["pictureid"].Caption="照片编号";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["title"].Caption="职称";
					dv.Table.Columns["positiontype"].Caption="工种";
					dv.Table.Columns["startdate"].Caption="入司日期";
					dv.Table.Columns["servicelength"].Caption="工龄";
					dv.Table.Columns["mobile"].Caption="手机";
					dv.Table.Columns["telephone"].Caption="电话";
					dv.Table.Columns["email"].Caption="电子邮箱";
					dv.Table.Columns["contactaddress"].Caption="联系住址";
					dv.Table.Columns["address"].Caption="家庭住址";
					dv.Table.Columns["othercontact"].Caption="其他联系";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["accountno"].Caption="账号";
					dv.Table.Columns["status"].Caption="员工状态";
					dv.Table.Columns["bloodtype"].Caption="血型";
					dv.Table.Columns["computerlevel"].Caption="计算机等级";
					dv.Table.Columns["foreignlanguage"].Caption="外语语种";
					dv.Table.Columns["languagelevel"].Caption="外语等级";
					dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
					dv.Table.Columns["urgentperson"].Caption="紧急联系人";
					dv.Table.Columns["sourceworker"].Caption="员工来源";
					dv.Table.Columns["passeddate"].Caption="转正日期";
					#endregion
				}
			}
			catch(Exception)
			{
				// Unlike QueryWithMultiDept, any exception here leads to the warning and the
				// retry, not only conversion errors.
				ProcessException("警告","发现异常，可能是生日格式错误！");
				try
				{
					// The fallback reads v_employee and leaves out the computed age and detailed
					// service columns, which keeps the top 100 limit and the ordering of the first
					// attempt.
					string strSQL="SELECT top 100 a.employeeid, {0} a.employeeno,a.employeename,a.employeetype,a.sex,a.idcardno,c.accountno, a.birthday,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.major,a.degree,a.pictureid,a.deptid,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,b.*,a.status,a.description FROM v_employee a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid  LEFT OUTER JOIN dbo.t_bankaccount c ON a.employeeid = c.employeeid";
					if(dv1==null || dv1.Count==0)
					{
						strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
					}
					else
					{
						string strparent="";
						for(int i=0;i<dv1.Count;i++)
						{
							strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
						}
						strSQL=strSQL.Replace("{0}",strparent);
					}
					if(strWhere!=null && strWhere.Length>0)
					{
						strWhere=strWhere.Replace("employeeid","a.employeeid");     
						strSQL+=" WHERE " + strWhere;    
					} 
					strSQL+=" order by ordernumber,oid,employeeno";
					dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeewithmultidept");   
					if(dv.Table.Columns["empid"]!=null)
						dv.Table.Columns.Remove("empid");
					if(IsShowChineseColumnName)
					{
						#region 显示中文列头
						dv.Table.Columns["employeeid"].Caption="员工编号";
						dv.Table.Columns["employeeno"].Caption="员工工号";
						dv.Table.Columns["employeename"].Caption="员工姓名";
						dv.Table.Columns["employeetype"].Caption="员工类型";
						dv.Table.Columns["sex"].Caption="性别";
						dv.Table.Columns["idcardno"].Caption="身份证号码";
						dv.Table.Columns["birthday"].Caption="出生年月";
						dv.Table.Columns["people"].Caption="民族";
						dv.Table.Columns["marriage"].Caption="婚姻状况";
						dv.Table.Columns["politics"].Caption="政治面貌";
						dv.Table.Columns["birthplace"].Caption="籍贯";
						dv.Table.Columns["lastschool"].Caption="毕业院校";
						dv.Table.Columns["major"].Caption="专业";
						dv.Table.Columns["degree"].Caption="学历";
						dv.Table.Columns["pictureid"].Caption="照片编号";
						dv.Table.Columns["deptid"].Caption="部门编号";
						dv.Table.Columns["positionname"].Caption="职务";
						dv.Table.Columns["title"].Caption="职称";
						dv.Table.Columns["positiontype"].Caption="工种";
						dv.Table.Columns["startdate"].Caption="入司日期";
						dv.Table.Columns["servicelength"].Caption="工龄";
						dv.Table.Columns["mobile"].Caption="手机";
						dv.Table.Columns["telephone"].Caption="电话";
						dv.Table.Columns["email"].Caption="电子邮箱";
						dv.Table.Columns["contactaddress"].Caption="联系住址";
						dv.Table.Columns["address"].Caption="家庭住址";
						dv.Table.Columns["othercontact"].Caption="其他联系";
						dv.Table.Columns["description"].Caption="备注";
						dv.Table.Columns["accountno"].Caption="账号";
						dv.Table.Columns["status"].Caption="员工状态";
						dv.Table.Columns["bloodtype"].Caption="血型";
						dv.Table.Columns["computerlevel"].Caption="计算机等级";
						dv.Table.Columns["foreignlanguage"].Caption="外语语种";
						dv.Table.Columns["languagelevel"].Caption="外语等级";
						dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
						dv.Table.Columns["urgentperson"].Caption="紧急联系人";
						dv.Table.Columns["sourceworker"].Caption="员工来源";
						dv.Table.Columns["passeddate"].Caption="转正日期";
						#endregion
					}
				}
				catch(Exception eee)
				{
					ProcessException("检索数据集失败",eee.Message);
				}
			}
			return dv;
		}
		#endregion
		#region 员工岗薪查询
		public DataView QueryEmployeePosition(string strWhere)
		{
			DataView dv=null;			
			try 
			{
				// Reads salary-grade data from v_employeeposition, including the 岗级 and 薪级
				// columns. The caller's filter is appended as given, without the employeeid
				// rewrite, because the joined table has no employeeid column.
				string strSQL="SELECT a.employeeid, {0} a.employeeno,a.employeename,a.positionname,a.岗级,a.薪级,a.basesalary,a.basesalaryfactor,a.positionpay,a.positionpayfactor,a.STARTDATE,a.PASSEDDATE,a.status FROM v_employeeposition a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid";
				DataView dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL+=" WHERE " + strWhere;    
				} 

				strSQL+=" order by ordernumber,oid,employeeno";

				// b.* from t_customercolumn brings empid, which is removed just below so that each
				// employee id appears only once.
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeeposition");  

				if(dv.Table.Columns["empid"]!=null)
					dv.Table.Columns.Remove("empid");
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["basesalary"].Caption="基本工资";
					dv.Table.Columns["basesalaryfactor"].Caption="效益系数";
					dv.Table.Columns["positionpay"].Caption="职务工资";
					dv.Table.Columns["positionpayfactor"].Caption="职务工资系数";
					// STARTDATE and PASSEDDATE are named in upper case here. DataColumnCollection
					// lookup falls back to a case-insensitive match when the name is unique, so
					// the selected a.STARTDATE column is found either way.
					dv.Table.Columns["STARTDATE"].Caption="入司日期";
					dv.Table.Columns["PASSEDDATE"].Caption="转正日期";
					dv.Table.Columns["status"].Caption="员工状态";
					#endregion
				}
			}
			catch(Exception ex)
			{      
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}     
		#endregion
		#region 取得员工的岗级
		public string GetPositionLevelByEmployeeID(string employeeid)
		{
			try
			{
				// Escapes the id and reads only the 岗级 column for that employee.
				string sql="select 岗级 from v_employeeposition where employeeid='" + SqlValue(employeeid) + "'";
				
				object[] objs=DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				// Length == 1 matches the single selected column. No row, or an exception, yields
				// null.
				if(objs!=null && objs.Length==1)
				{
					return objs[0].ToString();
				}
				return null;
			}
			catch(Exception e)
			{
				ProcessException("获取员工岗级失败",e.Message);
				return null;
			}

		}
		#endregion
		/// <summary>
		/// 将员工离职
		/// </summary>
		/// <param name="isClearNo">是否清空员工工号，由于工号可能经常使用前面一部分保留，由员工控制规则，这里随机清空。</param>
		/// <param name="StrDate">日期</param>
		/// <param name="leavetype">离职类型</param>
		/// <param name="desc">离职描述</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool Dismiss(bool isClearNo,string StrDate,string leavetype,string desc)
		{
			try 
			{
				bool blnResult=false;
				// The checks and the status change run only when Retrieve succeeds, so EMPLOYEEID
				// and the other fields reflect the stored record.
				if(this.Retrieve())
				{
					LodgingBI lodbi=ABusinessFactory.BusinessFactory.LodgingBI;
					DataView dv=lodbi.LodgingDataView;
					// The lodging check runs only when the system parameter '离职是否关联住宿' equals '是'.
					// Then any lodging row for this employee blocks the dismissal.
					string strignore=_systemparambi.QueryValueByName("离职是否关联住宿");
					string strCondition;
					if(strignore!=null && strignore.Equals("是"))
					{
						//检查是否有与此员工相关联的信息
						if(dv!=null && dv.Count>0)
						{
							strCondition="employeeid ='" + this.EMPLOYEEID + "'";
							// DataTable.Select filters the whole lodging table in memory. The
							// query itself is not narrowed to this employee.
							if(dv.Table.Select(strCondition).Length>0)
							{
								ProcessException("离职失败","此员工还有与之关联的住宿信息，请检查住宿信息！");
								return blnResult;
							}                
						}
					}
					
					BorrowDetailBI borBI=ABusinessFactory.BusinessFactory.BorrowDetailBI;
					// Loads every borrow-detail row and filters it in memory. Items marked
					// needreturn='是' whose hasreturn is empty or null block the dismissal.
					dv=borBI.QueryByCondition(null);
					if(dv!=null && dv.Count>0)
					{
						strCondition="employeeid='" + this.EMPLOYEEID + "' and needreturn='是' and (hasreturn='' or hasreturn is null)";
						if(dv.Table.Select(strCondition).Length>0)
						{
							ProcessException("离职失败","此员工还有与之关联的需要归还的物品领用信息，请检查物品领用信息！");
							return blnResult;                             
						}					
					}

					TrainingBI tbi=ABusinessFactory.BusinessFactory.TrainingBI;
					// Training whose service period has not ended by StrDate blocks the dismissal.
					// The date decision belongs to TrainingBI.QueryUnserveredTraining.
					dv=tbi.QueryUnserveredTraining(StrDate,this.EMPLOYEEID);
					if(dv!=null && dv.Count>0)
					{						 
						ProcessException("离职失败","此员工还有没到服务期限的培训记录，请检查培训信息！");
						return blnResult;                      
					}
					// The previous status is kept so the transfer record can show the change from
					// oldstatus to '离职'.
					string oldstatus=this.STATUS;
					this.STATUS="离职";
					this.OUTDATE=StrDate;
					this.LEAVECAUSE=desc;
					this.LEAVETYPE=leavetype;
					// With isClearNo, '(离职)' is appended to a non-empty job number once; the
					// IndexOf guard stops repeated dismissals from stacking suffixes. The bare
					// number is then free for GetNewEmployeeNo to offer again, and Insert later
					// renames the suffix to '(已重用)' when the number is reused.
					if(isClearNo && this.EMPLOYEENO!=null && this.EMPLOYEENO.Length>0 && this.EMPLOYEENO.IndexOf("(离职)")<0)
					{
						this.EMPLOYEENO+="(离职)";
					}
					// Goes through the overridden Update, so the head-count cap and the user-info
					// position sync both apply. A refused update ends the dismissal before any
					// reminder or transfer work.
					if(!this.Update())
					{
						return blnResult;
					}
					ReminderBI reminderBI=ABusinessFactory.BusinessFactory.ReminderBI;
					// Deletes active alerts (isalert='是') tied to this employee id for every user,
					// such as birthday and permit reminders.
					reminderBI.DeleteByCondition("isalert='是' and associatedid='" + SqlValue(EMPLOYEEID) +"'");
					TransferBI tbo=ABusinessFactory.BusinessFactory.TransferBI;
					tbo.DESCRIPTION=desc;
					tbo.EMPLOYEEID=this.EMPLOYEEID;
					tbo.NEWEMPLOYEESTATUS="离职";
					tbo.OLDEMPLOYEESTATUS=oldstatus;
					tbo.TRANSFERDATE=StrDate;
					tbo.TRANSFERTYPE="离职";
					// Logs the dismissal as a transfer of type '离职', dated StrDate, with the old
					// and new status. The result of this Insert does not change what Dismiss
					// returns.
					tbo.Insert();
				}
				return true;
			}
			catch(Exception e)
			{
				ProcessException("离职失败",e.Message);
				return false;
			}
		}
		#region 员工复职
		/// <summary>
		/// 将离职员工复职
		/// </summary>
		/// <param name="deptid">复职后的部门编号</param>
		/// <param name="strDate">复职日期</param>
		/// <param name="desc">复职描述</param>
		/// <param name="bnewno">是否重新分配工号</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool Recover(string deptid,string strDate,string desc,bool bnewno)
		{
			try
			{
				if(this.Retrieve())
				{
					// Recovery sets status '正式', moves the employee to the given department and
					// clears OUTDATE to an empty string rather than null.
					this.STATUS="正式";
					string olddeptid=this.DEPTID;
					this.DEPTID=deptid;
					this.OUTDATE="";
					// The original start date is appended to the description before STARTDATE is
					// overwritten, so the transfer record keeps it. The separator is the two
					// characters \n\r in that order.
					desc+="\n\r原入司日期：" + this.STARTDATE;
					this.STARTDATE=strDate;
					if(bnewno)
					{
						// With bnewno, a new number is built from the department's prefix row. For
						// example, prefix "A", digit 4 and GetNewEmployeeNo returning 12 give "A"
						// + "0012" = "A0012". When the department has no prefix row, EMPLOYEENO
						// keeps its current value.
						DataView dv=GetDeptPrefix(deptid);
						if(dv!=null && dv.Count>0)
						{
							string prefix=dv[0]["prefix"].ToString();
							// int.Parse throws on a non-numeric digit value, and the catch below
							// turns that into a failed recovery.
							int digit=int.Parse(dv[0]["digit"].ToString());
							this.EMPLOYEENO=prefix + GetNewEmployeeNo(prefix).ToString(new string('0',digit));
						}
					}
					else
					{
						if(this.EMPLOYEENO.Length>0)
						{
							// When the old number is kept, recovery is refused if
							// GetCountByCondition finds any row with exactly that employeeno text.
							// Any '(离职)' suffix left by Dismiss is part of the compared text.
							if(GetCountByCondition("employeeno='" + SqlValue(EMPLOYEENO) + "'")>0)
							{
								ProcessException("复职失败","现有员工中有工号为" + EMPLOYEENO + "的员工！");
								return false;
							}
						}
					}
					// The overridden Update applies the head-count cap. Only a successful save
					// logs a '复职' transfer with the old and new department and status and returns
					// true.
					if(this.Update())
					{
						TransferBI tbo=ABusinessFactory.BusinessFactory.TransferBI;
						tbo.DESCRIPTION=desc;
						tbo.EMPLOYEEID=this.EMPLOYEEID;
						tbo.NEWEMPLOYEESTATUS="正式";
						tbo.NEWDEPTID=deptid;
						tbo.OLDEMPLOYEESTATUS="离职";
						tbo.OLDDEPTID=olddeptid;
						tbo.TRANSFERDATE=strDate;
						tbo.TRANSFERTYPE="复职";
						tbo.Insert();
						return true;
					}
				}
			}
			catch(Exception e)
			{
				ProcessException("复职失败",e.Message);
			}
			return false;
		}
		#endregion
		#region 清空存储的照片
		/// <summary>
		/// 清空存储的照片
		/// </summary>
		public void ClearPicture()
		{
			try 
			{
				// The employee row is cleared and saved first, and the stored document is deleted
				// after that. The employee record therefore stops pointing at the document before
				// the document goes away.
				string pictureid=this.PICTUREID;
				if(pictureid!=null && pictureid.Length>0)
				{
					this.PICTUREID="";
					this.Update();
					DocumentBO dbo=new DocumentBO();
					dbo.DOCUMENTID=pictureid;
					dbo.Delete();
				}             
			}
			catch(Exception e)
			{
				ProcessException("清空照片出错",e.Message);
			}
		}
		#endregion
		#region 更新照片
		/// <summary>
		/// 更新照片
		/// </summary>
		/// <param name="strFile">图片全路径</param>
		/// <returns></returns>
		public bool UpdatePicture(string strFile)
		{
			bool blnResult=false;
			// A file path and a non-empty EMPLOYEEID are both required. Otherwise the method
			// returns false without touching documents.
			if(strFile!=null && this.EMPLOYEEID!=null && EMPLOYEEID.Length>0)
			{
				DocumentBO dbo=new DocumentBO();
				// Errors raised by the document object are relayed to this object's
				// ProcessException through dbo_FireBusinessError, so callers see them on the
				// employee.
				dbo.FireBusinessError+=new rennenex.business.BusinessErrorEventHandler(dbo_FireBusinessError);
				// An existing picture has its stored content overwritten in place. When that
				// fails, PICTUREID is cleared and saved, so the employee no longer references the
				// picture.
				if(this.PICTUREID!=null && this.PICTUREID.Length>0)
				{
					dbo.DOCUMENTID=this.PICTUREID;
					blnResult=dbo.UpdateFromFile(strFile);
					if(!blnResult)
					{
						this.PICTUREID="";
						this.Update();
					}
				}
				else
				{
					dbo.DOCUMENTNAME=this.EMPLOYEENAME + "工作照";
					dbo.DOCUMENTTYPE="照片";
					// Both dates use yyyy-MM-dd text, which matches how other dates in this class
					// are stored and compared.
					dbo.CHANGEDATE=DateTime.Now.ToString("yyyy-MM-dd");
					dbo.CREATEDATE=dbo.CHANGEDATE;
					dbo.EMPLOYEEID=this.EMPLOYEEID;
					dbo.ISCOPIED="1";
					// Keeps only the part after the last backslash as the stored file name. For
					// example, C:\pics\a.jpg becomes a.jpg; a path without a backslash is kept
					// whole.
					int iPos=strFile.LastIndexOf('\\');
					if(iPos==-1)
					{
						dbo.FILENAME=strFile;
					}
					else
					{
						dbo.FILENAME=strFile.Substring(iPos+1);

					}
					// The document row is inserted before its content is loaded. PICTUREID is set
					// only when the content upload succeeds, but the employee is saved either way,
					// and that save's result is returned.
					if(dbo.Insert())
					{
						if(dbo.UpdateFromFile(strFile))
						{
							this.PICTUREID=dbo.DOCUMENTID;
						}
						blnResult=this.Update();                  
					}
				}
			}
			return blnResult;
		}
		#endregion
		#region "设置员工生日提醒"
		/// <summary>
		/// 设置员工生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <param name="isLunarDate">是否阴历生日</param> 
		/// <returns>true表示成功，false表示失败</returns>
		public bool SetBirthdayAlert(string userid,bool isLunarDate)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				// When this user already has a birthday reminder for this employee, only its
				// islunardate flag is rewritten with direct SQL. The dates are not recomputed.
				if(IsBirthdayAlert(userid))
				{
					ReminderBO rebo=new ReminderBO();
					string condition="remindertype='员工生日提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					string sql="update t_reminder set islunardate='" + (isLunarDate?"是":"否") + "' WHERE " + condition;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					return true;
				}
				else
				{
					// Reloads the record so that BIRTHDAY and EMPLOYEENAME are current before the
					// reminder is built.
					this.Retrieve();
					ReminderBO rebo=new ReminderBO();
					try
					{
						// DateTime.Parse uses the current culture. A birthday string it cannot
						// read throws, and the catch below reports it as a failed reminder.
						DateTime bday=DateTime.Parse(this.BIRTHDAY);
						int baseYear;
						// The reminder year is the current year when the birth month is this month
						// or later, and otherwise next year. A birthday earlier in the current
						// month still lands in the current year.
						if(bday.Month>=DateTime.Now.Month)
						{
							baseYear=DateTime.Now.Year;
						}
						else
						{
							baseYear=DateTime.Now.Year + 1;
						}
						rebo.ASSOCIATEDID=this.EMPLOYEEID;
						if(isLunarDate)
						{
							// The birthday is moved into baseYear and converted with DateChange in
							// the 阳转阴 mode. The description keeps the raw stored BIRTHDAY.
							rebo.REMINDERDATE=DateChange.GetCalendarDate(bday.ToString(baseYear + "-MM-dd"),DateChange.转换方式.阳转阴);
							rebo.DESCRIPTION="阴历日期：" + BIRTHDAY;
							rebo.REMINDERNAME=this.EMPLOYEENAME + "阴历生日";
							rebo.ISLUNARDATE="是";
						}
						else
						{
							// Digits in a custom date format are copied literally, so baseYear
							// becomes the year text. For example, a baseYear of N and a birthday
							// on the 17th of May give "N-05-17".
							rebo.REMINDERDATE=bday.ToString(baseYear + "-MM-dd");
							rebo.DESCRIPTION="阳历日期："+BIRTHDAY;
							rebo.REMINDERNAME=this.EMPLOYEENAME + "阳历生日";
							rebo.ISLUNARDATE="否";
						}
						rebo.REMINDERTYPE="员工生日提醒";
						rebo.REPEATTYPE="每年";
						// The reminder date is parsed back to derive its window. ENDDATE is one
						// day later, and ALERTDATE is DefaultBirthdayAlertDay days earlier; for
						// example, with 3 days and a reminder on the 17th, the alert falls on the
						// 14th.
						DateTime date=DateTime.Parse(rebo.REMINDERDATE);
						rebo.ENDDATE=date.AddDays(+1).ToString("yyyy-MM-dd");
						rebo.ALERTDATE=date.AddDays(-ABusinessParams.BusinessParams.DefaultBirthdayAlertDay).ToString("yyyy-MM-dd");
						rebo.USERID=userid;
						rebo.ISALERT="是";
						return rebo.Insert();
					}
					catch(Exception e)
					{
						ProcessException("设置生日提醒失败",e.Message);
						return false;
					}
				}
			}
			else
			{
				ProcessException("设置提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion
		#region 取消员工生日提醒
		/// <summary>
		/// 取消员工生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool CancelBirthdayAlert(string userid)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				try
				{
					// Deletes every birthday reminder for this employee and user, whatever its
					// islunardate flag.
					string condition="remindertype='员工生日提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					string sql="DELETE FROM t_reminder WHERE " + condition;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("取消提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("取消提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion
		#region 返回员工是否已设置生日提醒
		/// <summary>
		/// 是否已设置生日提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>已设置返回true,否则返回false</returns>
		public bool IsBirthdayAlert(string userid)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				ReminderBO rebo=new ReminderBO();
				// Any reminder of type 员工生日提醒 for this employee and user counts as set, whether it
				// is lunar or solar.
				string condition="remindertype='员工生日提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
				DataView dataVeiw=rebo.QueryByCondition(condition);
				if(dataVeiw!=null && dataVeiw.Count>0)
					return true;
				else
					return false;
			}
			else
			{
				ProcessException("获取生日提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion
		#region 是否是阴历生日提醒
		public bool IsLunarBirthday(string userid)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				ReminderBO rebo=new ReminderBO();
				// Adds islunardate='是' to the IsBirthdayAlert condition, so a solar-only reminder
				// answers false.
				string condition="remindertype='员工生日提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"' AND islunardate='是'";
				DataView dataVeiw=rebo.QueryByCondition(condition);
				if(dataVeiw!=null && dataVeiw.Count>0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				ProcessException("获取生日提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion
		#region 文档错误处理
		private void dbo_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// Forwards the document object's error info to ProcessException. UpdatePicture
			// attaches it.
			ProcessException(e.OperateInfo,e.ErrMsg);   
		}
		#endregion

		#region 返回员工工号唯一
		public bool ChcekWorkNoOnly(string  WorkNO)
		{
			try
			{
				// Counts exact matches of the escaped number in t_employee. Suffixed numbers such
				// as A001(离职) do not match A001.
				string sql="select count(*) from t_employee where employeeno='"+SqlValue(WorkNO)+"'";
				object[] objs=rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				// The number is unique (true) when no row has it, or when it equals this object's
				// own EMPLOYEENO, so an employee re-saving the same number passes. Any exception,
				// including a missing result row, returns false.
				if(Convert.ToInt16(objs[0])>0&&this.EMPLOYEENO!=WorkNO)
				{
					return false;
				}
				return true;
			}
			catch(Exception e)
			{
				ProcessException("员工工号唯一性验证失败",e.Message);
				return false;
			}
		}
		#endregion
		/// <summary>
		/// 根据查询条件，查询月份没签订合同的员工
		/// </summary>
		/// <param name="strFromDate">入司日期</param>
		/// <param name="strWhere">查询条件</param>
		/// <returns>视图数据集</returns>
		public DataView QueryWithoutContractFromMonthByCondition(string strFromDate,string strWhere)
		{
			// Combines up to three parts: the caller's filter, an optional start date strictly
			// after strFromDate, and the exclusion of employees who have a contract still open
			// today. Open means an enddate that is null, empty or on or after today in yyyy-MM-dd
			// text. All comparisons are textual, so dates must be stored as yyyy-MM-dd for them to
			// order correctly.
			if(strWhere!=null && strWhere.Length >0)
			{
				if(strFromDate!=null && strFromDate.Length>0)
				{
					strWhere+=" and startdate>'" + SqlValue(strFromDate) + "' and employeeid not in(select EMPLOYEEID from t_contract where not employeeid is null and (enddate is null or enddate=''or enddate>='" + DateTime.Now.ToString("yyyy-MM-dd")+ "'))";
				}
				else
				{
					strWhere+=" and employeeid not in(select EMPLOYEEID from t_contract where not employeeid is null and (enddate is null or enddate=''or enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'))";		
				}
			}
			else
			{
				if(strFromDate!=null && strFromDate.Length>0)
				{
					strWhere="startdate>'" + SqlValue(strFromDate) + "' and employeeid not in(select EMPLOYEEID from t_contract where not employeeid is null and (enddate is null or enddate=''or enddate>='" + DateTime.Now.ToString("yyyy-MM-dd")+ "'))";
				}
				else
				{
					strWhere="employeeid not in(select EMPLOYEEID from t_contract where not employeeid is null and (enddate is null or enddate=''or enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'))";		
				}
			}
			// In QueryWithMultiDept, the case-sensitive Replace qualifies every lowercase
			// 'employeeid' with 'a.'. The upper-case EMPLOYEEID in the subquery's select list is
			// left as it is.
			return QueryWithMultiDept(strWhere);
		}


		private void EmployeeBO_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);
		}

		private void operBO_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			ProcessException(e.OperateInfo,e.ErrMsg);
		}



		/// <summary>
		/// A second system parameter lookup, created at construction. ServiceLengthAccount and
		/// QueryHistoryReport read their settings through it.
		/// </summary>
		rennenex.business.bi.SystemParamBI _systemBI=(rennenex.business.bi.SystemParamBI)rennenex.business.ABusinessFactory.BusinessFactory.CreateSystemParamBI();
		#region 设置工龄
		public bool ServiceLengthAccount()
		{
			bool isSuccess=false;
			string strSql=null;
			// When '是否工龄年' is '是', service length counts calendar years inclusively. For start
			// year S in current year Y it is Y - S + 1, so an employee who joined this year gets
			// 1, and a null or empty startdate gets 0. The year is the text before the first '-'.
			if (_systemBI.QueryValueByName("是否工龄年") == "是")
			{
				string strYear = System.DateTime.Now.Year.ToString();       
				strSql="update v_employee set {1}=(CASE WHEN (startdate = '' OR startdate IS NULL) THEN 0 ELSE ({2}-cast(LEFT(startdate, CHARINDEX('-', startdate) - 1) as int)+1) END)";
				strSql=strSql.Replace("{1}","servicelength");
				strSql=strSql.Replace("{2}",strYear);
		
			}
			else
			{				
				// Otherwise service length is a month count, datediff(m, startdate, getdate()),
				// which counts month boundaries crossed. For example, a start on the 31st checked
				// on the 1st of the next month gives 1. Rows without a valid date string keep
				// their old value.
				strSql="update v_employee set {1}=datediff(m,convert(datetime,{0}),getdate()) where {0} is not null and {0}<>'' and isdate({0})=1";
				strSql=strSql.Replace("{0}","startdate");
				strSql=strSql.Replace("{1}","servicelength");
			}
			try
			{
				// The update is issued against v_employee and covers every row of it in one
				// statement.
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				isSuccess=true;
			}
			catch(Exception e)
			{
				ProcessException("自动计算员工工龄失败",e.Message);
			}
			return isSuccess;

		}
		#endregion

		#region 返回员工身份证唯一
		public bool ChcekIdentityCardOnly(string  WorkNO)
		{
			try
			{
				// The same uniqueness rule as ChcekWorkNoOnly, applied to idcardno: the card
				// number passes when it is unused or equals this object's own IDCARDNO.
				string sql="select count(*) from t_employee where idcardno='"+SqlValue(WorkNO)+"'";
				object[] objs=rennenex.db.DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
				if(Convert.ToInt16(objs[0])>0 && this.IDCARDNO!=WorkNO)
				{
					return false;
				}
				return true;
			}
			catch(Exception e)
			{
				ProcessException("员工工号唯一性验证失败",e.Message);
				return false;
			}
		}
		#endregion


		//暂住证到期提醒
		#region "设置暂住证到期提醒"
		/// <summary>
		/// 设置暂住证到期提醒
		/// </summary>
		/// <param name="userid">用户编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool SetCtayAlter(string userid)
		{
			try
			{
				return false;            
			}
			catch(Exception e)
			{
				ProcessException("设置暂住证到期提醒失败",e.Message);
				return false;
			}
		}
		#endregion

		#region"暂住证到期提醒"
		public bool IsCtayAlter(string userid)
		{
			try
			{
				if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
				{
					ReminderBO rebo=new ReminderBO();
					// Any 暂住证到期提醒 reminder for this employee and user counts as set.
					string condition="remindertype='暂住证到期提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					DataView dataVeiw=rebo.QueryByCondition(condition);
					if(dataVeiw!=null && dataVeiw.Count>0)
						return true;
					else
						return false;
				}
				else
				{
					ProcessException("获取暂住证到期提醒","员工编号不能为空！");
					return false;
				}
			}
			catch(Exception e)
			{
				ProcessException("设置暂住证到期提醒失败",e.Message);
				return false;
			}
		}
		#endregion


		// 设置婚育证到期提醒
		#region "设置婚育证到期提醒"
		public bool SetMarryAlter(string Date,string userid)
		{
			try
			{
				if(this.EMPLOYEEID==null || this.EMPLOYEEID.Length==0)
				{
					ProcessException("设置婚育证到期提醒失败","员工编号不能为空");
					return false;
				}
				// When a reminder of this type already exists for the user, the method returns
				// true without changing its dates.
				if(this.IsMarryAlter(userid))
				{
					return true;
				}
				else
				{
					this.Retrieve();
					ReminderBO rebo=new ReminderBO();
					// Date is parsed with the current culture. The alert fires DefaultStayAlertDay
					// days before the due date, the reminder does not repeat, and it ends one day
					// after the due date.
					DateTime desdate=System.DateTime.Parse(Date);
					DateTime alertDate=desdate.AddDays(-ABusinessParams.BusinessParams.DefaultStayAlertDay);
					rebo.ALERTDATE=alertDate.ToString("yyyy-MM-dd");
					rebo.ASSOCIATEDID=this.EMPLOYEEID;
					rebo.DESCRIPTION=EMPLOYEENAME + "婚育证到期提醒";
					rebo.REMINDERDATE=desdate.ToString("yyyy-MM-dd");
					rebo.REMINDERNAME=EMPLOYEENAME + "婚育证到期提醒";
					rebo.REMINDERTYPE="婚育证到期提醒";					
					rebo.REPEATTYPE="不重复";
					rebo.ENDDATE=desdate.AddDays(1).ToString("yyyy-MM-dd");
					rebo.USERID=userid;
					rebo.ISALERT="是";
					return rebo.Insert();
				}
			}
			catch(Exception e)
			{
				ProcessException("设置婚育证到期提醒失败",e.Message);
				return false;
			}
		}
		#endregion
		#region"婚育证到期提醒"
		public bool IsMarryAlter(string userid)
		{
			try
			{
				if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
				{
					ReminderBO rebo=new ReminderBO();
					string condition="remindertype='婚育证到期提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					DataView dataVeiw=rebo.QueryByCondition(condition);
					if(dataVeiw!=null && dataVeiw.Count>0)
						return true;
					else
						return false;
				}
				else
				{
					ProcessException("获取婚育证到期提醒","员工编号不能为空！");
					return false;
				}
			}
			catch(Exception e)
			{
				ProcessException("设置婚育证到期提醒失败",e.Message);
				return false;
			}
		}
		#endregion
		#region"取消暂住证到期提醒"
		public bool CancelCtayAlter(string userid)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				try
				{
					// Deletes every 暂住证到期提醒 row for this employee and user.
					string condition="remindertype='暂住证到期提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					string sql="DELETE FROM t_reminder WHERE " + condition;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("取消提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("取消提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion
		#region"取消婚育证到期提醒"
		public bool CancelMarryAlter(string userid)
		{
			if(this.EMPLOYEEID!=null && this.EMPLOYEEID.Length>0)
			{
				try
				{
					// Deletes every 婚育证到期提醒 row for this employee and user.
					string condition="remindertype='婚育证到期提醒' AND associatedid='" + this.EMPLOYEEID + "' AND userid='" + SqlValue(userid) +"'";
					string sql="DELETE FROM t_reminder WHERE " + condition;
					DBAccessFactory.GetDBAccess().ExecNonQuery(sql);
					return true;
				}
				catch(Exception e)
				{
					ProcessException("取消提醒失败",e.Message);
					return false;
				}
			}
			else
			{
				ProcessException("取消提醒失败","员工编号不能为空！");
				return false;
			}
		}
		#endregion

		#region 删除员工
		/// <summary>
		/// 删除员工
		/// </summary>
		/// <returns>成功返回true，否则返回false</returns>
		public override bool Delete()
		{
			//当删除员工时，解除该员工关联的住宿记录                          
			bool boolResult=true;    
			// Lodging rows for this employee are unlinked first: employeeid, startdate and
			// bedstatus are set to empty strings. Only when that succeeds is the employee row
			// deleted, and only after that are its custom-column values removed.
			string strCondition="employeeid in ('" + this.EMPLOYEEID + "')";
			LodgingBO lbo=new LodgingBO();
			StringBuilder strwhere = new StringBuilder("employeeid='',startdate='',bedstatus=''");
			if(lbo.UpdateWhere(strwhere.ToString(),strCondition))
			{
				if (!base.Delete())
				{
					boolResult=false;
				}
				if(boolResult)
				{
					//将该员工的特征字段一起删除掉
					CustomerColumnBO adBus = new CustomerColumnBO();
					adBus.DeleteByIDs(new string[]{EMPLOYEEID});
				}
			}
			else
			{
				boolResult=false;
			}
			return boolResult;
		}
		#endregion
		/// <summary>
		/// 批量删除员工
		/// </summary>
		/// <param name="selectedids">员工编号集合</param>
		/// <returns>成功返回true，失败返回false</returns>
		public virtual bool DeleteByIDs(string[] selectedids)
		{
			bool deleteSuccess = true;
			try
			{
				// Ids are deleted in batches of at most 100, and the number of batches rounds up.
				// For example, 250 ids give 2 full groups plus 1 for the remainder: 100, 100 and
				// 50.
				int groupCount = selectedids.Length / 100;//删除ID数组中的条目数
				//当一个IN语句批量删除的行数小于100时，效率很快，但是当数量一多，效率就非常的慢！(可能与数据库的环境有关系)
				if(selectedids.Length % 100 != 0)//非100的倍数的时候多循环一次
				{
					groupCount ++;
				}
				int index = 0;//控制删除数组中的ID的指针              
				for(int j=1;j<=groupCount;j++)//语句循环
				{
					string ids = "";
					for(int i = 0; i < 100; i++)//in条件内的ID
					{
						// The inner loop stops adding once index reaches the end of the array,
						// which makes the last batch shorter.
						if(index < selectedids.Length )//防止数组越界
						{
							ids+="'" + SqlValue(selectedids[index])+ "',";
							index++;
						}
					}
					// Drops the trailing comma, so "'x','y'," becomes "'x','y'".
					ids=ids.Remove(ids.Length-1,1).ToString();
					string condition="employeeid in ("+ids+")";
					//一次性删除100个员工
					BorrowBO bobo=new BorrowBO();                          
					// For each batch: borrow records are deleted, lodging rows are unlinked and
					// then the employees are deleted. The first failing step stops the loop, and
					// batches already processed stay deleted.
					if(bobo.DeleteByCondition(condition))
					{
						LodgingBO lbo=new LodgingBO();
						StringBuilder strwhere = new StringBuilder("employeeid{0},startdate{0},bedstatus{0}");
             
						// Expands the template into the same SET list that Delete uses:
						// employeeid='',startdate='',bedstatus=''.
						strwhere.Replace("{0}","=''");

						if(lbo.UpdateWhere(strwhere.ToString(),condition))
						{   
							deleteSuccess = DeleteByCondition(condition);
						}
						else
						{
							deleteSuccess = false;
						}
					}
					else
					{
						deleteSuccess = false;
					}
					if(!deleteSuccess)
					{
						break;
					}
				}    
				if(deleteSuccess)
				{
					//将该员工的特征字段一起删除掉
					CustomerColumnBO adBus = new CustomerColumnBO();
					// Custom-column values are removed for the whole id list only when every batch
					// succeeded.
					adBus.DeleteByIDs(selectedids);
				}
			}
			catch(Exception e)
			{
				ProcessException("删除员工失败",e.Message);
			}

			return deleteSuccess;
		}


		#region 为员工打印打包数据集
		/// <summary>
		/// 为员工打印打包数据集
		/// </summary>
		/// <param name="strWhere">selectid in ("00fd8ed9-8015-47b4-aa79-852e16bd2adc","48de41a9-b6ae-1092-f281-1189b30b7c81") </param>
		/// <param name="bDeptPath">是否显示完整部门路径</param>
		/// <returns>数据集</returns>
		public DataView GetSelectPrintEmployee(string strWhere,bool bDeptPath)
		{
			DataView dv=null;
			System.Data.DataView dv1;
			try
			{
				string strsql=" select * from v_EmployeeRpt ";
				if(strWhere!=null && strWhere.Length>0)
				{
					// The caller's filter goes in unchanged. The view's own columns, including
					// deptid and deptname, are used below.
					strsql+=" where " + strWhere;
				}
								
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"v_EmployeeRpt");  
				// With bDeptPath, each row's deptname is replaced with the department path:
				// parent1name followed by each non-empty higher level joined with '-'. For
				// example, level names "Head", "Sales" and "" give "Head-Sales". Rows whose
				// parent1name is empty keep their original deptname.
				if(bDeptPath)
				{
					dv1=_orglevelbi.QueryByCondition(null);
					if(dv1!=null && dv1.Count>0 && dv.Count>0)
					{
						for(int i=0;i<dv.Count;i++)
						{
							// A fresh ParentDepts lookup and query runs for every row, so the cost
							// grows with the number of rows printed.
							rennenex.business.bi.ParentDeptsBI deptbi=(rennenex.business.bi.ParentDeptsBI)rennenex.business.ABusinessFactory.BusinessFactory.CreateParentDeptsBI();
							DataView dv2=deptbi.QueryByCondition("deptid='" + dv[i]["deptid"] + "'");
							if(dv2!=null && dv2.Count>0)
							{
								if(dv2[0]["parent1name"].ToString().Length>0)
								{
									string strdept=dv2[0]["parent1name"].ToString();
									for(int j=1;j<dv1.Count;j++)
									{                  
										// Reads parent2name up to parentNname, where N is the
										// number of org levels. The ParentDepts view must expose a
										// column for each defined level.
										string str=dv2[0]["parent" + (j+1) + "name"].ToString();
										if(str.Length>0)
										{
											strdept=strdept + "-" + str;
										}                   
									}  
									dv[i]["deptname"]=strdept;
								}            
							}
						}                   
					}
				}
				return dv;
			}
			catch(Exception e)
			{
				ProcessException("得到员工打印视图失败",e.Message);
			}
			return dv;
		}
		#endregion
		#region 判断部门是否为空
		/// <summary>
		/// 判断部门是否为空
		/// </summary>
		/// <param name="deptid">部门编号</param>
		/// <returns>true表示空部门</returns>
		public bool IsEmptyDept(string deptid)
		{
			bool isEmpty=false;
			try 
			{
				if(deptid!=null && deptid.Length>0)
				{
					// Counts only employees whose status is not '离职'. Any count <= 0, including
					// the -1 failure value, marks the department empty. A null or empty deptid
					// returns false.
					string strCondition="deptid='" + SqlValue(deptid) + "' and  (status<>'离职' or status is null)";
					int count=this.GetCountByCondition(strCondition); 
					if(count<=0)
					{
						isEmpty=true;
					}
				}
			}
			catch(Exception e)
			{
				ProcessException("提取数据失败",e.Message);
			}
			return isEmpty;

		}
		#endregion

		#region 得到部门员工名录
		/// <summary>
		/// 得到部门员工名录
		/// </summary>
		/// <param name="strWhere">查找条件</param>
		/// <returns>数据集</returns>
		public DataView GetDeptEmployeeBeadroll(string strWhere)
		{
			DataView dv=null;
			try
			{
				string strsql="";
				
				if(strWhere!=null && strWhere.Length>0)
				{
					// Strips 'v_employee.' qualifiers, because the query below reads the view
					// under aliases a and b. Replacing with a space keeps the surrounding tokens
					// apart.
					strWhere=strWhere.Replace("v_employee."," ");
					// ecount is a correlated subquery that counts active employees in the same
					// department as the outer row and meeting the same filter. Each listed
					// employee therefore carries its department's head count, and the rows are
					// ordered by ordernumber and oid.
					strsql="select (select count(employeeid) FROM v_employee a  WHERE ((status <> '离职') OR (status IS NULL)) and a.deptid=b.deptid and " + strWhere + " GROUP BY deptid) as ecount,* from v_employee b where ((status <> '离职') OR (status IS NULL)) and " + strWhere + " ORDER BY ordernumber,oid ";
				}
				else
				{
					strsql="select (select count(employeeid) FROM v_employee a  WHERE ((status <> '离职') OR (status IS NULL)) and a.deptid=b.deptid  GROUP BY deptid) as ecount,* from v_employee b WHERE ((status <> '离职') OR (status IS NULL)) ORDER BY ordernumber,oid ";
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"v_employeebycount"); 
				return dv;
			}
			catch(Exception e)
			{
				ProcessException("得到部门员工名录失败",e.Message);
			}
			return dv;

		}
		#endregion

		/// <summary>
		/// 返回工号视图
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>视图</returns>
		private DataView GetEmployeeNoView(string strWhere)
		{
			DataView dv=null;
			try
			{
				// Only id, number and department are read, sorted by startdate, so the earliest
				// joiners come first.
				string strsql="SELECT employeeid,employeeno,deptid FROM v_employee";
				if(strWhere!=null && strWhere.Length>0)
				{
					strsql+=" WHERE " + strWhere;
				}
				strsql+=" order by startdate";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"v_employee");
			}
			catch(Exception e)
			{
				ProcessException("检索数据集失败",e.Message);
			}
			return dv;
		}
		/// <summary>
		/// 统一设置工号
		/// </summary>
		/// <param name="deptcondition">查询条件</param>
		/// <param name="prefix">工号前缀</param>
		/// <param name="startno">起始工号数字</param>
		/// <param name="nolength">工号长度</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool SetDeptWorkNo(string deptcondition,string prefix,int startno,int nolength)
		{
			// sformat holds nolength zeros. For example, nolength 4 gives "0000", and startno 1
			// then yields prefix+"0001", "0002" and so on. A nolength of 0 or 1 both give "0".
			string sformat="0";
			for(int j=1;j<nolength;j++)
				sformat+="0";
			string strwhere = deptcondition;
			// QueryByCondition returns rows ordered by ordernumber, oid and employeeno, so the new
			// numbers are handed out in that order.
			DataView adv=this.QueryByCondition(strwhere);
			// Removes every column except employeeid and employeeno, so the view passed to
			// UpdateRows carries only the key and the new number.
			for(int k=adv.Table.Columns.Count-1;k>=0;k--)
			{
				if(adv.Table.Columns[k].ColumnName!="employeeid" && adv.Table.Columns[k].ColumnName!="employeeno")
					adv.Table.Columns.RemoveAt(k);
			}
				
			for(int k=0;k<adv.Count;k++)
				adv[k]["employeeno"] = prefix + (startno+k).ToString(sformat);
			return this.UpdateRows(adv);
		}

		#region 取得离职员工视图
		/// <summary>
		/// 取得离职员工视图
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>离职员工视图</returns>
		public DataView GetDissEmployee(string strWhere)
		{
			DataView dv;
			dv=null;
			try
			{
				// Reads v_DissEmployee, which supplies accountno itself, so no bank-account join
				// is needed. The caller's filter is appended unchanged, and there is no ordering.
				string strSQL="SELECT a.employeeid,{0} a.employeeno,a.employeename,a.employeetype,a.outdate,a.leavetype,a.leavecause,a.sex,a.idcardno,a.accountno, a.birthday,a.people,a.marriage,a.politics,a.birthplace,a.lastschool,a.major,a.degree,a.pictureid,a.deptid,a.bloodtype,a.computerlevel,a.foreignlanguage,a.languagelevel,a.urgentcontact,a.urgentperson,a.sourceworker,a.passeddate,a.positionname,a.title,a.positiontype,a.startdate,a.servicelength,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact,a.description,a.status,b.* FROM v_DissEmployee a LEFT OUTER JOIN dbo.t_customercolumn b ON  a.employeeid = b.empid";
				DataView dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL+=" where " + strWhere;
				}
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_DissEmployee");
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["employeetype"].Caption="员工类型";
					dv.Table.Columns["sex"].Caption="性别";
					dv.Table.Columns["idcardno"].Caption="身份证号码";
					dv.Table.Columns["birthday"].Caption="出生年月";
					dv.Table.Columns["people"].Caption="民族";
					dv.Table.Columns["marriage"].Caption="婚姻状况";
					dv.Table.Columns["politics"].Caption="政治面貌";
					dv.Table.Columns["birthplace"].Caption="籍贯";
					dv.Table.Columns["lastschool"].Caption="毕业院校";
					dv.Table.Columns["major"].Caption="专业";
					dv.Table.Columns["degree"].Caption="学历";
					dv.Table.Columns["pictureid"].Caption="照片编号";
					dv.Table.Columns["deptid"].Caption="部门编号";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["title"].Caption="职称";
					dv.Table.Columns["positiontype"].Caption="工种";
					dv.Table.Columns["startdate"].Caption="入司日期";
					dv.Table.Columns["servicelength"].Caption="工龄";
					dv.Table.Columns["mobile"].Caption="手机";
					dv.Table.Columns["telephone"].Caption="电话";
					dv.Table.Columns["email"].Caption="电子邮箱";
					dv.Table.Columns["contactaddress"].Caption="联系住址";
					dv.Table.Columns["address"].Caption="家庭住址";
					dv.Table.Columns["othercontact"].Caption="其他联系";
					dv.Table.Columns["description"].Caption="备注";
					dv.Table.Columns["status"].Caption="员工状态";
					dv.Table.Columns["outdate"].Caption="离职日期";
					dv.Table.Columns["leavetype"].Caption="离职类型";
					dv.Table.Columns["leavecause"].Caption="离职备注";
					dv.Table.Columns["accountno"].Caption="账号";
					dv.Table.Columns["bloodtype"].Caption="血型";
					dv.Table.Columns["computerlevel"].Caption="计算机等级";
					dv.Table.Columns["foreignlanguage"].Caption="外语语种";
					dv.Table.Columns["languagelevel"].Caption="外语等级";
					dv.Table.Columns["urgentcontact"].Caption="紧急联系电话";
					dv.Table.Columns["urgentperson"].Caption="紧急联系人";
					dv.Table.Columns["sourceworker"].Caption="员工来源";
					dv.Table.Columns["passeddate"].Caption="转正日期";
					// empid is removed only inside the caption branch. With captions off, the
					// empid column from b.* stays in the returned view.
					dv.Table.Columns.Remove("empid");
					#endregion
				}
			}
			catch (Exception e)
			{
				ProcessException("获取离职员工视图失败",e.Message);
			}
			return dv;
		}
		#endregion
		#region 返回部门的前缀字母和号码字符
		/// <summary>
		/// 返回部门的前缀字母和号码字符
		/// </summary>
		/// <param name="deptid">员工所属部门</param>
		/// <returns>返回前缀和后缀长度构成的视图</returns>
		public DataView GetDeptPrefix(string deptid)
		{
			DataView dv=null;
			try
			{
				if(deptid==null || deptid.Length==0)
				{
					ProcessException("得到部门前缀和后缀长度","部门编号不能为空");
					return null;
				}
				string strCondition = string.Empty;
				// Returns the department's prefix rows. Recover reads their prefix and digit
				// columns.
				strCondition="deptid='" + SqlValue(deptid) + "'"; 
				dv=_deptprefixbi.QueryByCondition(strCondition);              
			}
			catch(Exception e)
			{
				ProcessException("得到部门前缀和后缀长度",e.Message);
			}
			return dv;
		}
		#endregion
		#region 返回新员工工号
		/// <summary>
		/// 返回最新员工工号
		/// </summary>
		/// <param name="prefix">前缀</param>
		/// <returns>返回该前缀下的最新工号</returns>
		public int GetNewEmployeeNo(string prefix)
		{
			int iNo=0;
			string no=null;
			try
			{
				//将'离职+已重用'的员工工号提出来使用
				string strsql="SELECT Min(employeeno) as employeeno FROM t_Employee a where employeeno like '%(离职)%' and employeeno like '" + SqlValue(prefix) + "%' and not exists(select * from t_employee where t_employee.employeeno=replace(a.employeeno,'(离职)',''))";
				DataView dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"employeeno");
				// Min over no rows still returns one row with NULL. The empty-text check sends
				// that case to the numeric path.
				if(dv==null || dv.Count==0 || dv[0]["employeeno"].ToString().Length==0)
				{
					//否则按数字递增方式分配出来
					strsql="SELECT employeeno as employeeno FROM v_Employee where employeeno like '" + SqlValue(prefix) + "%'  ";
					dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"employeeno");
					if(dv!=null && dv.Count>0)
					{
						no=dv[0]["employeeno"].ToString();
						for(int i=1;i<dv.Count;i++)
						{
							if(dv[i]["employeeno"].ToString().Length>=no.Length && no.CompareTo(dv[i]["employeeno"].ToString())<0)
							{
								no=dv[i]["employeeno"].ToString();
							}
						}
					}
					if(no!=null && no.Length>0)
					{
						no=no.Substring(prefix.Length);
						// The prefix is cut off and the remainder is parsed and increased by one,
						// so A0012 gives 13. A remainder that is not numeric throws and is
						// reported with the mixed-prefix message, and the method returns 0.
						iNo=Int32.Parse(no)+1;
					}
				}
				else
				{
					no=dv[0]["employeeno"].ToString();
					// ProcessException is also used here to announce which departed employee's
					// number is being reused.
					ProcessException("获取最新工号","重用离职员工工号为'" + no + "'");
					no=no.Replace("(离职)","");
					if(no!=null && no.Length>0)
					{
						no=no.Substring(prefix.Length);
						// No +1 on this path: the reused number itself is returned.
						iNo=Int32.Parse(no);                
					}
				}


			}
			catch(Exception e)
			{
				ProcessException("获取最新工号失败","公司中有字母前缀和没有字母前缀的工号规则不能混合使用：" + e.Message);
			}
			// 0 when no number with this prefix exists or when an error occurred. Recover then
			// formats it as, for example, "A0000".
			return iNo;
		}
		#endregion
		/// <summary>
		/// 保存员工排序
		/// </summary>
		/// <param name="dv">数据集</param>
		/// <returns>表示成功，失败返回false</returns>
		public bool SaveOrderByDataView(DataView dv)
		{
			DataTable dt=new DataTable();
			dt.Columns.Add("employeeid",typeof(string));
			dt.Columns.Add("oid",typeof(int));
			bool result=false;
			if(dv!=null && dv.Count>0)
			{
				for(int i=0;i<dv.Count;i++)
				{
					// Builds a two-column table holding employeeid (taken from column 0 of each
					// view row) and a placeholder oid of 0.
					dt.Rows.Add(new object[]{dv[i][0],0});
				}
				// AcceptChanges turns the new rows from Added into Unchanged. The oid assignments
				// below then leave them Modified, so UpdateRows sees updates to existing employees
				// rather than new rows.
				dt.AcceptChanges();
				for(int i=0;i<dv.Count;i++)
				{
					// oid becomes the row's 0-based position in the given view: the first row gets
					// 0, the next 1, and so on.
					dt.Rows[i][1]=i;
				}
				result=UpdateRows(dt.DefaultView);
			}
			return result;
		}
		#region 取得单个员工
		#region 根据工号取出员工信息

		/// <summary>
		/// 根据工号查询出员工信息
		/// </summary>
		/// <returns>true表示成功，false表示不成功</returns>
		public virtual bool RetrieveByEmployeeNo()
		{
			// The count comes from the base class, not from this class's override with its view
			// join. More than one match is reported as duplicate numbers, and no match returns
			// false without a message.
			int count = base.GetCountByCondition("employeeno='" + SqlValue(EMPLOYEENO) + "'");
			if(count >1)
			{
				ProcessException("检索单条记录失败","存在重复的工号！");
				return false;
			}
			else if(count==1)
			{
				bool bResult = false;
				try
				{
					// The 39 selected columns are read back by position. The SELECT order and the
					// index assignments below must stay aligned, and fields that are not selected,
					// such as EMPLOYEETYPE or ICCARDNO, keep their previous values.
					string strSelect = "SELECT employeeid,employeeno,employeename,sex,idcardno,birthday,people,marriage,politics,birthplace," +
						"lastschool,major,degree,pictureid,deptid,positionname,positionpay,title,positiontype,startdate,servicelength," +
						"basesalary,mobile,telephone,email,contactaddress,address,othercontact,description,status,outdate," +
						"bloodtype,computerlevel,foreignlanguage,languagelevel,urgentcontact,urgentperson," +
						"sourceworker,passeddate FROM t_Employee WHERE employeeno='" + SqlValue(EMPLOYEENO) + "'";
					object[] bResults = DBAccessFactory.GetDBAccess().QueryOneRecord(strSelect);
					if ( bResults != null )
					{
						// A NULL column arrives as DBNull, whose ToString is an empty string, so
						// the loaded properties never become null.
						this.EMPLOYEEID = bResults[0].ToString();
						this.EMPLOYEENO = bResults[1].ToString();
						this.EMPLOYEENAME = bResults[2].ToString();
						this.SEX = bResults[3].ToString();
						this.IDCARDNO = bResults[4].ToString();
						this.BIRTHDAY = bResults[5].ToString();
						this.PEOPLE = bResults[6].ToString();
						this.MARRIAGE = bResults[7].ToString();
						this.POLITICS = bResults[8].ToString();
						this.BIRTHPLACE = bResults[9].ToString();
						this.LASTSCHOOL = bResults[10].ToString();
						this.MAJOR = bResults[11].ToString();
						this.DEGREE = bResults[12].ToString();
						this.PICTUREID = bResults[13].ToString();
						this.DEPTID = bResults[14].ToString();
						this.POSITIONNAME = bResults[15].ToString();
						this.POSITIONPAY = bResults[16].ToString();
						this.TITLE = bResults[17].ToString();
						this.POSITIONTYPE = bResults[18].ToString();
						this.STARTDATE = bResults[19].ToString();
						this.SERVICELENGTH = bResults[20].ToString();
						this.BASESALARY = bResults[21].ToString();
						this.MOBILE = bResults[22].ToString();
						this.TELEPHONE = bResults[23].ToString();
						this.EMAIL = bResults[24].ToString();
						this.CONTACTADDRESS = bResults[25].ToString();
						this.ADDRESS = bResults[26].ToString();
						this.OTHERCONTACT = bResults[27].ToString();
						this.DESCRIPTION = bResults[28].ToString();
						this.STATUS = bResults[29].ToString();
						this.OUTDATE = bResults[30].ToString();
						this.BLOODTYPE = bResults[31].ToString();
						this.COMPUTERLEVEL = bResults[32].ToString();
						this.FOREIGNLANGUAGE = bResults[33].ToString();
						this.LANGUAGELEVEL = bResults[34].ToString();
						this.URGENTCONTACT = bResults[35].ToString();
						this.URGENTPERSON = bResults[36].ToString();
						this.SOURCEWORKER = bResults[37].ToString();
						this.PASSEDDATE = bResults[38].ToString();

						bResult = true; 
					}
				}
				catch(Exception e)
				{
					ProcessException("检索单条记录失败",e.Message);                
				}
				return bResult;
			}
			else
			{
				return false;
			}
		}
		#endregion
		#region 根据姓名取出员工信息

		/// <summary>
		/// 根据姓名检索员工信息
		/// </summary>
		/// <returns>true表示成功，false表示不成功</returns>
		public virtual bool RetrieveByEmployeeName()
		{
			bool bResult = false;
			try
			{
				string strCondition = "employeename='" + SqlValue(EMPLOYEENAME) + "'";
				// The existence check uses this class's GetCountByCondition, over v_employeex with
				// the custom-column join. A failed count of -1 also ends the lookup with false.
				if ( GetCountByCondition(strCondition) <= 0 )
				{
					return false;
				}
				string strSelect = "SELECT employeeid,employeeno,employeename,sex,idcardno,birthday," +
					"people,marriage,politics,birthplace,lastschool,major,degree,pictureid,deptid," +
					"positionname,positionpay,title,positiontype,startdate,servicelength,basesalary,mobile,telephone,email,contactaddress,address,othercontact,description," +
					"status,outdate,bloodtype,computerlevel,foreignlanguage,languagelevel,urgentcontact,urgentperson,sourceworker,passeddate FROM t_Employee WHERE " + strCondition;
				// Duplicate names are not rejected here, unlike in RetrieveByEmployeeNo. Whichever
				// matching row QueryOneRecord returns is loaded, and the columns map by position
				// exactly as in RetrieveByEmployeeNo.
				object[] results = DBAccessFactory.GetDBAccess().QueryOneRecord(strSelect);
				if ( results != null )
				{
					this.EMPLOYEEID = results[0].ToString();
					this.EMPLOYEENO = results[1].ToString();
					this.EMPLOYEENAME = results[2].ToString();
					this.SEX = results[3].ToString();
					this.IDCARDNO = results[4].ToString();
					this.BIRTHDAY = results[5].ToString();
					this.PEOPLE = results[6].ToString();
					this.MARRIAGE = results[7].ToString();
					this.POLITICS = results[8].ToString();
					this.BIRTHPLACE = results[9].ToString();
					this.LASTSCHOOL = results[10].ToString();
					this.MAJOR = results[11].ToString();
					this.DEGREE = results[12].ToString();
					this.PICTUREID = results[13].ToString();
					this.DEPTID = results[14].ToString();
					this.POSITIONNAME = results[15].ToString();
					this.POSITIONPAY = results[16].ToString();
					this.TITLE = results[17].ToString();
					this.POSITIONTYPE = results[18].ToString();
					this.STARTDATE = results[19].ToString();
					this.SERVICELENGTH = results[20].ToString();
					this.BASESALARY = results[21].ToString();
					this.MOBILE = results[22].ToString();
					this.TELEPHONE = results[23].ToString();
					this.EMAIL = results[24].ToString();
					this.CONTACTADDRESS = results[25].ToString();
					this.ADDRESS = results[26].ToString();
					this.OTHERCONTACT = results[27].ToString();
					this.DESCRIPTION = results[28].ToString();
					this.STATUS = results[29].ToString();
					this.OUTDATE = results[30].ToString();
					this.BLOODTYPE = results[31].ToString();
					this.COMPUTERLEVEL = results[32].ToString();
					this.FOREIGNLANGUAGE = results[33].ToString();
					this.LANGUAGELEVEL = results[34].ToString();
					this.URGENTCONTACT = results[35].ToString();
					this.URGENTPERSON = results[36].ToString();
					this.SOURCEWORKER = results[37].ToString();
					this.PASSEDDATE = results[38].ToString();
					bResult = true; 
				}
			}
			catch(Exception e)
			{
				ProcessException("检索单条记录失败",e.Message);                
			}
			return bResult;
		}
		#endregion
		#endregion

		#region
		/// <summary>
		/// 批量更新员工部门编号
		/// </summary>
		/// <param name="condition">条件</param>
		/// <param name="newid">新部门编号</param>
		/// <returns>true表示成功，false表示失败</returns>
		public bool UpdateDeptID(string condition,string newid)
		{
			bool blnResult=false;
			try 
			{
				// Only the new department id is escaped. The condition is appended as given, and
				// every matching row is moved in one statement.
				string strSql=" update t_employee set deptid='" + SqlValue(newid) + "' WHERE " + condition;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				blnResult=true;
			}
			catch(Exception e)
			{
				ProcessException("更新部门失败",e.Message);
			}
			return blnResult;

		}
		#endregion
		#region 保存身份证复印件
		public bool UpdateIDCopy(string employeeid,string employeename,string filename)
		{
			// An employee has at most one document of type 身份证复印件. An existing one is updated in
			// place, keeping its name.
			string condition="documenttype='身份证复印件' and employeeid='" + SqlValue(employeeid) +"'";
			DataView dv=_documentbi.QueryByCondition(condition);
			if(dv!=null && dv.Count!=0)
			{
				_documentbi.IDValue=dv[0][0].ToString();
				_documentbi.DOCUMENTNAME=dv[0]["documentname"].ToString();
				_documentbi.DOCUMENTTYPE="身份证复印件";
				_documentbi.CHANGEDATE=DateTime.Now.Date.ToString("yyyy-MM-dd");
				_documentbi.EMPLOYEEID=employeeid;
			}
			else
			{
				// IDValue is reset because _documentbi is shared by every call on this instance.
				// Otherwise the id from an earlier call would carry over into a new document.
				_documentbi.IDValue=null;
				_documentbi.DOCUMENTNAME=employeename + "身份证复印件";
				_documentbi.DOCUMENTTYPE="身份证复印件";
				_documentbi.CREATEDATE=DateTime.Now.Date.ToString("yyyy-MM-dd");
				_documentbi.EMPLOYEEID=employeeid;
			}
			// The metadata is saved before the file content is loaded. The method returns true
			// only when both steps succeed.
			if(_documentbi.Update())
			{
				if(_documentbi.UpdateFromFile(filename))
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region 获取员工身份证复印件
		public string GetIDCopy(string employeeid)
		{
			string condition="documenttype='身份证复印件' and employeeid='" + SqlValue(employeeid) +"'";
			DataView dv=_documentbi.QueryByCondition(condition);
			if(dv!=null && dv.Count!=0)
			{
				_documentbi.IDValue=dv[0][0].ToString();
				// Points the shared _documentbi at the first matching document and returns what
				// OpenFile yields for it.
				return _documentbi.OpenFile();
			}
			else
			{
				ProcessException("打开身份证复印件失败","没有与员工关联的身份证复印件！");
				return null;
			}
		}
		#endregion
		/// <summary>
		/// Field initialisers run before any constructor body, whatever their position in the
		/// class. This field and the two below are therefore ready for every method above.
		/// </summary>
		DeptPrefixBI _deptprefixbi=ABusinessFactory.BusinessFactory.CreateDeptPrefixBI();

		DocumentBI _documentbi=ABusinessFactory.BusinessFactory.DocumentBI;		

		/// <summary>
		/// Supplies the org-level rows used throughout the class. Their count sets how many
		/// parent{n}name columns a query selects, and column 1 of each row names them.
		/// </summary>
		rennenex.business.bi.OrgLevelBI _orglevelbi=(rennenex.business.bi.OrgLevelBI)rennenex.business.ABusinessFactory.BusinessFactory.CreateOrgLevelBI();    
		#region 获取离职率的显示列
		/// <summary>
		/// 查询离职率
		/// </summary>
		/// <param name="condition">条件</param>
		/// <param name="period">统计周期（月份或年份）</param>
		/// <param name="historydate">统计起始日期</param>
		/// <returns>视图</returns>
		public DataView QueryHistoryReport(string condition,string period,string historydate)
			  
		{
			DataView dv2=null;
			try 
			{				
				string strsql=null;
				
				string endDate=null;
				// For a monthly period, historydate is "yyyy-MM" and the end is the following
				// month. For example, "Y-03" gives "Y-04", and "Y-12" rolls over into January of
				// the next year. For any other period, historydate is a year, and the end is the
				// next year.
				if(period=="月份")
				{
					endDate=DateTime.Parse(historydate+"-01").AddMonths(1).ToString("yyyy-MM");
				}
				else
				{
				    endDate=DateTime.Parse(historydate+"-01-01").AddYears(1).ToString("yyyy");
				}
				string startDate=SqlValue(historydate);
				// Builds one row per department with five counts. 现有人数 is the current head count.
				// 期初人数 and 期末人数 count people who joined before the bound and had not left by it.
				// 入职人数 and 离职人数 count joins and departures strictly between the bounds.
				// Comparisons are textual: a start date of "Y-03-01" is greater than "Y-03", so
				// that person counts as a hire and not as an opening head.
				strsql="select {0} x.* from (select deptid,deptname, (select count(*) from v_employee a where a.deptid=v_employeeall.deptid) as 现有人数,(select count(*) from v_employeeall b where b.deptid=v_employeeall.deptid and b.startdate<'"+startDate+"' and (b.outdate>='"+startDate+"' or b.outdate is null or b.outdate='')) as 期初人数,(select count(*) from v_employeeall c where c.deptid=v_employeeall.deptid and c.startdate<'"+SqlValue(endDate)+"' and (c.outdate>='"+SqlValue(endDate)+"' or c.outdate is null or c.outdate='')) as 期末人数,(select count(*) from v_employeeall d where d.deptid=v_employeeall.deptid and d.startdate>'"+startDate+"'and d.startdate<'"+SqlValue(endDate)+"') as 入职人数,(select count(*) from v_employeeall e where e.deptid=v_employeeall.deptid and e.outdate>'"+startDate+"'and e.outdate<'"+SqlValue(endDate)+"') as 离职人数 from v_employeeall";
				if(condition!=null && condition.Length>0)
				{
					strsql+=" where " + condition;
				}
				// The inner result is grouped by department and left-joined to u_parentdepts, so
				// that the level-name columns chosen for {0} are available.
				strsql+=" group by deptid,deptname) x left join u_parentdepts on x.deptid=u_parentdepts.deptid";
				DataView dv1=_orglevelbi.QueryByCondition(null);
				bool removeColumn=false;
				if(dv1==null || dv1.Count==0)
				{
					removeColumn=false;
					strsql=strsql.Replace("{0}","deptname,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strsql=strsql.Replace("{0}",strparent);
					removeColumn=true;
				}
				dv2=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"historyreport");  
				
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					// The plain deptname column is dropped only when level columns replaced it and
					// captions are enabled.
					if(removeColumn)
					{
						dv2.Table.Columns.Remove("deptname");
					}
					dv2.Table.Columns["deptid"].Caption="部门编号";                  
					#endregion
				}
				// 离职率 is a computed DataColumn. The default expression divides departures by the
				// opening head count and returns 0 when there was no opening head count, which
				// avoids a division by zero. A formula stored in the system parameter '离职率公式'
				// replaces the default.
				DataColumn dc1=dv2.Table.Columns.Add("离职率",typeof(decimal));
				string exp=_systemBI.QueryValueByName("离职率公式");				
				if(exp==null || exp.Length==0)
				{
					dc1.Expression="iif(期初人数>0,离职人数/期初人数,0)";
				}
				else
				{
					dc1.Expression=exp;
				}
				return dv2;
			}
			catch(Exception e)
			{      
				ProcessException("查询人事历史分析失败",e.Message);
			}
			return dv2;
		}
		#endregion

		#region 查询某阶段的员工
		/// <summary>
		/// 查找某个阶段的在职员工
		/// </summary>
		/// <param name="startdate">开始日期</param>
		/// <param name="enddate">截至日期</param>
		/// <param name="strWhere">附加条件</param>
		/// <returns>视图数据集</returns>
		public DataView QueryInPeriod(string startdate,string enddate,string strWhere)
		{
			// An employee overlaps the window when they joined on or before enddate and had either
			// not left or left on or after startdate. For example, someone who left on the first
			// day of the window is included. Comparisons are textual on yyyy-MM-dd values.
			string condition="startdate<='" + SqlValue(enddate) +"' and (outdate is null or outdate='' or outdate>='" + SqlValue(startdate) + "')";
			if(strWhere!=null && strWhere.Length>0)
			{
				condition+=" and " + strWhere;
			}
			return this.QueryAllByCondition(condition);
		}
		#endregion
		#region 更新岗位工资
		/// <summary>
		/// 更新岗位工资
		/// </summary>
		/// <param name="Oldsalary">原岗位工资</param>
		/// <param name="newsalary">新岗位工资</param>
		/// <returns></returns>
		public bool UpdatePositionSalary(Decimal Oldsalary,Decimal newsalary)
		{
			bool boolResult=false;
			try 
			{
				// Only non-departed employees whose positionpay equals the old amount exactly are
				// moved to the new amount. Both decimals are written as their ToString text.
				string strSql=" update t_employee set positionpay="+ newsalary+" WHERE (status is null or status<>'离职') and positionpay="+Oldsalary;
				DBAccessFactory.GetDBAccess().ExecNonQuery(strSql);
				boolResult=true;
			}
			catch(Exception e)
			{
				ProcessException("更新岗级工资失败",e.Message);
			}
			return boolResult;
		}
		#endregion

		#region 返回员工通讯信息
		/// <summary>
		/// 通讯录
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns>视图数据集</returns>
		public DataView QueryAddressBook(string strWhere)
		{
			DataView dv=null;
			try 
			{
				// A contact list from v_employeex alone, with no joins, so the caller's filter is
				// appended unchanged and no empid column appears.
				string strSQL="SELECT a.employeeid, {0} a.employeeno,a.employeename,a.positionname,a.mobile,a.telephone,a.email,a.contactaddress,a.address,a.othercontact FROM v_employeex a";
				DataView dv1=_orglevelbi.QueryByCondition(null);
				if(dv1==null || dv1.Count==0)
				{
					strSQL=strSQL.Replace("{0}","a.deptname as 部门名称,");
				}
				else
				{
					string strparent="";
					for(int i=0;i<dv1.Count;i++)
					{
						strparent+="a.parent" + (i+1).ToString() + "name as " + dv1[i][1] +",";						
					}
					strSQL=strSQL.Replace("{0}",strparent);
				}
				if(strWhere!=null && strWhere.Length>0)
				{
					strSQL+=" WHERE " + strWhere;    
				} 
				strSQL+=" order by ordernumber,oid,employeeno";
				dv=DBAccessFactory.GetDBAccess().QueryDataView(strSQL,"v_employeeaddress");   
				if(IsShowChineseColumnName)
				{
					#region 显示中文列头
					dv.Table.Columns["employeeid"].Caption="员工编号";
					dv.Table.Columns["employeeno"].Caption="员工工号";
					dv.Table.Columns["employeename"].Caption="员工姓名";
					dv.Table.Columns["positionname"].Caption="职务";
					dv.Table.Columns["mobile"].Caption="手机";
					dv.Table.Columns["telephone"].Caption="电话";
					dv.Table.Columns["email"].Caption="电子邮箱";
					dv.Table.Columns["contactaddress"].Caption="联系住址";
					dv.Table.Columns["address"].Caption="家庭住址";
					dv.Table.Columns["othercontact"].Caption="其他联系";					
					#endregion
				}
			}
			catch(Exception ex)
			{      
				ProcessException("检索数据集失败",ex.Message);
			}
			return dv;
		}
		#endregion

		#region 返回未使用的工号
		/// <summary>
		/// 返回未使用的工号
		/// </summary>
		/// <param name="profix">工号前缀</param>
		/// <param name="length">工号数字部分长度</param>
		/// <returns>从0开始到已使用工号最大的工号序列</returns>
		public DataView GetUnusedWorkNo(string profix,int length)
		{
			string strsql;
			try
			{

				//检查是否已经存在
				strsql="SELECT max(employeeno) FROM t_Employee where employeeno like '" + SqlValue(profix) + "%' and len(employeeno)="+(profix.Length+length).ToString();
				Object[] objs=DBAccessFactory.GetDBAccess().QueryOneRecord(strsql);
				string maxno="";
				if(objs!=null && objs.Length>0)
					maxno=objs[0].ToString();
				else
				{
					return null;
				}
				// Collects every used number below the maximum, each of which is checked off in
				// the loop below.
				strsql="SELECT employeeno FROM t_Employee where employeeno like '" + SqlValue(profix) + "%' and len(employeeno)="+(profix.Length+length).ToString()+" and employeeno<'"+SqlValue(maxno) +"'";
				DataView dv=DBAccessFactory.GetDBAccess().QueryDataView(strsql,"employeeno");
				// When nothing lies below the maximum, the method returns null. This also covers
				// an empty result, so the parse below never sees an empty maxno.
				if(dv==null || dv.Count==0)
				{
					return null;
				}
				DataTable dtb=new DataTable();
				dtb.Columns.Add("未使用的工号");
				DataView odv=dtb.DefaultView;
				string format=(new string('0',length));
				int maxNoInByte;
				if(profix.Length>0)
					maxNoInByte=int.Parse(maxno.Replace(profix,"")); 
				else
					maxNoInByte=int.Parse(maxno);
				// Walks from 0 up to the highest used number minus one, and adds each formatted
				// number with no matching row to the result. For example, with prefix A, length 3
				// and A000, A002 and A003 in use, the result is just A001.
				for(int i=0;i<maxNoInByte;i++)
				{
					dv.RowFilter="employeeno ='" + profix + i.ToString(format) + "'";
					if(dv.Count==0)
					{
						DataRowView drv=odv.AddNew();
						drv["未使用的工号"]=profix + i.ToString(format);
						drv.EndEdit();
					}
					else
					{
						// A number that is found is marked deleted in the in-memory view only.
						// Nothing is written back to the database.
						dv.Delete(0);
					}
				}
				return odv;
			}
			catch(Exception)
			{
				// Any exception, including a numeric part that cannot be parsed, is reported as
				// mixing prefixed and unprefixed numbering rules, and the method returns null.
				ProcessException("获取最新工号失败","公司中有字母前缀和没有字母前缀的工号规则不能混合使用！");
				return null;
			}

		}
		#endregion



	}

}
