/*
 * Adds rules about position and employee pairs on top of the generic table access. Insert refuses
 * a pair that is missing or already stored, and because the base Update calls the virtual Insert,
 * this check also covers updates with no key. The two query helpers read links for a position and
 * turn them into employee data or a WHERE condition for employees.
 */
using humanresource.business.bi;
using rennenex.util;
using System.Data;

namespace humanresource.business.bo
{
	/// <summary>
	/// Position_salesmanBO 的摘要说明。
	/// </summary>
	public class Position_salesmanBO : DefaultPosition_salesmanBO, Position_salesmanBI
	{
		/// <summary>
		/// 插入单条记录 。
		/// </summary>
		/// <returns>成功为true，否则为false</returns>
		public override bool Insert()
		{
			//先判断有没有重复的人，如果有，就不插入。
			if(this.DEPTPOSITIONID != null && this.DEPTPOSITIONID.Length > 0
				&& this.EMPLOYEEID != null && this.EMPLOYEEID.Length > 0)
			{
				string conditionString="deptpositionid='" + StringConvert.ToSqlString(this.DEPTPOSITIONID) + "' and employeeid='" + StringConvert.ToSqlString(this.EMPLOYEEID) + "'";
				// A count of 0 means the pair is new; a count of -1 from a failed query also
				// counts as non-zero, so nothing is inserted.
				if(this.GetCountByCondition(conditionString) == 0)
				{
					//当没有找到时才能插入。
					return base.Insert ();
				}
				else
				{
					ProcessException("插入失败","此记录已经存在！");
				}
			}
			else
			{
				ProcessException("插入失败","职位和员工信息不能为空！");
			}
			return false;
		}

		public DataView QueryEmployeesByPosition(string deptpositionid)
		{
			EmployeeBI businessInterface = ABusinessFactory.BusinessFactory.EmployeeBI;
			// A null position ID is matched as an empty string.
			DataView position_salesman = this.QueryByCondition("deptpositionid='" + StringConvert.ToSqlString(deptpositionid ?? "") + "'");
			if(position_salesman != null && position_salesman.Count > 0)
			{
				string employeeids = "";
				for(int i=0;i<position_salesman.Count;i++)
				{
					// Builds a quoted list such as 'a','b', and the last comma is removed below to
					// give employeeid in ('a','b').
					employeeids += "'" + StringConvert.ToSqlString(position_salesman[i]["employeeid"].ToString()) + "',";
				}
				if(employeeids.Length > 0)
				{
					employeeids = employeeids.Remove(employeeids.Length-1,1);
					return businessInterface.QueryByCondition("employeeid in (" + employeeids + ")");
				}
			}
			// Null when the position has no linked employees or the lookup failed.
			return null;
		}

		/// <summary>
		/// Created once for each BO instance; RetrieveByUserID loads the user's data into it, so
		/// the fields read below depend on that call.
		/// </summary>
		UserInfoBI _userinfobi = ABusinessFactory.BusinessFactory.CreateUserInfoBI();
		public string GetEmployeeConditionByUserid(string userid)
		{
			if(_userinfobi.RetrieveByUserID(userid))
			{
				// Starts with the user's own employee, then adds with "or" every employee linked
				// to the user's dept position.
				string conditionString = "employeeid='" + StringConvert.ToSqlString(_userinfobi.EMPLOYEEID ?? "") + "'";
				DataView view = this.QueryByCondition("deptpositionid='" + StringConvert.ToSqlString(_userinfobi.DEPTPOSITIONID ?? "") + "'");
				if(view != null && view.Count > 0)
				{
					for(int i=0;i<view.Count;i++)
					{
						conditionString += " or employeeid='" + StringConvert.ToSqlString(view[i]["employeeid"].ToString()) + "'";
					}
				}
				return conditionString;
			}
			// An unknown user gets a condition that matches no rows.
			return "1=2";
		}
	}
}
