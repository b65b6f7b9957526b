/*
 * Queries and loads user-info rows, which link a login user to an employee and a
 * department-position, joining u_user to add the user name. QueryByCondition is the shared query
 * path: the ID-based helpers build a quoted condition through EscapeSql and pass it in.
 * RetrieveByUserID fills this object's properties from one row. When the linked employee can be
 * loaded, it takes the department-position from that employee's department and position name
 * instead of the stored column. GetEmployeeNameByUserID builds on it, and both reload the shared
 * _employeeBI.
 */
using System;
using rennenex.db;
using rennenex.business;
using System.Data;

namespace humanresource.business.bo
{
	/// <summary>
	/// 用户信息的业务类
	/// </summary>
	public class UserInfoBO : DefaultUserInfoBO, humanresource.business.bi.UserInfoBI
	{
		/// <summary>
		/// One employee business object is shared by all methods. Each lookup overwrites its
		/// IDValue and loaded record.
		/// </summary>
		private humanresource.business.bi.EmployeeBI _employeeBI = ABusinessFactory.BusinessFactory.EmployeeBI;

		public override DataView QueryByCondition(string strWhere)
		{
			DataView dataview = null;
			try
			{
				string strSql = "SELECT userinfoid,t_userinfo.userid,employeeid,deptpositionid,username FROM t_userinfo left join u_user b on t_userinfo.userid=b.userid";
				if(strWhere != null && strWhere.Length != 0)
				{
					// After the join both tables have userid, so the plain name is qualified.
					// Every occurrence is replaced: "userid='u1'" becomes
					// "t_userinfo.userid='u1'".
					strWhere = strWhere.Replace("userid","t_userinfo.userid");
					strSql = strSql + " WHERE " + strWhere;
				}
				dataview = DBAccessFactory.GetDBAccess(null).QueryDataView(strSql,"v_userinfo");	
				
				// Only the captions change, so callers still read columns by their SQL names.
				if (IsShowChineseColumnName) 
				{
                    dataview.Table.Columns["userinfoid"].Caption="用户信息编号";
                    dataview.Table.Columns["userid"].Caption="用户编号";
                    dataview.Table.Columns["employeeid"].Caption="员工编号";
                    dataview.Table.Columns["deptpositionid"].Caption="部门职务编号";
                    dataview.Table.Columns["username"].Caption="用户名";
				}				
				
			}
			catch(Exception ex)
			{
				// On any failure the error is reported and null is returned, so callers of the
				// query helpers must expect a null view.
				this.ProcessException("检索数据集失败",ex.Message);
			}
			return dataview;
		}

		public DataView QueryByEmployeeID(string employeeid)
		{
			DataView dataview = QueryByCondition("employeeid='"+EscapeSql(employeeid)+"'");
			return dataview;
		}

		public bool RetrieveByUserID(string userid)
		{
			DataView dataview = QueryByCondition("userid='"+EscapeSql(userid)+"'");
			bool blFlag = false;
			try
			{
				string strSql = "SELECT userinfoid,userid,employeeid,deptpositionid FROM t_userinfo WHERE userid='"+EscapeSql(userid)+"'";
				// The values come back in SELECT order, so obj[0] to obj[3] are userinfoid,
				// userid, employeeid and deptpositionid. A null result leaves blFlag false.
				object[] obj = DBAccessFactory.GetDBAccess(null).QueryOneRecord(strSql);
				if(obj != null)
				{
					this.USERINFOID = obj[0].ToString();
					this.USERID = obj[1].ToString();		
					this.EMPLOYEEID = obj[2].ToString();
					_employeeBI.IDValue = this.EMPLOYEEID;
					// The short-circuit means Retrieve runs only for a non-empty employee id. With
					// no employee, or one that cannot be loaded, the stored deptpositionid column
					// is kept.
					if(this.EMPLOYEEID != null && this.EMPLOYEEID.Length > 0 && _employeeBI.Retrieve())
					{
						this.DEPTPOSITIONID = ABusinessFactory.BusinessFactory.DeptPositionBI.GetIDBy(_employeeBI.DEPTID,_employeeBI.POSITIONNAME);
						
					}
					else
					{
						this.DEPTPOSITIONID = obj[3].ToString();
					}
					

					
					blFlag = true;
				}	
			}
			catch(Exception ex)
			{
				this.ProcessException("检索单条记录失败",ex.Message);
			}			
			return blFlag;
		}

		public string GetEmployeeNameByUserID(string userid)
		{
			// Returns null when there is no user-info row for the user or the linked employee
			// cannot be loaded.
			if(	this.RetrieveByUserID(userid))
			{
				_employeeBI.IDValue = this.EMPLOYEEID;
				if(_employeeBI.Retrieve())
				{
					return _employeeBI.EMPLOYEENAME;
				}
			}

			return null;
		}

		public DataView QueryByDeptPositionID(string deptpositionid)
		{
			DataView dataview = QueryByCondition("deptpositionid='"+EscapeSql(deptpositionid)+"'");
			return dataview;
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside the quoted literal: O'Neil becomes
		/// O''Neil. Null passes through and concatenates as an empty string, giving employeeid=''.
		/// </summary>
		private static string EscapeSql(string value)
		{
			if(value == null)
				return null;
			return value.Replace("'","''");
		}
		
	}
}
