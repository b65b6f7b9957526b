/*
 * Adds a lookup by department position: QueryByDeptPositionID returns null for a null or empty id,
 * otherwise escapes it and filters through QueryByCondition.
 */
using System.Data;
using rennenex.util;

namespace humanresource.business.bo
{
	/// <summary>
	/// Table: t_salarylevel_薪级设置
	/// </summary>
	public class SalaryLevelBO : DefaultSalaryLevelBO, humanresource.business.bi.SalaryLevelBI
	{
		#region
		public SalaryLevelBO()
		{
		}
		#endregion

		#region

		public  DataView QueryByDeptPositionID(string deptpostionid)
		{
			if ( deptpostionid == null || deptpostionid.Length == 0 )
				return null;

			string condition = "deptpositionid='"+StringConvert.ToSqlString(deptpostionid)+"'";

			return QueryByCondition(condition);
		}

		#endregion

	}
}
