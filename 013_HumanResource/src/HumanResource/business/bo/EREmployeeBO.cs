/*
 * Moves every employee from one department id to another in a single UPDATE through
 * ABusinessParams.BusinessParams.EastRiverDBAccess. A null id is treated as an empty string, and a
 * failure goes to the inherited ProcessException and returns false.
 */
using System;
using humanresource.business.bi;
using rennenex.db;
using rennenex.util;
using System.Data.Odbc;
using System.Data.OleDb;

namespace humanresource.business.bo
{
	/// <summary>
	/// EREmployeeBO 的摘要说明。
	/// </summary>
	public class EREmployeeBO : DefaultEREmployeeBO, EREmployeeBI
	{
		public bool ChangeDeptID(string srcDeptID,string destDeptID)
		{
			bool bRet=false;
			string strSQL;

			strSQL="UPDATE employee SET depart_id='"+StringConvert.ToSqlString(destDeptID ?? "")+"' WHERE depart_id='"+StringConvert.ToSqlString(srcDeptID ?? "")+"'";
			try
			{
				ABusinessParams.BusinessParams.EastRiverDBAccess.ExecNonQuery(strSQL);
				bRet=true;
			}
			catch( Exception e )
			{
				ProcessException("更新记录失败",e.Message);
			}
			return bRet;
		}

	}
}
