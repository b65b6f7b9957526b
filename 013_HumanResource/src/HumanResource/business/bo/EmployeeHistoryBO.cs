/*
 * Extends EmployeeBO for employee-history queries. QueryByCondition passes the caller's filter
 * text to the inherited GetDissEmployee. The count override runs its own COUNT over t_employee
 * with the same kind of filter text.
 */
using System;
using System.Data;
using rennenex.db;
using rennenex.util;
using humanresource.business.bi;

using humanresource.business;

namespace humanresource.business.bo
{
	/// <summary>
	/// 解决返回结果包含代码一，代码二，名称的问题
	/// </summary>
	public class EmployeeHistoryBO:EmployeeBO,EmployeeHistoryBI
	{
		public DataView QueryByCondition(string strWhere)
		{
			return GetDissEmployee(strWhere);
		}

		/// <summary>
		/// 按条件取得离职员工数
		/// </summary>
		public override int GetCountByCondition(string strWhere)
		{
			try
			{
				string sql = @"SELECT COUNT(*) FROM t_employee";
				if(strWhere!=null && strWhere.Length!=0)
					sql+=" WHERE "+strWhere;
				object[] records = DBAccessFactory.GetDBAccess(null).QueryOneRecord(sql);
				if(records!=null)
				{
					return Convert.ToInt32(records[0].ToString());
				}
			}
			catch(Exception e)
			{
				ProcessException("根据条件取得记录数失败",e.Message);
			}

			// -1 is returned when no row comes back, or after ProcessException has handled a
			// failure.
			return -1;
		}
	}
}
