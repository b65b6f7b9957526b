/*
 * Lower-case field names for the department prefix record. Columns lists them in the same order as
 * DeptPrefixCnColumn.Columns, so entries at equal indexes name the same field.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct DeptPrefixEnColumn
	{
		public const string	DEPTID = "deptid";
		public const string	PREFIX = "prefix";
		public const string	DIGIT = "digit";
		public const string	FIRSTNUMBER = "firstnumber";
		public const string	REMARKS = "remarks";
        public static readonly string[] Columns = new string[]{
         "deptid","prefix","digit","firstnumber","remarks"
        };	
	}
}
