/*
 * Chinese display labels for the department prefix fields, one constant per field, with Columns
 * holding the same five labels in declaration order.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct DeptPrefixCnColumn
	{
		public const string	DEPTID = "部门编号";
		public const string	PREFIX = "前缀";
		public const string	DIGIT = "位数";
		public const string	FIRSTNUMBER = "起始编号";
		public const string	REMARKS = "描述";
        public static readonly string[] Columns = new string[]{
         "部门编号","前缀","位数","起始编号","描述"
        };	
	}
}
