/*
 * Chinese display labels for the four salary level reference fields, repeated in declaration order
 * in Columns.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct SalaryLevelRefCnColumn
	{
		public const string	SALARYLEVELREFID = "薪级定义编号";
		public const string	SALARYLEVEL = "薪级";
		public const string	SALARY = "工资额";
		public const string	DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
         "薪级定义编号","薪级","工资额","备注"
        };	
	}
}
