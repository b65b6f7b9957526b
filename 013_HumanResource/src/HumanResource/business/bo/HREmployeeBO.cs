/*
 * Extends the employee record class with a bulk operation that moves every employee in one
 * department to another with a single UPDATE, logging failures and returning false instead of
 * throwing.
 */
using System;
using humanresource.business.bi;
using rennenex.util;
using rennenex.business;

namespace humanresource.business.bo
{
	public class HREmployeeBO : DefaultHREmployeeBO, HREmployeeBI
	{
		/// <summary>
		/// 将原部门的员工全部转到目标部门
		/// </summary>
		public bool ChangeDeptID(string srcDeptID,string destDeptID)
		{
			bool bSuccess=false;

			string strUpdateStatement="UPDATE hremployee SET deptid='"+StringConvert.ToSqlString(destDeptID)+"' WHERE deptid='"+StringConvert.ToSqlString(srcDeptID)+"'";
            try
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strUpdateStatement);
                // True means the statement ran, even when no rows matched.
                bSuccess=true;
            }
            catch(Exception ex)
            {
                ProcessException("更新记录失败",ex.Message);
            }

			return bSuccess;
		}
	}
}
