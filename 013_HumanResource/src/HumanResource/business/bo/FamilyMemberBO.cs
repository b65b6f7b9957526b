/*
 * Finds the family members of one employee by passing an escaped employeeid equality filter to the
 * inherited QueryByCondition.
 */
using System.Data;
using System.Data.SqlClient;

using rennenex.business;
using rennenex.db;

namespace humanresource.business.bo
{
	/// <summary>
	/// 员工家庭成员数据库对象
	/// </summary>
	public class FamilyMemberBO : DefaultFamilyMemberBO , humanresource.business.bi.FamilyMemberBI
	{
		/// <summary>
		/// 通过员工ID取得相关家庭成员信息,不建议使用，应使用主键保证效率
		/// </summary>
		/// <param name="employeeid">员工ID</param>
		/// <returns>符合条件的数据集</returns>
		public DataView QueryByEmployeeID(string employeeid)
		{
			// A null or empty id returns null without querying, so callers must check for null.
			if(employeeid==null || employeeid.Length==0)
			{
				return null;
			}
			return base.QueryByCondition("employeeid='"+rennenex.util.StringConvert.ToSqlString(employeeid)+"'");
		}
	}
}
