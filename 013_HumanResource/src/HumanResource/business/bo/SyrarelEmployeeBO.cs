/*
 * Moves every employee row from one department to another with a single UPDATE statement. A
 * database error is caught and reported through ProcessException.
 */
using System;
using rennenex.business;
using rennenex.business.bo;
using rennenex.db;
using rennenex.util;
using rennenex.business.common;
using humanresource.business.bi;
using hr.business.bi;

namespace humanresource.business.bo
{
	public class SyrarelEmployeeBO : DefaultSyrarelEmployeeBO, SyrarelEmployeeBI{  
        public bool ChangeDeptID(string srcDeptID,string destDeptID)
        {
            bool bResult = false;
            // A null ID becomes the empty string, so a null source matches rows whose depart_id is
            // '' and not rows where it is NULL.
            string strSql = "UPDATE employee SET depart_id='"+StringConvert.ToSqlString(destDeptID ?? string.Empty)+"' WHERE depart_id='"+StringConvert.ToSqlString(srcDeptID ?? string.Empty)+"'";
            try
            {
                ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSql);
                // True means the statement ran without error, even if no row matched the source
                // department.
                bResult = true;
            }
            catch (Exception ex)
            {
                ProcessException("更新记录失败", ex.Message);
            }
            return bResult;
        }
	}
}
