/*
 * Field names for the salary level reference record. Columns keeps the same four-entry order as
 * SalaryLevelRefCnColumn.Columns, so positions correspond one to one.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct SalaryLevelRefEnColumn
	{
		public const string	SALARYLEVELREFID = "salarylevelrefid";
		public const string	SALARYLEVEL = "salarylevel";
		public const string	SALARY = "salary";
		public const string	DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
         "salarylevelrefid","salarylevel","salary","description"
        };	
	}
}
